/*
 * Drives a syringe-pump method step: it holds the rates, target pressure, hold time and solution
 * choice, and when Run executes it steps a pump, two solenoid valves and a pressure transducer
 * through a fixed sequence. Both constructors go through SetParams, which loads and range-checks
 * values into the numeric controls, estimates the run time with CalcTime_ms, creates a new snap-in
 * display and builds the summary text. Run zeroes the pressure, optionally empties the reservoir,
 * refills it, pressurizes the capillaries and holds that pressure for the set minutes, then
 * relieves pressure, opens the waste valve and, except for valve 2, cleans the vent. UI edits
 * update the fields and set paramChanged, which the pumping loops check between strokes to apply
 * new rates and re-estimate timeMS. Any exception is caught in Run, logged and turned into an
 * error status.
 */
using System;
using System.Windows.Forms;

using ClassLib_HW;
using ClassLib_Utilities;
using IxtaLin.FS10K_Controls.Snapin;
using System.Drawing.Design;

namespace IxtaLin.MethodClasses
{
    public partial class ctrlTaskSyringePump : ctrlTaskBase
    {
        #region task parameters
        /// <summary>
        /// Seeded from configuration defaults. The form labels rates in uL/s, pressure in PSI and
        /// the hold time in minutes.
        /// </summary>
        int emptyResRate = C_Config.emptyResRate;
        int fillResRate = C_Config.fillResRate;
        int fillCapRate = C_Config.fillCapRate;
        double fillCapPress = C_Config.fillCapPress;
        int fillCapTime = C_Config.fillCapTime;

        /// <summary>
        /// Index into both valvePositions and solutionList, which SetSolutionList keeps at equal
        /// length.
        /// </summary>
        private int solutionIdx = 0;

        /// <summary>
        /// Both volumes are overwritten from configuration each time SetParams runs.
        /// </summary>
        private int resVolume_uL = 10000;
        private int syringeVolume_uL = 10000;
        /// <summary>
        /// Number of full syringe strokes per reservoir volume, never below 1; set in SetParams and
        /// used by the time estimates.
        /// </summary>
        private int resvCycles;
        /// <summary>
        /// Latest transducer reading; every ReadPressure(out pressure) call in this class
        /// overwrites it.
        /// </summary>
        private double pressure;

        /// <summary>
        /// When true the reservoir is not emptied first; SetParams also forces it on when the empty
        /// rate is below 1.
        /// </summary>
        private bool skipEmpty = false;
        /// <summary>
        /// Copied from the SetParams argument and exposed through DoVentPull.
        /// </summary>
        private bool doVentPull = false;


        public int EmptyResRate { get { return emptyResRate; } }
        public int FillResRate { get { return fillResRate; } }
        public int FillCapRate { get { return fillCapRate; } }
        public double FillCapPress { get { return fillCapPress; } }
        public int FillCapTime { get { return fillCapTime; } }

        public bool SkipEmpty { get { return skipEmpty; } }
        public bool DoVentPull { get { return doVentPull; } }

        /// <summary>
        /// Exposes the pump valve port of the chosen solution, not the combo index.
        /// </summary>
        public int Solution
        {
            get { return valvePositions[solutionIdx]; }
            set
            {
                // Searches the port table for the value. An unknown value leaves solutionIdx
                // unchanged, and with duplicate ports the last match wins. With the default table
                // {3,4,2}, setting 4 gives solutionIdx 1.
                for (int i = 0; i < valvePositions.Length; i++)
                {
                    if (value == valvePositions[i])
                    {
                        solutionIdx = i;
                    }
                }

            }
        }

        #endregion

        #region miscellaneous
        /// <summary>
        /// Reset when Run begins; every timeRunningMS update is measured from it.
        /// </summary>
        private DateTime start = System.DateTime.Now;
        /// <summary>
        /// Parallel arrays: entry i is the combo text and entry i of valvePositions is the pump
        /// valve port used for that fluid.
        /// </summary>
        private string[] solutionList = new string[] { "Gel 1", "Gel 2", "Conditioning Solution" };
        private int[] valvePositions = new int[] {3,4,2};
        /// <summary>
        /// Fixed transition allowance added to the remaining-time estimates in Run and FillCaps.
        /// </summary>
        private int trans_ms = 4000;

        #endregion
        #region constructor

        /// <summary>
        /// Runs SetParams before the configured limits are set, so the pressure is clamped against
        /// the designer range of 0 to 1000 here. A NumericUpDown throws ArgumentOutOfRangeException
        /// for a Value outside its range.
        /// </summary>
        public ctrlTaskSyringePump()
        {
            InitializeComponent();
            InitSolutionCombo();
            taskName = TTaskTypes.Pumping.ToString();
            // Solution is read while solutionIdx is still 0, so the default solution is the first
            // table entry (valve 3 by default).
            SetParams(emptyResRate, fillResRate, fillCapRate, fillCapPress, fillCapTime, Solution, false, false);
            numFillCapPress.Maximum = (decimal)C_Config.maxPressure;
            numFillCapPress.Minimum = (decimal)C_Config.minPressure;
            numEmptyRate.Maximum = AppInfo.SyringePump.MaxFlowRate;
            numFillResRate.Maximum = AppInfo.SyringePump.MaxFlowRate;
            numFillCapRate.Maximum = AppInfo.SyringePump.MaxFlowRate;
        }

        /// <summary>
        /// Sets the pressure limits before SetParams, so the copied pressure is clamped into the
        /// configured range. The rate maxima keep their designer value of 1000 in this constructor.
        /// </summary>
        public ctrlTaskSyringePump(ctrlTaskSyringePump ctrl)
        {
            InitializeComponent();
            numFillCapPress.Maximum = (decimal)C_Config.maxPressure;
            numFillCapPress.Minimum = (decimal)C_Config.minPressure;
            InitSolutionCombo();
            taskName = ctrl.taskName;
            methodStep = ctrl.methodStep;
            SetParams(ctrl.emptyResRate, ctrl.fillResRate, ctrl.fillCapRate, ctrl.fillCapPress, ctrl.fillCapTime, ctrl.Solution, ctrl.skipEmpty, ctrl.doVentPull);
        }

