// Stand-in for ClassLib_Utilities.FormAlert (outside library): ShowAlert opens a small window on
// top with the alert's title and text and an OK button; it does not wait for the user.
using System.Drawing;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class FormAlert : Form
    {
        private Label labText;

        public FormAlert()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 160);
            labText = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Font = new Font(SystemFonts.DefaultFont.FontFamily, 10F) };
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 30 };
            btnOK.Click += (s, e) => Close();
            Controls.Add(labText);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public void ShowAlert(string text, string title)
        {
            Text = title;
            labText.Text = text;
            Show();
        }
    }
}
