// FormNoteEditor: edits a method's run notes; getNote gives the edited notes after OK and the
// original notes otherwise.
using System;
using System.Windows.Forms;

namespace IxtaLin
{
    public partial class FormNoteEditor : Form
    {
        private string note;

        public FormNoteEditor(string notes)
        {
            InitializeComponent();
            note = notes;
            textNotes.Text = notes;
        }

        public string getNote()
        {
            return note;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            note = textNotes.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