        /// <summary>
        /// Called from Constructor and method settings.
        /// </summary>
        public void SetParams(int pEmptyResRate, int pFillResRate, int pFillCapRate, double pFillCapPress, int pFillCapTime, int pSolution, bool pSkipEmpty, bool pDoVentPull)
        {
            #region calc _Resv volume based of # of capillaries
            // Picks the reservoir volume by capillary count: above 48 uses _RsvVolume, 25 to 48
            // _RsvVol48, 13 to 24 _RsvVol24, and 12 or fewer _RsvVol12. For example, 32
            // capillaries select _RsvVol48.
            if (C_Config.numberOfCaps > 48)
            {
                resVolume_uL = C_Config._RsvVolume;
            }

            // 48-Cap
            else if (C_Config.numberOfCaps > 24)
            {
                resVolume_uL = C_Config._RsvVol48;
            }
            // 24-Cap
            else if (C_Config.numberOfCaps > 12)
            {
                resVolume_uL = C_Config._RsvVol24;
            }
            else
            {
                resVolume_uL = C_Config._RsvVol12;
            }
            #endregion

            syringeVolume_uL = C_Config.srngVolume;
            skipEmpty = pSkipEmpty;
            doVentPull = pDoVentPull;

            // An empty rate of 0 or less means "skip emptying"; the rate is replaced by the
            // configured default so the control and the later rate commands still get a usable
            // value.
            if (pEmptyResRate < 1)
            {
                skipEmpty = true;
                pEmptyResRate = C_Config.emptyResRate;
            }

            // Integer division drops the remainder: 25000 / 10000 gives 2 strokes, and a reservoir
            // smaller than the syringe gives 0, which is raised to 1.
            resvCycles = resVolume_uL / syringeVolume_uL;
            if (resvCycles < 1) resvCycles = 1;

            // Assigning a different Value fires the matching ValueChanged handler, which also
            // updates fields and sets paramChanged. That flag is cleared at the end of this
            // method.
            numEmptyRate.Value = pEmptyResRate;
            numFillResRate.Value = pFillResRate;
            numFillCapRate.Value = pFillCapRate;
            // Only the pressure is clamped here. The rates and time are assigned directly and must
            // already fit the controls' ranges.
            if (pFillCapPress > (double)numFillCapPress.Maximum)
            {
                pFillCapPress = (double)numFillCapPress.Maximum;
            }
            else
            {
                if (pFillCapPress < (double)numFillCapPress.Minimum)
                    pFillCapPress = (double)numFillCapPress.Minimum;
            }
            numFillCapPress.Value = (decimal)pFillCapPress;
            numFillCapTime.Value = pFillCapTime;

            // Reads back from the controls so the fields match what is shown. The int cast drops
            // the fractional part of the pressure, so 12.7 becomes 12.
            emptyResRate = (int)numEmptyRate.Value;
            fillResRate = (int)numFillResRate.Value;
            fillCapRate = (int)numFillCapRate.Value;
            fillCapPress = (int)numFillCapPress.Value;

            // Selects the combo entry whose valve port matches pSolution, which raises
            // comboSolution_SelectedIndexChanged. With no match the selection and solutionIdx stay
            // as they were.
            for (int i = 0; i < valvePositions.Length; i++)
            {
                if (valvePositions[i] == pSolution)
                {
                    comboSolution.SelectedIndex = i;
                    solutionIdx = i;
                }
            }

            // Total estimated duration of the task, before any step has run.
            timeMS = CalcTime_ms();

            // A fresh snap-in is created on every call, and its fill pressure range comes from the
            // already-truncated fillCapPress.
            snapin = new SnpInSyringePump();
            (snapin as SnpInSyringePump).SetPresRangeFill((double)fillCapPress);
            setSummary();
            // Cleared so the change events raised above do not make Run recompute the estimate at
            // start.
            paramChanged = false;
        }


        /// <summary>
        /// Replaces both tables only when the name and port arrays have the same length; otherwise
        /// the call does nothing. Copies are taken, so later changes to the caller's arrays have no
        /// effect here.
        /// </summary>
        public void SetSolutionList(string[] items, int[] vlvPos)
        {
        int len = items.Length;

        if(len == vlvPos.Length)
        {
            solutionList = new string[len];
            System.Array.Copy(items, solutionList, len);

            valvePositions = new int[len];
            System.Array.Copy(vlvPos, valvePositions, len);

            // Clearing the combo leaves no selection; the SelectedIndexChanged handler ignores
            // index -1, so solutionIdx keeps its old value.
            InitSolutionCombo();
        }
        }

        /// <summary>
        /// Adds the names in table order, so combo index i always pairs with valvePositions[i].
        /// </summary>
        private void InitSolutionCombo()
        {
            comboSolution.Items.Clear();

            for(int i = 0; i < solutionList.Length; i++)
            {
                comboSolution.Items.Add(solutionList[i]);
            }
        }


        /// <summary>
        /// The empty rate is left out when emptying is skipped. Any exception, such as solutionIdx
        /// lying past the end of a shorter list, is shown in a message box instead of being
        /// propagated.
        /// </summary>
        private void setSummary()
        {
            try
            {
                summary = "Solution: " + solutionList[solutionIdx] + ", ";
                if (!skipEmpty)
                    summary += "Empty rate: " + EmptyResRate.ToString() + ", ";
                summary += "Fill res rate: " + FillResRate.ToString() + ", " + "Fill cap rate: " + FillCapRate.ToString()
               + ", Pressure: " + fillCapPress.ToString() + ", " + "Fill cap time: " + FillCapTime.ToString() + " min.";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Syringe Pump Task Summary");
            }
        }



