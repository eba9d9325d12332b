namespace frontend
{
    partial class FormConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUseBrowser = new System.Windows.Forms.Label();
            this.cbUseBrowser = new System.Windows.Forms.ComboBox();
            this.labelCustomBrowser = new System.Windows.Forms.Label();
            this.txtCustomBrowser = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnShowLog = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUseBrowser
            // 
            this.labelUseBrowser.AutoSize = true;
            this.labelUseBrowser.Location = new System.Drawing.Point(11, 15);
            this.labelUseBrowser.Name = "labelUseBrowser";
            this.labelUseBrowser.Size = new System.Drawing.Size(93, 21);
            this.labelUseBrowser.TabIndex = 0;
            this.labelUseBrowser.Text = "使用ブラウザ:";
            // 
            // cbUseBrowser
            // 
            this.cbUseBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUseBrowser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUseBrowser.Location = new System.Drawing.Point(146, 7);
            this.cbUseBrowser.Name = "cbUseBrowser";
            this.cbUseBrowser.Size = new System.Drawing.Size(414, 29);
            this.cbUseBrowser.TabIndex = 1;
            // 
            // labelCustomBrowser
            // 
            this.labelCustomBrowser.AutoSize = true;
            this.labelCustomBrowser.Location = new System.Drawing.Point(11, 39);
            this.labelCustomBrowser.Name = "labelCustomBrowser";
            this.labelCustomBrowser.Size = new System.Drawing.Size(117, 21);
            this.labelCustomBrowser.TabIndex = 2;
            this.labelCustomBrowser.Text = "実行ブラウザパス:";
            // 
            // txtCustomBrowser
            // 
            this.txtCustomBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomBrowser.Location = new System.Drawing.Point(146, 41);
            this.txtCustomBrowser.Name = "txtCustomBrowser";
            this.txtCustomBrowser.Size = new System.Drawing.Size(414, 29);
            this.txtCustomBrowser.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(433, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(127, 38);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnShowLog
            // 
            this.btnShowLog.Location = new System.Drawing.Point(12, 76);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(92, 38);
            this.btnShowLog.TabIndex = 7;
            this.btnShowLog.Text = "ログ表示";
            this.btnShowLog.UseVisualStyleBackColor = true;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            // 
            // FormConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(572, 121);
            this.Controls.Add(this.btnShowLog);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbUseBrowser);
            this.Controls.Add(this.txtCustomBrowser);
            this.Controls.Add(this.labelUseBrowser);
            this.Controls.Add(this.labelCustomBrowser);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCustomBrowser;
        private System.Windows.Forms.Label labelUseBrowser;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.ComboBox cbUseBrowser;
        public System.Windows.Forms.TextBox txtCustomBrowser;
        private System.Windows.Forms.Button btnShowLog;
    }
}
