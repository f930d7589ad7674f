/*
 * Shows a fixed-size list with one row per user and runs the chosen export for each user on a
 * BackgroundWorker, so the window stays responsive. OnShown fills the rows (name, status, target
 * path) before it starts the worker, so the worker can reach each user's row by the same index i.
 * The worker takes one branch by export type: fingerprint PDF, report PDF, info file, or info file
 * sent by email. Every UI change made from the worker goes through Invoke. A failure for one user
 * is logged, written to that row and shown through ErrDlg, and the loop moves on to the next user.
 */
using FPCapture.Properties;
using PDF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using FPCapture.model;
using FPCapture.export;
using static FPCapture.zip.ZipUtil;

namespace FPCapture.Dlg
{
    public partial class DlgExportAction : Form
    {
        /// <summary>
        /// Set once in the constructor and read from the worker thread and from OnShown; the users
        /// list order decides the row order.
        /// </summary>
        ExportType exportType;
        List<User> users;

        /// <summary>
        /// Folder that every generated file path is joined under.
        /// </summary>
        string dirpath;
        /// <summary>
        /// Created in the constructor but only started in OnShown.
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// Only wires up the worker and starts no work, because the list rows the worker writes to
        /// are created later in OnShown.
        /// </summary>
        public DlgExportAction(ExportType exportType, List<User> users, string dirpath)
        {
            InitializeComponent();
            this.exportType = exportType;
            this.users = users;
            this.dirpath = dirpath;
    
            this.worker = new BackgroundWorker();
            // Runs off the UI thread and captures the constructor parameters, which hold the same
            // values as the fields. An export type that matches no branch makes the worker finish
            // without doing anything.
            this.worker.DoWork += (object obj, DoWorkEventArgs args) =>
            {
                // The progress for this branch comes from the builder's percentage event, so no
                // final text is set here, and the result of ExportPDF is not checked.
                if (exportType == ExportType.FP_Pdf)
                {
                    for (int i = 0; i < users.Count; i++)
                    {
                        var outpath = generateSavepath(dirpath, ExportType.FP_Pdf, users[i].name);

                        ExportPDF(i, users[i], outpath);
                    }
                }
                else if (exportType == ExportType.SR_Pdf)
                {
                    // The report builder reports no progress, so after a successful build the row
                    // goes straight from 0% to 100%.
                    for (int i = 0; i < users.Count; i++)
                    {
                        var outpath = generateSavepath(dirpath, ExportType.SR_Pdf, users[i].name);

                        // A failed build is marked on its row, and the loop goes on.
                        if (!ExportSimpleReport(i, users[i], outpath)) continue;
                        // Invoke blocks until the delegate has run, so the captured loop variable
                        // i still holds this pass's index when the row is updated.
                        this.Invoke(new Func<bool>(() =>
                        {
                            this.listView1.Items[i].SubItems[1].Text = "100%";
                            return true;
                        }));
                    }

                }
                else if (exportType == ExportType.INFO)
                {
                    // ExportInfo writes its own status text before and after the build.
                    for (int i = 0; i < users.Count; i++)
                    {
                        ExportInfo(i, users[i], dirpath);
                    }
                }
                else if (exportType == ExportType.INFO_SNED)
                {
                    // Each user is zipped and then emailed in turn, so a slow send holds up the
                    // users after it.
                    for (int i = 0; i < users.Count; i++)
                    {
                        ExportInfoSend(i, users[i], dirpath);
                    }
                }
            };

            // Clears the wait cursor on the form once all users have been handled, including when
            // some failed. An error that stopped the export is shown.
            this.worker.RunWorkerCompleted += (object obj, RunWorkerCompletedEventArgs args) => {
         
                this.UseWaitCursor = false;
                if (args.Error != null)
                {
                    // Each export method catches its own exceptions, so args.Error is set only
                    // when an exception escapes DoWork itself.
                    ErrDlg.Show(log.Logger.Log(log.Level.ERROR, args.Error, "导出失败"), "export error", false);
                }
            };
     
        }

