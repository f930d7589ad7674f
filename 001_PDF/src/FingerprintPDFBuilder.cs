/*
 * Builds a fingerprint report PDF for one person: document metadata, a centred title, a two-column
 * table of PdfUser's fields, then ten pages, one per finger, each with a heading and a 3x3 grid of
 * images. PdfBuilder.Build creates the file and writer and then calls OnBuild, so PdfUser and
 * ImagesPath must be set before Build. Progress goes out through UpdatePercentage, rising from 4
 * to 100 across the steps and image cells.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PDF
{
    public class FingerprintPDFBuilder : PdfBuilder
    {
        public PDFUser PdfUser { get; set; }

        /// <summary>
        /// Row index is the finger (0 to 9, matching titles) and column index the image slot (0 to
        /// 8); the array must be at least 10 by 9, and a null entry leaves that cell blank.
        /// </summary>
        public String[,] ImagesPath { get; set; }

        private float tableCellFontSize = 15;
        private float tableCellPadding = 3;

        /// <summary>
        /// Heading for each finger page, indexed by the same row index used for ImagesPath.
        /// </summary>
        String[] titles = { "左手拇指", "左手食指", "左手中指", "左手无名指", "左手小指", "右手拇指", "右手食指", "右手中指", "右手无名指", "右手小指" };


        protected override void OnBuild()
        {
            // Metadata is set before doc.Open because iText takes header entries only while the
            // document is still closed.
            doc.AddAuthor("report");
            doc.AddCreationDate();
            doc.AddCreator("report");
            doc.AddSubject(String.Format("指纹数据 - {0}", PdfUser.Name));
            doc.AddTitle(String.Format("指纹数据 - {0}", PdfUser.Name));
            doc.AddKeywords(String.Format("指纹,{0},{1},{2}", PdfUser.Name, PdfUser.AgentCode, PdfUser.AgentName));
            doc.Open();

            UpdatePercentage(4);
            //构造标题部分
            Paragraph pTitle = new Paragraph(String.Format("{0}的指纹", PdfUser.Name), new Font(baseFont, 24));
            pTitle.Alignment = Element.ALIGN_CENTER;
            pTitle.SpacingAfter = 30;
            pTitle.SpacingBefore = 30;
            doc.Add(pTitle);

            UpdatePercentage(5);

            //构造用户信息
            AddUserInfoTable();

            UpdatePercentage(10);

            //构造指纹信息
            //总共十张图片，每张图片需要分页，在一个表格中插入写真
            for (int i = 0; i < 10; i++ )
            {
                // A new page before every finger, the first included, so each grid sits alone on
                // its page and none follows the info table.
                doc.NewPage();
                AddImageTable(i);
            }
            UpdatePercentage(100);
        }

        

        /// <summary>
        /// Builds a "key:value" cell, printing a null value as empty, so ("地址", null) gives "地址:".
        /// </summary>
        public PdfPCell CreateTableCell(string key, string value, Font font, int colspan = 1)
        {
            string text = String.Format("{0}:{1}", key, null != value ? value : "");
            PdfPCell cell = new PdfPCell(new Phrase(text, font));
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Padding = tableCellPadding;
            cell.Colspan = colspan;
            return cell;
        }

        private void AddUserInfoTable()
        {

            Font tableFont = new Font(baseFont, tableCellFontSize);
            // Cells fill two columns row by row in the order added, so the pairs below share rows;
            // the address cell spans both columns and takes a row alone. That gives 20 slots, or
            // 10 full rows; keep the count even so the last row is complete.
            PdfPTable userInfoTable = new PdfPTable(2);

            userInfoTable.AddCell(CreateTableCell("姓名", PdfUser.Name, tableFont));
            userInfoTable.AddCell(CreateTableCell("性别", PdfUser.Sex, tableFont));
            userInfoTable.AddCell(CreateTableCell("出生日期", PdfUser.Brithday, tableFont));
            userInfoTable.AddCell(CreateTableCell("证件号码", PdfUser.Certificate, tableFont));

            userInfoTable.AddCell(CreateTableCell("学校", PdfUser.School, tableFont));
            userInfoTable.AddCell(CreateTableCell("毕业时间", PdfUser.GraduationYear, tableFont));

            userInfoTable.AddCell(CreateTableCell("专业", PdfUser.Major, tableFont));
            userInfoTable.AddCell(CreateTableCell("学历", PdfUser.Degree, tableFont));

            userInfoTable.AddCell(CreateTableCell("爱好", PdfUser.Hobby, tableFont));
            userInfoTable.AddCell(CreateTableCell("血型", PdfUser.BloodType, tableFont));

            userInfoTable.AddCell(CreateTableCell("监护人", PdfUser.Guardian, tableFont));
            userInfoTable.AddCell(CreateTableCell("联系电话", PdfUser.Phonenum, tableFont));

            userInfoTable.AddCell(CreateTableCell("电子邮箱", PdfUser.Email, tableFont));
            userInfoTable.AddCell(CreateTableCell("邮政编码", PdfUser.Postalcode, tableFont));

            userInfoTable.AddCell(CreateTableCell("地址", PdfUser.Address, tableFont, 2));

            userInfoTable.AddCell(CreateTableCell("推荐人", PdfUser.Introducer, tableFont));

            userInfoTable.AddCell(CreateTableCell("代理商编号", PdfUser.AgentCode, tableFont));
            userInfoTable.AddCell(CreateTableCell("代理商名称", PdfUser.AgentName, tableFont));
            userInfoTable.AddCell(CreateTableCell("代理商电话", PdfUser.AgentPhonenum, tableFont));
            doc.Add(userInfoTable);
        }

        private void AddImageTable(int index)
        {
            Paragraph pType = new Paragraph(titles[index], new Font(baseFont, 20));
            pType.Alignment = Element.ALIGN_CENTER;
            pType.SpacingBefore = 10;
            pType.SpacingAfter = 10;
            doc.Add(pType);

            // Three columns and nine cells give a 3x3 grid at 90% of the page width.
            PdfPTable imageTable = new PdfPTable(3);
            imageTable.WidthPercentage = 90;
            imageTable.HorizontalAlignment = Element.ALIGN_CENTER;

            for (int i = 0; i < 9; i++)
            {
                PdfPCell imageCell = new PdfPCell();

                if (ImagesPath[index, i] != null)
                {
                    // GetInstance reads the image file at that path; a missing or unreadable file
                    // throws and stops the build.
                    imageCell.Image = iTextSharp.text.Image.GetInstance(ImagesPath[index, i]);
                    imageCell.Image.Alignment = Element.ALIGN_MIDDLE;
                    imageCell.Image.CompressionLevel = 9;
                }
                // The height is fixed even for blank cells to keep the grid even: three rows of
                // 210 make 630, which fits with the heading inside A4's 842 minus 50 of margins.
                imageCell.FixedHeight = 210;
                imageTable.AddCell(imageCell);
                // Progress runs from 10 (finger 0, cell 0) to 10+9*9+8 = 99 (finger 9, cell 8)
                // before OnBuild reports 100.
                UpdatePercentage(10 + index * 9 + i);
            }
            doc.Add(imageTable);
        }

    }
}
