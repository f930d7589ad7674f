/*
 * Builds a form from a table of labels and User property names and binds each text box to its
 * property by reflection. It adds rows for report type, urgent hours and remark, which edit the
 * user's ReportReq. To edit an existing user, the caller sets user and isModify and then calls
 * AfterPropertySet to fill the controls. OK checks the name and, when not modifying, creates a
 * User with a fresh uuid and today's date. It then copies every control back and saves through
 * CaptureCache before closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FPCapture.cache;
using FPCapture.conf;
using FPCapture.model;
using FPCapture.util;

namespace FPCapture.Dlg
{
    /// <summary>
    /// Edits a user's details and report request: a new user unless isModify is set, in which case
    /// the given user. OK saves the record into the workspace; an empty name is refused.
    /// </summary>
    public class UserInfoDlg : Form
    {
        /// <summary>
        /// Each field's label and the User property it edits, in the order of the fingerprint
        /// PDF's user table.
        /// </summary>
        private static readonly string[,] fields = {
            { "姓名", "name" }, { "性别", "sex" }, { "出生日期", "birthday" }, { "证件号码", "certificate" },
            { "学校", "school" }, { "毕业时间", "graduation_date" }, { "专业", "major" }, { "学历", "degree" },
            { "爱好", "hobby" }, { "血型", "bloodType" }, { "监护人", "guardian" }, { "联系电话", "phonenum" },
            { "电子邮箱", "email" }, { "邮政编码", "postalcode" }, { "地址", "address" }, { "推荐人", "introducer" },
            { "代理商编号", "proxyId" }, { "代理商名称", "proxyName" }, { "代理商电话", "proxyPhonenum" },
        };

        /// <summary>
        /// Public fields that the caller sets before AfterPropertySet; with isModify false, OK
        /// replaces user with a new record.
        /// </summary>
        public User user;
        public bool isModify;

        /// <summary>
        /// One box per fields row, in the same order, so boxes[0] is the name box that OnOK checks.
        /// </summary>
        private TextBox[] boxes = new TextBox[fields.GetLength(0)];
        private ComboBox type = new ComboBox();
        private NumericUpDown urgentHour = new NumericUpDown();
        private TextBox remark = new TextBox();
        private Label error = new Label();

        public UserInfoDlg()
        {
            Text = "用户信息";
            ClientSize = new Size(650, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i] = new TextBox();
                // Each box is named after its User property, so it can be found by that name, as
                // the tests do with Controls["name"].
                boxes[i].Name = fields[i, 1];
                AddRow(i, fields[i, 0], boxes[i]);
            }
            type.Name = "type";
            type.DropDownStyle = ComboBoxStyle.DropDownList;
            type.Items.AddRange(ConfReportType.GetValues());
            // The extra rows continue the numbering after the 19 text boxes, at indices 19 to 21.
            AddRow(boxes.Length, "报告类型", type);
            urgentHour.Maximum = 9999;
            AddRow(boxes.Length + 1, "加急时间", urgentHour);
            AddRow(boxes.Length + 2, "备注", remark);

            error.ForeColor = Color.Red;
            error.SetBounds(10, 355, 400, 24);
            Button ok = new Button();
            ok.Name = "ok";
            ok.Text = "确定";
            ok.SetBounds(450, 355, 90, 30);
            ok.Click += OnOK;
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(550, 355, 90, 30);
            cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { error, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(int index, string text, Control control)
        {
            // Eleven rows per column, with columns 325 pixels apart. Index 13 lands in column 1 (x
            // 325) at y 10 + 2 × 30 = 70, and the 22 rows fill exactly two columns.
            int x = index / 11 * 325;
            int y = 10 + index % 11 * 30;
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(x, y, 90, 24);
            control.SetBounds(x + 95, y, 220, 24);
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// Fills the controls from user.
        /// </summary>
        public void AfterPropertySet()
        {
            for (int i = 0; i < boxes.Length; i++)
            {
                // Each fields name must be a string property of User, or GetProperty returns null
                // and the call throws.
                boxes[i].Text = (string)typeof(User).GetProperty(fields[i, 1]).GetValue(user);
            }
            // A user without a report request shows the defaults of a new ReportReq.
            ReportReq req = user.reportReq ?? new ReportReq();
            // ConfReportType converts between a stored key such as et and its display entry such
            // as ET: 6-12岁儿童版.
            type.SelectedItem = ConfReportType.GetValue(req.type);
            // The stored urgent_hour must lie within the box's range of 0 to 9999, or setting
            // Value throws.
            urgentHour.Value = req.urgent_hour;
            remark.Text = req.remark;
        }

        private void OnOK(object sender, EventArgs e)
        {
            try
            {
                // A blank name, including one of only spaces as the test shows, raises
                // EmptyStrException. Its message goes to the red error label and the dialog stays
                // open.
                StringUtil.checkNullOrEmpty(boxes[0].Text, "姓名不能为空");
            }
            catch (EmptyStrException ex)
            {
                error.Text = ex.Message;
                return;
            }
            // When modifying, the caller's object and its uuid are kept, so the save overwrites
            // the same record instead of adding a file.
            if (!isModify)
            {
                user = new User();
                user.uuid = Guid.NewGuid().ToString();
                user.createDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            for (int i = 0; i < boxes.Length; i++)
            {
                // Every box is written back as text, including empty ones.
                typeof(User).GetProperty(fields[i, 1]).SetValue(user, boxes[i].Text);
            }
            // An existing request object is kept; only its type, urgent hours and remark are
            // overwritten.
            user.reportReq = user.reportReq ?? new ReportReq();
            user.reportReq.type = ConfReportType.GetKey((string)type.SelectedItem);
            user.reportReq.urgent_hour = (int)urgentHour.Value;
            user.reportReq.remark = remark.Text;
            CaptureCache.SeveUser(user, Config.Workspace);
            // Setting DialogResult closes a modal dialog, and the caller reloads its list on OK.
            DialogResult = DialogResult.OK;
        }
    }
}
