/*
 * Base for the PDF reports: Build loads a Chinese-capable font, creates the file at SavePath and
 * an A4 document with 25-point margins, attaches a writer and then calls the subclass's OnBuild.
 * OnBuild must open the document and add content; leaving the using blocks closes it and writes
 * the file.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace PDF
{
    public abstract class PdfBuilder
    {
        /** 保存路径 */
        public string SavePath { get; set; }

        /** 字体对象，用于输出中文 */
        protected BaseFont baseFont;
        /** PDF文档 */
        protected Document doc;
        public event OnPercentageChange OnPercentageChangeEvent;

        /** 子类负责输出相关信息 */
        protected abstract void OnBuild();

        public void Build()
        {
            // Identity-H encoding lets the font draw Chinese text; a missing font file throws
            // before the output file is created.
            baseFont = BaseFont.CreateFont(@"c:\windows\fonts\SIMHEI.TTF", BaseFont.IDENTITY_H, false);
            UpdatePercentage(1);
            using (FileStream fs = new FileStream(SavePath, FileMode.Create))
            {
                // The document is disposed before the stream, so its closing output reaches an
                // open stream.
                using (doc = new Document(PageSize.A4, 25, 25, 25, 25))
                {
                    UpdatePercentage(2);
                    // The writer must be attached before OnBuild opens the document, or nothing is
                    // written.
                    PdfWriter.GetInstance(doc, fs);
                    UpdatePercentage(3);
                    OnBuild();
                }
            }
        }

        protected void UpdatePercentage(float p)
        {
            // With no subscribers the event is null, so progress is skipped.
            if (null != OnPercentageChangeEvent)
            {
                OnPercentageChangeEvent(this, p);
            }
        }
    }
}
