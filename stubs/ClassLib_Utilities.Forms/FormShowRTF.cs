// Stand-in for ClassLib_Utilities.FormShowRTF (outside library): shows an RTF file (such as the
// maintenance reminder), or a plain message, read-only in a dialog under the given title.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class FormShowRTF : Form
    {
        private RichTextBox rtb;

        public FormShowRTF()
        {
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 460);
            rtb = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
            Controls.Add(rtb);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public void ShowFile(string path, string title)
        {
            try
            {
                rtb.LoadFile(path, RichTextBoxStreamType.RichText);
            }
            catch (ArgumentException)
            {
                rtb.Text = File.ReadAllText(path);
            }
            catch (IOException ex)
            {
                rtb.Text = ex.Message;
            }
            Text = title;
            ShowDialog();
        }

        public void ShowMessage(string message, string title)
        {
            rtb.Text = message;
            Text = title;
            ShowDialog();
        }
    }
}
