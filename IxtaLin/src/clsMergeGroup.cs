/*
 * Collects up to eight raw data files, each tagged with a sample index, and merges them into one
 * raw file through clsRawFileMerge. Callers add files with AddItem, set Method, and then call
 * DoMerge. The output path is built from the method's run path and run folder and the current
 * time. On failure ErrorMsg holds the reason and MergedFile stays empty; on success MergedFile
 * holds the path that was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaLin.MethodClasses;
using System.IO;
using AATI.Utility;
using ClassLib_Utilities;

namespace IxtaLin
{
    public class clsMergeGroup
    {
        // properties
        private long mergeID;
        public long MergeID
        {
            get { return mergeID;  }
        }
        public int ItemCount
        {
            get { return items.Count; }
        }
        private string errorMsg = "";
        public string ErrorMsg
        {
            get { return errorMsg;  }
        }
        // method we are merging for
        private clsMethod method;
        public clsMethod Method
        {
            get { return method; }
            set { method = value; }
        }
        private string mergedFile = "";
        public string MergedFile
        {
            get { return mergedFile;  }
        }

        // we keep some info for each file to merge
        private class mergeRec
        {
            public int index;
            public string fileName;
            public mergeRec()
            {
                index = 0;
                fileName = "";
            }
            public mergeRec( string fname, int idx )
            {
                index = idx;
                fileName = fname;
            }
        }
        private List<mergeRec> items = new List<mergeRec>();

        // constructor
        public clsMergeGroup( long id)
        {
            mergeID = id;
        }

        // add item, return true if OK
        public bool AddItem( string fname, int idx )
        {
            bool b = false;

            // Eight files is the cap; a ninth is refused and false is returned.
            if (items.Count < 8)
            {
                mergeRec rec = new mergeRec(fname, idx);
                items.Add(rec);
                b = true;
            }

            return b;
        }

        // do the merge, return true if success
        public bool DoMerge()
        {
            bool ret = false;
            List<string> inFileNames = new List<string>();

            // A merge needs between two and eight files. A single file or an empty group only sets
            // the error message.
            if ((items.Count <= 8) && (items.Count > 1))
            {
                // Sorting by sample index puts the inputs in index order, whatever order they were
                // added in.
                items.Sort(CompareByIdx);
                inFileNames.Clear();
                for (int i = 0; i < items.Count; i++)
                {
                    inFileNames.Add(items[i].fileName);
                }
                // Throws when Method is not set, and DoMerge does not catch this exception.
                string sOutFname = GetOutputPath();

                if (clsRawFileMerge.Instance.mergeRawFiles(inFileNames.ToArray(), sOutFname) == false)
                {
                    errorMsg = clsRawFileMerge.Instance.ErrorMsg;
                }
                else
                {
                    ret = true;
                    mergedFile = sOutFname;
                }
            }
            else
            {
                errorMsg = "Can not merge " + items.Count + " files.";
            }

            return ret;
        }

        // for Sort sorts files by sample index
        private int CompareByIdx(mergeRec rec1, mergeRec rec2)
        {
            return rec1.index.CompareTo(rec2.index);
        }

        private string GetOutputPath()
        {
            if (method == null)
                throw new Exception("Method not set for file merging.");
            // The output is nested as run path, then a date folder named "yyyy MM dd", then a run
            // folder. For example, RunFolder "Plate1" at 14:05:09 gives a run folder named "Plate1
            // 14-05-09-merged"; with an empty RunFolder it is "14-05-09-merged".
            string sMethod = DateTime.Now.ToString("HH-mm-ss");
            string sMethodName = sMethod;
            if (method.RunFolder.Trim().Length > 0)
                sMethodName = method.RunFolder.Trim() + " " + sMethod;
            sMethodName = sMethodName + "-merged";
            DateTime dt = DateTime.Now;
            sMethodName = Path.Combine( Path.Combine(method.RunPath, dt.ToString("yyyy MM dd")), sMethodName);
            string sOutFileName = General.GetFileFromDateTime(dt, "", "-merged", "raw");
            sMethodName = Path.Combine(sMethodName, sOutFileName);
            return sMethodName;
        }

    }
}
