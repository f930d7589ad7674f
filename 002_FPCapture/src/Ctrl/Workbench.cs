/*
 * A user control that shows a user's name, sex and capture date above a fingerprint view.
 * Double-clicking a label opens the user dialog in modify mode, the context menu deletes the
 * selected image, and a button opens a simple report.
 */
using System;
using System.Windows.Forms;
using FPCapture.Dlg;

namespace FPCapture.Ctrl
{
    public partial class Workbench : UserControl
    {
        public Workbench()
        {
            InitializeComponent();            

            this.DoubleBuffered = true;
     
            // The fingerprint view gets the designer's menu, so its delete item acts on the view's
            // selected image.
            ctrlUserFPs.Menu = fpImgMenu;
        }
        public FPCapture.control.CtrlFPCapture CtrlFPCapture
        {
            get { return this.CtrlUserFPs.CtrlFPCapture; }
        }
        public FPView CtrlUserFPs { get { return ctrlUserFPs; } }

        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (user != null)
            {
                UserInfoDlg dlg = new UserInfoDlg();
                dlg.user = user;
                dlg.isModify = true;

                dlg.AfterPropertySet();
                
                dlg.ShowDialog();
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Char.IsNumber also accepts non-ASCII numeric characters. Enter (13) and Backspace
            // (8) pass, and every other key is dropped.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }


        private void delete_Click(object sender, EventArgs e)
        {
            ctrlUserFPs.DeleteSelectedImage();
        }

        private void simple_report_Click(object sender, EventArgs e)
        {
            DlgSimpleReport dlg = new DlgSimpleReport();

            // With no user loaded, the report gets a null name.
            dlg.Username = User == null ? null : User.name;

            dlg.ShowDialog();
        }
        
    }
}
