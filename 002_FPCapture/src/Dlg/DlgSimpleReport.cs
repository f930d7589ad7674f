/*
 * Collects a left and a right thumb type and a child flag. The button asks for a save path, then
 * has SimpleReportPdfBuilder write the PDF there for Username, and the progress bar follows the
 * percentages the builder reports. A failed build is logged and shown in an error dialog, and the
 * exception does not leave the click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FPCapture.log;
using PDF;

namespace FPCapture.Dlg
{
    /// <summary>
    /// Makes the simple-report PDF for a name from the left and right thumb types.
    /// </summary>
    public class DlgSimpleReport : Form
    {
        private ComboBox lThumb = new ComboBox();
        private ComboBox rThumb = new ComboBox();
        private CheckBox child = new CheckBox();
        private ProgressBar progress = new ProgressBar();

        public string Username { get; set; }

        public DlgSimpleReport()
        {
            Text = "简单报告";
            ClientSize = new Size(360, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            string[] titles = { "左手拇指", "右手拇指" };
            ComboBox[] thumbs = { lThumb, rThumb };
            for (int i = 0; i < thumbs.Length; i++)
            {
                Label label = new Label();
                label.Text = titles[i];
                label.SetBounds(10, 12 + i * 35, 90, 24);
                thumbs[i].SetBounds(100, 10 + i * 35, 120, 24);
                thumbs[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Both lists hold the same types from FTypeUtil and start on the first entry, so
                // BuildReport can read a selected item without checking for none.
                thumbs[i].Items.AddRange(FTypeUtil.getFTypes());
                thumbs[i].SelectedIndex = 0;
                Controls.Add(label);
                Controls.Add(thumbs[i]);
            }
            child.Text = "孩子";
            child.SetBounds(100, 80, 120, 24);
            progress.SetBounds(10, 115, 340, 20);
            Button build = new Button();
            build.Text = "生成报告";
            build.SetBounds(250, 150, 100, 30);
            build.Click += OnBuildClick;
            Controls.AddRange(new Control[] { child, progress, build });
        }

        private void OnBuildClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PDF|*.pdf";
            // Suggests a file name built from Username, e.g. 孙八的简单报告.pdf.
            dlg.FileName = string.Format("{0}的简单报告.pdf", Username);
            // Cancelling the save dialog builds nothing.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                BuildReport(dlg.FileName);
            }
            catch (Exception ex)
            {
                // ErrDlg.Show displays whatever Logger.Log returns for the failure.
                ErrDlg.Show(Logger.Log(Level.ERROR, ex, "生成简单报告失败"), "简单报告", true);
            }
        }

        /// <summary>
        /// Public so a build can run without the save dialog, as the tests do. It reads the current
        /// selections and the child box, so set them before calling it.
        /// </summary>
        public void BuildReport(string savePath)
        {
            SimpleReportPdfBuilder builder = new SimpleReportPdfBuilder();
            builder.SavePath = savePath;
            builder.Name = Username;
            builder.IsChild = child.Checked;
            builder.LThumbType = FTypeUtil.valueOf((string)lThumb.SelectedItem);
            builder.RThumbType = FTypeUtil.valueOf((string)rThumb.SelectedItem);
            // The builder's percentage is truncated for the bar, so 99.6 shows as 99. The bar
            // keeps its default range of 0 to 100.
            builder.OnPercentageChangeEvent += (obj, p) => progress.Value = (int)p;
            builder.Build();
        }
    }
}
