namespace ScreenLog
{
    partial class frmSelect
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
            this.divSelect = new System.Windows.Forms.Panel();
            this.lblSelection = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblPosition = new System.Windows.Forms.Label();
            this.divBack = new System.Windows.Forms.Panel();
            this.divBorder = new System.Windows.Forms.Panel();
            this.divWork = new System.Windows.Forms.Panel();
            this.divBack.SuspendLayout();
            this.divBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // divSelect
            // 
            this.divSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.divSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.divSelect.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.divSelect.Location = new System.Drawing.Point(120, 160);
            this.divSelect.Name = "divSelect";
            this.divSelect.Size = new System.Drawing.Size(303, 136);
            this.divSelect.TabIndex = 0;
            this.divSelect.Visible = false;
            this.divSelect.DoubleClick += new System.EventHandler(this.divSelect_DoubleClick);
            this.divSelect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseMove);
            this.divSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.divSelect_MouseDown);
            this.divSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.divSelect_MouseUp);
            // 
            // lblSelection
            // 
            this.lblSelection.AutoSize = true;
            this.lblSelection.BackColor = System.Drawing.Color.Transparent;
            this.lblSelection.Location = new System.Drawing.Point(68, 35);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(65, 12);
            this.lblSelection.TabIndex = 1;
            this.lblSelection.Text = "选择区域：";
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnOk.Location = new System.Drawing.Point(12, 30);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(50, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "完 成";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseMove);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblPosition.ForeColor = System.Drawing.Color.Blue;
            this.lblPosition.Location = new System.Drawing.Point(12, 9);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Padding = new System.Windows.Forms.Padding(2);
            this.lblPosition.Size = new System.Drawing.Size(57, 16);
            this.lblPosition.TabIndex = 1;
            this.lblPosition.Text = "坐标位置";
            this.lblPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseMove);
            // 
            // divBack
            // 
            this.divBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.divBack.Controls.Add(this.divBorder);
            this.divBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.divBack.Location = new System.Drawing.Point(0, 0);
            this.divBack.Name = "divBack";
            this.divBack.Size = new System.Drawing.Size(549, 414);
            this.divBack.TabIndex = 2;
            this.divBack.Visible = false;
            // 
            // divBorder
            // 
            this.divBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.divBorder.Controls.Add(this.divWork);
            this.divBorder.Location = new System.Drawing.Point(92, 133);
            this.divBorder.Name = "divBorder";
            this.divBorder.Size = new System.Drawing.Size(345, 162);
            this.divBorder.TabIndex = 1;
            // 
            // divWork
            // 
            this.divWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.divWork.Location = new System.Drawing.Point(3, 3);
            this.divWork.Name = "divWork";
            this.divWork.Size = new System.Drawing.Size(339, 156);
            this.divWork.TabIndex = 0;
            // 
            // frmSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(549, 414);
            this.Controls.Add(this.divBack);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblSelection);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.divSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelect";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.Text = "Form3";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Load += new System.EventHandler(this.frmSelect_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelect_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSelect_MouseMove);
            this.divBack.ResumeLayout(false);
            this.divBorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel divSelect;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblSelection;
        private System.Windows.Forms.Panel divBack;
        private System.Windows.Forms.Panel divBorder;
        private System.Windows.Forms.Panel divWork;
    }
}
