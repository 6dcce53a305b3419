/*
 * Holds one method's settings, its ordered list of task controls and a per-capillary sample table,
 * and saves them to or loads them from an INI file. Write rejects a method with no tasks, then
 * WriteGeneral stores the "Method Summary" and "Merge Info" sections and calls WriteTask once per
 * task, using sections named "1", "2" and so on. Read requires a non-empty Name, then ReadGeneral
 * restores the summary fields and calls ReadTask for as many sections as "Task Count" gives. The
 * copy constructor rebuilds each task by its exact type, and SetSelectedRow passes a stage row to
 * every stage task.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ClassLib_Utilities;

using AATI.Utility.Files;


namespace IxtaLin.MethodClasses
{
    public class clsMethod
    {
        #region Constants

        /// <summary>
        /// INI section that holds every general setting; WriteGeneral and ReadGeneral both use
        /// these key strings, so renaming any of them leaves existing files unreadable for that
        /// key.
        /// </summary>
        public const string HeadingSummary = "Method Summary";

        public const string KeyName = "Name";
        public const string KeyType = "Type";
        /// <summary>
        /// Stored so ReadGeneral knows how many numbered task sections to read; a missing value
        /// reads as 0 and loads no tasks.
        /// </summary>
        public const string KeyTasks = "Task Count";
        public const string KeyRunFolder = "Run folder";
                                            
        public const string KeyRunPath = "Run folder path";
        public const string KeyCopyData = "Copy results data";
        public const string KeyCopyPath = "Copy to path";
        public const string KeyNotes = "Notes";
        public const string KeyTrayName = "Tray Name";
        public const string KeyDiluent = "Diluent Marker Lot Number";
        /// <summary>
        /// WriteGeneral and ReadGeneral both use this exact key text, so files already on disk
        /// depend on it as it stands.
        /// </summary>
        protected const string KeyCapLen = "CapLenth";
        protected const string KeyGelType = "Gel Type";
        public const string KeyLadderLot = "Ladder Lot Number";
        protected const string KeyLadder = "Ladder";
        public const string KeyUpperMarkerS = "Upper Marker Size";
        public const string KeyLowerMarkerS = "Lower Marker Size";
        public const string KeyUpperMarkerC = "Upper Marker Conc";
        public const string KeyLowerMarkerC = "Lower Marker Conc";
        public const string KeyCreateCalFile = "Create Cal File";
        /// <summary>
        /// Written and read like the public keys but visible only inside this class.
        /// </summary>
        private const string KeyUseCalFile = "Use Cal File";
        private const string KeyPathCalFile = "Cal File";
        
        /// <summary>
        /// Separate INI section for the three merge values, written after the summary section and
        /// read with their own defaults.
        /// </summary>
        protected const string mergeSection="Merge Info";
        protected const string KeyMergeEnable = "Merge Enable";
        /// <summary>
        /// Not constants: these merge fields sit in this region but hold per-instance state that is
        /// saved, loaded and copied with the rest.
        /// </summary>
        protected bool mergeEnable = false;

        protected const string KeyMergeID = "Merge ID";
        protected long mergeID = 0;

        protected const string KeyMergeIndex = "Merge Index";
        protected int mergeIndex = 0;


        #endregion

        #region Data Members

        protected string name;
        protected methodTypes myType;
        protected string runPath;
        protected string runFolder;          // run folder to save the method data
        protected string runNotes;
        protected string trayName;              // tray name in use (capillary plate)
        protected string diluentMarkerLot;      // lot number of diluent marker lot
        protected string ladderLot;             // lot number of ladder
        protected string capLen;                // cap length
        protected string gelType;               // gel type
        protected string ladder;                // ladder type
        protected string upperMarkerS;          // upper marker size
        protected string lowerMarkerS;          // lower marker size
        protected string upperMarkerC;          // upper marker conc
        protected string lowerMarkerC;          // lower marker conc
        protected string gelBarcode;            // gel barcode number
        /// <summary>
        /// Changed only through SetSelectedRow, which also pushes the row to the stage tasks; the
        /// copy constructor copies it directly.
        /// </summary>
        protected FS10K_StagePositions selRow;

        /// <summary>
        /// Stays empty until Read runs or Write gets past its task-count check; both set it before
        /// doing any file work, so it holds the path even when that work then fails.
        /// </summary>
        protected string methodFile = "";

        /// <summary>
        /// One slot per capillary (AppInfo.CapCount); slots may be null, and SetSampInfo always
        /// replaces the whole array rather than editing it.
        /// </summary>
        protected SampRec[] sampInfo;

        /// <summary>
        /// List order is the order written to the file: the task at index i goes to section i+1 and
        /// comes back to the same place when read.
        /// </summary>
        protected List<ctrlTaskBase> tasks = new List<ctrlTaskBase>();

        protected bool copyData;
        protected string copyPath;

        /// <summary>
        /// Neither written to nor read from the INI file and not taken over by the copy
        /// constructor, so it lives only in memory.
        /// </summary>
        private int methodID;

        protected string pathCalFile = "";
        protected bool createCalFile = false;
        protected bool useCalFile = false;

        #endregion

        #region Properties

        public string GelBarcode
        {
            get { return gelBarcode;}
            set { gelBarcode = value; }
        }

        public int MethodID
        {
            get { return (methodID); }
            set { methodID = value; }
        }

        public string Name
        {
            get { return (name); }
            set { name = value; }
        }

        public methodTypes MethodType
        {
            get { return (myType); }
            set { myType = value; }
        }

        /// <summary>
        /// Returns the live list, so callers that add or remove tasks change what Write saves.
        /// </summary>
        public List<ctrlTaskBase> Tasks
        {
            get { return (tasks); }
        }

        /// <summary>
        /// Returns the array itself, so edits by a caller show up in this object; SetSampInfo swaps
        /// in a new array.
        /// </summary>
        public SampRec[] SampInfo
        {
            get { return (sampInfo); }
        }

        public FS10K_StagePositions SelRow
        {
            get { return (selRow); }
        }

        public string RunPath
        {
            get { return (runPath); }
            set { runPath = value; }
        }

        public string RunFolder
        {
            get { return (runFolder); }
            set { runFolder = value; }
        }

        public string RunNotes
        {
            get { return (runNotes); }
            set { runNotes = value; }
        }

        public string TrayName
        {
            get { return (trayName); }
            set { trayName = value; }
        }
        public string DiluentMarkerLot
        {
            get { return (diluentMarkerLot); }
            set { diluentMarkerLot = value; }
        }
        public string LadderLot
        {
            get { return (ladderLot); }
            set { ladderLot = value; }
        }
        public string CapLen
        {
            get { return (capLen); }
            set { capLen = value; }
        }
        public string GelType
        {
            get { return (gelType); }
            set { gelType = value; }
        }
        public bool CopyData
        {
            get { return (copyData); }
            set { copyData = value; }
        }
        public string CopyPath
        {
            get { return (copyPath); }
            set { copyPath = value; }
        }
        public bool CreateCalFile
        {
            get { return (createCalFile); }
            set { createCalFile = value; }
        }
        public bool UseCalFile
        {
            get { return (useCalFile); }
            set { useCalFile = value; }
        }
        public string PathCalFile
        {
            get { return (pathCalFile); }
            set { pathCalFile = value; }
        }
        public bool MergeEnable
        {
            get { return (mergeEnable); }
            set { mergeEnable = value; }
        }
        public long MergeID
        {
            get { return (mergeID); }
            set { mergeID = value; }
        }
        public int MergeIndex
        {
            get { return (mergeIndex); }
            set { mergeIndex = value; }
        }
        /// <summary>
        /// Read-only here; Read and Write are the only members that change it.
        /// </summary>
        public string MethodFile
        {
            get { return (methodFile); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with no tasks, a null name and a sample table of AppInfo.CapCount null slots.
        /// </summary>
        public clsMethod(methodTypes type)
        {
            myType = type;
            sampInfo = new SampRec[AppInfo.CapCount];
        }

        /// <summary>
        /// Deep copy: settings are copied field by field, tasks are rebuilt through each task
        /// type's own copy constructor, and sample records are recreated by SetSampInfo. gelBarcode
        /// and methodID are not copied, so they start out unset in the new object.
        /// </summary>
        public clsMethod(clsMethod cls)
        {
            myType = cls.myType;
            name = cls.name;
            sampInfo = new SampRec[AppInfo.CapCount];
            runFolder = cls.runFolder;
            runPath = cls.runPath;
            runNotes = cls.runNotes;
            trayName = cls.trayName;
            diluentMarkerLot = cls.diluentMarkerLot;
            ladderLot = cls.ladderLot;
            capLen = cls.capLen;
            methodFile = cls.methodFile;
            selRow = cls.selRow;
            copyData = cls.copyData;
            copyPath = cls.copyPath;
            createCalFile = cls.createCalFile;
            useCalFile = cls.useCalFile;
            pathCalFile = cls.pathCalFile;
            mergeEnable = cls.mergeEnable;
            mergeID = cls.mergeID;
            mergeIndex = cls.mergeIndex;
            gelType = cls.gelType;
            ladder = cls.ladder;
            upperMarkerS = cls.upperMarkerS;
            lowerMarkerS = cls.lowerMarkerS;
            upperMarkerC = cls.upperMarkerC;
            lowerMarkerC = cls.lowerMarkerC;
            // Walks the source tasks in order so the copy keeps the same step order.
            for (int i = 0; i < cls.tasks.Count; i++)
            {
                ctrlTaskBase t=null;
                // The GetType() == typeof test matches only the exact class; an instance of a
                // class derived from one of these types falls through every branch.
                if (cls.tasks[i].GetType() == typeof(ctrlTaskInj))
                {
                    t = (ctrlTaskBase)new ctrlTaskInj((ctrlTaskInj)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlVacInj))
                {
                    t = (ctrlTaskBase)new ctrlVacInj((ctrlVacInj)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlTaskPrerun))
                {
                    t = (ctrlTaskBase)new ctrlTaskPrerun((ctrlTaskPrerun)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlTaskSyringePump))
                {
                    t = (ctrlTaskBase)new ctrlTaskSyringePump((ctrlTaskSyringePump)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlTaskSeparation))
                {
                    t = (ctrlTaskBase)new ctrlTaskSeparation((ctrlTaskSeparation)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlTaskStage))
                {
                    t = (ctrlTaskBase)new ctrlTaskStage((ctrlTaskStage)cls.tasks[i]);
                }
                else if (cls.tasks[i].GetType() == typeof(ctrlTaskPrime))
                {
                    t = (ctrlTaskBase)new ctrlTaskPrime((ctrlTaskPrime)cls.tasks[i]);
                }
                // A task whose type matches no branch leaves t null and is left out of the copy,
                // so the copy can have fewer tasks than the source.
                if ( t != null )
                {
                    tasks.Add(t);
                }
             }
            // Gives the copy its own SampRec objects instead of sharing the source's array.
            SetSampInfo(cls.SampInfo);
         }

        /// <summary>
        /// Read catches and logs its own exceptions, so this constructor does not throw on a bad
        /// file; the object may be only partly filled. sampInfo is never allocated on this path and
        /// stays null until SetSampInfo is called with data.
        /// </summary>
        public clsMethod(string fname)
        {
            Read(fname);
        }
       #endregion
 
        #region Public Methods

       /// <summary>
       /// Returns false without touching the disk when there are no tasks. Otherwise it creates the
       /// target folder if needed, records the path in methodFile and writes everything through
       /// WriteGeneral; any exception is logged and gives false.
       /// </summary>
       public virtual bool Write(string fname)
        {
            bool ok = false;

            try
            {
                if (tasks.Count > 0)
                {
                    string dir = Path.GetDirectoryName(fname);
                    if (Directory.Exists(dir) == false)
                    {
                        Directory.CreateDirectory(dir);
                    }
                    methodFile = fname;
                    CIniFile ini = new CIniFile(fname);
                    ok = WriteGeneral(ini);
                }
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("Method Write", ex.Message);
            }
            return (ok);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Saves the summary keys, then the merge keys, then each task section. It always returns
        /// true; exceptions from the INI calls reach Write's catch instead. A null runFolder or
        /// runNotes is replaced in the field itself by an empty string before writing.
        /// </summary>
        protected bool WriteGeneral(CIniFile ini)
        {
            if (runFolder == null)
            {
                runFolder = "";
            }
            if (runNotes == null)
            {
                runNotes = "";
            }

            ini.IniWriteValue(HeadingSummary, KeyName, name);
            // The enum's name is written so ReadGeneral can turn it back with Enum.Parse.
            ini.IniWriteValue(HeadingSummary, KeyType, myType.ToString());
            ini.IniWriteValue(HeadingSummary, KeyTasks, tasks.Count.ToString());

            ini.IniWriteValue(HeadingSummary, KeyRunFolder, runFolder);
            ini.IniWriteValue(HeadingSummary, KeyRunPath, runPath);
            // bool.ToString() writes "True" or "False", which ReadGeneral reads back with
            // IniReadBool.
            ini.IniWriteValue(HeadingSummary, KeyCopyData, copyData.ToString());
            ini.IniWriteValue(HeadingSummary, KeyCopyPath, copyPath);

            ini.IniWriteValue(HeadingSummary, KeyCreateCalFile, createCalFile.ToString());
            ini.IniWriteValue(HeadingSummary, KeyUseCalFile, useCalFile.ToString());
            ini.IniWriteValue(HeadingSummary, KeyPathCalFile, pathCalFile);

            string msg;
            try
            {
                // Line breaks are turned into spaces so the notes fit on one INI value line; for
                // example "a\r\nb" is stored as "a  b", and the breaks do not come back on read.
                msg = runNotes.Replace("\n", " ");
                msg = msg.Replace("\r", " ");
            }
            catch (Exception)
            {
                msg = "";
            }
            ini.IniWriteValue(HeadingSummary, KeyNotes, msg);
            ini.IniWriteValue(HeadingSummary, KeyCapLen, capLen);
            ini.IniWriteValue(HeadingSummary, KeyTrayName, trayName);
            ini.IniWriteValue(HeadingSummary, KeyDiluent, diluentMarkerLot);
            ini.IniWriteValue(HeadingSummary, KeyLadderLot, ladderLot);

            ini.IniWriteValue(mergeSection, KeyMergeEnable, mergeEnable.ToString());
            ini.IniWriteValue(mergeSection, KeyMergeID, mergeID.ToString());
            ini.IniWriteValue(mergeSection, KeyMergeIndex, mergeIndex.ToString());

            // Section names come from list positions, so the file always has sections "1" through
            // tasks.Count with no gaps.
            for (int i = 0; i < tasks.Count; i++)
            {
                WriteTask(ini, i);
            }
            return (true);
        }

        /// <summary>
        /// Sets methodFile and clears the task list before opening the file, so a failed read still
        /// leaves the new path and an empty task list. A missing Name, an unknown method type or
        /// any other exception is logged and gives false; fields already read keep their new values
        /// and the rest keep their old ones.
        /// </summary>
        public virtual bool Read(string fname)
        {
            bool ok = false;
            methodFile = fname;
            try
            {
                tasks.Clear();

                CIniFile ini = new CIniFile(fname);
                name = ini.IniReadStr(HeadingSummary, KeyName, "");
                // An empty Name is treated as a sign that the file is not a method file.
                if (name.Length < 1)
                {
                    throw new Exception("Invalid method file, Name not found in Method Summary");
                }

                ok = this.ReadGeneral(ini);
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("Method Write", ex.Message);
            }            
            return (ok);
        }


        /// <summary>
        /// Enum.Parse throws on an empty or unknown Type, and Read turns that into a false result.
        /// Most keys fall back to empty, false or 0. capLen instead falls back to
        /// C_Config.capLength as text. The return value is true even when some tasks fail to load.
        /// </summary>
        protected bool ReadGeneral(CIniFile ini)
        {
            string s = ini.IniReadStr(HeadingSummary, KeyType, "");
            myType = (methodTypes)Enum.Parse(typeof(methodTypes), s);

            int taskCount = ini.IniReadInt(HeadingSummary, KeyTasks, 0);
            runFolder = ini.IniReadStr(HeadingSummary, KeyRunFolder, "");
            runPath = ini.IniReadStr(HeadingSummary, KeyRunPath, "");
            copyData = ini.IniReadBool(HeadingSummary, KeyCopyData, false);
            copyPath = ini.IniReadStr(HeadingSummary, KeyCopyPath, "");
            runNotes = ini.IniReadStr(HeadingSummary, KeyNotes, "");
            createCalFile = ini.IniReadBool(HeadingSummary, KeyCreateCalFile, false);
            useCalFile = ini.IniReadBool(HeadingSummary, KeyUseCalFile, false);
            pathCalFile = ini.IniReadStr(HeadingSummary, KeyPathCalFile, "");
            capLen = ini.IniReadStr(HeadingSummary, KeyCapLen, C_Config.capLength.ToString());
            trayName = ini.IniReadStr(HeadingSummary, KeyTrayName, "");
            diluentMarkerLot = ini.IniReadStr(HeadingSummary, KeyDiluent, "");
            ladderLot = ini.IniReadStr(HeadingSummary, KeyLadderLot, "");

            mergeEnable = ini.IniReadBool(mergeSection, KeyMergeEnable, false);
            mergeID = ini.IniReadLong(mergeSection, KeyMergeID, 0);
            mergeIndex = ini.IniReadInt(mergeSection, KeyMergeIndex, 0);

            // A failing ReadTask only logs and adds nothing, so the loop goes on: with a count of
            // 3 and a bad section "2", tasks from sections 1 and 3 end up at indices 0 and 1.
            for (int i = 0; i < taskCount; i++)
            {
                ReadTask(ini, i);
            }

            return (true);
        }

        public int GetTaskCount()
        {
            return (tasks.Count);
        }

        /// <summary>
        /// Gives null when idx is at or past the end; with 3 tasks, GetTask(2) returns the last one
        /// and GetTask(3) returns null.
        /// </summary>
        public ctrlTaskBase GetTask(int idx)
        {
            ctrlTaskBase t = null;

            if (idx < tasks.Count)
            {
                t = tasks[idx];
            }
            return (t);

        }

        /// <summary>
        /// Sets the row on each task whose exact type is ctrlTaskStage and stores it in selRow;
        /// stage tasks added after this call do not get the row on their own.
        /// </summary>
        public void SetSelectedRow(FS10K_StagePositions row)
        {
            foreach (ctrlTaskBase ct in tasks)
            {
                if (ct.GetType() == typeof(ctrlTaskStage))
                {
                    ((ctrlTaskStage)ct).SelectedRow = row;
                }
            }
            selRow = row;
        }

        /// <summary>
        /// A null argument leaves the current table as it is. Otherwise a fresh array of
        /// AppInfo.CapCount slots is built, and for each non-null input entry a new SampRec gets
        /// only its Well and sampID. If CapCount were 12 and sampData held 8 entries, slots 8 to 11
        /// would be null; extra input entries past CapCount are ignored.
        /// </summary>
        public void SetSampInfo(SampRec[] sampData)
        {
            if (sampData != null)
            {
                sampInfo = new SampRec[AppInfo.CapCount];

                for (int ndx = 0; ndx < AppInfo.CapCount && ndx < sampData.Length; ndx++)
                {
                    // The cast to object forces a plain reference null test, so any == operator
                    // defined on SampRec plays no part here.
                    if ((object)sampData[ndx] != null)
                    {
                        sampInfo[ndx] = new SampRec();
                        sampInfo[ndx].Well = sampData[ndx].Well;
                        sampInfo[ndx].sampID = sampData[ndx].sampID;
                    }
                }
            }
        }

        /// <summary>
        /// Each task gets its Name, Method step and Time, plus the keys for its exact type; a task
        /// of any other type gets only those three. Voltage and pressure values use en-US
        /// formatting so the decimal separator is always a dot whatever the machine's culture; the
        /// other ToString calls follow the current culture.
        /// </summary>
        protected void WriteTask(CIniFile pIni, int taskIdx)
        {
            System.Globalization.CultureInfo culture =
                   System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            // Sections are numbered from 1, so index 0 goes to section "1".
            string section = (taskIdx + 1).ToString();
            // ReadTask parses this name as a TTaskTypes value, so a TaskName that is not one of
            // its names cannot be loaded back.
            pIni.IniWriteValue(section, KeyName, tasks[taskIdx].TaskName);
            pIni.IniWriteValue(section, "Method step", tasks[taskIdx].methodStep.ToString());
            pIni.IniWriteValue(section, "Time", tasks[taskIdx].TimeSec.ToString());
            if (tasks[taskIdx].GetType() == typeof(ctrlTaskInj))
            {
                // "##0.00" rounds to two decimals, e.g. 12.3456 becomes "12.35"; ReadTask
                // multiplies the stored value by 1000.
                pIni.IniWriteValue(section, "KV", ((ctrlTaskInj)tasks[taskIdx]).InjKV.ToString("##0.00", culture));            
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlVacInj))
            {
                pIni.IniWriteValue(section, "Inj. Time", ((ctrlVacInj)tasks[taskIdx]).InjTime.ToString());
                // Pressure keeps one decimal place; ReadTask passes it to SetParams as a double,
                // without scaling.
                pIni.IniWriteValue(section, "Inj. Pressure", ((ctrlVacInj)tasks[taskIdx]).InjPressure.ToString("##0.0", culture));            
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlTaskPrerun))
            {
                pIni.IniWriteValue(section, "KV", ((ctrlTaskPrerun)tasks[taskIdx]).SepKV.ToString("##0.00", culture));            
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlTaskSyringePump))
            {
                pIni.IniWriteValue(section, "EmptyResRate", ((ctrlTaskSyringePump)tasks[taskIdx]).EmptyResRate.ToString());
                pIni.IniWriteValue(section, "FillResRate", ((ctrlTaskSyringePump)tasks[taskIdx]).FillResRate.ToString());
                pIni.IniWriteValue(section, "FillCapRate", ((ctrlTaskSyringePump)tasks[taskIdx]).FillCapRate.ToString());
                // FillCapPress keeps one decimal place; every other pump value uses default
                // formatting.
                pIni.IniWriteValue(section, "FillCapPress", ((ctrlTaskSyringePump)tasks[taskIdx]).FillCapPress.ToString("###0.0", culture));
                pIni.IniWriteValue(section, "FillCapTime", ((ctrlTaskSyringePump)tasks[taskIdx]).FillCapTime.ToString());
                pIni.IniWriteValue(section, "Solution", ((ctrlTaskSyringePump)tasks[taskIdx]).Solution.ToString());
                pIni.IniWriteValue(section, "Skip Empty", ((ctrlTaskSyringePump)tasks[taskIdx]).SkipEmpty.ToString());
                pIni.IniWriteValue(section, "Vent Pull", ((ctrlTaskSyringePump)tasks[taskIdx]).DoVentPull.ToString());
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlTaskSeparation))
            {
                pIni.IniWriteValue(section, "KV", ((ctrlTaskSeparation)tasks[taskIdx]).SepKV.ToString("##0.00", culture));            
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlTaskStage))
            {
                // The position's enum name is written so ReadTask can rebuild it with Enum.Parse.
                pIni.IniWriteValue(section, "Move to", ((ctrlTaskStage)tasks[taskIdx]).Position.ToString());
            }
            else if (tasks[taskIdx].GetType() == typeof(ctrlTaskPrime))
            {
                // Cycles.ToString() always gives a non-empty value, so the "Cycles" test in
                // ReadTask tells these sections apart from syringe pump sections.
                pIni.IniWriteValue(section, "EmptyRate", ((ctrlTaskPrime)tasks[taskIdx]).EmptyRate.ToString());
                pIni.IniWriteValue(section, "FillRate", ((ctrlTaskPrime)tasks[taskIdx]).FillRate.ToString());
                pIni.IniWriteValue(section, "Cycles", ((ctrlTaskPrime)tasks[taskIdx]).Cycles.ToString());
                pIni.IniWriteValue(section, "Solution", ((ctrlTaskPrime)tasks[taskIdx]).Solution.ToString());
            }
        }

        /// <summary>
        /// The section's Name chooses the task type; an empty or unknown name makes Enum.Parse
        /// throw, which is logged, adds nothing and gives false. A type with no case below also
        /// leaves the task null and gives false, without any log entry. Time is read for every
        /// section but used only by injection, prerun and separation steps.
        /// </summary>
        protected bool ReadTask(CIniFile pIni, int taskIdx)
        {
            string section = (taskIdx + 1).ToString();
            string data;
            ctrlTaskBase task = null;
            double d, d2;
            int l;
            bool retVal = false;

            string tname = pIni.IniReadStr(section, KeyName, "");
            try
            {
                TTaskTypes type = (TTaskTypes)Enum.Parse(typeof(TTaskTypes), tname);
                int time = pIni.IniReadInt(section, "Time", 0);
                switch (type)
                {
                    case TTaskTypes.Injection:
                        // The stored value is scaled by 1000 and truncated toward zero by the int
                        // cast: "1.2345" gives 1234.5 and then 1234.
                        d = pIni.IniReadDouble(section, "KV", 0.0);
                        task = (ctrlTaskBase)new ctrlTaskInj();
                        ((ctrlTaskInj)task).SetParams((int)(d * 1000.0), time);
                        break;
                    case TTaskTypes.VacInject:
                        // Injection time and pressure are passed to SetParams in that order; the
                        // section's "Time" value is not used for this type.
                        l = pIni.IniReadInt(section, "Inj. Time", 0);
                        d2 = pIni.IniReadDouble(section, "Inj. Pressure", 0.0);
                        task = (ctrlTaskBase)new ctrlVacInj();
                        ((ctrlVacInj)task).SetParams(l, d2);
                        break;
                    case TTaskTypes.Prerun:
                        d = pIni.IniReadDouble(section, "KV", 0);
                        task = (ctrlTaskBase)new ctrlTaskPrerun();
                        ((ctrlTaskPrerun)task).SetParams((int)(d * 1000.0), time);
                        break;
                    case TTaskTypes.Pumping:
                        // A prime step is also named Pumping, and only it has a "Cycles" key.
                        if (pIni.IniReadStr(section, "Cycles", "").Length > 0)
                        {
                            // A prime section gets its rates, cycle count and solution as
                            // integers, each defaulting to 0 when missing.
                            task = (ctrlTaskBase)new ctrlTaskPrime();
                            ((ctrlTaskPrime)task).SetParams(pIni.IniReadInt(section, "EmptyRate", 0), pIni.IniReadInt(section, "FillRate", 0), pIni.IniReadInt(section, "Cycles", 0), pIni.IniReadInt(section, "Solution", 0));
                            break;
                        }
                        // Without "Cycles" the section is loaded as a syringe pump step, with each
                        // of its eight keys defaulting to 0 or false when missing.
                        int emptyResRate = pIni.IniReadInt(section, "EmptyResRate", 0);
                        int fillResRate = pIni.IniReadInt(section, "FillResRate", 0);
                        int fillCapRate = pIni.IniReadInt(section, "FillCapRate", 0);
                        double fillCapPress = pIni.IniReadDouble(section, "FillCapPress", 0.0);
                        int fillCapTime = pIni.IniReadInt(section, "FillCapTime", 0);
                        int solution = pIni.IniReadInt(section, "Solution", 0);
                        bool skipEmpty = pIni.IniReadBool(section, "Skip Empty", false);
                        bool doVentPull = pIni.IniReadBool(section, "Vent Pull", false);
                        task = (ctrlTaskBase)new ctrlTaskSyringePump();
                        ((ctrlTaskSyringePump)task).SetParams(emptyResRate, fillResRate, fillCapRate, fillCapPress, fillCapTime, solution, skipEmpty, doVentPull);
                        break;
                    case TTaskTypes.Separation:
                        d = pIni.IniReadDouble(section, "KV", 0);
                        task = (ctrlTaskBase)new ctrlTaskSeparation();
                        ((ctrlTaskSeparation)task).SetParams((int)(d * 1000.0), time);
                        break;
                    case TTaskTypes.Stage:
                        data = pIni.IniReadStr(section, "Move to", "");
                        // An empty or unknown "Move to" makes Enum.Parse throw, so the stage step
                        // is logged and skipped.
                        FS10K_StagePositions req = (FS10K_StagePositions)Enum.Parse(typeof(FS10K_StagePositions), data);
                        task = (ctrlTaskBase)new ctrlTaskStage();
                        ((ctrlTaskStage)task).SetParams(req);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended right after the task name, with no separator
                // between them.
                clsLog.ErrorLog("Method ReadTask", "Task type: " + tname + ex.Message);
            }
            // Only a task that was actually built gets its step number and a place in the list.
            if (task != null)
            {
                task.methodStep = pIni.IniReadInt(section, "Method step", 0);
                tasks.Add(task);
                retVal = true;
            }
            return (retVal);
        }
        
        #endregion 
   }
}
