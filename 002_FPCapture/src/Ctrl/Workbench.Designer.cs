namespace FPCapture.Ctrl {
    partial class Workbench {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.delete = new System.Windows.Forms.ToolStripMenuItem();
            this.fpImgMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.simple_report = new System.Windows.Forms.Button();
            this.kv_name = new FPCapture.Ctrl.KVLabel();
            this.kv_sex = new FPCapture.Ctrl.KVLabel();
            this.kv_date = new FPCapture.Ctrl.KVLabel();
            this.ctrlUserFPs = new FPCapture.Ctrl.FPView();
            this.fpImgMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // delete
            // 
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(166, 24);
            this.delete.Text = "删除(&Delete)";
            this.delete.Click += new System.EventHandler(this.delete_Click);
            // 
            // fpImgMenu
            // 
            this.fpImgMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delete});
            this.fpImgMenu.Name = "fpImgMenu";
            this.fpImgMenu.Size = new System.Drawing.Size(167, 28);
            // 
            // simple_report
            // 
            this.simple_report.AutoSize = true;
            this.simple_report.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.simple_report.Location = new System.Drawing.Point(513, 1);
            this.simple_report.Name = "simple_report";
            this.simple_report.Size = new System.Drawing.Size(101, 29);
            this.simple_report.TabIndex = 48;
            this.simple_report.Text = "简单报告";
            this.simple_report.UseVisualStyleBackColor = true;
            this.simple_report.Click += new System.EventHandler(this.simple_report_Click);
            // 
            // kv_name
            // 
            this.kv_name.AutoSize = true;
            this.kv_name.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kv_name.Font = new System.Drawing.Font("华文细黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kv_name.Key = "姓名";
            this.kv_name.Location = new System.Drawing.Point(4, 5);
            this.kv_name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kv_name.Name = "kv_name";
            this.kv_name.Size = new System.Drawing.Size(96, 21);
            this.kv_name.TabIndex = 45;
            this.kv_name.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.kv_name.Value = "张三";
            // 
            // kv_sex
            // 
            this.kv_sex.AutoSize = true;
            this.kv_sex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kv_sex.Font = new System.Drawing.Font("华文细黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kv_sex.Key = "性别";
            this.kv_sex.Location = new System.Drawing.Point(197, 5);
            this.kv_sex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kv_sex.Name = "kv_sex";
            this.kv_sex.Size = new System.Drawing.Size(76, 21);
            this.kv_sex.TabIndex = 46;
            this.kv_sex.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.kv_sex.Value = "男";
            // 
            // kv_date
            // 
            this.kv_date.AutoSize = true;
            this.kv_date.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kv_date.Font = new System.Drawing.Font("华文细黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kv_date.Key = "采集日期";
            this.kv_date.Location = new System.Drawing.Point(297, 5);
            this.kv_date.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kv_date.Name = "kv_date";
            this.kv_date.Size = new System.Drawing.Size(198, 21);
            this.kv_date.TabIndex = 47;
            this.kv_date.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.kv_date.Value = "2015-12-14";
            // 
            // ctrlUserFPs
            // 
            this.ctrlUserFPs.AutoSize = true;
            this.ctrlUserFPs.Font = new System.Drawing.Font("宋体", 9F);
            this.ctrlUserFPs.Location = new System.Drawing.Point(0, 31);
            this.ctrlUserFPs.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlUserFPs.MaximumSize = new System.Drawing.Size(904, 602);
            this.ctrlUserFPs.Menu = null;
            this.ctrlUserFPs.Name = "ctrlUserFPs";
            this.ctrlUserFPs.SelectedFingerIndex = 0;
            this.ctrlUserFPs.SelectedFingerprintIndex = 0;
            this.ctrlUserFPs.Size = new System.Drawing.Size(614, 545);
            this.ctrlUserFPs.TabIndex = 1;
            this.ctrlUserFPs.User = null;
            // 
            // Workbench
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.simple_report);
            this.Controls.Add(this.kv_name);
            this.Controls.Add(this.kv_sex);
            this.Controls.Add(this.kv_date);
            this.Controls.Add(this.ctrlUserFPs);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.MaximumSize = new System.Drawing.Size(831, 582);
            this.Name = "CtrlWorkbench";
            this.Size = new System.Drawing.Size(621, 582);
            this.fpImgMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private model.User user;
        private FPView ctrlUserFPs;
        private System.Windows.Forms.ToolStripMenuItem delete;
        private System.Windows.Forms.ContextMenuStrip fpImgMenu;
        private KVLabel kv_date;
        private KVLabel kv_sex;
        private KVLabel kv_name;
        public model.User User
        {
            get
            {
                return this.user;
            }
            set
            {
                user = value;
                ctrlUserFPs.User = user;
                kv_name.Value = user == null ? null : user.name;
                kv_sex.Value = user == null ? null : user.sex;
                kv_date.Value = user == null ? null : user.createDate;

                ctrlUserFPs.SelectedFingerprintIndex = 0;
                ctrlUserFPs.SelectedFingerIndex = 0;
            }
        }
        private System.Windows.Forms.Button simple_report;



    }
}