        /// <summary>
        /// Rows are added in a single BeginUpdate/EndUpdate batch in users order. The worker is
        /// started only after that, which keeps Items[i] valid for every i the worker uses.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.listView1.BeginUpdate();
            foreach(var user in this.users)
            {
                var item = new ListViewItem();
                item.Text = user.name;
                // Send exports start with a waiting-to-send text, and every other type starts at
                // 0%.
                item.SubItems.Add( exportType == ExportType.INFO_SNED ? "准备发送..." : "0%");
                // For INFO_SNED this shows the .INFO path, which is the same file ExportInfoSend
                // builds and attaches.
                item.SubItems.Add(generateSavepath(dirpath, exportType, user.name) );
                this.listView1.Items.Add(item);
            }
             this.listView1.EndUpdate();
            this.worker.RunWorkerAsync();
        }

        /// <summary>
        /// Joins dirpath with the user name plus a fixed suffix for each type. INFO and INFO_SNED
        /// give the same .INFO file name, and both PDF types end in .PDF. Any other type throws a
        /// plain Exception.
        /// </summary>
        protected string generateSavepath(string dirpath, ExportType type, string name)
        {
            if( type ==  ExportType.FP_Pdf)
            {
                return Path.Combine(dirpath, string.Format("{0}的指纹信息.PDF", name));
            }
            else if( ExportType.SR_Pdf == type)
            {
                return Path.Combine(dirpath, string.Format("{0}的先天人格报告.PDF", name));
            }
            else if (ExportType.INFO == type || ExportType.INFO_SNED == type)
            {
                return Path.Combine(dirpath, string.Format("{0}的指纹信息.INFO", name));
            }
            throw new Exception();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Passes the name and the types of fingers 0 and 5, converted by FTypeUtil.valueOf, to the
        /// report builder. Returns false after ShowFailure, which lets the SR_Pdf loop keep the
        /// failure text on the row.
        /// </summary>
        private bool ExportSimpleReport( int index, User user, string outpath)
        {
            try
            {
                PDF.SimpleReportPdfBuilder pdfBuilder = new PDF.SimpleReportPdfBuilder();
                pdfBuilder.SavePath = outpath;
                pdfBuilder.Name = user.name;
                pdfBuilder.LThumbType = PDF.FTypeUtil.valueOf(user.GetUserFPType(0));
                pdfBuilder.RThumbType = PDF.FTypeUtil.valueOf(user.GetUserFPType(5));
                pdfBuilder.Build();

                return true;
            }
            catch (Exception e)
            {
                string errmsg = log.Logger.Log(log.Level.ERROR, e, "导出报告失败: {0}", outpath);
                ShowFailure(index, "导出失败", errmsg, "export report error");
                return false;
            }
        }



        /// <summary>
        /// Sets the sending text, builds the .INFO file and then emails it as an attachment. The
        /// done text appears only if both steps succeed, and a build error skips the send. The
        /// method returns true even when a step fails; the failure is reported through ShowFailure.
        /// </summary>
        private bool ExportInfoSend(int index, User user, string dirpath)
        {

            this.Invoke(new Func<bool>(() => {
                this.listView1.Items[index].SubItems[1].Text = "正在发送...";
                return true;
            }));
            var savepath = generateSavepath(dirpath, ExportType.INFO, user.name);
            try
            {
                InfoBuilder.Build(user, savepath);
                EmailSender.Send(user, savepath);

                this.Invoke(new Func<bool>(() => {
                    this.listView1.Items[index].SubItems[1].Text = "发送完毕";
                    return true;
                }));
            }
            catch (Exception e)
            {
                string errmsg = log.Logger.Log(log.Level.ERROR, e, "发送邮件失败");
                ShowFailure(index, "发送失败", errmsg, "send email error");
            }
            finally
            {
               
            }

            return true;
        }

        /// <summary>
        /// Same flow as ExportInfoSend without the email: a status text is set before the build,
        /// and the done text only if InfoBuilder.Build returns.
        /// </summary>
        private bool ExportInfo(int index, User user, string dirpath)
        {

            this.Invoke(new Func<bool>(() => {
                this.listView1.Items[index].SubItems[1].Text = "正在导出...";
                return true;
            }));
            var savepath = generateSavepath(dirpath, ExportType.INFO, user.name);
            try
            {
                InfoBuilder.Build(user, savepath);

                this.Invoke(new Func<bool>(() => {
                    this.listView1.Items[index].SubItems[1].Text = "导出完毕";
                    return true;
                }));
            }
            catch (Exception e)
            {
                string errmsg = log.Logger.Log(log.Level.ERROR, e, "导出失败");
                ShowFailure(index, "导出失败", errmsg, "export info error");
            }
            finally
            {
                
            }

            return true;
        }

        /// <summary>
        /// Copies the user's text fields into a PDFUser and builds the image grid. The row shows
        /// progress through the builder's event, and the method returns false after ShowFailure if
        /// anything throws.
        /// </summary>
        private bool ExportPDF( int index, User user , string outpath)
        {
            try
            {
                FingerprintPDFBuilder pdfBuilder = new FingerprintPDFBuilder();
                pdfBuilder.SavePath = outpath;
                pdfBuilder.PdfUser = new PDFUser();
                pdfBuilder.PdfUser.Name = user.name;
                pdfBuilder.PdfUser.Address = user.address;
                pdfBuilder.PdfUser.AgentCode = user.proxyId;
                pdfBuilder.PdfUser.AgentName = user.proxyName;
                pdfBuilder.PdfUser.AgentPhonenum = user.proxyPhonenum;
                pdfBuilder.PdfUser.BloodType = user.bloodType;
                pdfBuilder.PdfUser.Brithday = user.birthday;
                pdfBuilder.PdfUser.CreateDate = user.createDate;
                pdfBuilder.PdfUser.Degree = user.degree;
                pdfBuilder.PdfUser.Email = user.email;
                pdfBuilder.PdfUser.GraduationYear = user.graduation_date;
                pdfBuilder.PdfUser.Guardian = user.guardian;
                pdfBuilder.PdfUser.Hobby = user.hobby;
                pdfBuilder.PdfUser.Certificate = user.certificate;
                pdfBuilder.PdfUser.Introducer = user.introducer;
                pdfBuilder.PdfUser.Major = user.major;
                pdfBuilder.PdfUser.Phonenum = user.phonenum;
                pdfBuilder.PdfUser.Postalcode = user.postalcode;
                pdfBuilder.PdfUser.School = user.school;
                pdfBuilder.PdfUser.Sex = user.sex;

                // The grid has 10 fingers by 9 images. An empty or null path is stored as null,
                // and any other path, which the user holds relative, is joined under
                // Config.Workspace.
                pdfBuilder.ImagesPath = new string[10, 9];
                for(var i = 0; i < 10; ++i  )
                {
                    for(var j = 0; j < 9; ++j )
                    {
                        var img = user.GetUserFPPath(i, j);
                        pdfBuilder.ImagesPath[i, j] = (string.IsNullOrEmpty(img) ? null : Path.Combine( Config.Workspace, img));
                    }
                }

                // The event may fire off the UI thread, so the row text is set through Invoke. The
                // float is printed as it is, so 37.5 shows as "37.5%".
                pdfBuilder.OnPercentageChangeEvent += ( object obj, float p)=>{
                    this.Invoke(new Func<bool>(() => { 
                        this.listView1.Items[index].SubItems[1].Text = string.Format("{0}%", p);                    
                        return true; 
                    }));
                };
                pdfBuilder.Build();
                 return true;
            }
            catch( Exception e)
            {
                 // Failures are logged, marked on the row and shown in a dialog.
                 string errmsg = log.Logger.Log(log.Level.ERROR, e, "导出指纹失败: {0}" ,outpath);
                 ShowFailure(index, "导出失败", errmsg, "export pdf error");
                return false;
            }
        }

        /// <summary>
        /// Marks the row with the failure status and shows the logged error, on the UI thread.
        /// </summary>
        private void ShowFailure(int index, string status, string errmsg, string errTag)
        {
            // Invoke waits for the whole delegate, including the ErrDlg.Show call, before the
            // worker goes on to the next user.
            this.Invoke(new Func<bool>(() => {
                this.listView1.Items[index].SubItems[1].Text = status;
                ErrDlg.Show(errmsg, errTag, false);
                return true;
            }));
        }

        /// <summary>
        /// Disposes the designer components container if one exists, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
