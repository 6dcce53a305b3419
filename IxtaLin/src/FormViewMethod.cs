// FormViewMethod: shows a method, given as a clsMethod or a method file, as a summary and its task
// controls; with ShowEdit it also edits the method and hands the result back through Method.
using System;
using System.IO;
using System.Windows.Forms;
using IxtaLin.MethodClasses;

namespace IxtaLin
{
    public partial class FormViewMethod : Form
    {
        private clsMethod method;
        /// <summary>
        /// Copy of the method whose task controls fill the panel, so the caller's own task
        /// controls are never moved into this form. It is kept in a field because a clsMethod
        /// disposes its tasks when it is finalised.
        /// </summary>
        private clsMethod shown;
        private bool edited = false;
        private bool editing = false;
        private bool showEdit = false;

        /// <summary>
        /// The method given to the constructor, or the edited method once Edited is true.
        /// </summary>
        public clsMethod Method
        {
            get { return method; }
        }

        public bool Edited
        {
            get { return edited; }
        }

        /// <summary>
        /// Offers the Edit button. Off by default, so the form only shows the method.
        /// </summary>
        public bool ShowEdit
        {
            get { return showEdit; }
            set { showEdit = value; btnEdit.Visible = value; }
        }

        public FormViewMethod(clsMethod pMethod)
        {
            InitializeComponent();
            method = pMethod;
            ShowMethod();
        }

        /// <summary>
        /// The method's class is told from the file's extension: separation, conditioning, or
        /// any other (sequenced) method. A bare file name is looked for in the method folder of
        /// its type.
        /// </summary>
        public FormViewMethod(string methodFile)
        {
            InitializeComponent();
            if (methodFile == null) methodFile = "";
            string ext = Path.GetExtension(methodFile).ToLower();
            string dir = (ext == AppInfo.ExtSepMtd) ? AppInfo.SepMethodPath : AppInfo.MethodPath;
            if (!File.Exists(methodFile) && methodFile.Length > 0 && File.Exists(Path.Combine(dir, methodFile)))
                methodFile = Path.Combine(dir, methodFile);

            if (ext == AppInfo.ExtSepMtd) method = new clsMethodSep(methodFile);
            else if (ext == AppInfo.ExtCndMtd) method = new clsMethodCond(methodFile);
            else method = new clsMethod(methodFile);
            ShowMethod();
        }

        private void ShowMethod()
        {
            // The panel holds only display copies here, so they are disposed with their snap-ins.
            while (flowLayoutPanel1.Controls.Count > 0)
                flowLayoutPanel1.Controls[0].Dispose();

            shown = new clsMethod(method);
            labMethodName.Text = method.Name;

            string file = method.MethodFile ?? "";
            string txt = "Name: " + method.Name + "\r\nType: " + method.MethodType.ToString();
            if (file.Length > 0)
                txt += "\r\nFile: " + file + (File.Exists(file) ? "" : " (not found)");
            if (!string.IsNullOrEmpty(method.RunPath))
                txt += "\r\nResults: " + Path.Combine(method.RunPath, method.RunFolder ?? "");
            if (!string.IsNullOrEmpty(method.RunNotes))
                txt += "\r\nNotes: " + method.RunNotes;
            txt += "\r\nTasks: " + shown.Tasks.Count.ToString();
            textSummary.Text = txt;

            foreach (ctrlTaskBase task in shown.Tasks)
            {
                task.Enabled = editing;
                flowLayoutPanel1.Controls.Add(task);
            }
            FormViewMethod_Resize(this, null);
        }

        /// <summary>
        /// Separation and conditioning methods open their own editors on a copy. Other methods
        /// are edited here: the first click enables the task controls, the second takes them, in
        /// their current order, as the method's tasks.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (method is clsMethodSep)
            {
                FormEditSep frm = new FormEditSep(new clsMethodSep((clsMethodSep)method));
                if (frm.ShowDialog() == DialogResult.OK) Apply(frm.Method);
            }
            else if (method is clsMethodCond)
            {
                FormEditCond frm = new FormEditCond(new clsMethodCond((clsMethodCond)method));
                if (frm.ShowDialog() == DialogResult.OK) Apply(frm.CondMethod);
            }
            else if (!editing)
            {
                editing = true;
                btnEdit.Text = "Apply";
                foreach (Control c in flowLayoutPanel1.Controls) c.Enabled = true;
            }
            else
            {
                clsMethod m = shown;
                m.Tasks.Clear();
                foreach (Control c in flowLayoutPanel1.Controls) m.Tasks.Add((ctrlTaskBase)c);
                // The controls now belong to the method, so they leave the panel undisposed.
                flowLayoutPanel1.Controls.Clear();
                editing = false;
                btnEdit.Text = "Edit";
                Apply(m);
            }
        }

        private void Apply(clsMethod m)
        {
            if (m == null) return;
            method = m;
            edited = true;
            ShowMethod();
        }

        private void FormViewMethod_Resize(object sender, EventArgs e)
        {
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                flowLayoutPanel1.Controls[i].Width = flowLayoutPanel1.Width - 24;
        }
    }
}
