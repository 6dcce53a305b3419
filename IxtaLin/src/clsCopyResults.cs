/*
 * Copies a results folder tree recursively while a marquee progress window is shown, and lets the
 * user stop the copy by closing that window. The single shared instance keeps success, abort and
 * the error message in fields, so the recursive helper and its caller read the same state.
 * copyDirectory resets success and abort before each copy. Files already at the destination are
 * overwritten.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace IxtaLin
{
    class clsCopyResults
    {
        public static clsCopyResults Instance
        {
            get { return me; }
        }

        private static clsCopyResults me = new clsCopyResults();
        private string errorMsg = "";
        private bool success;
        private bool abort;
        private ClassLib_Utilities.FormWaitProgress frm;

        public string ErrorMsg
        {
            get { return errorMsg;  }
        }

        private clsCopyResults()
        {

        }

        public bool copyDirectory(string Src, string Dst)
        {
            frm = new ClassLib_Utilities.FormWaitProgress();
            frm.progressBar1.Style = ProgressBarStyle.Marquee;
            frm.SetTitle("Please Wait");
            frm.SetMessage("Copying results");
            frm.Show();
            success = false;
            abort = false;
            
            // The return value is ignored here; the outcome is read from the success field that
            // the recursion sets.
            mcopyDirectory(Src, Dst);

            frm.Close();
            return success;
        }

        private bool mcopyDirectory(string Src, string Dst)
        {
            // Once any level has aborted, every further call returns at once.
            if (abort)
                return success;
            try
            {
                // Ensures a trailing separator so that file names can be appended directly.
                if (Dst[Dst.Length-1] != Path.DirectorySeparatorChar)
                    Dst += Path.DirectorySeparatorChar;
                if (!Directory.Exists(Dst))
                {
                    Directory.CreateDirectory(Dst);
                }
                foreach (string file in Directory.GetFileSystemEntries(Src))
                {
                    // Checked before each entry: closing or hiding the progress window stops the
                    // copy and sets the message "User Aborted".
                    if ( (frm == null) || (frm.IsDisposed) || (!frm.Visible) )
                    {
                        errorMsg = "User Aborted";
                        abort = true;
                        success = false;
                        return success;
                    }
                    if (Directory.Exists(file))
                    {
                        // A failing subfolder stops the copy at this level as well.
                        if (!mcopyDirectory(file, Dst + Path.GetFileName(file)))
                            return success;
                    }
                    else
                    {
                        File.Copy(file, Dst + Path.GetFileName(file), true);
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Any IO error is recorded and sets abort, which unwinds every level of the
                // recursion.
                errorMsg = ex.Message;
                abort = true;
                success = false;
            }

            return success;
        }
    }
}
