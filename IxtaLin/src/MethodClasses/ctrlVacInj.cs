/*
 * Defines a method-step control that runs a vacuum injection with a syringe pump and lets the user
 * set the injection time and target pressure. SetParams and the two numeric ValueChanged handlers
 * store the parameters; SetParams also computes the estimated duration timeMS, and Run recomputes
 * it when paramChanged is set. Run empties the syringe to waste and closes the vent and waste
 * valves. VacuumInject then pulls the syringe until the transducer reads at or below the target
 * and holds for the injection time, after which Run vents the reservoir and returns the syringe to
 * zero. Pump or transducer failures are thrown, caught in Run and stored in errorMsg with Error
 * status.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using IxtaLin.FS10K_Controls.Snapin;
using ClassLib_Utilities;
using ClassLib_HW;
using AATI.Controls;

namespace IxtaLin.MethodClasses
{
    public partial class ctrlVacInj : ctrlTaskBase
    {
        // time to inject sample
        private int injTime;
        public int InjTime
        {
            get { return injTime; }
        }

        // injection pressure
        private double injPressure;
        public double InjPressure
        {
            get { return injPressure; }
        }

        /// <summary>
        /// Reset at the start of Run; every elapsed time and timeRunningMS update in this class is
        /// measured from it.
        /// </summary>
        DateTime start = DateTime.Now;
        /// <summary>
        /// Both constructors call SetParams, which calls CalcTime_ms, so this starting value is
        /// replaced by C_Config.vacInjRate before any run.
        /// </summary>
        int startRate = C_Config.holdPressRate * 3;
        /// <summary>
        /// Holds the latest transducer reading; WaitForSyringe and the debug blocks overwrite it as
        /// well.
        /// </summary>
        private double pressure;
        private int empty_ms;
        /// <summary>
        /// Set by CalcTime_ms and reused by Run and VacuumInject to estimate the time left and the
        /// loop deadline.
        /// </summary>
        private int pressure_time;
        private int resVolume_uL = 10000;
        /// <summary>
        /// This is the full-stroke target of the vacuum pull and the limit that aborts the
        /// injection; SetParams reloads it from C_Config.srngVolume.
        /// </summary>
        private int syringeVolume_uL = 10000;

        private clsTxtLog debugLog;

        public ctrlVacInj()
        {
            InitializeComponent();

            // This overrides the designer's range with the transducer limits, so the values
            // SetParams clamps to are always accepted by the control.
            numInjPressure.Minimum = (decimal)AppInfo.PressTrans.MinPres_PSI;
            numInjPressure.Maximum = (decimal)AppInfo.PressTrans.MaxPres_PSI;
            taskName = TTaskTypes.VacInject.ToString();
            SetParams(0, 0);
        }

        public ctrlVacInj(ctrlVacInj ctrl)
        {
            InitializeComponent();

            numInjPressure.Minimum = (decimal)AppInfo.PressTrans.MinPres_PSI;
            numInjPressure.Maximum = (decimal)AppInfo.PressTrans.MaxPres_PSI;

            taskName = ctrl.taskName;
            // Only the task name, step and parameters are copied; the snapin and estimate are
            // rebuilt by SetParams.
            methodStep = ctrl.methodStep;
            SetParams(ctrl.injTime, ctrl.injPressure);

        }

        /// <summary>
        /// Values outside the allowed ranges are clamped rather than rejected. For example, an
        /// injection time of 5000 becomes 1800, the designer's maximum for numInjTime.
        /// </summary>
        public void SetParams(int pInjTime, double pInjPressure)
        {
            // check ranges
            if (pInjPressure < AppInfo.PressTrans.MinPres_PSI)
            {
                pInjPressure = AppInfo.PressTrans.MinPres_PSI;
            }

            if (pInjPressure > AppInfo.PressTrans.MaxPres_PSI)
            {
                pInjPressure = AppInfo.PressTrans.MaxPres_PSI;
            }

            // Clamping happens first because NumericUpDown.Value throws
            // ArgumentOutOfRangeException for values outside Minimum..Maximum.
            numInjPressure.Value = (decimal)pInjPressure;

            if ((decimal)pInjTime < numInjTime.Minimum)
            {
                pInjTime = (int)numInjTime.Minimum;
            }

            if ((decimal)pInjTime > numInjTime.Maximum)
            {
                pInjTime = (int)numInjTime.Maximum;
            }

            numInjTime.Value = (decimal)pInjTime;

            injPressure = pInjPressure;
            injTime = pInjTime;

            resVolume_uL = C_Config._RsvVolume;
            syringeVolume_uL = C_Config.srngVolume;

            timeMS = CalcTime_ms();

            // Each call replaces the snapin; Run casts it back to SnpInSyringePump and stops its
            // timer.
            snapin = new SnpInSyringePump();
            ((SnpInSyringePump)snapin).SetPresRangeFill(pInjPressure);
            setSummary();

            // This is cleared last because the Value assignments above can fire the ValueChanged
            // handlers, which set it to true.
            paramChanged = false;
        }

        private void setSummary()
        {
            try
            {
                // For example, a pressure of -3 and a time of 10 produce "Injection pressure:
                // -3.0PSI , Injection time: 10 sec.".
                summary = "Vacuum Injection, Injection pressure: " + injPressure.ToString("###0.0") + "PSI " +
                ", Injection time: " + injTime.ToString() + " sec.";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Vacuum Inject Task Summary");
            }

        }


        /// <summary>
        /// Estimate from the current syringe position and the full stroke. E.g. position 5000, syringe
        /// volume 10000, empty rate 500, vacuum rate 250, injTime 10: 10000 + (40000 + 20) + 10000 + 1000 = 61020 ms.
        /// </summary>
        private int CalcTime_ms()
        {
            // The empty time uses the pump's current position, so the estimate changes with
            // wherever the syringe happens to be when this is called.
            int emptyrate = C_Config.emptyResRate;
            // This also writes the shared startRate field, which VacuumInject sets again before
            // the pull.
            startRate = C_Config.vacInjRate;


            double presetPos = AppInfo.SyringePump.SyringePos;

            // estimate the time to get to pressure
            // time in ms to empty the syringe
            empty_ms = (int)((presetPos / emptyrate) * 1000);
            // time in ms to pull the vacuum
            
            pressure_time = (int)((syringeVolume_uL / (double)startRate) * 1000) + 20;



            return empty_ms + pressure_time + injTime * 1000 + 1000;
        }


        // override run to catch exceptions, e.g. when the pump
        // has difficulty reaching the set positions, and report them as a task error
        public override void Run()
        {
            // A new log object is created on each run; all later debug lines check it for null.
            debugLog = new clsTxtLog(AppInfo.DebugPath + "vacLog.txt");

            timeRunningMS = 0;
            errorMsg = string.Empty;

            start = DateTime.Now;

            flagCancel = false;

            // is param changed, recalc time
            if (paramChanged)
            {
                paramChanged = false;
                // This refreshes the estimate after edits made through the numeric controls since
                // the last SetParams.
                timeMS = CalcTime_ms();
            }

            try
            {
                if (debugLog != null) debugLog.Log("Start Vac Injection");


                clsOpUtils.ZeroPressure();

                // DEBUG
                if (debugLog != null)
                {
                    // These reads only fill the transducer values logged below; pressure is
                    // overwritten before it is used.
                    AppInfo.PressTrans.ReadLowPress(ref pressure);
                    AppInfo.PressTrans.ReadPressure(out pressure);
                    string temp_message = string.Format("Hi= {0}, Low= {1}, raw= {2}, zero offset={3}",
                        AppInfo.PressTrans.Pressure_PSI, AppInfo.PressTrans.PresLow_PSI, AppInfo.PressTrans.Raw_PSI,
                        AppInfo.PressTrans.Pressure_Offset);
                    debugLog.Log(temp_message);
                }
                // END DEBUG

                ((SnpInSyringePump)snapin).SetOperationMsg("Empty the syringe");

                // Only the pump steps check flagCancel; the valve steps around them still run when
                // the task is cancelled.
                if (!flagCancel) EmptySyringe();

                AppInfo.ValveResVent.ValveClose();
                Thread.Sleep(50);
                AppInfo.ValveWaste.ValveClose();
                Thread.Sleep(100);

                timeRunningMS = (int)((DateTime.Now - start).TotalMilliseconds);
                // The estimate is rebuilt from the real emptying time. For example, 6000 ms
                // elapsed, pressure_time 40020 and injTime 10 give 6000 + 40020 + 10000 + 1000 =
                // 57020 ms.
                timeMS = timeRunningMS + pressure_time + injTime * 1000 + 1000; // add 1 sec - just in case

                ((SnpInSyringePump)snapin).SetOperationMsg("Vacuum injection");

                if (!flagCancel) VacuumInject();

                if (debugLog != null) debugLog.Log("Injection complete");

            
                // open vent valve to avoid overpressure on reservoir
                AppInfo.ValveResVent.ValveOpen();
                System.Threading.Thread.Sleep(50);


                // return syringe to 0 at slowish rate
                if (!AppInfo.SyringePump.SetFlowRate(C_Config.emptyResRate))
                {
                    // A throw here lands in the catch below, so the vent close and waste pulse
                    // that follow are skipped.
                    throw new Exception("Error setting flow:" + C_Config.emptyResRate.ToString());
                }

                if (debugLog != null) debugLog.Log("empty syringe");

                if (!AppInfo.SyringePump.SetSyringPos(0))
                {
                    throw new Exception("Syring pump positioning error.");
                }

                WaitForSyringe();

                if (debugLog != null) debugLog.Log("empty complete");

                // close valves and move syringe to waste for venting
                AppInfo.ValveResVent.ValveClose();
                Thread.Sleep(50);
                AppInfo.ValveWaste.ValveOpen();
                Thread.Sleep(400);
                AppInfo.ValveWaste.ValveClose();

                if (debugLog != null) debugLog.Log("move syringe to update volume");

                // The pump valve is returned to the waste position, the same position EmptySyringe
                // uses at the start of a run.
                if (!AppInfo.SyringePump.SetValvePos(0))
                {
                    throw new Exception("Error setting valve to Waste");
                }

                WaitForSyringe();

                if (debugLog != null) debugLog.Log("Ready for another operation");

            }
            catch (Exception ex)
            {
                // Any step that throws ends the sequence here, and the remaining steps are
                // skipped.
                status = TTaskStatus.Error;
                clsLog.ErrorLog("Exception", "Vacuum Inject, " + ex.Message);
                errorMsg = ex.Message;
            }

            if (flagCancel)
            {
                // A cancel, whether from outside or from the syringe limit in VacuumInject,
                // shrinks the estimate to the real elapsed time.
                timeMS = (int)((DateTime.Now - start).TotalMilliseconds);
            }

            // This runs after both a normal finish and a caught error.
            snapin.StopTimer();
        }


        private void EmptySyringe()
        {
            // setup to move syring to waste
            if (!AppInfo.SyringePump.SetValvePos(0))
            {
                throw new Exception("Error setting valve to Waste");
            }

            WaitForSyringe();

            // The 100 ms pause comes after the valve move and before the flow-rate command.
            Thread.Sleep(100);

            if (!AppInfo.SyringePump.SetFlowRate(C_Config.emptyResRate))
            {
                throw new Exception("Error setting flow:" + C_Config.emptyResRate.ToString());
            }

            if (!AppInfo.SyringePump.SetSyringPos(0))
            {
                throw new Exception("Syring pump positioning error.");
            }

            WaitForSyringe();
        }

        private void VacuumInject()
        {
            bool flagPressRampComplete = false;
            // Valve position 1 connects the pump to the reservoir, according to the error text;
            // position 0 is waste.
            if (!AppInfo.SyringePump.SetValvePos(1))
            {
                throw new Exception("Error setting valve to Reservoir");
            }

            WaitForSyringe();

            Thread.Sleep(0);

            // set the injection rate
            startRate = C_Config.vacInjRate;

            // calculate the end of the injection
            DateTime dtEndTime = DateTime.Now.AddSeconds(injTime + pressure_time / 1000 + 30);

            AppInfo.SyringePump.SetFlowRate(startRate);
            Thread.Sleep(50);
            // This starts a full-stroke pull at the vacuum rate; the loop below stops the pump
            // once the target is reached.
            AppInfo.SyringePump.SetSyringPos(syringeVolume_uL);
            Thread.Sleep(100);

            // positive pressure normally after valve switch.  Set initail measurement to this pressure
            AppInfo.PressTrans.ReadPressure(out pressure);
           
            Thread.Sleep(80);

            DateTime dtStartingTime = DateTime.Now;


            // wait for the injection time to pass
            while (dtEndTime > DateTime.Now && !flagCancel)
            {
                // DEBUG
                if (debugLog != null)
                {
                    AppInfo.PressTrans.ReadLowPress(ref pressure);
                    AppInfo.PressTrans.ReadPressure(out pressure);
                    string temp_message = string.Format("Hi= {0}, Low= {1}, raw= {2}, zero offset={3}",
                        AppInfo.PressTrans.Pressure_PSI, AppInfo.PressTrans.PresLow_PSI, AppInfo.PressTrans.Raw_PSI,
                        AppInfo.PressTrans.Pressure_Offset);
                    debugLog.Log(temp_message);
                }
                // END DEBUG

                // read the pressure
                if (!AppInfo.PressTrans.ReadPressure(out pressure))
                {
                    throw new Exception("Error reading pressure");
                }

                // if the vacuum has not reached the target pressure, keep pulling the syringe
                if (pressure > injPressure)
                {
                    // The move is reissued only when the pump is idle and short of full stroke.
                    // After the ramp, the flow rate is holdPressRate, so these restarts run at the
                    // hold rate.
                    if ((AppInfo.SyringePump.GetStatus() != KloehnStatus.BUSY) && (AppInfo.SyringePump.SyringePos < syringeVolume_uL))
                    {
                        AppInfo.SyringePump.SetSyringPos(syringeVolume_uL);
                    }

                    
                }
                else
                {
                    // The pump is stopped on every pass at or below the target; the block below
                    // runs only on the first such pass.
                    AppInfo.SyringePump.Stop();
                    if (!flagPressRampComplete)
                    {
                        flagPressRampComplete = true;
                        timeRunningMS = (int) (DateTime.Now - start).TotalMilliseconds;
                        // For example, pressure reached at 25000 ms with injTime 10 gives a new
                        // estimate of 25000 + 10000 + 1000 = 36000 ms.
                        timeMS = timeRunningMS + injTime * 1000 + 1000;
                        // The injection period is counted from reaching pressure, and the 30 s
                        // margin is dropped.
                        dtEndTime = DateTime.Now.AddSeconds(injTime);
                        // at pressure, switch to hold rate
                        Thread.Sleep(50);
                        startRate = C_Config.holdPressRate;
                        if (!AppInfo.SyringePump.SetFlowRate(startRate))
                        {
                            throw new Exception("Error setting flow rate: " + startRate.ToString());
                        }
                        Thread.Sleep(50);
                    }

                }

                // if the syringe pump doest maintain pressure within time
                if (AppInfo.SyringePump.SyringePos >= syringeVolume_uL)
                {
                    AppInfo.SyringePump.Stop();
                    // Setting flagCancel here also makes Run replace timeMS with the elapsed time
                    // after its catch.
                    flagCancel = true;
                    // The catch in Run takes over from here, so the vent and pump reset steps in
                    // Run do not run after this throw; they are done here instead.
                    VentAndResetSyringe();
                    throw new Exception("Syring pump failed to reach vac: " + injPressure.ToString());

                }

                // This is the polling interval between pressure reads.
                Thread.Sleep(50);


                // update overal system run time
                timeRunningMS = (int)((DateTime.Now - start).TotalMilliseconds);

            } // while dttime

            AppInfo.SyringePump.Stop();

            // The loop hit its deadline without the pressure ever reaching the target.
            if (!flagPressRampComplete && !flagCancel)
            {
                VentAndResetSyringe();
                throw new Exception("Syring pump failed to reach vac: " + injPressure.ToString());
            }

            if (flagCancel)
            {
                // This overwrites the injTime parameter with the whole seconds since the pull
                // began; 12.8 s becomes 12. numInjTime and the summary are not updated.
                injTime = (int)((DateTime.Now - dtStartingTime).TotalSeconds);
            }

        } // inject

        // open the vent and return the syringe to 0 before an injection error is raised
        private void VentAndResetSyringe()
        {
            // The reservoir is vented first, then the pump is driven back to 0 at the empty rate,
            // and the call blocks until the pump is idle.
            AppInfo.ValveResVent.ValveOpen();
            Thread.Sleep(50);
            AppInfo.SyringePump.SetFlowRate(C_Config.emptyResRate);
            AppInfo.SyringePump.SetSyringPos(0);
            WaitForSyringe();
        }

        // wait while the syringe pump is busy
        private void WaitForSyringe()
        {
            // While it waits, this keeps timeRunningMS and the pressure reading current, so
            // progress still advances during pump moves.
            while (AppInfo.SyringePump.GetStatus() == KloehnStatus.BUSY)
            {
                System.Threading.Thread.Sleep(100);
                timeRunningMS = (int)((DateTime.Now - start).TotalMilliseconds);
                AppInfo.PressTrans.ReadPressure(out pressure);
            }
        }

        private void numInjTime_ValueChanged(object sender, EventArgs e)
        {
            // This runs for user edits and for the Value assignments in SetParams; paramChanged
            // makes Run recompute timeMS.
            injTime = (int)numInjTime.Value;
            paramChanged = true;
            setSummary();
        }

        private void numInjPressure_ValueChanged(object sender, EventArgs e)
        {
            // The control's range comes from the transducer limits set in the constructor, so this
            // value is already within them.
            injPressure = (double)numInjPressure.Value;
            paramChanged = true;
            setSummary();
        }
    }


}