        #endregion constructor

        #region Internal 

        /// <summary>
        /// Per-phase durations in milliseconds, filled by CalcTime_ms. Run and FillCaps reuse them
        /// to re-estimate the time still remaining.
        /// </summary>
        private int empty_ms, fill_ms, est_press_ms, ventClean_ms, press_ms;

        /// <summary>
        /// pause_Waste is set only to 0; pause_Vent is the configured vent delay converted to
        /// milliseconds.
        /// </summary>
        private int pause_Waste, pause_Vent;
        /// <summary>
        /// 15000 ms when emptying is skipped, otherwise 0.
        /// </summary>
        private int ventpullTime;

        /// <summary>
        /// Adds up the phase estimates. For example, with a 10000 uL syringe, 1 stroke and 200
        /// uL/s, the empty time is 10000*1*2/200*1000 = 100000 ms, and the fill time is
        /// 10000*1*2*1000/200 = 100000 ms.
        /// </summary>
        private int CalcTime_ms()
        {
            if (!skipEmpty)
            {
                if (emptyResRate > 0)
                    empty_ms = syringeVolume_uL * resvCycles * 2 / emptyResRate * 1000;
                else
                    empty_ms = 0;
                ventpullTime = 0;
            }
            else
            {
                ventpullTime = 15000;
                empty_ms = 0;
            }

            if (fillResRate > 0)
            {
                fill_ms = syringeVolume_uL * resvCycles * 2 * 1000 / fillResRate;
            }
            else
                fill_ms = 0;

            //because of a possible slow pressure ramp-up, we need to guess how long this sequence will take, during initial presentation to user.
            if (FillCapRate > 0 && emptyResRate > 0)
            {
                // Allows two syringe strokes at the capillary rate plus one at the empty rate.
                // With 10000 uL and both rates at 200 this is 100000 + 50000 = 150000 ms.
                est_press_ms = syringeVolume_uL * 2 * 1000 / FillCapRate + syringeVolume_uL * 1000 / emptyResRate;
            }
            else
                est_press_ms = 0;

            // Converts the hold time from minutes to ms, so 4 becomes 240000.
            press_ms = fillCapTime * 60000;

            pause_Waste = 0;
            pause_Vent = C_Config._VentDelay * 1000;

            ventClean_ms = 0;
            // Counted only when Run will perform the vent clean, which it skips for valve 2. The
            // estimate is pushPullCycles push strokes plus one pull stroke. For example, 500 uL,
            // push 100, pull 50 and 3 cycles give 3*5000 + 10000 = 25000 ms.
            if (Solution != 2)
            {
                ventClean_ms = C_Config.pushPullCycles * (C_Config.pushPullVol * 1000 / C_Config.PushRate) + (C_Config.pushPullVol  * 1000 / C_Config.PullRate);
            }


            int _TransitionDelayTransition_ms = 3000;
            return empty_ms + fill_ms + est_press_ms + press_ms + pause_Waste + pause_Vent + _TransitionDelayTransition_ms + ventpullTime + ventClean_ms;
        }

        /// <summary>
        /// Blocks until the whole sequence ends or fails, sleeping between hardware polls. It keeps
        /// timeRunningMS and timeMS current so the display can show progress.
        /// </summary>
        public override void Run()
        {
            this.timeRunningMS = 0;
            start = DateTime.Now;
            flagCancel = false;

            // Applies edits made since the last estimate before anything moves.
            if (paramChanged)
            { 
                paramChanged = false;
                timeMS = CalcTime_ms();
            }

            try
            {
                (snapin as SnpInSyringePump).SetOperationMsg("Zero pressure transducer");
                // Zeroes the transducer first, because every later decision compares readings
                // against fillCapPress and pulldownPSI.
                clsOpUtils.ZeroPressure();
                if (!skipEmpty)
                {
                    (snapin as SnpInSyringePump).SetSolutionPath(3, false);
                    
                    (snapin as SnpInSyringePump).SetOperationMsg("Emptying the reservoir");
                    if (!flagCancel)
                        EmptyRes();
                    // After a phase, the remaining time is re-estimated as the real elapsed time
                    // plus the estimates of the phases still to come.
                    timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                    timeMS = timeRunningMS + fill_ms + est_press_ms + press_ms + pause_Waste + pause_Vent + trans_ms + ventpullTime + ventClean_ms;

                }

                // Updates the snap-in flow-path display for the chosen solution before filling.
                setSnapinSolutionPath();

                (snapin as SnpInSyringePump).SetOperationMsg("Filling the reservoir");
                if (!flagCancel)
                    FillRes();
                timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                timeMS = timeRunningMS + est_press_ms + press_ms + pause_Waste + pause_Vent + trans_ms + ventpullTime + ventClean_ms;

                (snapin as SnpInSyringePump).SetOperationMsg("Filling the capillaries");
                // flagCancel is checked before each phase, but EmptySyringe below runs even after
                // a cancel so the plunger always ends at zero.
                if (!flagCancel)
                    FillCaps();
                System.Threading.Thread.Sleep(100);
                EmptySyringe();
                (snapin as SnpInSyringePump).SetOperationMsg("Pause before opening the waste valve");

                // FillCaps closes the waste valve, so this branch normally runs. It relieves
                // pressure, empties the syringe, opens waste and then waits _VentDelay seconds,
                // reading pressure and pump status about every 540 ms. If waste is already open,
                // the task is reported as complete.
                if (AppInfo.ValveWaste.ValveStat == TValveStat.VLV_Close)
                {
                    this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                    timeMS = timeRunningMS + pause_Waste + pause_Vent + ventpullTime + ventClean_ms;
                    PullDownPress();
                    EmptySyringe();
                    AppInfo.ValveWaste.ValveOpen();
                    DateTime stopTime = DateTime.Now.AddSeconds(C_Config._VentDelay);
                    while (stopTime > DateTime.Now)
                    {
                        if (!AppInfo.PressTrans.ReadPressure(out this.pressure))
                            throw new Exception("Error reading pressure");
                        System.Threading.Thread.Sleep(40);
                        this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                        AppInfo.SyringePump.GetStatus();
                        System.Threading.Thread.Sleep(500);

                    }
                }
                else
                {
                    this.timeRunningMS = timeMS;
                }

                // The vent clean is skipped for valve 2 and after a cancel. RsvFPortMod chooses
                // the purge through port F or the push-pull through the reservoir vent.
                if (Solution != 2 && !flagCancel )
                {
                    if (C_Config.RsvFPortMod)
                        ventClean();
                    else
                        ventCleanNoFPort();
                }

                // Leaves the reservoir vent closed and, after a short settle, the waste valve
                // closed.
                AppInfo.ValveResVent.ValveClose();
                // If there is no waste valve to open then close the 
                //  waste valve at the end of the test
                System.Threading.Thread.Sleep(100);
                if (AppInfo.ValveWaste.ValveStat != TValveStat.VLV_Close)
                    AppInfo.ValveWaste.ValveClose();
            }
            catch (Exception ex)
            {
                // Any failure sets the Error status, logs it and keeps the message. The remaining
                // steps are skipped and the valves keep whatever state they had when the exception
                // occurred.
                status = TTaskStatus.Error;
                clsLog.ErrorLog("Exception", "Pumping, " + ex.Message);
                errorMsg = ex.Message;
            }

            // press for solvent flush is too long unless we get 
            // rid of left over time
            (snapin as SnpInSyringePump).StopTimer();
        }

