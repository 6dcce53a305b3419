// Stand-in for ClassLib_Utilities.FormWaitProgress (outside library): the progress window shown
// while the program starts and while a run's data is saved: a title, a message, a progress bar and
// a Cancel button that closes the window (callers take a closed window as the user's cancel).
using System.Drawing;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class FormWaitProgress : Form
    {
        public ProgressBar progressBar1;
        public Button btnCancel;
        private Label labMessage;

        public FormWaitProgress()
        {
            Text = "Please Wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            labMessage = new Label { Location = new Point(12, 10), Size = new Size(376, 32) };
            progressBar1 = new ProgressBar { Location = new Point(12, 46), Size = new Size(376, 20) };
            btnCancel = new Button { Text = "Cancel", Location = new Point(313, 76), Size = new Size(75, 25) };
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labMessage, progressBar1, btnCancel });
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void SetMessage(string message)
        {
            labMessage.Text = message;
            labMessage.Refresh();
        }
    }
}
