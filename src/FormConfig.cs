/*
 * Settings dialog for choosing a browser and a custom browser path. The browser list is filled in
 * the constructor, and on load the title, font and label-to-input layout are adapted. A button
 * opens the trace log file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace frontend
{
    public partial class FormConfig : Form
    {
        public FormConfig()
        {
            InitializeComponent();
            cbUseBrowser.Items.AddRange(FormUtil.AvailableBrowserItem());
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            // Keeps the designed size but switches to the family of the system message-box font.
            Font = new Font(SystemFonts.MessageBoxFont.FontFamily, Font.Size);         // サイズ適応
            FormUtil.AdjustLabelInput(labelUseBrowser, cbUseBrowser);
            FormUtil.AdjustLabelInput(labelCustomBrowser, txtCustomBrowser);
        }

        private void btnShowLog_Click(object sender, EventArgs e)
        {
            FormUtil.Open(CBShared.TraceLog.TraceFileName);
        }
    }
}
