// FormUpdateStatus: a window that lists the steps of a software update as they happen.
using System;
using System.Windows.Forms;

namespace IxtaLin
{
    public partial class FormUpdateStatus : Form
    {
        public FormUpdateStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends the text as given; each "\n" in it starts a new line.
        /// </summary>
        public void AddEvent(string msg)
        {
            textEvents.AppendText((msg ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
            textEvents.Refresh();
        }
    }
}
