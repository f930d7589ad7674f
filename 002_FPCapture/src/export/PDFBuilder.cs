/*
 * Turns an HTML string into a PDF by writing it to tmp.html in the workspace and running
 * wkhtmltopdf.exe on that file. The method blocks until the converter exits, and logs the
 * converter's output and error lines.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using FPCapture.model;

namespace FPCapture.export
{
    class PDFBuilder
    {
        public static bool Build(string content ,int width, int height, string outpath)
        {
            // Encoding.Default is the system ANSI code page, so the HTML text must be
            // representable in it.
            byte[] data = System.Text.Encoding.Default.GetBytes(content);
            // Every call writes to this same file and replaces what was there before.
            string path = Path.Combine(Config.Workspace, "tmp.html");
            using (FileStream sw = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                sw.Write(data, 0, data.Length);
                sw.Flush();
            }

            // Height comes before width. For example, width 210 and height 297 give "--page-height
            // 297 --page-width 210" followed by the quoted input and output paths.
            var arg = string.Format("--page-height {0} --page-width {1} \"{2}\" \"{3}\"", height, width, path, outpath);
            log.Logger.Log(log.Level.INFO, "生成PDDF {0}", arg);

            Process wkhtmltopdfRun = new Process();
            try
            {
                wkhtmltopdfRun.StartInfo.FileName = @"wkhtmltopdf.exe";
                wkhtmltopdfRun.StartInfo.Arguments = arg;
                wkhtmltopdfRun.StartInfo.UseShellExecute = false;

                wkhtmltopdfRun.StartInfo.RedirectStandardInput = true;
                wkhtmltopdfRun.StartInfo.RedirectStandardOutput = true;
                wkhtmltopdfRun.StartInfo.RedirectStandardError = true;
                wkhtmltopdfRun.StartInfo.CreateNoWindow = true;

                // Reading both redirected streams asynchronously drains the pipes, so the child
                // process does not stall on a full buffer while WaitForExit waits.
                wkhtmltopdfRun.OutputDataReceived += new DataReceivedEventHandler((_, e) => log.Logger.Log(log.Level.INFO, e.Data));
                wkhtmltopdfRun.ErrorDataReceived += new DataReceivedEventHandler((_, e) => log.Logger.Log(log.Level.ERROR, e.Data));
                wkhtmltopdfRun.EnableRaisingEvents = true;

                wkhtmltopdfRun.Start();
                wkhtmltopdfRun.BeginOutputReadLine();
                wkhtmltopdfRun.BeginErrorReadLine();
                wkhtmltopdfRun.WaitForExit();
                // Returns true whatever the exit code is. It returns false only when starting or
                // waiting throws.
                return true;
            }
            catch (Exception e)
            {
                log.Logger.Log(log.Level.ERROR, e);
                return false;
            }
            finally
            {
                // Frees the process resources on both the success path and the failure path.
                wkhtmltopdfRun.Close();
            }          
        }
    }
}
