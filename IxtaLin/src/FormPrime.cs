// FormPrime: lets the user choose the prime tasks to run (solution, rates and cycles of each) and
// GetPurgeTask hands them back.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxtaLin.MethodClasses;

namespace IxtaLin
{
    public partial class FormPrime : Form
    {
        public FormPrime()
        {
            InitializeComponent();
            btnAdd_Click(this, null);
        }

        /// <summary>
        /// Shows the dialog and returns its prime tasks in the order shown, or null when it is
        /// cancelled or holds no task.
        /// </summary>
        public static List<ctrlTaskPrime> GetPurgeTask()
        {
            List<ctrlTaskPrime> tasks = null;
            using (FormPrime frm = new FormPrime())
            {
                if ((frm.ShowDialog() == DialogResult.OK) && (frm.flowLayoutPanel1.Controls.Count > 0))
                {
                    tasks = new List<ctrlTaskPrime>();
                    foreach (Control c in frm.flowLayoutPanel1.Controls)
                        tasks.Add((ctrlTaskPrime)c);
                    // Taken out of the panel so disposing the form leaves them to the caller.
                    frm.flowLayoutPanel1.Controls.Clear();
                }
            }
            return tasks;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ctrlTaskPrime task = new ctrlTaskPrime();
            task.Width = flowLayoutPanel1.Width - 24;
            flowLayoutPanel1.Controls.Add(task);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FormPrime_Resize(object sender, EventArgs e)
        {
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                flowLayoutPanel1.Controls[i].Width = flowLayoutPanel1.Width - 24;
        }
    }
}
