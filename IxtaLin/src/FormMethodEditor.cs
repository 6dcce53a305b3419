/*
 * Builds a method as an ordered list of task controls. Pressing a link in the left panel starts a
 * drag of a new task control, and dropping it on the flow panel adds it, so the panel's control
 * order is the task order. ReadMethod clears the panel and fills it from a method file.
 * FormToMethod rebuilds the method object from the panel's current controls; WriteMethod saves
 * that object, and the run button returns it through Method once run details are entered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using IxtaLin.MethodClasses;
using ClassLib_Utilities;

namespace IxtaLin
{
	public partial class FormMethodEditor : Form
	{
		private string methodFile;
		private clsMethod method;

		public clsMethod Method
		{
			get
			{
				return method;
			}
		}

		public FormMethodEditor(string fname)
		{
			InitializeComponent();
			if (fname != string.Empty)
			{
				ReadMethod(fname);
				labMethodName.Text = Path.GetFileName(fname);
			}
		}

		void ReadMethod(string fname)
		{
			methodFile = fname;
			// The panel's existing controls are removed and disposed before the new method's tasks
			// are loaded.
			btnClear_Click(this, null);
			// A missing file is not an error: a new TALVEVIOD method is used instead.
			if (File.Exists(fname))
				method = new clsMethod(fname);
			else
				method = new clsMethod(methodTypes.TALVEVIOD);

			// The method's task objects are themselves the controls, so the panel and the method
			// share the same instances.
			for (int i=0; i<method.Tasks.Count; i++)
				flowLayoutPanel1.Controls.Add(method.Tasks[i]);
			// Added tasks keep their own width until this resize pass sets each one to the panel
			// width minus 24.
			FormMethodEditor_Resize(this, null);
		}
		void FormToMethod()
		{
			// Every call replaces the method with a fresh one, so the earlier method object is
			// dropped rather than updated.
			method = new clsMethod(methodTypes.TALVEVIOD);
			method.Name = labMethodName.Text;
			// The run path is the data path, then a folder named by today's date in "yyyy MM dd"
			// form, then a trailing separator.
			method.RunPath = AppInfo.DataPath + DateTime.Now.ToString("yyyy MM dd") + Path.DirectorySeparatorChar;
			method.RunFolder = "Run";
			method.RunNotes = "";
			for (int i=0; i<flowLayoutPanel1.Controls.Count; i++)
			{
				// The cast throws InvalidCastException if any panel control is not a ctrlTaskBase.
				ctrlTaskBase item = (ctrlTaskBase)flowLayoutPanel1.Controls[i];
				method.Tasks.Add(item);
			}
		}

		void WriteMethod(string fname)
		{
			FormToMethod();
			method.Write(fname);
		}

		private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
		{
			ctrlTaskBase newObject = null;

			// Each task type is tried in turn; GetData returns null for types the dragged data
			// does not hold, so at most one control is added.
			ctrlTaskInj item0 = (ctrlTaskInj)e.Data.GetData(typeof(ctrlTaskInj));
			newObject = item0;
			if (item0 != null)
				flowLayoutPanel1.Controls.Add(newObject);
			else
			{
                ctrlVacInj item1 = (ctrlVacInj)e.Data.GetData(typeof(ctrlVacInj));
                newObject = item1;
                if (item1 != null)
                    flowLayoutPanel1.Controls.Add(newObject);
                else
                {
					ctrlTaskPrerun item2 = (ctrlTaskPrerun)e.Data.GetData(typeof(ctrlTaskPrerun));
					newObject = item2;
					if (item2 != null)
						flowLayoutPanel1.Controls.Add(newObject);
					else
					{
                        ctrlTaskSyringePump item3 = (ctrlTaskSyringePump)e.Data.GetData(typeof(ctrlTaskSyringePump));
                        newObject = item3;
                        if (item3 != null)
                            flowLayoutPanel1.Controls.Add(newObject);
                        else
                        {
                            ctrlTaskSeparation item4 = (ctrlTaskSeparation)e.Data.GetData(typeof(ctrlTaskSeparation));
                            newObject = item4;
                            if (item4 != null)
                                flowLayoutPanel1.Controls.Add(newObject);
                            else
                            {
                                ctrlTaskStage item5 = (ctrlTaskStage)e.Data.GetData(typeof(ctrlTaskStage));
                                newObject = item5;
                                if (item5 != null)
                                    flowLayoutPanel1.Controls.Add(newObject);
                            }
                        }
                    }
				}
			}
			if (newObject != null)
				newObject.Width = flowLayoutPanel1.Width - 24;
		}

		private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
		{
			// Every entering drag is accepted as a move; the drop handler ignores data that is
			// none of the task types.
			e.Effect = DragDropEffects.Move;
		}

		private void linkStage_MouseDown(object sender, MouseEventArgs e)
		{
			// All six links share this handler, and the sender picks which task control is
			// created.
			LinkLabel link = (LinkLabel)sender;
			ctrlTaskBase newObject = null;
			try
			{
				if (link == linkStage) newObject = new ctrlTaskStage();
				else if (link == linkPrerun) newObject = new ctrlTaskPrerun();
				else if (link == linkInjection) newObject = new ctrlTaskInj();
                else if (link == linkVacInj) newObject = new ctrlVacInj();
                else if (link == linkSeparation) newObject = new ctrlTaskSeparation();
                else if (link == linkPump) newObject = new ctrlTaskSyringePump();

				if (newObject != null)
				{
					newObject.Width = flowLayoutPanel1.Width - 24;
					// DoDragDrop blocks until the drop ends, and any exception from creating the
					// control or dragging it is swallowed by the catch below.
					panel1.DoDragDrop(newObject, DragDropEffects.Move);
				}
			}
			catch { }
		}

		private void FormMethodEditor_Resize(object sender, EventArgs e)
		{
			for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
				flowLayoutPanel1.Controls[i].Width = flowLayoutPanel1.Width - 24;
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Each control is removed from index 0 until none remain, and is then disposed because
			// the panel no longer holds it.
			while (flowLayoutPanel1.Controls.Count > 0)
			{
				Control cont = flowLayoutPanel1.Controls[0];
				flowLayoutPanel1.Controls.Remove(cont);
				cont.Dispose();
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists(AppInfo.MethodPath))
					Directory.CreateDirectory(AppInfo.MethodPath);
				openFileDialog1.InitialDirectory = AppInfo.MethodPath;
				openFileDialog1.FileName = Path.GetFileName(methodFile);
				// The Replace strips the dot, giving "mthd" as DefaultExt.
				openFileDialog1.DefaultExt = ".mthd".Replace(".", "");
				openFileDialog1.Filter = "Talveviod Method File |*.mthd";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					labMethodName.Text = Path.GetFileName(openFileDialog1.FileName);
					ReadMethod(openFileDialog1.FileName);
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("Error loading: " + err.Message);
				clsLog.ErrorLog("Edit Method", "Error loading: " + err.Message);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Directory.Exists(AppInfo.MethodPath))
					Directory.CreateDirectory(AppInfo.MethodPath);
				// Unlike the open dialog, this starts in the parent of MethodPath; if MethodPath
				// ends with a separator, GetDirectoryName yields that same folder.
				saveFileDialog1.InitialDirectory = Path.GetDirectoryName(AppInfo.MethodPath);
				saveFileDialog1.FileName = Path.GetFileName(methodFile);
				saveFileDialog1.DefaultExt = ".mthd".Replace(".", "");
				saveFileDialog1.Filter = "Talveviod Method File |*.mthd";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					WriteMethod(saveFileDialog1.FileName);
					clsLog.EventLog("Method", saveFileDialog1.FileName + " written.");
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("Error saving: " + err.Message);
				clsLog.ErrorLog("Edit Method", "Error saving: " + err.Message);
			}
		}

		private void btnRun_Click(object sender, EventArgs e)
		{
			FormGetRunInfo frmget = new FormGetRunInfo();
			// The panel is captured before the dialog appears, so Method holds the tasks even if
			// the dialog is cancelled.
			FormToMethod();
			if (frmget.ShowDialog() == DialogResult.OK)
			{
				method.RunFolder = frmget.RunFolder;
				method.RunPath = frmget.RunPath;
				method.RunNotes = frmget.RunNotes;
				// Setting DialogResult closes the modal editor, so the caller can read Method with
				// the entered run folder, path and notes.
				DialogResult = DialogResult.OK;
			}
		}
	}
}
