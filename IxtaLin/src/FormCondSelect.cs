/*
 * Lets the user pick a conditioning method file (*.mthdc) and returns a loaded copy of it.
 * GetMethod is the entry point: it clears the static mthd, passes C_Config.condMethod in as
 * defName, shows the form modally and, on OK, copies mthd. While the form is open, Load, combo
 * selection, the edit link and the browse handler each replace or reread that shared mthd. Cancel
 * nulls it. OK stores its file path in C_Config and saves it. Load fills the list before it
 * resolves defName, because filling the list fires the selection handler, which reads the selected
 * file into mthd.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using IxtaLin.MethodClasses;
using ClassLib_Utilities;

namespace IxtaLin
{
	/// <summary>
	/// Summary description for FormCondSelect.
	/// </summary>
	public class FormCondSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fallback file, looked for in AppInfo.MethodPath when defName does not name an existing
		/// file.
		/// </summary>
		private static string DEFAULT_CONDITIONING_FILE_NAME = "Default Conditioning.mthdc";
		/// <summary>
		/// Folder that the edit link combines with the combo text; it is updated on load, after an
		/// edit and after browsing.
		/// </summary>
		private string methodFolder = "";

		private System.Windows.Forms.LinkLabel linkEditMethod;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ComboBox comboCondMethodFiles;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Static so that GetMethod can still read the selection after ShowDialog returns; every
		/// instance shares it.
		/// </summary>
		private static clsMethodCond mthd = null;
		/// <summary>
		/// Set by GetMethod before the form is shown; it may be a bare file name or a full path.
		/// </summary>
		private string defName;

		public FormCondSelect()
		{
			InitializeComponent();

			TranslateText();
		}

		public clsMethodCond Mthd
		{
			get
			{
				return mthd;
			}
			set
			{
				mthd = value;
			}
		}

		private void FormCondSelect_Load(object sender, System.EventArgs e)
		{
			try
			{
				GetMethodList();

				methodFolder = Path.GetDirectoryName (defName);
				// A bare name such as "A.mthdc" has an empty directory, so it becomes
				// AppInfo.MethodPath + "A.mthdc". A directory shorter than two characters is
				// treated the same way.
				if (methodFolder == null || methodFolder.Length < 2)
				{
					defName = AppInfo.MethodPath + defName;
					methodFolder = Path.GetDirectoryName (defName);
				}

				if (File.Exists(defName))
				{
					mthd = new clsMethodCond(defName);
					comboCondMethodFiles.Text = Path.GetFileName(defName);
				}
				else
				{
					defName = AppInfo.MethodPath + Path.DirectorySeparatorChar +
						DEFAULT_CONDITIONING_FILE_NAME;
					mthd = new clsMethodCond(defName);
					comboCondMethodFiles.Text = Path.GetFileName(defName);
				}
			}
			catch (Exception ex)
			{
				// This also reports "No methods found." and failures from clsMethodCond; mthd may
				// stay null, in which case OK prompts for a method.
				MessageBox.Show(ex.Message);
			}
		}
		
		/// <summary>
		/// Refills the combo with each *.mthdc name in AppInfo.MethodPath. It selects the entry
		/// whose name matches defName, ignoring case, or else index 0, and throws if there are
		/// none. Setting SelectedIndex raises SelectedIndexChanged, which loads that file.
		/// </summary>
		private void GetMethodList()
		{
			DirectoryInfo di = new DirectoryInfo (AppInfo.MethodPath);
			FileInfo[] meth = di.GetFiles("*.mthdc");
			int selInd = 0;
			comboCondMethodFiles.Items.Clear ();
			string curselname = Path.GetFileName (defName);
			for (int i = 0; i < meth.Length; i++)
			{
				int j = comboCondMethodFiles.Items.Add (meth[i].Name);
				if (string.Compare (meth[i].Name, curselname, true) == 0)
				{
					selInd = j;
				}
			}
			if (comboCondMethodFiles.Items.Count > 0)
			{
				comboCondMethodFiles.SelectedIndex = selInd;
			}
			else
			{
				throw new Exception ("No methods found.");
			}
		}

		/// <summary>
		/// Each caption is replaced only when the lookup returns non-empty text; otherwise the
		/// designer text stays. The link reads "View" instead of "Edit" when AppInfo.ViewMethodOnly
		/// is set.
		/// </summary>
		private void TranslateText()
		{
			string newText = "";

			newText = clsLanguage.GetTextNoAmp("Conditioning Select");
			if (newText != String.Empty)
				this.Text = newText;

			newText = clsLanguage.GetText("Method");
			if (newText != String.Empty)
				label1.Text = newText;

			newText = clsLanguage.GetText("OK");
			if (newText != String.Empty)
				btnOK.Text = newText;

			newText = clsLanguage.GetText("Cancel");
			if (newText != String.Empty)
				btnCancel.Text = newText;

			string linkText = "Edit";
			if (AppInfo.ViewMethodOnly)
				linkText = "View";

			newText = clsLanguage.GetText(linkText);
			if (newText != string.Empty)
				linkText = newText;

			linkEditMethod.Text = linkText;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			mthd = null;
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With no method loaded, the dialog stays open and no result is set.
			if (Mthd != null)
			{
				C_Config.condMethod = mthd.MethodFile;
				C_Config.writeLastMethods();
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Please select a valid method name.");
			}
		}

		/// <summary>
		/// The file path is MethodPath joined directly to the list text. A missing file leaves mthd
		/// unchanged. An existing object is reread in place rather than replaced.
		/// </summary>
		private void comboMethodFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Read and display selected method
			string inFileName = AppInfo.MethodPath + comboCondMethodFiles.Text;

			if (File.Exists(inFileName))
			{
				if (mthd != null)
				{
					mthd.Read(inFileName);
				}
				else
				{
					mthd = new clsMethodCond(inFileName);
				}
			}
		}

		private void linkEditMethod_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string name = comboCondMethodFiles.Text;
			string folder = methodFolder;

			string path = folder + Path.DirectorySeparatorChar + name;
			// A blank name does nothing. Any other extension is forced to .mthdc before the editor
			// or viewer opens.
			if (name.Trim().Length > 0)
			{
				if (String.Compare(Path.GetExtension(path), ".mthdc", true) != 0)
				{
					path = Path.ChangeExtension(path, ".mthdc");
				}

				if (!AppInfo.ViewMethodOnly)
				{
					FormEditCond frmMethod = new FormEditCond(path);

					DialogResult dlra = frmMethod.ShowDialog();

					if (dlra != DialogResult.Cancel)
					{
						// An empty MethodFile means the edited method was never saved to a file,
						// so the in-memory method is copied instead.
						path = frmMethod.CondMethod.MethodFile;
						if (path.Length > 0)
						{
							methodFolder = Path.GetDirectoryName(path);
							comboCondMethodFiles.Text = Path.GetFileName(path);
							mthd = new clsMethodCond(path);
						}
						else
						{
							Mthd = new clsMethodCond(frmMethod.CondMethod);
						}
					}
					// Refilling the list fires SelectedIndexChanged, which would call Read on mthd
					// and overwrite the edited object. With mthd null, the handler builds a
					// throwaway object, and keep then restores the edited one.
					clsMethodCond keep = mthd;
					mthd = null;
					GetMethodList ();
					comboCondMethodFiles.Text = frmMethod.CondMethod.Name;
					if (keep != null)
						mthd = keep;
				}
				else
				{
					FormViewMethod frmView = new FormViewMethod(path);
					frmView.Show();
				}
			}
		}

		private void btnLoadMethod_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Select a Method";
			openFileDialog1.Filter = "Conditioning methods (*.mthdc)|*.mthdc|All files(*.*)|*.*";
			openFileDialog1.InitialDirectory = AppInfo.MethodPath;

			DialogResult dlgRslt = openFileDialog1.ShowDialog();
			if (dlgRslt != DialogResult.Cancel)
			{
				// Any file may be chosen here, even one outside MethodPath; methodFolder follows
				// it so that the edit link opens the same file.
				mthd = new clsMethodCond(openFileDialog1.FileName);
				methodFolder = Path.GetDirectoryName (openFileDialog1.FileName);
				comboCondMethodFiles.Text = Path.GetFileName(openFileDialog1.FileName);
			}
		}

		public static clsMethodCond GetMethod()
		{
			clsMethodCond newMethod = null;
			// This clears any selection left by an earlier call, so a failed load cannot return a
			// stale method.
			mthd = null;

			FormCondSelect frm = new FormCondSelect();
			frm.defName = C_Config.condMethod;
			DialogResult dlgRslt = frm.ShowDialog();

			if (dlgRslt == DialogResult.OK)
			{
				// Returns a new object copied from the shared field, so later dialogs cannot alter
				// what the caller holds.
				newMethod = new clsMethodCond(mthd);
			}
			return newMethod;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCondSelect));
            this.linkEditMethod = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.comboCondMethodFiles = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // linkEditMethod
            // 
            this.linkEditMethod.AutoSize = true;
            this.linkEditMethod.Location = new System.Drawing.Point(371, 20);
            this.linkEditMethod.Name = "linkEditMethod";
            this.linkEditMethod.Size = new System.Drawing.Size(25, 13);
            this.linkEditMethod.TabIndex = 75;
            this.linkEditMethod.TabStop = true;
            this.linkEditMethod.Text = "Edit";
            this.linkEditMethod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEditMethod_LinkClicked);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 20);
            this.label1.TabIndex = 73;
            this.label1.Text = "Method:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(321, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(240, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 76;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // comboCondMethodFiles
            // 
            this.comboCondMethodFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCondMethodFiles.FormattingEnabled = true;
            this.comboCondMethodFiles.Location = new System.Drawing.Point(69, 17);
            this.comboCondMethodFiles.Margin = new System.Windows.Forms.Padding(2);
            this.comboCondMethodFiles.Name = "comboCondMethodFiles";
            this.comboCondMethodFiles.Size = new System.Drawing.Size(297, 21);
            this.comboCondMethodFiles.TabIndex = 80;
            this.comboCondMethodFiles.SelectedIndexChanged += new System.EventHandler(this.comboMethodFiles_SelectedIndexChanged);
            // 
            // FormCondSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 91);
            this.Controls.Add(this.comboCondMethodFiles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkEditMethod);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCondSelect";
            this.Text = "Select Conditioning Method";
            this.Load += new System.EventHandler(this.FormCondSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		  }
		#endregion
	}
}
