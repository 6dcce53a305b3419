/*
 * Drives an interactive capillary-alignment screen: the user picks a camera window on a live
 * image, the columns of that window are averaged into a profile, peaks above a threshold are
 * found, and one graph cursor per capillary is placed on them before the result is saved. The
 * constructor connects the camera and builds the cursors; Load chooses the starting alignment,
 * starts an exposure and launches OARoutine on a worker thread. That thread loops every 100 ms,
 * either applying a new camera frame when _CamReset is set or reading the frame, starting the next
 * exposure, swapping the picture and replotting. UI handlers steer it only through the flags
 * _Pause, _CamReset, _Stop and _Save, and progress reaches the status bar through fields guarded
 * by progLock and read by a timer. capLocation is kept sorted by GetBlueCapsInOrder and mirrored
 * into the grid and cursors, with dontUpdate blocking their change events from feeding back in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IxtaLin
{
    public partial class FormCapillaryAlignment : Form
    {
        /// <summary>
        /// Used both as the form's Name and as the source tag in error logs.
        /// </summary>
        const string cName = "FormCapillaryAlignment";
        /// <summary>
        /// Counts live forms: incremented only after the camera connects in the constructor,
        /// decremented in FormClosed and floored at zero, so IsRunning reports whether one is open.
        /// </summary>
        static int _Count;
        public static bool IsRunning { get { return _Count > 0; } }

        /// <summary>
        /// Loaded in Load, replaced by a passing Save, and written to disk by the worker thread's
        /// finally block only when _Save is true.
        /// </summary>
        clsOpticalAlignData _Alignment;
        /// <summary>
        /// Holds a single sub-window named "Blue"; its SubWindow must follow _SelBluePix because
        /// GetAvgOfColmns on it supplies the profile that is plotted.
        /// </summary>
        ClassLib_HW.Camera.SubWindowTDIProcess _TDIProcess;

        #region Variables
        /// <summary>
        /// Each region is kept in three coordinate spaces: _Selection* in picture-box pixels for
        /// drawing, *Pix in pixels of the current camera window, and *Base relative to the full
        /// camera. GetSelection and GetSubFrame convert between the first two, and the camera's
        /// GetInnerFrame and GetBaseFrame between the last two.
        /// </summary>
        private Rectangle _Selection = Rectangle.Empty;
        private Rectangle _SelectionCam = Rectangle.Empty;
        private Rectangle _SelectionBlue = Rectangle.Empty;

        /// <summary>
        /// Recomputed from the *Base rectangles with GetInnerFrame after each SetFrame, because the
        /// same base region lands at a different place inside a different camera window.
        /// </summary>
        private Rectangle _SelPix = Rectangle.Empty;
        private Rectangle _SelCamPix = Rectangle.Empty;
        private Rectangle _SelBluePix = Rectangle.Empty;

        /// <summary>
        /// These survive a change of camera window unchanged, which is why the worker thread
        /// rebuilds the Pix rectangles from them rather than the other way round.
        /// </summary>
        private Rectangle _SelBase = Rectangle.Empty;    // zero based selection w,r,t, camera
        private Rectangle _SelCamBase = Rectangle.Empty; // zero based selection w,r,t, camera
        private Rectangle _SelBlueBase = Rectangle.Empty; // zero based selection w,r,t, camera

        /// <summary>
        /// Drag endpoints in picture-box coordinates; MouseDown sets both, MouseMove moves the stop
        /// point, MouseUp resets both to Point.Empty.
        /// </summary>
        private Point _SelStart = new Point();
        private Point _SelStop = new Point();

        /// <summary>
        /// _CamReset asks the worker to apply _SelCamBase on its next pass and is cleared by it;
        /// _BlueSet means the blue window has positive area and gates plotting, peak search, Align
        /// and Auto Space; _Pause makes the loop skip work but keep sleeping; _LockTillNewImg is
        /// raised at a reset and cleared by the first new image, blocking dragging, the pixel
        /// readout and Reset all meanwhile.
        /// </summary>
        private bool _CamReset = false;
        private bool _BlueSet = false;
        private bool _Pause = false;
        private bool _LockTillNewImg = false;
        /// <summary>
        /// _Stop ends the worker loop; _Save tells its finally block to write _Alignment to the
        /// alignment file.
        /// </summary>
        private bool _Selecting = false, _Stop = false, _Save = false;

        /// <summary>
        /// Volatile because the UI thread writes them and the worker reads them when building each
        /// image; the track bar keeps _MaxCtrst within 1 to 255.
        /// </summary>
        volatile private int _MinCtrst = 0;
        volatile private int _MaxCtrst = 255;
        /// <summary>
        /// While true, ShowWindowAvgData leaves the x-axis range alone so a user zoom survives each
        /// refresh; the graph's Zoom event sets it and ZoomPanReset clears it.
        /// </summary>
        private bool _GrBlueZoomed = false;
        /// <summary>
        /// LoadAlignment overwrites blueThreshold from the saved channel, and dragging the red
        /// threshold cursor changes it; ShowPeakData passes both values to the peak detector and
        /// GetAlignment saves them.
        /// </summary>
        private int blueThreshold = 20; // DEFAULT value, but the initial value should come from alignment settings.
        private int minPeakWidth = 1; // DEFAULT value, but the initial value should come from alignment settings.

        private Thread _OARoutine = null;

        /// <summary>
        /// One x position per capillary, in profile index units, kept ascending; each change goes
        /// through GetBlueCapsInOrder, which also copies it into grid column 1 and onto the
        /// matching cursor.
        /// </summary>
        private int[] capLocation = new int[AppInfo.CapCount];
        private NationalInstruments.UI.XYCursor[] _CapBlueCursors = new NationalInstruments.UI.XYCursor[AppInfo.CapCount];
        /// <summary>
        /// dontUpdate mutes the cursor-move and grid-change handlers while code writes cursors or
        /// cells itself; dontResize mutes numT_ValueChanged while code writes the four numeric
        /// boxes, so those writes do not trigger a frame reset; correctBaseline only sets the
        /// initial state of the Zero baseline box.
        /// </summary>
        private bool dontUpdate = false;
        private bool correctBaseline = true;
        private bool dontResize = false;

        /// <summary>
        /// _blueDataTDI is the profile as plotted, _BlueXVal its x values 0 to width-1, and
        /// _BluePkX/_BluePkY the detected peak positions and heights on the same axis.
        /// </summary>
        private double[] _blueDataTDI;
        private double[] _BlueXVal;
        private double[] _BluePkX;
        private double[] _BluePkY;
        /// <summary>
        /// Full camera size from WindowMax, used as the upper bound for the numeric boxes and in
        /// their Validating checks.
        /// </summary>
        private int cameraH = 0;
        private int cameraW = 0;

        /// <summary>
        /// progPcnt and progMsg are written by the worker and read by timerStatus, both under
        /// progLock, so the worker never touches status-bar controls directly.
        /// </summary>
        ClassLib_Utilities.clsTxtLog timeLog;
        int progPcnt = 0;
        string progMsg = "Standby";
        object progLock = new object();
        #endregion

        #region Init and Close
        /// <summary>
        /// If the camera will not connect, the user is told, the stop flags are set and the
        /// constructor returns before InitializeComponent, so none of the controls or the instance
        /// count are set up.
        /// </summary>
        public FormCapillaryAlignment()
        {
            // connect to camera
            if (!clsCameraConnect.Instance.Connect())
            {
                string AlertMsg = "Tip" + "\n"
                    + "Please shut down the software, unplug" + "\n"
                    + "and re-plug USB cables into the computer," + "\n"
                    + "and then restart the software." + "\n"
                    + "If the error persists, contact your support representative.";
                string ErrMsg = "No camera connection!" + "\n";
                MessageBox.Show(AlertMsg, ErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                _Save = false;
                _Stop = true;
                this.Close();
                return;
            }

            // Every step of the worker loop appends its elapsed milliseconds to this text log in
            // the debug folder.
            timeLog = new ClassLib_Utilities.clsTxtLog(AppInfo.DebugPath + "OATimeLog.txt");

            // enforce one instance only
            _Count++;

            // InitializeParameters runs here and again in Load; it clears the graph cursors and
            // grid rows first, so the second run rebuilds them rather than adding more.
            InitializeComponent();

            InitializeParameters();

            // The profile is computed only over the "Blue" sub-window registered here; VirWinCnt
            // comes from configuration.
            _TDIProcess = new ClassLib_HW.Camera.SubWindowTDIProcess(clsCameraConnect.Instance.Camera);
            _TDIProcess.Add(new ClassLib_HW.Camera.SubWindowTDI("Blue"));
            _TDIProcess.VirWinCnt = C_Config.runVirtualWin;
            // Keeps Panel2 of _splitContainerAllWin collapsed so only the main camera image shows.
            SetSubWinImagesVisible(false);   // hide all-channel images

            TranslateText();
            // Sizes the right panel to the image-control group plus a 16-pixel margin; with the
            // designer form width of 964 and group width 274 the splitter lands at 964 - 290 =
            // 674.
            _splitContainerForm.SplitterDistance = _splitContainerForm.Width - (groupImageControls.Width + 16);

            // Read only after the camera connected; these bound the Maximum of the numeric boxes
            // in LoadAlignment and the sum checks in the Validating handlers.
            this.cameraW = clsCameraConnect.Instance.Camera.WindowMax.Width;
            this.cameraH = clsCameraConnect.Instance.Camera.WindowMax.Height;
            this.checkBaseline.Checked = this.correctBaseline;
        }

        /// <summary>
        /// Each lookup replaces a caption only when the translation is non-empty, so a missing
        /// entry keeps the designer's English text.
        /// </summary>
        private void TranslateText()
        {
            string msg;
            if ((msg = ClassLib_Utilities.clsLanguage.GetTextNoAmp("Capillary Alignment")) != string.Empty)
            {
                this.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Align")) != string.Empty)
            {
                _ButtonAlign.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Save")) != string.Empty)
            {
                _ButtonSave.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Cancel")) != string.Empty)
            {
                _ButtonCancel.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Auto Space")) != string.Empty)
            {
                btnAutoSpace.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Read Raw")) != string.Empty)
            {
                btnReadFromFile.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Capillaries")) != string.Empty)
            {
                _gbCapLoc.Text = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Cap")) != string.Empty)
            {
                ColCapNo.HeaderText = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Capillary Position")) != string.Empty)
            {
                ColCapPos.HeaderText = msg;
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Progress")) != string.Empty)
            {
                _StatusLabelProg.Text = msg;
            }
            // The group box caption itself is not replaced here; its translation only acts as a
            // gate for translating the False Color check box.
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Image Controls")) != string.Empty)
            {
                msg = ClassLib_Utilities.clsLanguage.GetText("False Color");
                if (msg != string.Empty)
                {
                    checkFalseColor.Text = msg;
                }
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Contrast")) != string.Empty)
            {
                label46.Text = msg;
            }
            // A colon is appended because the designer captions end with one and translations are
            // looked up without it.
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Width")) != string.Empty)
            {
                labelWidth.Text = msg + ":";
            }
            if ((msg = ClassLib_Utilities.clsLanguage.GetText("Height")) != string.Empty)
            {
                labelHeight.Text = msg + ":";
            }
        }

        /// <summary>
        /// Replaces the designer cursors with AppInfo.CapCount new ones snapping to _PlotBlue and
        /// adds one grid row per capillary showing its number and 0. dontUpdate is raised so the
        /// grid's value-changed handler ignores these rows while they are added.
        /// </summary>
        private void InitializeParameters()
        {
            // Add cursors
            dontUpdate = true;
            _graphBlue.Cursors.Clear();
            dataGridCapPos.Rows.Clear();
            for (int i = 0; i < AppInfo.CapCount; i++)
            {
                object[] val = { (i + 1).ToString(), "0" };

                this._CapBlueCursors[i] = new NationalInstruments.UI.XYCursor();
                this._CapBlueCursors[i].HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
                this._CapBlueCursors[i].Plot = this._PlotBlue;
                this._CapBlueCursors[i].PointSize = new System.Drawing.Size(0, 0);
                this._CapBlueCursors[i].PointStyle = NationalInstruments.UI.PointStyle.None;
                this._CapBlueCursors[i].SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
                this._graphBlue.Cursors.Add(this._CapBlueCursors[i]);

                dataGridCapPos.Rows.Add(val);
            }
            dontUpdate = false;

            // The red threshold cursor is re-added after Clear, placing it after the capillary
            // cursors; it snaps to the same plot but shows a horizontal line.
            this._graphBlue.Cursors.Add(this._xyCursorThBlue);
            this._graphBlue.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this._graph_AfterMoveCursor);
        }

        private void LoadAlignment(clsOpticalAlignData alignment)
        {
            // overall selection
            _SelCamBase = alignment._CameraSubWindow;

            // The frame is set before any GetInnerFrame call, since inner coordinates are relative
            // to the camera window currently applied.
            clsCameraConnect.Instance.Camera.SetFrame(_SelCamBase);
            _SelCamPix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelCamBase);
            _SelectionCam = GetSelection(_SelCamPix);

            // blue data
            if (alignment._Blue._RefBase)
            {
                _SelBlueBase = alignment._Blue._Window;
                _SelBluePix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBlueBase);
                _SelectionBlue = this.GetSelection(_SelBluePix);
            }
            else
            {
                this._SelBluePix = alignment._Blue._Window;
                this._SelBlueBase = clsCameraConnect.Instance.Camera.GetBaseFrame(_SelBluePix);
                _SelectionBlue = this.GetSelection(_SelBluePix);
            }
            this._BlueSet = alignment._Blue._Set;
            // The saved threshold is truncated to an int, so 20.9 becomes 20.
            this.blueThreshold = (int)alignment._Blue._Threshold;
            // Copies only as many positions as both arrays hold; extra saved values are dropped
            // and missing ones keep their current values.
            for (int i = 0; i < alignment._Blue._Capillary.Length && i < this.capLocation.Length; i++)
            {
                this.capLocation[i] = alignment._Blue._Capillary[i];
            }
            // Sorts the loaded positions and pushes them to the grid and cursors before the first
            // plot.
            GetBlueCapsInOrder();
            _TDIProcess["Blue"].SubWindow = this._SelBluePix;

            // update based on selections
            this.dontResize = true;
            // Maxima come from the camera size and are set before the values so SafeNumAssign
            // clamps against them; a camera 2048 wide lets X reach 2047 and Width 2048. dontResize
            // keeps these writes from resetting the frame.
            this.numL.Maximum = this.cameraW - 1;
            this.numT.Maximum = this.cameraH - 1;
            this.numW.Maximum = this.cameraW;
            this.numH.Maximum = this.cameraH;
            this.SafeNumAssign(this.numL, _SelCamBase.Left);
            this.SafeNumAssign(this.numT, _SelCamBase.Top);
            this.SafeNumAssign(this.numW, _SelCamBase.Width);
            this.SafeNumAssign(this.numH, _SelCamBase.Height);

            this.EnableNumCtrls(true);
            this.dontResize = false;
        }
        
        /// <summary>
        /// Builds the alignment to save from the current state: the camera's applied Window, the
        /// blue window in camera-window pixels with _RefBase false so LoadAlignment takes its else
        /// branch next time, and the sorted capillary positions.
        /// </summary>
        private clsOpticalAlignData GetAlignment()
        {
            // overall selection
            clsOpticalAlignData alignment = new clsOpticalAlignData();
            alignment._CameraSubWindow = clsCameraConnect.Instance.Camera.Window;

            // blue data
            alignment._Blue._RefBase = false;
            alignment._Blue._Window = this._SelBluePix;
            alignment._Blue._Set = this._BlueSet;
            alignment._Blue._Capillary = GetBlueCapsInOrder();
            alignment._Blue._Threshold = blueThreshold;
            alignment._Blue._PDWidth = minPeakWidth;

            alignment._Set = true;

            return alignment;
        }

        /// <summary>
        /// Uses BeginInvoke, so when called from the worker thread it returns before the boxes
        /// actually change.
        /// </summary>
        private void EnableNumCtrls(bool enable)
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { EnableNumCtrls(enable); });
                return;
            } // finished invoking

            this.numH.Enabled = enable;
            this.numW.Enabled = enable;
            this.numT.Enabled = enable;
            this.numL.Enabled = enable;
        }
        #endregion

        #region Thread Routine

        /// <summary>
        /// Worker loop; each pass measures elapsed time from its own start and publishes progress
        /// through UpdateProgress.
        /// </summary>
        private void OARoutine()
        {
            DateTime startTS = DateTime.Now;
            try
            {
                int elapsedTime;
                string msg = string.Empty;
                int perct = 0;
                DateTime lastReadTime = DateTime.Now;

                while (!_Stop)
                {
                    if (_Pause == false)
                    {
                        startTS = DateTime.Now;
                        // A pending reset is handled even if no image is ready, because the frame
                        // change has to be applied before a fresh exposure can be useful.
                        if (clsCameraConnect.Instance.Camera.IsImageReady == true || this._CamReset == true)
                        {
                            // update progress
                            msg = "Acquire Data";
                            perct = 10;
                            elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                            if (this.timeLog != null)
                            {
                                this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                            }
                            UpdateProgress(msg, perct);

                            elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                            if (this.timeLog != null)
                            {
                                this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                            }

                            // update image
                            if (this._CamReset == true)
                            {
                                // update progress
                                perct = 20;
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }
                                UpdateProgress(msg, perct);

                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }

                                Rectangle blue = this._SelBluePix;
                                Rectangle sel = this._SelPix;

                                // Disables the controls and blocks dragging until the first image
                                // taken with the new frame has been shown.
                                this.SetWindowEditable(false);
                                this._LockTillNewImg = true;

                                // update camera window
                                clsCameraConnect.Instance.Camera.SetFrame(_SelCamBase);

                                // update progress
                                msg = "Start Exposure";
                                perct = 40;
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }
                                UpdateProgress(msg, perct);

                                // The exposure for the new frame; a later pass picks it up once
                                // IsImageReady turns true.
                                clsCameraConnect.Instance.Camera.StartExposure();

                                // out of exposure
                                msg = "Out of Exposure";
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }

                                // update sub window
                                blue = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBlueBase);
                                sel = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBase);

                                // update progress
                                perct = 60;
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }
                                UpdateProgress(msg, perct);
                                // Both setters re-derive their Base and screen rectangles and
                                // repaint; SetBluePix also moves the TDI sub-window and updates
                                // the numeric boxes.
                                SetBluePix(blue);
                                SetSelPix(sel);

                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }

                                // An offset of 0 only clamps every capillary cursor into the new
                                // blue window.
                                OffsetBlueCapLocations(0);

                                this._CamReset = false;
                            }
                            else
                            {
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log("Read image " + elapsedTime.ToString() + "ms");
                                }

                                // Reads the exposure that the previous pass started.
                                clsCameraConnect.Instance.Camera.ReadImage();

                                // display read time on toolstrip
                                int readTime = (int)(DateTime.Now - lastReadTime).TotalMilliseconds;
                                UpdatetoolStripTimeLabel(readTime + "ms");
                                lastReadTime = DateTime.Now;

                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log("End read image " + elapsedTime.ToString() + "ms");
                                }

                                // update progress
                                msg = "Start Exposure";
                                perct = 40;
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }
                                UpdateProgress(msg, perct);

                                // The next exposure starts before this frame is rendered and
                                // plotted, so exposure overlaps the processing below.
                                clsCameraConnect.Instance.Camera.StartExposure();

                                // update progress
                                msg = "Generating Image";
                                perct = 60;
                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log(msg + perct.ToString() + "% " + elapsedTime.ToString() + "ms");
                                }
                                UpdateProgress(msg, perct);

                                // CheckBox.Checked is true for both Checked and Indeterminate, so
                                // the three-state box gives false color in either state.
                                Image newImg = clsCameraConnect.Instance.Camera.GetImage(_MinCtrst, _MaxCtrst, checkFalseColor.Checked);
                                // The picture is swapped on the UI thread and the replaced image
                                // is disposed unless the same object was returned again.
                                this._pictureBox.BeginInvoke((MethodInvoker)delegate()
                                {
                                    Image oldImg = _pictureBox.Image;
                                    _pictureBox.Image = newImg;
                                    if (oldImg != null && !object.ReferenceEquals(oldImg, newImg))
                                    {
                                        oldImg.Dispose();
                                    }
                                });

                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log("End GetImage " + elapsedTime.ToString() + "ms");
                                }

                                // Only the first image after a reset reaches this branch, giving
                                // back the editing locked in the reset branch.
                                if (_LockTillNewImg == true)
                                {
                                    _LockTillNewImg = false;
                                    SetWindowEditable(true);

                                    elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                    if (this.timeLog != null)
                                    {
                                        this.timeLog.Log("Enable edits " + elapsedTime.ToString() + "ms");
                                    }
                                }

                                // update progress
                                msg = "Updating Plots";
                                perct = 80;
                                UpdateProgress(msg, perct);
                                // Each of these marshals itself onto the UI thread, so they run in
                                // this order after the picture swap queued above.
                                ShowSelection();
                                ShowWindowAvgData();
                                ShowPeakData();

                                elapsedTime = (int)(DateTime.Now - startTS).TotalMilliseconds;
                                if (this.timeLog != null)
                                {
                                    this.timeLog.Log("Enable edits " + elapsedTime.ToString() + "ms");
                                }
                            }

                            // update progress
                            perct = 100;
                            UpdateProgress(msg, perct);
                        }
                        else
                        {
                            // update progress
                            msg = "Waiting for Data";
                            // perct keeps its last value, so the bar stays where the previous pass
                            // left it.
                            UpdateProgress(msg, perct);
                        }
                    }
                    // sleep to avoid cpu load
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop for good; the form stays open with a frozen image
                // and the error is only logged.
                ClassLib_Utilities.clsLog.ErrorLog(cName, "OARoutine Error: " + ex.Message);
                if (this.timeLog != null)
                {
                    this.timeLog.Log("FormCapillaryAlignment, Exception: " + ex);
                }
            }
            finally
            {
                // Runs after a normal stop or an exception, so a Save that set _Save is still
                // written even if the loop ended on an error.
                UpdateProgress("Done", 100);
                Thread.Sleep(200);
                if (this._Save == true)
                {
                    clsOpticalAlignData.SaveAlignment(AppInfo.FS_Alignment, _Alignment);
                }
            }
        }

        /// <summary>
        /// Round-trips the rectangle through base coordinates so the blue window matches how the
        /// camera maps the current frame, then re-derives its screen rectangle. A zero-area window,
        /// as from Reset all, clears _BlueSet, and the numeric boxes are only updated when a window
        /// is set.
        /// </summary>
        private void SetBluePix(Rectangle pix)
        {
            _SelBlueBase = clsCameraConnect.Instance.Camera.GetBaseFrame(pix);
            _SelBluePix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBlueBase);
            _SelectionBlue = GetSelection(_SelBluePix);

            _BlueSet = (_SelBluePix.Width > 0 && _SelBluePix.Height > 0);

            // Clamping the cursors before the TDI window moves keeps them inside the new profile's
            // index range.
            this.BoundBlueCapLocations(_SelBluePix);

            ShowSelection();

            if (this._TDIProcess["Blue"] != null)
            {
                _TDIProcess["Blue"].SubWindow = this._SelBluePix;
            }

            if (_BlueSet == true)
            {
                this.SetNumCtrls(_SelBlueBase);
            }
        }

        /// <summary>
        /// Marshals to the UI thread; dontResize keeps these writes from triggering
        /// numT_ValueChanged and a fresh frame reset.
        /// </summary>
        private void SetNumCtrls(Rectangle win)
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { SetNumCtrls(win); });
                return;
            } // finished invoking

            this.dontResize = true;
            this.SafeNumAssign(this.numL, win.Left);
            this.SafeNumAssign(this.numT, win.Top);
            this.SafeNumAssign(this.numW, win.Width);
            this.SafeNumAssign(this.numH, win.Height);

            this.EnableNumCtrls(true);
            this.dontResize = false;
        }
        
        /// <summary>
        /// Same round trip as SetBluePix for the white drag selection, which has no TDI window or
        /// numeric boxes.
        /// </summary>
        private void SetSelPix(Rectangle pix)
        {
            _SelBase = clsCameraConnect.Instance.Camera.GetBaseFrame(pix);
            _SelPix = clsCameraConnect.Instance.Camera.GetInnerFrame(_SelBase);
            _Selection = GetSelection(_SelPix);
            ShowSelection();
        }

        /// <summary>
        /// Queues the change and pumps messages on the calling thread before returning.
        /// </summary>
        private void SetWindowEditable(bool OkToEdit)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelVoidBool(SetWindowEditable), OkToEdit);
                System.Windows.Forms.Application.DoEvents();
                return;
            }
            this.groupImageControls.Enabled = OkToEdit;
            this._gbCapLoc.Enabled = OkToEdit;
        }

        /// <summary>
        /// Scales a picture-box point to a camera-window pixel and clamps it to 0..size-1. With a
        /// 674-wide box and a 1348-wide window, mouse X 100 gives 200, and X 674 gives 1348, which
        /// is clamped to 1347.
        /// </summary>
        private Point GetPixel(Point MouseLocation)
        {
            Point pix = new Point();

            // Convert.ToInt32 on a double rounds to the nearest integer, halves to even, instead
            // of truncating.
            pix.X = Convert.ToInt32(((double)MouseLocation.X * clsCameraConnect.Instance.Camera.Window.Width / _pictureBox.Width));
            if (pix.X < 0)
            {
                pix.X = 0;
            }
            else if (pix.X >= clsCameraConnect.Instance.Camera.Window.Width)
            {
                pix.X = clsCameraConnect.Instance.Camera.Window.Width - 1;
            }

            pix.Y = Convert.ToInt32(((double)MouseLocation.Y * clsCameraConnect.Instance.Camera.Window.Height / _pictureBox.Height));
            if (pix.Y < 0)
            {
                pix.Y = 0;
            }
            else if (pix.Y >= clsCameraConnect.Instance.Camera.Window.Height)
            {
                pix.Y = clsCameraConnect.Instance.Camera.Window.Height - 1;
            }

            return pix;
        }

        /// <summary>
        /// Inverse of GetPixel: scales a camera pixel to a picture-box point and clamps it to the
        /// box. With the same sizes, pixel 200 gives 100.
        /// </summary>
        private Point GetMouseLocation(Point Pixel)
        {
            Point loc = new Point();
            try
            {
                // An empty camera window leaves the result at (0,0) instead of dividing by zero.
                if ((clsCameraConnect.Instance.Camera.Window.Width > 0) && (clsCameraConnect.Instance.Camera.Window.Height > 0))
                {
                    // y = (m)x
                    // m = _pictureBox.Width / clsCameraConnect.Instance.Camera.Window.Width;
                    loc.X = Convert.ToInt32((double)Pixel.X * _pictureBox.Width / clsCameraConnect.Instance.Camera.Window.Width);
                    if (loc.X < 0)
                    {
                        loc.X = 0;
                    }
                    else if (loc.X >= _pictureBox.Width)
                    {
                        loc.X = _pictureBox.Width - 1;
                    }

                    // m = _pictureBox.Height / clsCameraConnect.Instance.Camera.Window.Height;
                    loc.Y = Convert.ToInt32((double)Pixel.Y * _pictureBox.Height / clsCameraConnect.Instance.Camera.Window.Height);
                    if (loc.Y < 0)
                    {
                        loc.Y = 0;
                    }
                    else if (loc.Y >= _pictureBox.Height)
                    {
                        loc.Y = _pictureBox.Height - 1;
                    }
                }
                else
                {
                    loc.X = 0;
                    loc.Y = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Pixel = {" + Pixel + "}\n" + ex);
            }

            return loc;
        }

        /// <summary>
        /// Converts both corners with GetPixel and takes the size from their difference, so the
        /// result always lies inside the camera window. At a scale of 2, selection (50,20,100,40)
        /// becomes (100,40,200,80).
        /// </summary>
        private Rectangle GetSubFrame(Rectangle SelectionRect)
        {
            Point A = GetPixel(SelectionRect.Location);
            Point B = GetPixel(new Point(SelectionRect.Location.X + SelectionRect.Width, SelectionRect.Location.Y + SelectionRect.Height));
            int Width = Math.Abs((int)A.X - (int)B.X);
            int Height = Math.Abs((int)A.Y - (int)B.Y);
            return new Rectangle(A.X, A.Y, Width, Height);
        }

        /// <summary>
        /// Screen counterpart of GetSubFrame, built from the clamped corners given by
        /// GetMouseLocation.
        /// </summary>
        private Rectangle GetSelection(Rectangle PixelRect)
        {
            Point A = GetMouseLocation(PixelRect.Location);
            Point B = GetMouseLocation(new Point(PixelRect.Location.X + PixelRect.Width, PixelRect.Location.Y + PixelRect.Height));
            int Width = Math.Abs((int)A.X - (int)B.X);
            int Height = Math.Abs((int)A.Y - (int)B.Y);
            return new Rectangle(A.X, A.Y, Width, Height);
        }

        /// <summary>
        /// Repaints the picture box so Paint draws the current rectangles; it does nothing after
        /// stop or while a reset is pending, when the frame is changing.
        /// </summary>
        private void ShowSelection()
        {
            if (this._Stop == true)
            {
                // camera has been shut down
                return;
            }

            if (this._CamReset == false)
            {
                // takes care of cross thread action
                if (this._pictureBox.InvokeRequired == true)
                {
                    this._pictureBox.BeginInvoke((MethodInvoker)delegate() { ShowSelection(); });
                    return;
                } // finished invoking
                this._pictureBox.Invalidate();
                this._pictureBox.Update();
            }
        }

        /// <summary>
        /// Builds the profile from the column averages of the blue sub-window, optionally
        /// baseline-corrects it into _blueDataTDI, and plots it against x values 0 to width-1.
        /// </summary>
        private void ShowWindowAvgData()
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { ShowWindowAvgData(); });
                return;
            } // finished invoking

            try
            {
                if (_BlueSet == true)
                {
                    double[] blueData = _TDIProcess["Blue"].GetAvgOfColmns();
                    if (this.checkBaseline.Checked)
                    {
                        // The corrected data is written into _blueDataTDI through the ref
                        // argument; the uncorrected branch uses the averages directly.
                        ClassLib_Utilities.Filters.Baseline.CalcBaseline(blueData, ref this._blueDataTDI, 28, 0, true);
                    }
                    else
                    {
                        this._blueDataTDI = blueData;
                    }
                    this._BlueXVal = new double[_SelBluePix.Width];

                    int count = 0;
                    for (int i = 0; i < _SelBluePix.Width; i++)
                    {
                        _BlueXVal[i] = count;
                        count++;
                    }
                    _PlotBlue.PlotXY(_BlueXVal, _blueDataTDI);

                    // When the window is one pixel wide, A equals B and B is raised by one so the
                    // axis never gets a zero-width range; width 400 gives 0 to 399.
                    if (_GrBlueZoomed == false)
                    {
                        double A, B;
                        A = _BlueXVal[0];
                        B = _BlueXVal[_BlueXVal.Length - 1];
                        if (A == B) { B++; }

                        _PlotBlue.XAxis.Range = new NationalInstruments.UI.Range(A, B);
                    }
                }
                else
                {
                    _PlotBlue.ClearData();
                }
            }
            catch (System.Exception ex)
            {
                ClassLib_Utilities.clsLog.ErrorLog(cName, "ShowWindowAvgData: " + ex.Message);
            }
        }

        /// <summary>
        /// Finds peaks of the current profile by height, using the threshold and minimum width, and
        /// plots them as red markers; with no profile or no peaks the marker plot is cleared.
        /// </summary>
        private void ShowPeakData()
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { ShowPeakData(); });
                return;
            } // finished invoking

            if (this._BlueSet == true && this._blueDataTDI != null)
            {
                double Threshold = this.blueThreshold;
                double minPeakWidth = this.minPeakWidth;
                this._BluePkX = AATI.Utility.DataProcessing.Peaks.PeakDetector.GetPeakIndexes(this._blueDataTDI, AATI.Utility.DataProcessing.Peaks.PeakDetector.AnalysisType.Height, Threshold, minPeakWidth).ToArray();
                if (_BluePkX.Length > 0)
                {
                    this._BluePkY = new double[this._BluePkX.Length];
                    for (int i = 0; i < this._BluePkX.Length; i++)
                    {
                        // Peak indexes come back as doubles; they index the profile for the
                        // height, and adding _BlueXVal[0] puts them on the plot's x axis.
                        this._BluePkY[i] = this._blueDataTDI[Convert.ToInt32(this._BluePkX[i])];
                        this._BluePkX[i] += this._BlueXVal[0];
                    }

                    this._PlotPeaksBlue.PlotXY(_BluePkX, _BluePkY);
                }
                else
                {
                    this._PlotPeaksBlue.ClearData();
                }
            }
            else
            {
                this._PlotPeaksBlue.ClearData();
            }
        }

        /// <summary>
        /// Assigns detected peaks to capillary cursors from the right: the last cursor gets the
        /// last peak and each earlier cursor the next peak to the left, staying on the first peak
        /// once they run out. With 12 cursors and peaks at 10,30,50,70,90, cursors 12 to 8 get 90
        /// to 10 and cursors 1 to 7 all get 10; extra peaks on the left are ignored.
        /// </summary>
        private void AlignPeaks()
        {
            dontUpdate = true;

            try
            {
                // takes care of cross thread action
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke((MethodInvoker)delegate() { AlignPeaks(); });
                    return;
                } // finished invoking

                if (this._BlueSet == true)
                {
                    // At least two peaks are required; a single peak counts as none and shows the
                    // message.
                    if (_BluePkX != null && _BluePkX.Length > 1)
                    {
                        int cursorCnt = this._CapBlueCursors.Length;
                        int k = this._BluePkX.Length - 1;
                        for (int i = cursorCnt - 1; i >= 0; i--)
                        {
                            this.capLocation[i] = (int)_BluePkX[k];
                            this._CapBlueCursors[i].XPosition = this.capLocation[i];
                            if (k > 0)
                            {
                                k--;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("No peaks are detected. Check the threshold setting.");
                    }
                }
            }
            finally
            {
                // The final sort writes the new positions into the grid and re-syncs every cursor.
                this.GetBlueCapsInOrder();
                dontUpdate = false;
            }
        }

        /// <summary>
        /// Pulls cursors lying left of the window to its left edge and those beyond its right edge
        /// to X+Width-1; with X 0 and Width 400, 500 becomes 399 and -5 becomes 0. It moves only
        /// the cursors; capLocation and the grid are left as they were.
        /// </summary>
        private void BoundBlueCapLocations(Rectangle window)
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { BoundBlueCapLocations(window); });
                System.Windows.Forms.Application.DoEvents();
                return;
            } // finished invoking

            double A = 0;
            for (int i = 0; i < this._CapBlueCursors.Length; i++)
            {
                A = this._CapBlueCursors[i].XPosition;
                if (A < window.X)
                {
                    A = window.X;
                }
                else if (A > (window.X + window.Width))
                {
                    A = window.X + window.Width - 1;
                }
                if (A < 0) { A = 0; }
                this._CapBlueCursors[i].XPosition = A;
            }
        }

        /// <summary>
        /// Shifts every capillary cursor by Offset and then applies the same bounds as
        /// BoundBlueCapLocations against the current blue window.
        /// </summary>
        private void OffsetBlueCapLocations(int Offset)
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { OffsetBlueCapLocations(Offset); });
                System.Windows.Forms.Application.DoEvents();
                return;
            } // finished invoking

            double A = 0;
            for (int i = 0; i < this._CapBlueCursors.Length; i++)
            {
                A = this._CapBlueCursors[i].XPosition + Offset;
                if (A < _SelBluePix.X)
                {
                    A = _SelBluePix.X;
                }
                else if (A > (_SelBluePix.X + _SelBluePix.Width))
                {
                    A = _SelBluePix.X + _SelBluePix.Width - 1;
                }
                if (A < 0) { A = 0; }
                this._CapBlueCursors[i].XPosition = A;
            }
        }

        /// <summary>
        /// Only stores the message under the lock, so the worker can call it freely; timerStatus
        /// puts it on screen every 250 ms.
        /// </summary>
        private void UpdateProgress(string Msg, int Prog)
        {
            lock (progLock)
            {
                this.progMsg = Msg;
                this.progPcnt = Prog;
            }
        }

        /// <summary>
        /// Writes the control directly, so it must be called on the UI thread, as MouseMove does.
        /// </summary>
        private void UpdateStatus(string Stat)
        {
            _StatusLabel.Text = Stat;
        }

        private void UpdatetoolStripTimeLabel(string msg)
        {
            // takes care of cross thread action
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MethodInvoker)delegate() { UpdatetoolStripTimeLabel(msg); });
                System.Windows.Forms.Application.DoEvents();
                return;
            } // finished invoking

            toolStripTimeLabel.Text = msg;
        }

        /// <summary>
        /// Collapses or shows the second image panel, writing the property only when it actually
        /// changes.
        /// </summary>
        private void SetSubWinImagesVisible(bool visible)
        {
            bool collapse = !visible;

            // takes care of cross thread action
            if (this._splitContainerAllWin.InvokeRequired == true)
            {
                this._splitContainerAllWin.BeginInvoke((MethodInvoker)delegate() { SetSubWinImagesVisible(visible); });
                System.Threading.Thread.Sleep(1);
                return;
            } // finished invoking

            if (this._splitContainerAllWin.Panel2Collapsed != collapse)
            {
                this._splitContainerAllWin.Panel2Collapsed = collapse;
            }
        }

        /// <summary>
        /// Sorts a copy of capLocation and writes it back to the array, grid column 1 and the
        /// cursors in slot order, then returns the sorted array. [300,100,200] becomes
        /// [100,200,300], so row 1 then shows 100. It needs the grid rows built by
        /// InitializeParameters and must run on the UI thread.
        /// </summary>
        private int[] GetBlueCapsInOrder()
        {
            dontUpdate = true;

            List<int> capLoc = capLocation.ToList();
            capLoc.Sort();
            for (int j = 0; j < this.capLocation.Length; j++)
            {
                this.capLocation[j] = capLoc[j];
                this.dataGridCapPos.Rows[j].Cells[1].Value = capLoc[j];
                this._CapBlueCursors[j].XPosition = capLoc[j];
            }
            dontUpdate = false;
            return capLoc.ToArray();
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs on the UI thread and reads the fields under the same lock the worker writes them
        /// with, so message and percent always come from the same update.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            lock (progLock)
            {
                this._StatusLabelProg.Text = this.progMsg;
                this._ProgBar.Value = this.progPcnt;
            }
        }

        /// <summary>
        /// Picks the starting alignment, applies it, then starts the first exposure, the worker
        /// thread and the status timer in that order.
        /// </summary>
        private void FormCapillaryAlignment_Load(object sender, EventArgs e)
        {
            try
            {
                this.EnableNumCtrls(false);
                InitializeParameters();

                if (AppInfo.AlignmentOK)
                {
                    _Alignment = new clsOpticalAlignData(AppInfo.FS_Alignment);
                }
                else
                {
                    // With an existing file that is not marked OK, only threshold and peak width
                    // are kept; the blue window is reset to the whole saved camera window, marked
                    // as full-camera-relative, and the overall alignment is marked as not set.
                    if (System.IO.File.Exists(AppInfo.FS_Alignment))
                    {
                        _Alignment = new clsOpticalAlignData(AppInfo.FS_Alignment);
                        double width = _Alignment._Blue._PDWidth;
                        double th = _Alignment._Blue._Threshold;
                        _Alignment._Blue = new clsOpticalAlignData.Channel();
                        _Alignment._Set = false;
                        _Alignment._Blue._Window = new Rectangle(_Alignment._CameraSubWindow.X, _Alignment._CameraSubWindow.Y, _Alignment._CameraSubWindow.Width, _Alignment._CameraSubWindow.Height);
                        _Alignment._Blue._Threshold = th;
                        _Alignment._Blue._PDWidth = width;
                        _Alignment._Blue._RefBase = true;
                        _Alignment._Blue._Set = true;
                    }
                    else
                    {
                        _Alignment = new clsOpticalAlignData();
                    }
                }

                LoadAlignment(_Alignment);

                // Started before the worker so its first IsImageReady check has an exposure to
                // wait for.
                clsCameraConnect.Instance.Camera.StartExposure();

                _OARoutine = new Thread(OARoutine);
                _OARoutine.Start();
                this.timerStatus.Start();
            }
            catch (Exception ex)
            {
                // The message box appears only when the title translation is non-empty; the error
                // is always logged.
                ClassLib_Utilities.clsLog.ErrorLog("Capillary Alignment", "Form Load Error: " + ex.Message);

                string msg;
                if ((msg = ClassLib_Utilities.clsLanguage.GetTextNoAmp("Capillary Alignment")) != string.Empty)
                {
                    MessageBox.Show(ex.Message, msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Save, Cancel and the close button close at once: the boxes are checked as the user
        /// leaves them, not again when the form closes (Mono's close validates every child).
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }

        private void FormCapillaryAlignment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the worker loop within its 100 ms sleep; _Save is left as Save or Cancel set
            // it.
            _Stop = true;
        }

        /// <summary>
        /// Stops status updates, disconnects the camera, turns off the blue LED and releases the
        /// instance count.
        /// </summary>
        private void FormCapillaryAlignment_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timerStatus.Stop();
            clsCameraConnect.Instance.Disconnect();
            if (_Stop == false)
            {
                _Stop = true;
            }

            if (AppInfo.LEDBlue != null)
            {
                AppInfo.LEDBlue.TurnOff();
            }

            // enforce one instance only
            _Count--;
            if (_Count < 0)
            {
                _Count = 0;
            }
        }

        /// <summary>
        /// Draws the drag selection in white and, when set, the blue window in light blue, both 2
        /// pixels wide and in picture-box coordinates; nothing is drawn until an image exists.
        /// </summary>
        private void _pictureBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics Gx = e.Graphics;
            if (_pictureBox.Image != null)
            {
                Pen colored = new Pen(Color.White, 2);

                // selection
                Gx.DrawRectangle(colored, _Selection);

                if (_BlueSet == true)
                {
                    colored.Color = Color.LightBlue;
                    Gx.DrawRectangle(colored, _SelectionBlue);
                }
            }
        }

        /// <summary>
        /// While dragging, clamps the pointer to the box edges inclusive and builds a normalized
        /// rectangle from the two corners: start (50,60) and stop (20,100) give (20,60,30,40).
        /// SetSelPix converts it to camera pixels and repaints.
        /// </summary>
        private void _pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (_Selecting == true)
            {
                _SelStop = e.Location;
                if (_SelStop.X < 0)
                {
                    _SelStop.X = 0;
                }
                else if (_SelStop.X > _pictureBox.Width)
                {
                    _SelStop.X = _pictureBox.Width;
                }

                if (_SelStop.Y < 0)
                {
                    _SelStop.Y = 0;
                }
                else if (_SelStop.Y > _pictureBox.Height)
                {
                    _SelStop.Y = _pictureBox.Height;
                }

                // create selection rectangle
                int X = (_SelStart.X < _SelStop.X) ? _SelStart.X : _SelStop.X;
                int Y = (_SelStart.Y < _SelStop.Y) ? _SelStart.Y : _SelStop.Y;
                int Width = Math.Abs(_SelStart.X - _SelStop.X);
                int Height = Math.Abs(_SelStart.Y - _SelStop.Y);
                _Selection = new Rectangle(X, Y, Width, Height);

                SetSelPix(GetSubFrame(_Selection));
            }

            // Show value of raw image under cursor
            if (_pictureBox.Image != null && !_LockTillNewImg)
            {
                // Shows the raw value under the pointer, indexed [x][y] in the camera's current
                // image array.
                Point pix = GetPixel(e.Location);
                string msg = "(" + pix.X + "," + pix.Y + ") " + clsCameraConnect.Instance.Camera.Image2DArr[pix.X][pix.Y];
                UpdateStatus(msg);
            }
        }

        /// <summary>
        /// A left press starts a drag only when an image is shown and no reset is pending; a right
        /// press opens the window menu at the pointer.
        /// </summary>
        private void _pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // show movement rectangle
                if (_pictureBox.Image != null && !_LockTillNewImg)
                {
                    _SelStart = e.Location;
                    if (_SelStart.X < 0)
                    {
                        _SelStart.X = 0;
                    }
                    else if (_SelStart.X > _pictureBox.Width)
                    {
                        _SelStart.X = _pictureBox.Width - 1;
                    }

                    if (_SelStart.Y < 0)
                    {
                        _SelStart.Y = 0;
                    }
                    else if (_SelStart.Y >= _pictureBox.Height)
                    {
                        _SelStart.Y = _pictureBox.Height - 1;
                    }

                    _SelStop = _SelStart;
                    _Selecting = true;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                _ctxMenuStrip.Show(_pictureBox, e.Location);
            }
        }

        /// <summary>
        /// Ending a drag keeps _Selection, which the context menu later checks and uses.
        /// </summary>
        private void _pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (_Selecting == true)
            {
                _Selecting = false;
                _SelStart = Point.Empty;
                _SelStop = Point.Empty;
            }
        }

        /// <summary>
        /// Set Camera Window is enabled only for a non-empty selection with non-negative origin,
        /// positive size and a size that fits the picture box; Reset all is blocked until the image
        /// after a reset has arrived.
        /// </summary>
        private void _ctxMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            bool ok = (_Selection != System.Drawing.Rectangle.Empty) && (_Selection.X >= 0) && (_Selection.Y >= 0) && (_Selection.Size.Width > 0 && _Selection.Size.Height > 0) && (_Selection.Size.Width <= _pictureBox.Width && _Selection.Size.Height <= _pictureBox.Height);
            _ctxSetCamWin.Enabled = ok;

            _ctxResetAllWin.Enabled = !_LockTillNewImg;
        }

        /// <summary>
        /// Pauses the worker, stops the exposure and waits half a second, then makes the drag
        /// selection both the new camera window and the blue window before asking the worker to
        /// reset.
        /// </summary>
        private void _ctxSetCamWin_Click(object sender, EventArgs e)
        {
            _Pause = true;
            clsCameraConnect.Instance.Camera.StopExposure();
            Thread.Sleep(500);

            _SelectionCam = _Selection;
            _SelCamPix = GetSubFrame(_Selection);
            // The selection is relative to the current camera window, so it is converted to
            // full-camera coordinates before the worker applies it as the frame.
            _SelCamBase = clsCameraConnect.Instance.Camera.GetBaseFrame(_SelCamPix);
            SetBluePix(GetSubFrame(_Selection));

            _CamReset = true;
            _Pause = false;
        }

        /// <summary>
        /// Pauses and stops the camera, clears the drag selection and blue window, which unsets
        /// _BlueSet, and resets the camera window to its maximum before requesting a reset.
        /// </summary>
        private void _ctxResetAllWin_Click(object sender, EventArgs e)
        {
            _Pause = true;
            clsCameraConnect.Instance.Camera.StopExposure();
            this.EnableNumCtrls(false);
            Application.DoEvents();
            Thread.Sleep(400);
            Application.DoEvents();
            Thread.Sleep(400);
            // GetSubFrame of Rectangle.Empty maps both corners to (0,0), giving a zero-size
            // rectangle at the origin.
            SetSelPix(GetSubFrame(Rectangle.Empty));
            SetBluePix(GetSubFrame(Rectangle.Empty));

            _SelectionCam = new Rectangle(0, 0, _pictureBox.Width, _pictureBox.Height);
            _SelCamPix = clsCameraConnect.Instance.Camera.WindowMax;
            _SelCamBase = clsCameraConnect.Instance.Camera.WindowMax;

            // The numeric boxes are written under dontResize so they show the full frame without
            // starting a second reset.
            this.dontResize = true;
            this.SafeNumAssign(this.numL, this._SelCamBase.Left);
            this.SafeNumAssign(this.numT, this._SelCamBase.Top);
            this.SafeNumAssign(this.numW, this._SelCamBase.Width);
            this.SafeNumAssign(this.numH, this._SelCamBase.Height);
            this.dontResize = false;

            _CamReset = true;
            _Pause = false;
        }

        /// <summary>
        /// Ignored while code moves cursors itself. Dragging the threshold cursor sets
        /// blueThreshold, truncated to int; dragging a capillary cursor stores its x in its slot
        /// and re-sorts, so a cursor dragged past a neighbour swaps slots with it.
        /// </summary>
        private void _graph_AfterMoveCursor(object sender, NationalInstruments.UI.AfterMoveXYCursorEventArgs e)
        {
            if (dontUpdate == false)
            {
                if (e.Cursor == this._xyCursorThBlue)
                {
                    blueThreshold = (int)this._xyCursorThBlue.YPosition;
                }
                else
                {
                    for (int i = 0; i < this._CapBlueCursors.Length; i++)
                    {
                        if (e.Cursor == this._CapBlueCursors[i])
                        {
                            capLocation[i] = (int)this._CapBlueCursors[i].XPosition;
                        }
                    }
                    this.GetBlueCapsInOrder();
                }
            }
        }

        /// <summary>
        /// Rejects anything that is not a non-negative integer; cancelling keeps the cell in edit
        /// mode with the row error shown.
        /// </summary>
        private void dataGridCapPos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            dataGridCapPos.Rows[e.RowIndex].ErrorText = "";
            if (dataGridCapPos.Rows[e.RowIndex].IsNewRow) { return; }

            int col = 0;
            if (!int.TryParse(e.FormattedValue.ToString(), out col) || (col < 0))
            {
                e.Cancel = true;
                dataGridCapPos.Rows[e.RowIndex].ErrorText = "the value must be a non-negative integer";
            }
        }

        /// <summary>
        /// Only user edits to the position column are taken; the re-sort may move the value to
        /// another row.
        /// </summary>
        private void dataGridCapPos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int value;

            if (!dontUpdate && row >= 0 && e.ColumnIndex == 1 && int.TryParse(this.dataGridCapPos[e.ColumnIndex, e.RowIndex].Value.ToString(), out value))
            {
                this.capLocation[row] = value;
                this.GetBlueCapsInOrder();
            }
        }

        /// <summary>
        /// The worker reads the new value at its next GetImage.
        /// </summary>
        private void _trackBarMax_ValueChanged(object sender, EventArgs e)
        {
            _MaxCtrst = _trackBarMax.Value;
        }

        /// <summary>
        /// Recomputes the three screen rectangles from their pixel versions because the box's scale
        /// to the camera window has changed.
        /// </summary>
        private void _pictureBox_SizeChanged(object sender, EventArgs e)
        {
            _Selection = GetSelection(_SelPix);
            _SelectionCam = GetSelection(_SelCamPix);
            _SelectionBlue = GetSelection(_SelBluePix);

            ShowSelection();
        }

        private void _graphBlue_Zoom(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            _GrBlueZoomed = true;
        }


        private void _graphBlue_ZoomPanReset(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            _GrBlueZoomed = false;
            // Restores the normal pointer on the graph after a zoom or pan reset.
            _graphBlue.Cursor = Cursors.Default;
        }

        private void _ButtonAlign_Click(object sender, EventArgs e)
        {
            this.AlignPeaks();
        }

        /// <summary>
        /// Keeps the first and last capillary positions and spaces the ones between evenly,
        /// truncating each to int. With 12 capillaries at 100 and 320 the spacing is 220 / 11 = 20,
        /// giving 120, 140, up to 300. It does nothing unless the last position exceeds the first
        /// by more than the capillary count.
        /// </summary>
        private void btnAutoSpace_Click(object sender, EventArgs e)
        {
            dontUpdate = true;
            try
            {
                if (_BlueSet == true)
                {
                    int cursorCnt = this._CapBlueCursors.Length;
                    if (cursorCnt > 1 && capLocation[cursorCnt - 1] > (capLocation[0] + cursorCnt))
                    {
                        double spacing = ((double)(capLocation[(cursorCnt - 1)] - capLocation[0])) / (cursorCnt - 1);
                        for (int i = 1; i < cursorCnt - 1; i++)
                        {
                            this.capLocation[i] = (int)(capLocation[0] + (spacing * i));
                            this._CapBlueCursors[i].XPosition = this.capLocation[i];
                        }
                    }
                }
            }
            finally
            {
                this.GetBlueCapsInOrder();
                dontUpdate = false;
            }
        }

        /// <summary>
        /// Lets the user pick a raw or db3 file and reads capillary positions from it through a
        /// second dialog; the count must equal AppInfo.CapCount or nothing changes.
        /// </summary>
        private void btnReadFromFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Raw Data Files(*.raw; *.db3)|*.raw;*.db3";
            openFileDialog1.Title = "Select a raw data file";
            openFileDialog1.InitialDirectory = AppInfo.DataPath;

            // Show the Dialog
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                ClassLib_Utilities.FormReadCapPositions frmReadCap = new ClassLib_Utilities.FormReadCapPositions(openFileDialog1.FileName, AppInfo.CapCount);
                if (frmReadCap.ShowDialog() != DialogResult.Cancel)
                {
                    if (frmReadCap.CapLocations.Length != AppInfo.CapCount)
                    {
                        MessageBox.Show("Invalid capillary count" + "\n" + "Expected " + AppInfo.CapCount + ", found " + frmReadCap.CapLocations.Length);
                        return;
                    }
                    for (int i = 0; i < frmReadCap.CapLocations.Length; i++)
                    {
                        this.capLocation[i] = frmReadCap.CapLocations[i];
                    }
                    // Sorts the read positions and updates the grid and cursors.
                    this.GetBlueCapsInOrder();
                }
            }
        }

        /// <summary>
        /// Stops the worker without saving; closing then disconnects the camera.
        /// </summary>
        private void _ButtonCancel_Click(object sender, EventArgs e)
        {
            _Save = false;
            _Stop = true;
            this.Close();
        }

        /// <summary>
        /// Only an alignment that passes SanityCheck is kept; setting _Save with _Stop makes the
        /// worker's finally block write it. The one-second wait comes before Close, whose
        /// FormClosed handler disconnects the camera.
        /// </summary>
        private void _ButtonSave_Click(object sender, EventArgs e)
        {
            clsOpticalAlignData temp = GetAlignment();
            if (temp.SanityCheck() == true)
            {
                _Alignment = temp;
                _Save = true;
                _Stop = true;
                AppInfo.AlignmentOK = true;
                ClassLib_Utilities.clsLog.EventLog("Capillary Alignment", "Capillary Alignment modified.");
                Thread.Sleep(1000);
                this.Close();
            }
            else
            {
                // The worker is paused while the error box is open and resumes once it is
                // dismissed.
                string Logic = "Alignment Incorrect.";
                _Pause = true;
                MessageBox.Show(Logic, "Alignment Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _Pause = false;
            }
        }

        /// <summary>
        /// Keeps the threshold cursor inside the new y range by one unit, so with a range of 0 to
        /// 500 a cursor at 600 moves to 499, then refreshes the peak markers. blueThreshold is not
        /// changed here.
        /// </summary>
        private void _graphBlue_YAxisRangeChanged(object sender, NationalInstruments.UI.YAxisEventArgs e)
        {
            // Correct threshold if it gets out of _graph
            double pos = this._xyCursorThBlue.YPosition;

            if (pos > this._graphBlue.YAxes[0].Range.Maximum)
            {
                pos = this._graphBlue.YAxes[0].Range.Maximum - 1;
            }
            else if (pos < this._graphBlue.YAxes[0].Range.Minimum)
            {
                pos = this._graphBlue.YAxes[0].Range.Minimum + 1;
            }

            this._xyCursorThBlue.YPosition = pos;
            ShowPeakData();
        }

        /// <summary>
        /// Clamps into the control's range before assigning. On a failed assignment it falls back
        /// to Minimum and logs.
        /// </summary>
        private void SafeNumAssign(NumericUpDown ctrl, decimal val)
        {
            if (val > ctrl.Maximum)
            {
                val = ctrl.Maximum;
            }
            else if (val < ctrl.Minimum)
            {
                val = ctrl.Minimum;
            }
            try
            {
                ctrl.Value = val;
            }
            catch
            {
                ctrl.Value = ctrl.Minimum;
                ClassLib_Utilities.clsLog.ErrorLog("Capillary Align", "Read error " + ctrl.Name);
            }
        }

        /// <summary>
        /// Keeps Y + Height within the camera height by lowering Y; with height 1024, H 600 and T
        /// 500, T becomes 424. The Value write raises ValueChanged and so a frame reset.
        /// </summary>
        private void numT_Validating(object sender, CancelEventArgs e)
        {
            if ((numT.Value + numH.Value) > cameraH)
            {
                e.Cancel = true;
                numT.Value = cameraH - numH.Value;
            }
        }

        /// <summary>
        /// Same rule across the width: X is lowered so X + Width equals the camera width.
        /// </summary>
        private void numL_Validating(object sender, CancelEventArgs e)
        {
            if ((numL.Value + numW.Value) > cameraW)
            {
                e.Cancel = true;
                numL.Value = cameraW - numW.Value;
            }
        }

        /// <summary>
        /// Here Height is shrunk instead, so T + H equals the camera height.
        /// </summary>
        private void numH_Validating(object sender, CancelEventArgs e)
        {
            if ((numT.Value + numH.Value) > cameraH)
            {
                e.Cancel = true;
                numH.Value = cameraH - numT.Value;
            }
        }

        /// <summary>
        /// Width is shrunk so X + Width equals the camera width.
        /// </summary>
        private void numW_Validating(object sender, CancelEventArgs e)
        {
            if ((numL.Value + numW.Value) > cameraW)
            {
                e.Cancel = true;
                numW.Value = cameraW - numL.Value;
            }
        }

        /// <summary>
        /// Shared ValueChanged handler of all four boxes. Unless dontResize is set, it pauses the
        /// worker, copies the four values into the camera window, applies it, makes the blue window
        /// the whole new camera window and requests a reset.
        /// </summary>
        private void numT_ValueChanged(object sender, EventArgs e)
        {
            if (!this.dontResize)
            {
                this._Pause = true;
                Application.DoEvents();
                Thread.Sleep(400);

                this.EnableNumCtrls(false);

                this._SelCamBase.Height = (int)numH.Value;
                this._SelCamBase.Width = (int)numW.Value;
                this._SelCamBase.Y = (int)numT.Value;
                this._SelCamBase.X = (int)numL.Value;

                clsCameraConnect.Instance.Camera.SetFrame(this._SelCamBase);

                _SelCamPix = clsCameraConnect.Instance.Camera.GetInnerFrame(this._SelCamBase);
                _SelectionCam = GetSelection(_SelCamPix);
                // The blue window is replaced directly without SetBluePix, so _BlueSet, the TDI
                // sub-window and the cursors are left for the worker's reset branch to update.
                this._SelBluePix = _SelCamPix;
                _SelBlueBase = clsCameraConnect.Instance.Camera.GetBaseFrame(_SelBluePix);
                _SelectionBlue = GetSelection(_SelBluePix);

                this._CamReset = true;

                this.EnableNumCtrls(true);
                this._Pause = false;
            }
        }
        #endregion
    }
}
