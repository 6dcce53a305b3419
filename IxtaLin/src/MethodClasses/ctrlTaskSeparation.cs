/*
 * Runs the separation step of an instrument method. The voltage and duration come from spinner
 * controls. When Run is called, it connects the camera and saves a full-window snapshot. It then
 * builds a TDI process with one sub-window named "Blue", placed by the optical alignment data,
 * opens the two valves and turns on high voltage. DoDataCollection then loops once per frame time
 * until the duration ends or flagCancel is set. Each pass appends column averages to the raw file
 * and supply readings to the current file, optionally writes a 2D frame, and refreshes the snapin
 * plot. A finally block always turns the supply off, closes the valves and tears down the TDI
 * process and camera connection.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

using AATI;
using AATI.Controls;
using AATI.Utility.DataProcessing;
using AATI.Utility.Files;

using ClassLib_Utilities;
using ClassLib_HW;
using ClassLib_HW.Camera;
using IxtaLin.FS10K_Controls.Snapin;

namespace IxtaLin.MethodClasses
{
    public class ctrlTaskSeparation : ctrlTaskBase
    {
        private int avgPts = C_Config._RunMovingWinWid;            // area average window length
        /// <summary>
        /// Stored in volts; SepKV divides by 1000 and the spinner edits the value in kV.
        /// </summary>
        private int sepVolts;							// separation voltage (600 - 30000)
        /// <summary>
        /// Voltage last sent to the supply; the loop compares it with sepVolts so SetVoltage is
        /// only reissued after a change.
        /// </summary>
        private int prevVolts = 0;                              // last separation voltage
        private Binning binBits = new Binning(C_Config._RunPixelsBin);
        /// <summary>
        /// Decides whether the next loop pass writes a 2D frame: DoDataCollection forces it true so
        /// the first pass always writes one, then reloads it from config, and any 2D write error
        /// turns it off.
        /// </summary>
        private bool _WrtDef2D = C_Config._DataDefault2D;

        /// <summary>
        /// Created per run in Run and addressed by the sub-window name "Blue"; cleaned up and set
        /// to null in Run's finally block.
        /// </summary>
        private SubWindowTDIProcess _TDIProcess;       // high efficient TDI method

        private Rectangle _SelCamPix = Rectangle.Empty;
        /// <summary>
        /// Blue window in inner-frame pixel coordinates; its Width is the number of pixels stored
        /// per raw frame.
        /// </summary>
        private Rectangle _SelBluePix = Rectangle.Empty;

        private RawFile _RawFile;                      // raw file class
        private string _FileCur;                      // current file with separation voltage and current vale
        private string _FileTxt;                      // text file for capillaries
        private Data2DFile _Data2DRaw;                 // two dimensional data
        /// <summary>
        /// Base-coordinate counterparts of the camera and blue windows, filled by LoadAlignment.
        /// </summary>
        private Rectangle _SelCamBase = Rectangle.Empty;
        private Rectangle _SelBlueBase = Rectangle.Empty;

        /// <summary>
        /// Array last returned by GetAvgOfColmns, one value per column of the blue sub-window.
        /// </summary>
        private double[] _FrameBlue;           //data frame acquired from TDIProcess buffer for blue channel
        /// <summary>
        /// Allocated once in LoadAlignment to the blue window width and refilled for every raw
        /// frame.
        /// </summary>
        private ushort[] _FrameConcat;         //data frame by concatenating blue and red channel data
        /// <summary>
        /// Row-after-row copy of the camera's jagged 2D image, reallocated when the image size
        /// changes.
        /// </summary>
        private ushort[] _Frame2DRaw;          //data frame of raw data with format of 2D array

        private string dataPath = String.Empty;             // project location
        private string notes = String.Empty;                // project notes
        private DateTime sepStartTime = DateTime.Now;       // start time.
        private string fileRoot = "";                       // general file root name.
        private string capSn = C_Config.CapSN;              // capillary array serial number.
        /// <summary>
        /// Clamped in SetParams to 1..10000 ms with 1000 as fallback; also the pacing interval of
        /// the frame loop and the divisor for FrameRate.
        /// </summary>
        private int frameTime_ms = C_Config._ReadSampleMS;  // frame time in milliseconds
        /// <summary>
        /// Fixed culture so written numbers always use a period as decimal separator, whatever the
        /// machine locale.
        /// </summary>
        private System.Globalization.CultureInfo cult_EN_US = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
        private clsTxtLog timeLog;             // time-log text file
        private clsTxtLog debugLog;             // time=log text file
        private clsOpticalAlignData alignment;    //optical alignment data from xml file

        /// <summary>
        /// Seconds since sepStartTime, updated on each loop pass and exposed through Span.
        /// </summary>
        private double span = 0;

        /// <summary>
        /// Sets the Windows timer resolution to 1 ms while the frame loop runs, so the
        /// Thread.Sleep(1) polling waits close to one millisecond.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod", SetLastError = true)]
        private static extern uint TimeBeginPeriod(uint uMilliseconds);

        /// <summary>
        /// Restores the timer resolution requested by TimeBeginPeriod; called with the same 1 ms
        /// value.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "timeEndPeriod", SetLastError = true)]
        private static extern uint TimeEndPeriod(uint uMilliseconds);

        /// <summary>
        /// Voltage in kV, e.g. 9000 V gives 9.0.
        /// </summary>
        public double SepKV
        {
            get
            {
                return (double)this.sepVolts / 1000;
            }
        }
        public String Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }
        public clsOpticalAlignData Alignment
        {
            get
            {
                return alignment;
            }
        }
        public double Span
        {
            get
            {
                return span;
            }
        }
        /// <summary>
        /// Latest column averages; the snapin can read them after each pass.
        /// </summary>
        public double[] FrameBlue
        {
            get
            {
                return _FrameBlue;
            }
        }

        /// <summary>
        /// Stage marker set throughout DoDataCollection; Run prefixes errorMsg with it, so "3)
        /// Camera is not connected" tells which stage failed.
        /// </summary>
        private int location = 0;

        /// <summary>
        /// Defaults to 30 minutes at 9 kV and pushes both into the spinners.
        /// </summary>
        public ctrlTaskSeparation()
        {
            this.Header = "Separation";

            this.taskName = TTaskTypes.Separation.ToString();
            this.timeMS = 1800000;          //30 min
            this.sepVolts = 9000;           // 9.0 kV

            // Must precede SetParams, which writes to the spinners this creates.
            InitializeComponent();
            SetParams(sepVolts, (int)(timeMS / 1000));
        }

        /// <summary>
        /// Copies task name, method step, duration and voltage only; notes, alignment and run state
        /// start fresh.
        /// </summary>
        public ctrlTaskSeparation(ctrlTaskSeparation ctrl)
        {
            this.Header = "Separation";

            this.taskName = ctrl.taskName;
            this.methodStep = ctrl.methodStep;
            this.timeMS = ctrl.timeMS;
            this.sepVolts = ctrl.sepVolts;

            InitializeComponent();
            SetParams(sepVolts, (int)(timeMS / 1000));
        }

        #region methods
        /// <summary>
        /// Set parameters
        /// </summary>
        /// <param name="volts">Separation voltage in volts </param>
        /// <param name="sec">Seperation time in seconds</param>
        public void SetParams(int volts, int sec)
        {
            // e.g. 1815 s gives 30 min and 15 s.
            int tmpMin = sec / 60;
            int tmpSec = sec % 60;

            // An out-of-range part leaves its spinner unchanged, but timeMS and sepVolts are still
            // set from the arguments further down.
            if (tmpSec >= 0 && tmpSec <= (int) this.numTimeSec.Maximum)
            {
                // Setting Value fires the ValueChanged handlers, which recompute timeMS or
                // sepVolts from the spinners and set paramChanged; the assignments after these
                // checks then overwrite them with the exact arguments.
                this.numTimeSec.Value = tmpSec;
            }
            if (tmpMin >= 0 && tmpMin <= (int) this.numTimeMin.Maximum)
            {
                this.numTimeMin.Value = tmpMin;
            }
            // The kV spinner keeps its default maximum of 100, so this accepts 0..100000 V.
            if (volts >= 0 && volts <= (int)(this.numKVoltage.Maximum*1000))
            {
                this.numKVoltage.Value = (decimal)volts / 1000;
            }
            this.timeMS = sec * 1000;
            this.sepVolts = volts;
            // Drops any alignment from an earlier run; Run loads a fresh one.
            this.alignment = null;
            // Each call replaces the snapin with a new instance.
            this.snapin = new SnpInSeparation();

            capSn = C_Config.CapSN;
            // An empty serial is recorded as NONE so the run counter still has a key.
            if (capSn.Length < 1) capSn = "NONE";
            frameTime_ms = C_Config._ReadSampleMS;
            // A frame time outside 1..10000 ms falls back to 1000 ms, one frame per second.
            if (frameTime_ms < 1 || frameTime_ms > 10000) frameTime_ms = 1000;

            setSummary();
        }

        //load alignment data into double sized float arrays
        protected void LoadAlignment(clsOpticalAlignData algnmnt)
        {
            //CAM: load camera alignment and get inner frame.
            this._SelCamBase = algnmnt._CameraSubWindow;			//field of view in BASE pixel coordinates
            // The camera frame is set to the base window before the inner frame is derived from
            // it.
            clsCameraConnect.Instance.Camera.SetFrame(_SelCamBase);
            this._SelCamPix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelCamBase);

            //Blue: load blue alignment and get inner frame.
            if (algnmnt._Blue._RefBase == true)
            {
                // _RefBase tells which coordinate system the stored blue window uses; either way
                // both the base and inner rectangles end up filled.
                this._SelBlueBase = algnmnt._Blue._Window;
                this._SelBluePix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBlueBase);
            }
            else
            {
                this._SelBluePix = algnmnt._Blue._Window;
                this._SelBlueBase = clsCameraConnect.Instance.Camera.GetBaseFrame(_SelBluePix);
            }

            //allocation all array by TDIProcess memory size
            this._FrameConcat = new ushort[_SelBluePix.Width];

            //Set Sub-window 1: position integration array
            this._TDIProcess["Blue"].SubWindow = _SelBluePix;
        }

        /// <summary>
        /// Voltage shows one decimal, e.g. 9000 V gives "9.0kV".
        /// </summary>
        private void setSummary()
        {
            summary = "Separation, Voltage: " + SepKV.ToString("##0.0", cult_EN_US) + "kV, Time: " + this.TimeSec + " Sec.";
        }

        #endregion

        /// <summary>
        /// Converts spinner kV to volts with truncation, e.g. 9.25 gives 9250.
        /// </summary>
        private void numVoltage_ValueChanged(object sender, EventArgs e)
        {
            sepVolts = (int)((double)this.numKVoltage.Value * 1000);
            // The running loop reads this flag and sends the new voltage to the supply on its next
            // pass.
            paramChanged = true;
            setSummary();
        }

        /// <summary>
        /// Shared by the minutes and seconds spinners, e.g. 30 min and 15 s give 1815000 ms; during
        /// a run the loop recomputes endTime from this.
        /// </summary>
        private void numTimeSec_ValueChanged(object sender, EventArgs e)
        {
            int tmpMin = (int)this.numTimeMin.Value;
            int tmpSec = (int)this.numTimeSec.Value;

            this.timeMS = (tmpMin * 60 + tmpSec) * 1000;
            paramChanged = true;
            setSummary();
        }

        #region run
        /// <summary>
        /// Saves one full-window snapshot as CameraImage.bmp in the run folder. It polls up to 120
        /// times at 20 ms (about 2.4 s) for a ready image, then reads whether or not the image
        /// became ready.
        /// </summary>
        private void GetCameraImage()
        {
            int counter = 120;
            clsCameraConnect.Instance.Camera.SetFrame(clsCameraConnect.Instance.Camera.WindowMax);
            clsCameraConnect.Instance.Camera.StartExposure();
            for (; counter > 0; counter--)
            {
                if (clsCameraConnect.Instance.Camera.IsImageReady == true)
                    break;
                Thread.Sleep(20);
            }
            clsCameraConnect.Instance.Camera.ReadImage();
            System.Drawing.Image img = clsCameraConnect.Instance.Camera.GetImage(0, 255, true /* display image */);
            clsCameraConnect.Instance.Camera.StopExposure();
            // No file is written when the camera returns no image.
            if (img != null)
            {
                string fileName = Path.Combine(RunInfo.Datapath, "CameraImage.bmp");
                img.Save(fileName);
            }
        }
        /// <summary>
        /// Separation method of reading and displaying and data collection
        /// </summary>
       
        public override void Run()
        {
            // Provisional; DoDataCollection resets sepStartTime once frame collection starts.
            sepStartTime = DateTime.Now;
            DateTime endTime = DateTime.Now.AddMilliseconds((double)timeMS);
            paramChanged = false;
            flagCancel = false;
            errorMsg = String.Empty;
            status = TTaskStatus.Running;

            this.dataPath = RunInfo.Datapath;
            this.notes = RunInfo.RunNotes;
            // Incremented before anything can throw, so a failed run still counts against the
            // array.
            clsCapTracker.IncRunCount(this.capSn);

            //try to run separation task
            try
            {
                // A failed connection goes straight to the catch, but the finally block still
                // switches the supply off and closes the valves.
                if (clsCameraConnect.Instance.Connect() == false)
                    throw new Exception("Camera connection failed.");

                //************* get run information from current RunInfo class

                if (dataPath == String.Empty)
                    throw new Exception("No specified run folder");

                // The run folder is created if missing, since every output file is written into
                // it.
                if (!Directory.Exists(this.dataPath))
                {
                    Directory.CreateDirectory(this.dataPath);
                }
                // Taken at full window before LoadAlignment narrows the camera frame.
                GetCameraImage();
                //create FastTDIProcess
                _TDIProcess = new SubWindowTDIProcess(clsCameraConnect.Instance.Camera);
                // The name "Blue" is the key LoadAlignment and later reads use to find this
                // sub-window.
                this._TDIProcess.Add(new SubWindowTDI("Blue"));
                //settings about virtual windows
                if (C_Config.runVirtualWin > 0)
                {
                    // Only a positive config value overrides the virtual-window count.
                    this._TDIProcess.VirWinCnt = C_Config.runVirtualWin;
                }

                // Must come after the "Blue" sub-window is added, because LoadAlignment assigns
                // that sub-window's SubWindow.
                alignment = new clsOpticalAlignData(AppInfo.FS_Alignment);
                this.LoadAlignment(alignment);

                ((SnpInSeparation)this.snapin).SetParams(this);
                snapin.StartTimer();

                //jog(fill) waste and chamber buffer. start with chamber buffer.
                Thread.Sleep(50);
                // Valves open in fixed order with short pauses: reservoir vent first, then waste.
                AppInfo.ValveResVent.ValveOpen();
                Thread.Sleep(100);
                AppInfo.ValveWaste.ValveOpen();
                Thread.Sleep(50);

                //turn on HV and switch to Voltage mode
                AppInfo.HvSupply.SetVoltage(sepVolts);
                Thread.Sleep(50);
                // Voltage is set before the supply is switched on; the 400 ms pause comes before
                // its first readings.
                AppInfo.HvSupply.TurnOn();
                Thread.Sleep(400);

                double tmpCurr = AppInfo.HvSupply.LastCurrent;
                double tmpVolts = AppInfo.HvSupply.LastVRead;
                Thread.Sleep(100);

                //timing.
                endTime = DateTime.Now.AddMilliseconds((double)timeMS);
                // Records the voltage now on the supply so the loop only resends after an edit.
                prevVolts = sepVolts;
                // Optional camera exposure-time log, written to ExpTime.txt in the run folder.
                if (C_Config.logCamExTime)
                {
                    String fileName = dataPath + Path.DirectorySeparatorChar + "ExpTime.txt";
                    clsCameraConnect.Instance.Camera.SetLogFile(fileName);
                }

                // Blocks until the duration elapses or flagCancel is set.
                DoDataCollection();              
                
            }
            catch (Exception ex)
            {
                //event log.
                clsLog.ErrorLog("Exception", "Task [" + taskName + "] " + ex.Message + "\n" + ex.Source + "\n******\n" + ex.StackTrace);
                // e.g. "3) Camera is not connected" when the camera drops during collection.
                errorMsg = location.ToString() + ") " + ex.Message;
            }

            finally
            {
                //make sure the HV is turned off
                AppInfo.HvSupply.TurnOff();
                // Done in finally so the supply is off and at zero after success, cancel or
                // exception.
                AppInfo.HvSupply.SetVoltage(0);
                Thread.Sleep(50);

                //Close the res vent after closing the HV (in case the system has crudded up the pump-out
                //port with depleted buffer, causing arcing in the fluidic line and in the block).
                AppInfo.ValveResVent.ValveClose();
                Thread.Sleep(100);
                AppInfo.ValveWaste.ValveClose();
                Thread.Sleep(50);

                // Complete is set whether or not an exception occurred; a failure shows only
                // through errorMsg.
                status = TTaskStatus.Complete;
                if (this._TDIProcess != null)
                {
                    // Sub-windows are cleaned and removed from last to first, so each removal
                    // leaves the remaining indexes valid.
                    for (int i = this._TDIProcess.Count; i > 0; i--)
                    {
                        this._TDIProcess[i - 1].Cleanup();
                        this._TDIProcess.RemoveAt(i - 1);
                    }
                    this._TDIProcess.Cleanup();
                    this._TDIProcess = null;
                }

                clsCameraConnect.Instance.Disconnect();
                snapin.StopTimer();
            }
        }
        #endregion

        #region init

        /// <summary>
        /// Initialize TDIprocess buffer data
        /// </summary>
        private void InitTDIBuffer()
        {
            // One read per virtual window fills the TDI buffer before any frame is recorded.
            int VirWinCnt = this._TDIProcess["Blue"].VirWinCnt;

            //Skip initial 2 frame
            for (int m = 0; m < 2; m++)
            {
                // The first two frames are read and discarded.
                clsCameraConnect.Instance.Camera.StartExposure();
                clsCameraConnect.Instance.Camera.ReadImage();
            }

            for (int i = 0; i < VirWinCnt; i++)
            {
                //do a read under WinFastTDIUD
                clsCameraConnect.Instance.Camera.StartExposure();
                clsCameraConnect.Instance.Camera.ReadImage();
                // Each pass overwrites _FrameBlue, so only the last average remains.
                this._FrameBlue = this._TDIProcess["Blue"].GetAvgOfColmns();
            }
        }

        #endregion

        #region data collection
        /// <summary>
        /// Collect data to file
        /// </summary>
        private void DoDataCollection()
        {
            location = 1;
            // Forces a 2D frame on the first pass whatever the config says; config decides
            // afterwards.
            this._WrtDef2D = true;
            clsCameraConnect.Instance.Camera.ExpPerImage = (short)C_Config._ExposuresPerImage;
            clsCameraConnect.Instance.Camera.StartExposure();

            //init TDI buffer
            InitTDIBuffer();

            string timeCapS;
            DateTime capSTime = DateTime.Now;
            // First frame deadline, one frame time after capSTime.
            DateTime markTime = capSTime.AddMilliseconds((double)this.frameTime_ms);

            // timing log
            if (C_Config.logFrameTime == true)
            {
                // Per-frame timing log in the run folder, written only when enabled in config.
                timeLog = new clsTxtLog(dataPath + Path.DirectorySeparatorChar + "Timing.txt");
            }
            else
            {
                timeLog = null;
            }

            //Raw file data description
            this.fileRoot = RunInfo.DataName;
            _FileCur = this.fileRoot + "current";
            // Creates or overwrites the current file with its header before any data line is
            // appended.
            WriteFileCurHeader();

            string _FileRaw = this.fileRoot + "raw";
            this._RawFile = new RawFile(_FileRaw);
            // Header is written before any frame; FinalizeRawHeader rewrites it at the end with
            // the final voltage and time.
            InitializeRawHeader();
            // initialize 2D data
            this.Init2DFiles();

            // timing.
            clsCameraConnect.Instance.Camera.ReadImage();
            clsCameraConnect.Instance.Camera.StartExposure();
            // Elapsed time and endTime are measured from here, after setup is done.
            this.sepStartTime = DateTime.Now;
            DateTime endTime = sepStartTime.AddSeconds(this.TimeSec);
            markTime = markTime.AddSeconds(1);

            //more accurate timer
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) TimeBeginPeriod(1);     // allows for 1 ms accuracy timing.

            location = 2;
            int counter = 1;
            timeCapS = "Start,";
            // markTime is the earliest moment the next pass may start; each pass waits for it and
            // then moves it one frame time ahead.
            markTime = capSTime.AddMilliseconds((double)this.frameTime_ms);
            // endTime can move mid-run when the time spinners change.
            while ((flagCancel == false) && (endTime > DateTime.Now))
            {
                capSTime = DateTime.Now;
                // Checked every pass, so a lost camera ends the run with location 3.
                if (clsCameraConnect.Instance.Camera.IsConnected == false)
                {
                    location = 3;
                    throw new Exception("Camera is not connected");
                }

                timeCapS += (DateTime.Now - capSTime).TotalMilliseconds.ToString("####0.0###", cult_EN_US);
                // Timing text is built across a pass and logged at the start of the next one, so
                // each Timing.txt line holds the previous frame's marks; the first line starts
                // with "Start,".
                if (timeLog != null) timeLog.Log("Frame " + (counter++).ToString() + ": " + timeCapS);
                timeCapS = "";

                clsCameraConnect.Instance.Camera.ReadImage();
                location = 4;

                timeCapS += "(4)" + (DateTime.Now - capSTime).TotalMilliseconds.ToString("####0.0###", cult_EN_US) + ", ";

                // After the first pass, a 2D frame is written only when config enables it and no
                // earlier 2D error occurred.
                if (this._WrtDef2D == true)
                {
                    this.WriteDefault2DData();
                    location = 5;
                    this._WrtDef2D = C_Config._DataDefault2D;
                }

                // Edits from the spinners are applied once per frame, not when they happen.
                if (paramChanged == true)
                {
                    paramChanged = false;

                    //change voltage on the fly
                    if (prevVolts != sepVolts)
                    {
                        location = 6;
                        AppInfo.HvSupply.SetVoltage(sepVolts);
                        prevVolts = sepVolts;
                    }
                    location = 7;
                    // Duration is counted from sepStartTime, so shortening it below the elapsed
                    // time ends the loop at the next check.
                    endTime = sepStartTime.AddSeconds(this.TimeSec);
                }

                // If the supply reports disabled while a nonzero voltage is requested, the voltage
                // is set again and the supply switched back on.
                if (!AppInfo.HvSupply.Enabled && sepVolts != 0)
                {
                    AppInfo.HvSupply.SetVoltage(sepVolts);
                    Thread.Sleep(50);
                    AppInfo.HvSupply.TurnOn();
                    Thread.Sleep(400);
                }

                location = 9;
                span = (DateTime.Now - sepStartTime).TotalSeconds;
                // Elapsed milliseconds, also used as the new timeMS when the run is cancelled.
                this.timeRunningMS = (int)(DateTime.Now - sepStartTime).TotalMilliseconds;

                location = 10;
                // Reads the column averages and appends one record to the raw and current files.
                this.SetCapillaryData(); // do the data aquisition

                timeCapS += "(10)" + (DateTime.Now - capSTime).TotalMilliseconds.ToString("####0.0###", cult_EN_US) + ", ";

                location = 11;
                //wait until we can read unit optical-center(next optical, of the first color) again
                while (DateTime.Now < markTime)
                {
                    Thread.Sleep(1);
                }
                location = 12;
                timeCapS += "(12)" + (DateTime.Now - capSTime).TotalMilliseconds.ToString("####0.0###", cult_EN_US) + ", ";
                // The next deadline counts from after the wait, so a slow pass delays later
                // frames; missed time is not caught up.
                markTime = DateTime.Now.AddMilliseconds((double)this.frameTime_ms);
            }   // while run

            if (Environment.OSVersion.Platform == PlatformID.Win32NT) TimeEndPeriod(1);

            location = 13;
            // On cancel, timeMS becomes the time actually run.
            if (flagCancel == true)
            {
                timeMS = this.timeRunningMS;
            }

            location = 14;
            clsCameraConnect.Instance.Camera.StopExposure();
            location = 15;

            // One more raw and current record is written after exposure stops.
            SetCapillaryData();
            location = 16;

            if (this._WrtDef2D == true)
            {
                this.WriteDefault2DData();
            }
            location = 17;

            _FileTxt = fileRoot + "txt";
            location = 18;

            // Text summary is written before the raw header is finalized.
            WriteTextFile();
            location = 19;
            FinalizeRawHeader();
            location = 20;
        }

        /// <summary>
        /// Acquire data from camera, calculate avg data and write to file
        /// </summary>
        private void SetCapillaryData()
        {
            //Get data
            this._FrameBlue = this._TDIProcess["Blue"].GetAvgOfColmns();

            //write output data files
            WriteFileRawData();
            // WriteFileCurData throws if the supply is disconnected, ending the run through Run's
            // catch; raw write errors are only logged.
            this.WriteFileCurData();

            if (this.snapin != null)
            {
                ((SnpInSeparation)this.snapin).PlotRTD();
            }
        }

        /// <summary>
        /// Create current file and write header
        /// </summary>
        private void WriteFileCurHeader()
        {
            try
            {
                using (StreamWriter file = new StreamWriter(this._FileCur, false))
                {
                    String tempStr = "Current(uA)" + "\t" + "Voltage(kV)" + "\t" + "Pressure(PSI)";
                    file.WriteLine(tempStr);
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                // A failed header is only logged; later appends still create the file and write
                // data lines without a header.
                clsLog.ErrorLog("Separation", "WriteFileCurHeader error: " + ex.Message);
            }
        }

        /// <summary>
        /// Save separation current in to file
        /// </summary>
        private void WriteFileCurData()
        {
            double curr, volt;

            // A lost supply connection throws here and ends the run with location 10.
            if (!AppInfo.HvConnected)
            {
                throw new Exception("High voltage connection error.");
            }

            // Last readings cached by the supply; volts are written as kV.
            curr = AppInfo.HvSupply.LastCurrent;
            volt = AppInfo.HvSupply.LastVRead;
            double pres = AppInfo.PressTrans.Pressure_PSI;

            using (StreamWriter file = new StreamWriter(this._FileCur, true))
            {
                // e.g. 25.34 uA, 9000 V and 12.3456 PSI give "25.3\t9.00\t12.346".
                string tempStr = curr.ToString("##0.0", cult_EN_US) + "\t" + (volt / 1000).ToString("#0.00", cult_EN_US) + "\t" + pres.ToString("##0.000", cult_EN_US);
                file.WriteLine(tempStr);
                file.Close();
            }
        }

        /// <summary>
        /// Initialize RawFile based on frame buffer information
        /// </summary>
        private void InitializeRawHeader()
        {
            string assemVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            this._RawFile.DeviceID = "FA";
            this._RawFile.PreRunTime = (ushort)RunInfo.PrerunTimeMin;
            this._RawFile.PreRunVoltage = (float)RunInfo.PrerunKV;
            this._RawFile.InjectionTime = (ushort)RunInfo.InjTimeSec;
            this._RawFile.InjectionVoltage = (float)RunInfo.InjKV;
            this._RawFile.SeparationVoltage = (float)this.SepKV;
            // Whole minutes by integer cut, e.g. 1815 s gives 30.
            this._RawFile.TotalTime = (ushort)(TimeSec / 60);
            this._RawFile.Wavelength1 = Convert.ToUInt16(C_Config._BlueWavelength);
            this._RawFile.Wavelength2 = (ushort)0;
            this._RawFile.Version = assemVersion;
            //current time
            this._RawFile.DateCreated = this.sepStartTime.ToLongDateString();
            this._RawFile.TimeCreated = this.sepStartTime.ToLongTimeString();
            // Integer frames per second: 1000 ms gives 1, 300 ms gives 3, and any frame time above
            // 1000 ms gives 0.
            this._RawFile.FrameRate = 1000 / frameTime_ms;
            this._RawFile.AtoDHigh = 0;
            this._RawFile.AtoDLow = 0;
            this._RawFile.VoltageGradient = (short)0;
            this._RawFile.InitialVoltage = 0;
            this._RawFile.Period = (ushort)0;
            this._RawFile.RampingPeriod = (ushort)0;
            this._RawFile.VacuumLevel = 0;
            this._RawFile.Direct = false;
            this._RawFile.VACEbool = false;
            this._RawFile.VACEdouble = 0;
            this._RawFile.ReferenceCorrection = false;
            this._RawFile.DetectionType = 2;
            // Matches the number of values WriteFileRawData writes per frame.
            this._RawFile.PixelsPerFrame = Convert.ToUInt16(this._SelBluePix.Width);
            this._RawFile.CapArraySN = C_Config.CapSN;
            // Includes the increment made at the start of Run.
            this._RawFile.CapArrayRuns = (ushort)clsCapTracker.GetRunCount(C_Config.CapSN);
            this._RawFile.NumColors = (byte)1;
            this._RawFile.DevSerialNumber = C_Config._DeviceName;
            this._RawFile.DevVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this._RawFile.BcDiluent = RunInfo.MarkerDiluent;
            this._RawFile.BcLadderLot = RunInfo.LadderLot;

            // Takes one location per capillary from the blue alignment, stored one higher, so
            // index 0 becomes 1; the alignment must hold at least CapCount entries.
            this._RawFile.CapillaryLocations = new ushort[AppInfo.CapCount];
            ushort loc = 0;
            for (int i = 0; i < AppInfo.CapCount; i++)
            {
                loc = Convert.ToUInt16(this.alignment._Blue._Capillary[i] + 1);
                this._RawFile.CapillaryLocations[i] = loc;
            }
            this._RawFile.WriteHeader(FileMode.OpenOrCreate);
        }

        /// <summary>
        /// Finalize RawHeader
        /// </summary>
        private void FinalizeRawHeader()
        {
            // Rewrites the header because voltage and duration can change during the run or on
            // cancel.
            this._RawFile.SeparationVoltage = (float)this.SepKV;
            this._RawFile.TotalTime = (ushort)(TimeSec / 60);
            this._RawFile.WriteHeader(FileMode.OpenOrCreate);
        }

        /// <summary>
        /// Write blue channel data to file
        /// </summary>
        private void WriteFileRawData()
        {
            try
            {
                //read out framedata and save
                for (int i = 0; i < _SelBluePix.Width; i++)
                {
                    // Convert.ToUInt16 rounds to nearest and throws for values outside 0..65535; a
                    // throw skips this frame's write and is only logged.
                    this._FrameConcat[i] = Convert.ToUInt16(this._FrameBlue[i]);
                }

                this._RawFile.WriteFrame(this._FrameConcat);
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("Separation", "WriteFileRawData error: " + ex.Message);
            }
        }

        private void Init2DFiles()
        {
            // Sized from the camera's current window; WriteDefault2DData resizes it if the image
            // differs.
            this._Frame2DRaw = new ushort[clsCameraConnect.Instance.Camera.Window.Width * clsCameraConnect.Instance.Camera.Window.Height];
            if (this._WrtDef2D == true)
            {
                // The 2D file and header are created only when 2D writing is on at start, which
                // DoDataCollection forces.
                string _FileRaw2D = this.fileRoot + "raw2D";
                this._Data2DRaw = new Data2DFile(_FileRaw2D);
                this.WriteDefault2DHeader();
            }
        }

        /// <summary>
        /// Write default mode of 2D raw data
        /// </summary>
        private void WriteDefault2DHeader()
        {
            try
            {
                //2D Data
                this._Data2DRaw.Wavelength1 = Convert.ToUInt16(C_Config._BlueWavelength);
                this._Data2DRaw.Wavelength2 = (ushort)0;
                this._Data2DRaw.BinX = (ushort)0;
                this._Data2DRaw.BinY = (ushort)0;
                this._Data2DRaw.Width = Convert.ToUInt16(clsCameraConnect.Instance.Camera.Window.Width);
                this._Data2DRaw.Height = Convert.ToUInt16(clsCameraConnect.Instance.Camera.Window.Height);
                //current time
                this._Data2DRaw.DateCreated = this.sepStartTime.ToLongDateString();
                this._Data2DRaw.TimeCreated = this.sepStartTime.ToLongTimeString();
                this._Data2DRaw.FrameRate = 1000 / frameTime_ms;

                // FileMode.Create overwrites any existing 2D file.
                this._Data2DRaw.WriteHeader(FileMode.Create);
            }
            catch (Exception ex)
            {
                // A header failure disables 2D writing for the rest of the run.
                this._WrtDef2D = false;
                clsLog.ErrorLog("Separation", "WriteDefault2DHeader error: " + ex.Message);
            }
        }

        /// <summary>
        /// Write default data to raw2D 
        /// </summary>
        private void WriteDefault2DData()
        {
            try
            {
                // The image is a jagged array of rows, copied row by row into the flat buffer.
                ushort[][] image2Ds = clsCameraConnect.Instance.Camera.Image2DArr;
                // Reallocates when sizes differ, e.g. 100 rows of 200 pixels need 20000 elements.
                if (_Frame2DRaw.Length != image2Ds.Length * image2Ds[0].Length)
                {
                    this._Frame2DRaw = new ushort[image2Ds.Length * image2Ds[0].Length];
                }
                if (image2Ds != null)
                {
                    int c = 0;
                    for (int i = 0; i < image2Ds.Length; i++)
                    {
                        for (int j = 0; j < image2Ds[i].Length; j++)
                        {
                            this._Frame2DRaw[c++] = image2Ds[i][j];
                        }
                    }
                }
                if (debugLog != null) debugLog.Log("Writing 2d frame " + this._Frame2DRaw.Length.ToString() + " bytes");
                this._Data2DRaw.WriteFrame(this._Frame2DRaw);
            }
            catch (Exception ex)
            {
                // Any failure, including a null image, turns off 2D writing for the rest of the
                // run.
                this._WrtDef2D = false;
                clsLog.ErrorLog("Separation", "WriteDefault2DData error: " + ex.Message);
            }
        }

        /// <summary>
        /// Write text to a separate file from raw.txt
        /// </summary>
        /// 
        private void WriteTextFile()
        {
            try
            {
                // Overwrites an existing text file.
                using (StreamWriter file = new StreamWriter(this._FileTxt))
                {
                    string line;

                    line = "Raw file: " + this._RawFile.FileName;
                    file.WriteLine(line);
                    line = "Operator: " + CurrentUser.UserID;
                    file.WriteLine(line);
                    line = "Capillary array: " + C_Config.CapSN;
                    file.WriteLine(line);
                    line = "Capillary array utilization count: " + clsCapTracker.GetRunCount(C_Config.CapSN);
                    file.WriteLine(line);
                    line = "Notes: " + this.Notes;
                    file.WriteLine(line);
                    line = "============================================================";
                    file.WriteLine(line);

                    // One block per sample record; capillary numbers are 1-based positions in
                    // SampInfo.
                    for (int i = 0; i < RunInfo.SampInfo.Length; i++)
                    {
                        SampRec samp = RunInfo.SampInfo[i];

                        line = "Capillary #: " + (i + 1).ToString();
                        file.WriteLine(line);
                        line = "Well: " + samp.Well;
                        file.WriteLine(line);
                        line = "Sample ID: " + samp.sampID;
                        file.WriteLine(line);
                        line = "Description: ";
                        file.WriteLine(line);
                        file.WriteLine();
                    }
                } //closure for using.
            }
            catch (Exception ex)
            {
                clsLog.ErrorLog("Separation", "WriteTextFile error: " + ex.Message);
            }
        }
        #endregion

        #region Dispose and Controls
        /// <summary>
        /// Clean up any resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released; the base handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numTimeSec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numTimeMin;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.NumericUpDown numKVoltage;
        private System.Windows.Forms.Label labVoltage;

        #endregion

        /// <summary>
        /// Builds the voltage and time spinners. Minutes and seconds share numTimeSec_ValueChanged,
        /// with minutes up to 240 and seconds up to 59; the kV spinner keeps its default range and
        /// shows two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.numTimeSec = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numTimeMin = new System.Windows.Forms.NumericUpDown();
            this.labTime = new System.Windows.Forms.Label();
            this.numKVoltage = new System.Windows.Forms.NumericUpDown();
            this.labVoltage = new System.Windows.Forms.Label();
            this.panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBasicControl
            // 
            this.panelBasicControl.Controls.Add(this.label3);
            this.panelBasicControl.Controls.Add(this.numTimeSec);
            this.panelBasicControl.Controls.Add(this.label2);
            this.panelBasicControl.Controls.Add(this.label1);
            this.panelBasicControl.Controls.Add(this.numTimeMin);
            this.panelBasicControl.Controls.Add(this.labTime);
            this.panelBasicControl.Controls.Add(this.numKVoltage);
            this.panelBasicControl.Controls.Add(this.labVoltage);
            this.panelBasicControl.Size = new System.Drawing.Size(545, 70);
            this.panelBasicControl.Controls.SetChildIndex(this.panelToolBar, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numKVoltage, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.labTime, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numTimeMin, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label1, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label2, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.numTimeSec, 0);
            this.panelBasicControl.Controls.SetChildIndex(this.label3, 0);
            // 
            // panelToolBar
            // 
            this.panelToolBar.Size = new System.Drawing.Size(545, 25);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(443, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 15);
            this.label3.TabIndex = 49;
            this.label3.Text = "sec";
            // 
            // numTimeSec
            // 
            this.numTimeSec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTimeSec.Location = new System.Drawing.Point(367, 31);
            this.numTimeSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTimeSec.Name = "numTimeSec";
            this.numTimeSec.Size = new System.Drawing.Size(70, 23);
            this.numTimeSec.TabIndex = 48;
            this.numTimeSec.ValueChanged += new System.EventHandler(this.numTimeSec_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(312, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 15);
            this.label2.TabIndex = 47;
            this.label2.Text = "min";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(143, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 15);
            this.label1.TabIndex = 46;
            this.label1.Text = "kV";
            // 
            // numTimeMin
            // 
            this.numTimeMin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTimeMin.Location = new System.Drawing.Point(236, 31);
            this.numTimeMin.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numTimeMin.Name = "numTimeMin";
            this.numTimeMin.Size = new System.Drawing.Size(70, 23);
            this.numTimeMin.TabIndex = 45;
            this.numTimeMin.ValueChanged += new System.EventHandler(this.numTimeSec_ValueChanged);
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTime.Location = new System.Drawing.Point(196, 33);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(34, 15);
            this.labTime.TabIndex = 44;
            this.labTime.Text = "Time";
            // 
            // numKVoltage
            // 
            this.numKVoltage.DecimalPlaces = 2;
            this.numKVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numKVoltage.Location = new System.Drawing.Point(67, 31);
            this.numKVoltage.Name = "numKVoltage";
            this.numKVoltage.Size = new System.Drawing.Size(70, 23);
            this.numKVoltage.TabIndex = 43;
            this.numKVoltage.ValueChanged += new System.EventHandler(this.numVoltage_ValueChanged);
            // 
            // labVoltage
            // 
            this.labVoltage.AutoSize = true;
            this.labVoltage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVoltage.Location = new System.Drawing.Point(14, 33);
            this.labVoltage.Name = "labVoltage";
            this.labVoltage.Size = new System.Drawing.Size(47, 15);
            this.labVoltage.TabIndex = 42;
            this.labVoltage.Text = "Voltage";
            // 
            // ctrlTaskSeparation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = "Separation";
            this.HeaderBackColor = System.Drawing.SystemColors.HotTrack;
            this.Name = "ctrlTaskSeparation";
            this.Size = new System.Drawing.Size(545, 70);
            this.panelBasicControl.ResumeLayout(false);
            this.panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKVoltage)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