        /// <summary>
        /// Maps the pump port to a snap-in path index: 3 gives 1, 4 gives 2, 2 gives 0. Any other
        /// port leaves the display unchanged.
        /// </summary>
        private void setSnapinSolutionPath()
        {
            if (Solution == 3)
                (snapin as SnpInSyringePump).SetSolutionPath(1, false);
            else if (Solution == 4)
                (snapin as SnpInSyringePump).SetSolutionPath(2, false);
            else if (Solution == 2)
                (snapin as SnpInSyringePump).SetSolutionPath(0, false);
        }

        /// <summary>
        /// Opens the vent and closes the waste valve, first pushes any syringe contents out through
        /// pump port 0, and then runs the strokes. Each stroke draws a full syringe from reservoir
        /// port 1 and pushes it out through port 0.
        /// </summary>
        private void EmptyRes()
        {   
           
            int cycles = resVolume_uL / syringeVolume_uL;
            if (cycles < 1)
                cycles = 1;

            int i = 0;
            AppInfo.ValveResVent.ValveOpen();
            System.Threading.Thread.Sleep(100);
            AppInfo.ValveWaste.ValveClose();
            System.Threading.Thread.Sleep(100);

            // A failed rate command is retried once after 200 ms before the task is aborted.
            if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
            {
                System.Threading.Thread.Sleep(200);
                if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
                {
                     throw new Exception("Error setting flow rate: " + emptyResRate.ToString());
                }

            }

            AppInfo.SyringePump.SetValvePos(0);
            WaitForSyringe();
            int _EmptyRate = emptyResRate;
            AppInfo.SyringePump.SetSyringPos(0);
            WaitForSyringe();

            // The post-increment runs exactly `cycles` strokes unless a cancel arrives. Rate edits
            // are picked up after each stroke and take effect on the next one.
            while (!flagCancel && i++ < cycles)
            {
                if (!AppInfo.PressTrans.ReadPressure(out pressure))
                    throw new Exception("Error reading pressure");
                System.Threading.Thread.Sleep(40);

                if (!AppInfo.SyringePump.SetValvePos(1))
                    throw new Exception("Error setting valve pos: Reservoir");
                WaitForSyringe();
                if (!AppInfo.SyringePump.SetSyringPos(syringeVolume_uL))
                    throw new Exception("Error moving syringe plunger");
                WaitForSyringe();
                if (!AppInfo.SyringePump.SetValvePos(0))
                    throw new Exception("Error setting valve pos: Waste");
                WaitForSyringe();
                AppInfo.SyringePump.SetSyringPos(0);
                WaitForSyringe();
                if (paramChanged)
                {
                    paramChanged = false;
                    if (_EmptyRate != emptyResRate)
                    {
                        _EmptyRate = emptyResRate;
                        if(!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
                            throw new Exception("Error setting flow rate: " + emptyResRate.ToString());
                    }
                    timeMS = CalcTime_ms();

                }
                System.Threading.Thread.Sleep(50);
                this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
            }
        }



        /// <summary>
        /// Moves the whole reservoir volume, or resPrimeVol when emptying was skipped. For example,
        /// 25000 uL with a 10000 uL syringe gives 2 full strokes, while 4000 uL gives 1 stroke of
        /// 4000 uL.
        /// </summary>
        private void FillRes()
        {
           
            int cycles = resVolume_uL;
            if (skipEmpty)
                cycles = C_Config.resPrimeVol;

            int resFillCycles = cycles / syringeVolume_uL;
            int _AspirateSolutionSyringeVolume_uL = syringeVolume_uL;
            if (cycles < syringeVolume_uL) 
                _AspirateSolutionSyringeVolume_uL = cycles;
            if (resFillCycles < 1)
                resFillCycles = 1;
            int i = 0;

            // The vent is closed and the waste valve opened while solution is pushed into the
            // reservoir.
            AppInfo.ValveResVent.ValveClose();
            System.Threading.Thread.Sleep(100);

            AppInfo.ValveWaste.ValveOpen();
            System.Threading.Thread.Sleep(100);

            // With solutionIdx outside the table nothing is pumped and no error is raised.
            if (solutionIdx < valvePositions.Length)
            {

                if (!AppInfo.SyringePump.SetFlowRate((double)fillResRate))
                {
                    System.Threading.Thread.Sleep(200);
                    if (!AppInfo.SyringePump.SetFlowRate((double)fillResRate))
                    {
                        throw new Exception("Error setting flow rate: " + fillResRate.ToString());
                    }
                }

                System.Threading.Thread.Sleep(50);
                int _FillRate = fillResRate;

                // Each stroke draws from the solution port and pushes into reservoir port 1. The
                // drawn volume is booked against that solution before the plunger moves.
                while (!flagCancel && i++ < resFillCycles)
                {
                    AppInfo.PressTrans.ReadPressure(out pressure);
                    System.Threading.Thread.Sleep(40);

                    if (!AppInfo.SyringePump.SetValvePos(Solution))
                        throw new Exception("Error setting valve pos: " + Solution.ToString());
                    WaitForSyringe();
                    UpdateSolutionVol(-_AspirateSolutionSyringeVolume_uL, Solution);
                    AppInfo.SyringePump.SetSyringPos(_AspirateSolutionSyringeVolume_uL);
                    WaitForSyringe();
                    if (!AppInfo.SyringePump.SetValvePos(1))
                        throw new Exception("Error setting valve pos: Reservoir");
                    WaitForSyringe();
                    if (!AppInfo.SyringePump.SetSyringPos(0))
                        throw new Exception("Error moving syringe plunger");
                    WaitForSyringe();
                    System.Threading.Thread.Sleep(50);

                    this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;

                    if (paramChanged)
                    {
                        paramChanged = false;
                        if (_FillRate != fillResRate)
                        {
                            _FillRate = fillResRate;
                            if (!AppInfo.SyringePump.SetFlowRate((double)fillResRate))
                                throw new Exception("Error setting flow rate: " + fillResRate.ToString());
                        }
                        timeMS = CalcTime_ms();
                    }

                }
            }
        }

        /// <summary>
        /// Pressurizes by repeated strokes. The outer loop refills the syringe from the solution at
        /// fillResRate, and the inner loop pushes into port 1 while polling pressure. Below the
        /// target, the rate is cut in steps as pressure rises. Above it, the pump stops and the
        /// hold clock starts once. Every empty syringe uses up one refill from a budget, and
        /// running out of refills aborts with "Failed to build pressure". The loop ends on cancel
        /// or when the hold deadline passes.
        /// </summary>
        private void FillCaps()
        {
            // Step thresholds and rate fractions: at 50%, 70% and 90% of the target, the rate
            // drops to 40%, 20% and 8% of fillCapRate, but never below holdPressRate. With a
            // target of 100 PSI and 200 uL/s this gives 80, 40 and 16 (or holdPressRate if that is
            // larger).
            double[] stps = { 0.5, 0.7, 0.9 };
            double[] rates = { 0.4, 0.2, 0.08 };
            int rateStep = 0;
            bool flagPressBuild = false;
            bool terminate = false;
            // The refill budget before pressure is first reached: 6 refills, or 12 with more than
            // 12 capillaries.
            int sptPos_timeout = 6;
            int holdTime = fillCapTime;
            // Deadline for the time before pressure is first reached; it is replaced once the
            // target is crossed or a parameter edit is handled.
            DateTime stopTime = DateTime.Now.AddSeconds(fillCapTime * 60 + est_press_ms * 100);
            DateTime startClock = DateTime.Now;

            if (AppInfo.CapCount > 12)
                sptPos_timeout = 12;


            if (solutionIdx < valvePositions.Length)
            {
                AppInfo.ValveResVent.ValveClose();
                System.Threading.Thread.Sleep(100);
                AppInfo.ValveWaste.ValveClose();
                System.Threading.Thread.Sleep(100);

                while (!terminate)
                {
                    if (!AppInfo.PressTrans.ReadPressure(out pressure))
                        throw new Exception("Error reading pressure");

                    if (!AppInfo.SyringePump.SetFlowRate((double)fillResRate))
                    {
                        System.Threading.Thread.Sleep(100);
                        if (!AppInfo.SyringePump.SetFlowRate((double)fillResRate))
                        {
                            throw new Exception("Error setting flow rate: " + fillResRate.ToString());
                        }
                    }

                    System.Threading.Thread.Sleep(50);

                    if (!AppInfo.SyringePump.SetValvePos(Solution))
                        throw new Exception("Error setting valve pos: " + Solution.ToString());
                    WaitForSyringe();
                    UpdateSolutionVol(-syringeVolume_uL, Solution);
                    if (!AppInfo.SyringePump.SetSyringPos(syringeVolume_uL))
                        throw new Exception("Error moving syringe plunger");
                    WaitForSyringe();

                    // Once the target has been reached, later refills push at holdPressRate
                    // instead of the fill rate.
                    int realFillCapRate = fillCapRate;
                    // if we have core pressure already, use hold rate.
                    if (flagPressBuild)
                        realFillCapRate = C_Config.holdPressRate;

                    if (!AppInfo.SyringePump.SetFlowRate((double)realFillCapRate))
                    {
                        System.Threading.Thread.Sleep(100);
                        if (!AppInfo.SyringePump.SetFlowRate((double)realFillCapRate))
                        {
                            throw new Exception("Error setting flow rate: " + fillCapRate.ToString());
                        }
                    }

                    int _FillCapRate = realFillCapRate;
                    if (!AppInfo.SyringePump.SetValvePos(1))
                        throw new Exception("Error setting valve pos: Reservoir");
                    WaitForSyringe();

                    bool syringeHasVolume = true;
                    while (!terminate && syringeHasVolume)
                    {
                        AppInfo.PressTrans.ReadPressure(out pressure);
                        System.Threading.Thread.Sleep(10);

                        if (pressure <= fillCapPress)
                        {
                           
                            // At most one rate step is taken per poll, and rateStep only
                            // increases, so the steps are applied in order and never undone.
                            if (rateStep < stps.Length)
                            {
                                if (pressure >= fillCapPress * stps[rateStep])
                                {
                                    double newRate = rates[rateStep] * fillCapRate;
                                    if (newRate < C_Config.holdPressRate) newRate = C_Config.holdPressRate;
                                    if(!AppInfo.SyringePump.SetFlowRate((double)((int)newRate)))
                                    {
                                        throw new Exception("Error setting flow rate: " + C_Config.holdPressRate.ToString());
                                    }
                                        rateStep++;
                                }
                            }

                            // If the pump is idle with volume left, for example after a Stop when
                            // pressure briefly exceeded the target, the push to zero is restarted.
                            if(AppInfo.SyringePump.GetStatus() != KloehnStatus.Busy)
                            {
                                if (AppInfo.SyringePump.SyringePos > 0.0 && !AppInfo.SyringePump.SetSyringPos(0))
                                    throw new Exception("Error moving syringe plunger");
                            }
                        }
                        else
                        {
                           
                            if (AppInfo.SyringePump.GetStatus() == KloehnStatus.Busy)
                                AppInfo.SyringePump.Stop();
                            WaitForSyringe();

                            // First crossing of the target: the hold clock starts now, and the
                            // refill budget becomes 1 + fillCapTime, tripled with more than 12
                            // capillaries. For example, 4 minutes with 24 capillaries gives 15.
                            if (!flagPressBuild)
                            {
                                this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                                timeMS = timeRunningMS + press_ms + pause_Waste + pause_Vent + trans_ms + ventpullTime + ventClean_ms;
                                startClock = DateTime.Now;
                                stopTime = startClock.AddSeconds(fillCapTime * 60);
                                sptPos_timeout = 1 + fillCapTime;
                                if (AppInfo.CapCount > 12) sptPos_timeout *= 3;
                                flagPressBuild = true;
                                if (!AppInfo.SyringePump.SetFlowRate((double)C_Config.holdPressRate))
                                {
                                    throw new Exception("Error setting flow rate: " + C_Config.holdPressRate.ToString());
                                }
                            }

                            AppInfo.SyringePump.GetStatus();
                        }
                        // Syringe is empty: refill it, or give up when the pressure cannot be built
                        if (AppInfo.SyringePump.SyringePos < 1.0)
                        {
                            // A syringe position below 1 counts as empty and uses up one refill;
                            // reaching 0 shows the message and throws.
                            sptPos_timeout--;
                            if (sptPos_timeout > 0)
                            {
                                syringeHasVolume = false;
                            }
                            else
                            {
                                clsLog.ErrorLog("Pumping", "Failed to build pressure");
                                string msg = "Please check the levels in the solution bottles and verify that the feed tube is" +
                                    " submerged in the solution.\n\nIf the error persists, contact your support representative.";
                                string title = "Failed to build pressure";
                                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                throw new Exception("Failed to build pressure");
                            }
                        }

                        // A rate edit is applied only before pressure is built. While holding, a
                        // longer or shorter hold time adds or removes the same number of refills.
                        // The deadline is always recomputed from startClock, which also replaces
                        // the pre-pressure deadline.
                        if (paramChanged)
                        {
                            paramChanged = false;
                            if (_FillCapRate != fillCapRate && !flagPressBuild)
                            {
                                AppInfo.SyringePump.SetFlowRate((double)fillCapRate); 
                                _FillCapRate = fillCapRate;
                            }

                            if (holdTime != fillCapTime)
                            {
                                if (flagPressBuild)
                                    sptPos_timeout += fillCapTime - holdTime;// if the hold time is extended, increase the time to flag unstable pressure also.

                                holdTime = fillCapTime;
                            }
                            timeMS = CalcTime_ms();
                            stopTime = startClock.AddSeconds(fillCapTime * 60);
                        }
                        this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                        // Evaluated after every poll, so a cancel ends the hold within one pass.
                        terminate = (flagCancel || stopTime <= DateTime.Now);

                    }// while the syringe has volume and we haven't finished

                }// while we haven't completed pressure build and filling

                // finished filling and pressure sequence 
                if (AppInfo.SyringePump.GetStatus() == KloehnStatus.Busy)
                    AppInfo.SyringePump.Stop();
            }
            else
            {
                // An invalid index is only logged here; Run continues with the following steps.
                clsLog.ErrorLog("Pumping", "Invalid solution selection: " + solutionIdx.ToString());
            }
        }

        /// <summary>
        /// Purges through pump port 5. It opens the vent and closes the waste valve, sets PurgeRate
        /// (retried once), and then each cycle draws PurgeVol from port 5 and pushes it out through
        /// port 0. With zero cycles only the valves, rate and display change.
        /// </summary>
        private void ventClean()
        {
            int purgeRate = C_Config.PurgeRate;
            int cycles = C_Config.PurgeCycles;

            AppInfo.ValveResVent.ValveOpen();
            System.Threading.Thread.Sleep(50);
            AppInfo.ValveWaste.ValveClose();
            System.Threading.Thread.Sleep(50);

            if (!AppInfo.SyringePump.SetFlowRate((double)purgeRate))
            {
                // retry, failure here ruins the run.
                System.Threading.Thread.Sleep(200);
                if (!AppInfo.SyringePump.SetFlowRate((double)purgeRate))
                {
                    throw new Exception("Error setting flow rate: " + fillResRate.ToString());
                }
            }

            // flow down the middle
            (snapin as SnpInSyringePump).SetSolutionPath(SnpInSyringePump.F_PORT_SOLUTION_PATH, false);
            // now fill, empty the purge solution
            for (int i = 0; i < cycles; i++)
            {
                if (!AppInfo.SyringePump.SetValvePos(5))
                    throw new Exception("Error setting valve pos: PortF");
                WaitForSyringe();
                AppInfo.SyringePump.SetSyringPos(C_Config.PurgeVol);
                WaitForSyringe();

                if (!AppInfo.SyringePump.SetValvePos(0))
                    throw new Exception("Error setting valve pos: Waste");
                WaitForSyringe();
                AppInfo.SyringePump.SetSyringPos(0);
                WaitForSyringe();
            }

        }

        /// <summary>
        /// The syringe is emptied first, and the pump valve is set to reservoir port 1 once and
        /// kept there. Each cycle pulls pullVol at pullRate with the vent open and waste closed,
        /// then pushes it back at pushRate with the vent closed and waste open.
        /// </summary>
        private void ventCleanNoFPort()
        {
            // we will use a push pull vol * cycles to dump into the vent of the reservoir instead of the F port

            double pullVol = C_Config.pushPullVol;
            int cycles = C_Config.pushPullCycles;
            int pushRate = C_Config.PushRate;
            int pullRate = C_Config.PullRate;

            EmptySyringe();

            if (!AppInfo.SyringePump.SetValvePos(1))
                throw new Exception("Error setting valve pos: Reservoir");
            WaitForSyringe();


            for (int i = 0; i < cycles; i++)
            {
                AppInfo.ValveResVent.ValveOpen();
                System.Threading.Thread.Sleep(50);
                AppInfo.ValveWaste.ValveClose();
                System.Threading.Thread.Sleep(50);

                if (!AppInfo.SyringePump.SetFlowRate((double)pullRate))
                {
                    System.Threading.Thread.Sleep(200);
                    if (!AppInfo.SyringePump.SetFlowRate((double)pullRate))
                    {
                        throw new Exception("Error setting flow rate: " + pullRate.ToString());
                    }
                }

                System.Threading.Thread.Sleep(50);

                if (!AppInfo.SyringePump.SetSyringPos(pullVol))
                {
                    throw new Exception("Vent Clean: Error filling syringe");
                }

                WaitForSyringe();

                AppInfo.ValveResVent.ValveClose();
                System.Threading.Thread.Sleep(50);
                AppInfo.ValveWaste.ValveOpen();
                System.Threading.Thread.Sleep(50);

                if (!AppInfo.SyringePump.SetFlowRate((double)pushRate))
                {
                    System.Threading.Thread.Sleep(200);
                    if (!AppInfo.SyringePump.SetFlowRate((double)pushRate))
                    {
                        throw new Exception("Error setting flow rate: " + pushRate.ToString());
                    }
                }
                System.Threading.Thread.Sleep(50);

                if (!AppInfo.SyringePump.SetSyringPos(0))
                {
                    throw new Exception("Vent Clean: Error emptying syringe");
                }

                WaitForSyringe();
            }
        }

        /// <summary>
        /// Relieves reservoir pressure by drawing from port 1 until the reading falls to
        /// pulldownPSI or less, and returns at once if it already is that low. Each attempt empties
        /// the syringe and then starts a full draw at holdPressRate without waiting for it to
        /// finish, so the pressure is polled while the plunger moves.
        /// </summary>
        private void PullDownPress()
        {
            // pull a vacuum on reservoir and see 
            bool flagPressBuild = false;
            // Each draw that finishes while pressure is still above the limit uses one try; the
            // fourth shows the message and throws.
            int tryCount = 4;
            // This local hides the field of the same name and holds the hold-pressure rate used
            // for the draw.
            int fillCapRate = C_Config.holdPressRate;
 
            int pulldownPSI = C_Config.pulldownPSI;
          
            AppInfo.PressTrans.ReadPressure(out pressure);
            System.Threading.Thread.Sleep(40);
            //if the pressure is already below the desired pulldown press then just return
            if(pressure <= pulldownPSI)
                    return;
            

            // Unlike FillCaps, an out-of-range solution index throws here, which makes Run end in
            // the Error status.
            if (solutionIdx < valvePositions.Length)
            {

                while (!flagPressBuild)
                {

                    if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
                    {
                        System.Threading.Thread.Sleep(200);
                        if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
                        {
                            throw new Exception("Error setting flow rate: " + emptyResRate.ToString());
                        }
                    }

                    EmptySyringe();

                    if (!AppInfo.SyringePump.SetFlowRate((double)fillCapRate))
                    {
                        System.Threading.Thread.Sleep(200);
                        if (!AppInfo.SyringePump.SetFlowRate((double)fillCapRate))
                        {
                            throw new Exception("Error setting flow rate: " + fillResRate.ToString());
                        }
                    }

                    System.Threading.Thread.Sleep(50);
 
                    if (!AppInfo.SyringePump.SetValvePos(1))
                        throw new Exception("Error setting valve pos: " + Solution.ToString());
                    WaitForSyringe();
                    if (!AppInfo.SyringePump.SetSyringPos(syringeVolume_uL))
                        throw new Exception("Error moving syringe plunger");

                    bool exitLoop = true;
                    while (!flagPressBuild && exitLoop)
                    {
                        AppInfo.PressTrans.ReadPressure(out pressure);
                        System.Threading.Thread.Sleep(40);

                        if (pressure > pulldownPSI)
                        {
                            // fail our build pressure after 4 tries
                            // an issue here is if by chance the syringe starts pressurized, then we stop right away
                            if (AppInfo.SyringePump.GetStatus() != KloehnStatus.Busy)
                            {
                                tryCount -= 1;
                                if (tryCount <= 0)
                                {
                                    clsLog.ErrorLog("Pumping", "Failed to build pressure");
                                    string msg = "Please check the levels in the solution bottles and verify that the feed tube is" +
                                        " submerged in the solution.\n\nIf the error persists, contact your support representative.";
                                    string title = "Failed to build pressure";
                                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    throw new Exception("Failed to build pressure");
                                }
                                else
                                    exitLoop = false;
                            }

                        }
                        else
                        {
                            // Reaching the limit stops the draw mid-stroke and ends both loops.
                            flagPressBuild = true;
                            exitLoop = false;
                            AppInfo.SyringePump.Stop();
                            WaitForSyringe();
                        }

                        this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                    } // pressure build
                    
                }// next cycle

                // Makes sure the pump is stopped before returning, for example when it is still
                // moving after the last poll.
                if (AppInfo.SyringePump.GetStatus() == KloehnStatus.Busy)
                {
                    AppInfo.SyringePump.Stop();
                    WaitForSyringe();
                }

            }// if solution syelected and in range
            else
            {
                //write error
                throw new Exception("PullDownPress, Invalid solution selection: " + solutionIdx.ToString());
            }
            
        }

        /// <summary>
        /// Pushes the plunger to zero at emptyResRate (retried once). The destination is port 0
        /// when dumpToWaste is set, otherwise back into the current solution's port.
        /// </summary>
        private void EmptySyringe()
        {
            if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
            {
                // retry, failure here ruins the run.
                System.Threading.Thread.Sleep(200);
                if (!AppInfo.SyringePump.SetFlowRate((double)emptyResRate))
                {
                    throw new Exception("Error setting flow rate: " + emptyResRate.ToString());
                }
            }

            WaitForSyringe();

            int empytPos;
            if (C_Config.dumpToWaste)
                empytPos = 0;
            else
                empytPos = Solution;

            if (!AppInfo.SyringePump.SetValvePos(empytPos))
                throw new Exception("Error setting valve pos: " + empytPos.ToString());
            WaitForSyringe();
            // The plunger position is truncated to whole uL and credited to that port. For
            // example, 3000 returned to port 3 adds 3000 to gel1Vol and subtracts it from
            // wasteVol. Port 0 changes no totals, but the volumes are still written.
            UpdateSolutionVol((int)AppInfo.SyringePump.SyringePos, empytPos);
            AppInfo.SyringePump.SetSyringPos(0);
            WaitForSyringe();
        }

        /// <summary>
        /// Polls every 100 ms while the pump reports Busy, refreshing elapsed time and pressure so
        /// the display stays live. There is no timeout: it returns only when the status stops
        /// reading Busy.
        /// </summary>
        private void WaitForSyringe()
        {
            while (AppInfo.SyringePump.GetStatus() == KloehnStatus.Busy)
            {
                System.Threading.Thread.Sleep(100);
                this.timeRunningMS = (int)(DateTime.Now - start).TotalMilliseconds;
                AppInfo.PressTrans.ReadPressure(out pressure);
            }
            // even when not busy, it may be coasting
            System.Threading.Thread.Sleep(40);
        }

        /// <summary>
        /// A negative vol means fluid drawn from the solution and a positive vol means fluid
        /// returned. For example, drawing 10000 from port 4 lowers gel2Vol by 10000 and raises
        /// wasteVol by 10000. The totals are written on every call.
        /// </summary>
        private void UpdateSolutionVol(int vol, int solutionPos)
        {
            // update volume of solution used in slection choice.
            if (solutionPos == 3)
                C_Config.gel1Vol += vol;
            else if (solutionPos == 4)
                C_Config.gel2Vol += vol;
            else if (solutionPos == 2)
                C_Config.condVol += vol;

            // waste is negative accumulator
            if (solutionPos != 0)
                C_Config.wasteVol -= vol;

            C_Config.WriteVolumes();
        }
        #endregion

        #region events
        private void numEmptyRate_ValueChanged(object sender, EventArgs e)
        {           
            // conditioning does not get dumped, and must skip empty or VP alg is used,..so 
            // the emptyRate Must force to zero.

            emptyResRate = (int)(numEmptyRate.Value);

            // The division happens before the multiplication by 1000, so the estimate is in whole
            // seconds.
            if (emptyResRate > 0)
            {
                empty_ms = syringeVolume_uL * resvCycles * 2 / emptyResRate * 1000;
            }
            else
                empty_ms = 0;

            // Setting the flag makes a running loop apply the new rate on its next stroke, or
            // makes the next Run recompute the estimate.
            paramChanged = true;
            setSummary();

        }


        private void numFillResRate_ValueChanged(object sender, EventArgs e)
        {
            fillResRate = (int)numFillResRate.Value;

            // Divides before multiplying by 1000, so 20000/300 becomes 66 s = 66000 ms.
            // CalcTime_ms gives 66666 when it next recomputes the estimate.
            if (fillResRate > 0)
                fill_ms = syringeVolume_uL * resvCycles * 2 / fillResRate * 1000;
            else
                fill_ms = 0;
            paramChanged = true;
            setSummary();
        }

        private void numFillCapRate_ValueChanged(object sender, EventArgs e)
        {
            // Only the field changes here; FillCaps applies it while pressure is not yet built,
            // and the time estimate is refreshed when paramChanged is handled.
            fillCapRate = (int)numFillCapRate.Value;
            // estimation of hold press rate, we dont know here until the event executes (could
            // have hi-fill rate too early),.
            paramChanged = true;
            setSummary();
        }

        private void numFillCapPress_ValueChanged(object sender, EventArgs e)
        {
            // The int cast drops the fractional part of the target pressure used by FillCaps and
            // the summary.
            fillCapPress = (int)numFillCapPress.Value;
            paramChanged = true;

            setSummary();
        }

        private void numFillCapTime_ValueChanged(object sender, EventArgs e)
        {
            // The hold time is read by FillCaps, which moves its deadline and refill budget when
            // it sees paramChanged.
            fillCapTime = (int)numFillCapTime.Value;
            press_ms = fillCapTime * 60000;
            paramChanged = true;
            setSummary();
        }

        private void comboSolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, as after the combo is cleared, or one past the end of the port table
            // is ignored.
            int pos = comboSolution.SelectedIndex; 
            if (pos >= 0 && pos < valvePositions.Length)
            {
                solutionIdx = pos;
                paramChanged = true;
                setSummary();
            }
        }
        #endregion
    } // Class ctrlTaskSyringePump
} // Namespace
