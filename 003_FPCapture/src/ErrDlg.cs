/*
 * Shows a modal dialog with read-only error text and an optional button that mails that text along
 * with the log files. The constructor is private, so dialogs are built only through the static
 * Show. Show sets the text and the button's visibility, then blocks in ShowDialog. ErrMsg and
 * showSend store nothing themselves; they read and write the text box and the button.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using FPCapture.log;

namespace FPCapture
{
    public class ErrDlg : Form
    {
        private TextBox textBox1;
        private Label label1;
        private Button button1;

        public string ErrorTag { get; set; }

        private IContainer components = null;

        private ErrDlg()
        {
            this.InitializeComponent();
        }

        public static void Show(string errmsg, string errTag, bool showSend)
        {
            ErrDlg dlg = new ErrDlg();
            dlg.ErrMsg = errmsg;
            dlg.ErrorTag = errTag;
            dlg.showSend = showSend;
            dlg.ShowDialog();
        }

        private string ErrMsg
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                this.textBox1.Text = value;
            }
        }

        private bool showSend
        {
            get
            {
                return this.button1.Visible;
            }
            set
            {
                this.button1.Visible = value;
            }
        }

        /// <summary>
        /// Sends one mail built from ErrMsg, with the send time and ErrorTag in the subject. The
        /// send runs synchronously on the UI thread, so the dialog does not respond until it
        /// finishes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String username = "log.sender@mail.example";
            String username2 = "log.receiver@mail.example";
            MailAddress from = new MailAddress(username);//发送邮箱
            MailAddress to = new MailAddress(username2);//收件箱   可跟上面的发件箱一样，则是发件箱给自己；可改为别的邮箱，则是发给别的邮箱；

            MailMessage mailMessage = new MailMessage(from, to);

            //邮件属性
            mailMessage.Subject = string.Format("{0} 错误日志:{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), this.ErrorTag);
            //主题编码格式
            mailMessage.SubjectEncoding = Encoding.GetEncoding("GB2312");

            //邮件正文
            mailMessage.Body = this.ErrMsg;
            //正文编码格式
            mailMessage.BodyEncoding = Encoding.GetEncoding("GB2312");
            //邮件优先级 
            mailMessage.Priority = MailPriority.High;

            // Attaches whichever of the two files under Logger.LogDir exist. A missing file is
            // skipped rather than passed to the Attachment constructor.
            String path = System.IO.Path.Combine(Logger.LogDir, "log.txt");
            String bakPath = System.IO.Path.Combine(Logger.LogDir, "log.1.txt");
            if (File.Exists(path))
            {
                mailMessage.Attachments.Add(new Attachment(path));
            }
            if (File.Exists(bakPath))
            {
                mailMessage.Attachments.Add(new Attachment(bakPath));
            }

            //邮件发送器
            SmtpClient smtpClient = new SmtpClient();
            //指定邮件的用户名和密码
            smtpClient.Credentials = new NetworkCredential("log.sender@mail.example", ConfigurationManager.AppSettings["LogMailPassword"]);
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            //使用ssl通道
            smtpClient.EnableSsl = true;
            //指定邮件服务器地址
            smtpClient.Host = "smtp.qq.com";
            //指定邮件服务器端口号  
            smtpClient.Port = 587;
            try
            {
                smtpClient.Send(mailMessage);
            }
            catch (Exception exc)
            {
                // Hiding first leaves only the failure dialog on screen. That dialog is modal, so
                // the Close below waits until the user dismisses it. Passing false hides its send
                // button, so a failure cannot start another send.
                this.Visible = false;
                Show(Logger.Err2String(exc), "发送日志失败", false);
            }
            finally
            {
                // Lets go of the attached logs, so that logging goes on.
                mailMessage.Attachments.Dispose();
                smtpClient.Dispose();
            }
            this.Close();
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so only the base disposal does any
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 840×479 window: a multiline read-only message box, a title label, and the
        /// send button at the lower right wired to button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new Point(12, 97);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(816, 264);
            this.textBox1.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15f);
            this.label1.Location = new Point(364, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "系统错误";
            this.button1.Location = new Point(658, 380);
            this.button1.Name = "button1";
            this.button1.Size = new Size(170, 56);
            this.button1.TabIndex = 3;
            this.button1.Text = ">>发送错误日志";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(840, 479);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "ErrDlg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "错误";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
