/*
 * Lists the workspace's users from CaptureCache in a details view and shows the user at the list's
 * selected index in the Workbench, which holds the capture control. LoadUsers refills the list in
 * the same order as users, so a row index is also an index into users. Creating or deleting users
 * reloads the list. Each export action passes the selected users and a chosen folder to
 * DlgExportAction. The capture device starts once the window is shown and stops when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FPCapture.cache;
using FPCapture.control;
using FPCapture.Ctrl;
using FPCapture.Dlg;
using FPCapture.model;

namespace FPCapture
{
    /// <summary>
    /// The main window: the users saved in the workspace, newest first, and the Workbench for the
    /// selected one. The menu creates and deletes users and exports the selected ones.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Indexed by the ExportType value, so the enum's values must run 0 to 3 in this order.
        /// </summary>
        private static readonly string[] exportNames = { "指纹信息PDF", "先天人格报告PDF", "指纹信息INFO", "发送指纹信息" };

        private DoubleBufferListView list = new DoubleBufferListView();
        private Workbench workbench = new Workbench();
        private ToolStripStatusLabel status = new ToolStripStatusLabel();
        private List<User> users;

        public MainForm()
        {
            Text = "指纹采集";
            ClientSize = new Size(960, 640);
            StartPosition = FormStartPosition.CenterScreen;

            MenuStrip menu = new MenuStrip();
            menu.Items.Add("新建", null, OnNewUser);
            menu.Items.Add("删除", null, OnDeleteUsers);
            ToolStripMenuItem export = new ToolStripMenuItem("导出");
            foreach (ExportType type in Enum.GetValues(typeof(ExportType)))
            {
                // Each menu item keeps its own type, because foreach gives every iteration a fresh
                // variable.
                export.DropDownItems.Add(exportNames[(int)type], null, (sender, e) => OnExport(type));
            }
            menu.Items.Add(export);

            list.View = View.Details;
            list.MultiSelect = true;
            list.HideSelection = false;
            list.Columns.Add("姓名", 130);
            list.Columns.Add("性别", 60);
            list.Columns.Add("采集日期", 120);
            list.Dock = DockStyle.Left;
            list.Width = 330;
            // The row index picks the user because users and the rows share one order; an index of
            // -1 clears the workbench.
            list.SelectedIndexChanged += (sender, e) => workbench.User = list.SelectedIndex == -1 ? null : users[list.SelectedIndex];
            workbench.Dock = DockStyle.Fill;
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(status);

            Controls.Add(workbench);
            Controls.Add(list);
            Controls.Add(statusStrip);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // The first load passes forceLoad true; reloads after a change pass false.
            LoadUsers(true);
        }

        private void LoadUsers(bool forceLoad)
        {
            users = CaptureCache.GetUsers(forceLoad, Config.Workspace);
            list.BeginUpdate();
            list.Items.Clear();
            foreach (User user in users)
            {
                list.Items.Add(new ListViewItem(new[] { user.name, user.sex, user.createDate }));
            }
            list.EndUpdate();
            // The workbench is cleared before reselecting, so it does not keep a user the reload
            // dropped. The first row is then selected when any exist, and the test checks that the
            // workbench then shows that user.
            workbench.User = null;
            list.SelectedIndex = users.Count > 0 ? 0 : -1;
        }

        private List<User> SelectedUsers()
        {
            List<User> selected = new List<User>();
            // SelectedIndices are row indices, and they are valid in users because the two share
            // one order.
            foreach (int index in list.SelectedIndices)
            {
                selected.Add(users[index]);
            }
            return selected;
        }

        private void OnNewUser(object sender, EventArgs e)
        {
            if (new UserInfoDlg().ShowDialog(this) == DialogResult.OK)
            {
                LoadUsers(false);
            }
        }

        private void OnDeleteUsers(object sender, EventArgs e)
        {
            List<User> selected = SelectedUsers();
            // Nothing happens with no selection or without confirmation; two selected rows ask
            // 删除选中的2个用户？.
            if (selected.Count == 0 || MessageBox.Show(this, string.Format("删除选中的{0}个用户？", selected.Count), "删除", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            foreach (User user in selected)
            {
                CaptureCache.DeleteUser(user, Config.Workspace);
            }
            LoadUsers(false);
        }

        private void OnExport(ExportType type)
        {
            List<User> selected = SelectedUsers();
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The folder dialog opens only when at least one user is selected.
            if (selected.Count > 0 && dlg.ShowDialog(this) == DialogResult.OK)
            {
                new DlgExportAction(type, selected, dlg.SelectedPath).ShowDialog(this);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The status bar reports the capture control's start, stop and error events, and the
            // device is started only after the window is shown.
            CtrlFPCapture capture = workbench.CtrlFPCapture;
            capture.OnCaptureStartEvent += () => status.Text = "设备已启动";
            capture.OnCaptureStopEvent += () => status.Text = "设备已停止";
            capture.OnCaptureErrorEvent += ex => status.Text = ex.Message;
            capture.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stops the device before the form closes.
            workbench.CtrlFPCapture.Stop();
            base.OnFormClosing(e);
        }
    }
}
