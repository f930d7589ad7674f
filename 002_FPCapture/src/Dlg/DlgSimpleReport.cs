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
            Label lLabel = new Label();
            lLabel.Text = "左手拇指";
            lLabel.SetBounds(10, 12, 90, 24);
            lThumb.SetBounds(100, 10, 120, 24);
            Label rLabel = new Label();
            rLabel.Text = "右手拇指";
            rLabel.SetBounds(10, 47, 90, 24);
            rThumb.SetBounds(100, 45, 120, 24);
            foreach (ComboBox combo in new[] { lThumb, rThumb })
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Items.AddRange(FTypeUtil.getFTypes());
                combo.SelectedIndex = 0;
            }
            child.Text = "孩子";
            child.SetBounds(100, 80, 120, 24);
            progress.SetBounds(10, 115, 340, 20);
            Button build = new Button();
            build.Text = "生成报告";
            build.SetBounds(250, 150, 100, 30);
            build.Click += OnBuildClick;
            Controls.AddRange(new Control[] { lLabel, lThumb, rLabel, rThumb, child, progress, build });
        }

        private void OnBuildClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PDF|*.pdf";
            dlg.FileName = string.Format("{0}的简单报告.pdf", Username);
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
                ErrDlg.Show(Logger.Log(Level.ERROR, ex, "生成简单报告失败"), "简单报告", true);
            }
        }

        public void BuildReport(string savePath)
        {
            SimpleReportPdfBuilder builder = new SimpleReportPdfBuilder();
            builder.SavePath = savePath;
            builder.Name = Username;
            builder.IsChild = child.Checked;
            builder.LThumbType = FTypeUtil.valueOf((string)lThumb.SelectedItem);
            builder.RThumbType = FTypeUtil.valueOf((string)rThumb.SelectedItem);
            builder.OnPercentageChangeEvent += (obj, p) => progress.Value = (int)p;
            builder.Build();
        }
    }
}
