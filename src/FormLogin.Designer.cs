using System.Drawing;
using System.Windows.Forms;

namespace frontend
{
    partial class FormLogin
    {
        private void InitializeComponent()
        {
            this.labelID = new Label();
            this.txtID = new TextBox();
            this.labelPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnConfig = new Button();
            this.SuspendLayout();
            this.labelID.AutoSize = true;
            this.labelID.Location = new Point(11, 15);
            this.labelID.Name = "labelID";
            this.labelID.Text = "ID:";
            this.txtID.Location = new Point(110, 7);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(290, 29);
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(11, 49);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "パスワード:";
            this.txtPassword.Location = new Point(110, 41);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(290, 29);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnLogin.Location = new Point(273, 76);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(127, 38);
            this.btnLogin.Text = "ログイン";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnConfig.Location = new Point(12, 76);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new Size(92, 38);
            this.btnConfig.Text = "設定";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(412, 121);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnConfig);
            this.Font = new Font("Yu Gothic UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelID;
        private TextBox txtID;
        private Label labelPassword;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnConfig;
    }
}
