namespace ScreenLog
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioScreen = new System.Windows.Forms.RadioButton();
            this.radioSelect = new System.Windows.Forms.RadioButton();
            this.lblRect = new System.Windows.Forms.Label();
            this.btnScreen = new System.Windows.Forms.Button();
            this.lblKey = new System.Windows.Forms.Label();
            this.chkHide = new System.Windows.Forms.CheckBox();
            this.btnZip = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioScreen
            // 
            this.radioScreen.AutoSize = true;
            this.radioScreen.Checked = true;
            this.radioScreen.Location = new System.Drawing.Point(12, 12);
            this.radioScreen.Name = "radioScreen";
            this.radioScreen.Size = new System.Drawing.Size(47, 16);
            this.radioScreen.TabIndex = 1;
            this.radioScreen.TabStop = true;
            this.radioScreen.Text = "全屏";
            this.radioScreen.UseVisualStyleBackColor = true;
            this.radioScreen.CheckedChanged += new System.EventHandler(this.radioScreen_CheckedChanged);
            // 
            // radioSelect
            // 
            this.radioSelect.AutoSize = true;
            this.radioSelect.Location = new System.Drawing.Point(65, 12);
            this.radioSelect.Name = "radioSelect";
            this.radioSelect.Size = new System.Drawing.Size(71, 16);
            this.radioSelect.TabIndex = 1;
            this.radioSelect.Text = "指定区域";
            this.radioSelect.UseVisualStyleBackColor = true;
            this.radioSelect.CheckedChanged += new System.EventHandler(this.radioSelect_CheckedChanged);
            // 
            // lblRect
            // 
            this.lblRect.AutoSize = true;
            this.lblRect.ForeColor = System.Drawing.Color.Blue;
            this.lblRect.Location = new System.Drawing.Point(12, 40);
            this.lblRect.Name = "lblRect";
            this.lblRect.Size = new System.Drawing.Size(65, 12);
            this.lblRect.TabIndex = 1;
            this.lblRect.Text = "截屏区域：";
            // 
            // btnScreen
            // 
            this.btnScreen.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScreen.ForeColor = System.Drawing.Color.Red;
            this.btnScreen.Location = new System.Drawing.Point(12, 87);
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.Size = new System.Drawing.Size(166, 47);
            this.btnScreen.TabIndex = 1;
            this.btnScreen.Text = "截 屏";
            this.btnScreen.UseVisualStyleBackColor = true;
            this.btnScreen.Click += new System.EventHandler(this.btnScreen_Click);
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblKey.Location = new System.Drawing.Point(104, 66);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(65, 12);
            this.lblKey.TabIndex = 2;
            this.lblKey.Text = "全局快捷键";
            // 
            // chkHide
            // 
            this.chkHide.AutoSize = true;
            this.chkHide.Checked = true;
            this.chkHide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHide.Location = new System.Drawing.Point(14, 65);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(84, 16);
            this.chkHide.TabIndex = 3;
            this.chkHide.Text = "截图时隐藏";
            this.chkHide.UseVisualStyleBackColor = true;
            // 
            // btnZip
            // 
            this.btnZip.Location = new System.Drawing.Point(12, 140);
            this.btnZip.Name = "btnZip";
            this.btnZip.Size = new System.Drawing.Size(65, 23);
            this.btnZip.TabIndex = 4;
            this.btnZip.Text = "压缩截图";
            this.btnZip.UseVisualStyleBackColor = true;
            this.btnZip.Click += new System.EventHandler(this.btnZip_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(86, 140);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(92, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "查看 (0)";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 173);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnZip);
            this.Controls.Add(this.chkHide);
            this.Controls.Add(this.lblRect);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.radioScreen);
            this.Controls.Add(this.radioSelect);
            this.Controls.Add(this.btnScreen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.Text = "屏幕截图";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioScreen;
        private System.Windows.Forms.RadioButton radioSelect;
        private System.Windows.Forms.Label lblRect;
        private System.Windows.Forms.Button btnScreen;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.CheckBox chkHide;
        private System.Windows.Forms.Button btnZip;
        private System.Windows.Forms.Button btnView;
    }
}
