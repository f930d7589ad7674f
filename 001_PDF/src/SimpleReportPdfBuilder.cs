/*
 * Builds a short two-part report: a title with the name and whether it is for a child or an adult,
 * then one section driven by LThumbType with Const index 0 and one by RThumbType with index 5.
 * Each section has a general description, a description for the given type, targeted suggestions
 * and general suggestions, each under a subtitle as a numbered list. Progress rises from 5 to 100
 * along the way.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using PDF.common;

namespace PDF
{
    public class SimpleReportPdfBuilder : PdfBuilder
    {
        public bool IsChild { get; set; }
        public string Name { get; set; }
        public FType LThumbType { get; set; }
        public FType RThumbType { get; set; }

        /// <summary>
        /// Unlike the fingerprint report, this opens the document without setting metadata first.
        /// </summary>
        protected override void OnBuild()
        {
            doc.Open();

            // IsChild picks the label in brackets after the name, "孩子" or "成人".
            Paragraph p = new Paragraph(String.Format("{0}的简单报告({1})",Name,IsChild?"孩子":"成人"), new Font(baseFont, 30));
            p.Alignment = Element.ALIGN_CENTER;
            p.SpacingAfter = 10;
            p.SpacingBefore = 10;
            doc.Add(p);
            UpdatePercentage(5);

            AddSubtitle(String.Format("人际、开创智能的解说", Name), 25);
            AddList(Const.Desc(0));
            UpdatePercentage(20);
            AddSubtitle(String.Format("{0}的人际、开创特质说明", Name), 18);
            AddList(Const.TypeDesc(0,LThumbType));
            UpdatePercentage(30);
            AddSubtitle(String.Format("给{0}的针对性建议", Name), 18);
            // The overload with a type gives suggestions for that type, and the one without a type
            // gives general suggestions.
            AddList(Const.TypeSuggestion(0, LThumbType, IsChild));
            UpdatePercentage(40);
            AddSubtitle(String.Format("给{0}的通用建议", Name), 18);
            AddList(Const.TypeSuggestion(0,IsChild));


            UpdatePercentage(50);
            AddSubtitle(String.Format("内省、管理智能的解说", Name), 25);
            AddList(Const.Desc(5));
            UpdatePercentage(70);
            AddSubtitle(String.Format("{0}的内省、管理特质说明", Name), 18);
            AddList(Const.TypeDesc(5, RThumbType));
            UpdatePercentage(80);
            AddSubtitle(String.Format("给{0}的针对性建议", Name), 18);
            AddList(Const.TypeSuggestion(5, RThumbType, IsChild));
            UpdatePercentage(90);
            AddSubtitle(String.Format("给{0}的通用建议", Name), 18);
            AddList(Const.TypeSuggestion(5, IsChild));

            UpdatePercentage(100);

        }

        private void AddSubtitle(string title, float fontSize)
        {
            Paragraph p = new Paragraph(title, new Font(baseFont, fontSize));
            p.Alignment = Element.ALIGN_LEFT;
            p.SpacingBefore = 5;
            p.SpacingAfter = 5;
            doc.Add(p);
        }

        private void AddList(List<String> strs)
        {
            // The true flag makes a numbered list; each item is set in 13-point baseFont so
            // Chinese text renders.
            iTextSharp.text.List list = new iTextSharp.text.List(true, 20);
            list.SymbolIndent = 20;
            foreach (String str in strs)
            {
                list.Add(new ListItem(str, new Font(baseFont, 13)));
            }
            doc.Add(list);
        }


    }
}
