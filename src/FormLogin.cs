/*
 * Runs the sign-in window. It checks that both fields are filled, then posts the ID, the password
 * and two network fingerprint lists as a form to the configured LoginUrl. On an OK status it opens
 * the trimmed answer in the browser chosen in settings and closes. The settings dialog reads and
 * writes the Browser and CustomBrowser values in the per-user application registry key, and
 * sign-in reads them from there.
 */
using CBShared;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;

namespace frontend
{
    public partial class FormLogin : Form
    {
        private readonly RegistryKey settings = Application.UserAppDataRegistry;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            // Keeps the designer's point size but swaps in the system message-box font family,
            // which can resize the auto-sized labels, so the label adjustments below run after it.
            Font = new Font(SystemFonts.MessageBoxFont.FontFamily, Font.Size);         // サイズ適応
            FormUtil.AdjustLabelInput(labelID, txtID);
            FormUtil.AdjustLabelInput(labelPassword, txtPassword);
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            using (var form = new FormConfig())
            {
                // An unset or unknown Browser value makes FindStringExact return -1, which
                // Math.Max turns into the first entry.
                form.cbUseBrowser.SelectedIndex = Math.Max(0, form.cbUseBrowser.FindStringExact(settings.GetValue("Browser") as string));
                form.txtCustomBrowser.Text = settings.GetValue("CustomBrowser") as string;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Saved only on OK, so cancelling leaves the registry untouched.
                    settings.SetValue("Browser", form.cbUseBrowser.Text);
                    settings.SetValue("CustomBrowser", form.txtCustomBrowser.Text);
                }
            }
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtID.Text == "" || txtPassword.Text == "")
            {
                MessageBox.Show(this, "IDとパスワードを入力してください。", Text);
                return;
            }
            try
            {
                var fingerprint = BGTasks.GetNetFingerprint();
                var form = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["id"] = txtID.Text,
                    ["password"] = txtPassword.Text,
                    ["fp1"] = fingerprint["FP1"].ToCSV(","),
                    ["fp2"] = fingerprint["FP2"].ToCSV(","),
                });
                using (var client = new HttpClient())
                using (var response = await client.PostAsync(ConfigurationManager.AppSettings["LoginUrl"], form))
                {
                    var answer = await response.Content.ReadAsStringAsync();
                    // Any status other than 200, including other success codes, shows the response
                    // body as the error text.
                    if (response.StatusCode != HttpStatusCode.OK)
                        MessageBox.Show(this, answer, Text);
                    else
                    {
                        FormUtil.Open(answer.Trim(), settings.GetValue("Browser") as string, settings.GetValue("CustomBrowser") as string);
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
