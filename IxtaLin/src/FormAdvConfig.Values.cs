/*
 * Moves the advanced configuration between the shared C_Config settings and this form's controls,
 * and sets the form's captions from clsLanguage. ShowValues fills every tab from C_Config through
 * the Set* methods. GetValuesFromScreen copies the controls back through the matching Get*
 * methods, in the same tab order. WriteINI then saves whatever C_Config holds and reports the
 * result in labStatus. Stage positions become tray and row selections through AppInfo helpers and
 * back again, and solution volumes are converted between the millilitres shown on screen and the
 * microlitres kept in C_Config.
 */
using System;
using System.Windows.Forms;

using ClassLib_Utilities;

using RALMENEX.Utility;

using ClassLib_HW;

using ClassLib_AutoDataProcessing;

namespace IxtaLin
{
	/// <summary>
	/// Description of AdvConfig.
	/// </summary>
  public partial class FormAdvConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Looks up each caption by its English key and assigns it only when the lookup is not
        /// empty. An empty result leaves the designer text in place, so a missing language entry
        /// never blanks a control. A single key can feed several controls, as with the unit labels
        /// further down. A key can also be looked up twice for different controls, as "Stage" is
        /// for the tab and for the simulation check box.
        /// </summary>
        private void TranslateText()
        {
            // Holds the result of each lookup. The assignment inside every condition fetches the
            // text and tests it in one step, so the value is only valid inside the branch that
            // follows.
            string returnText;

            if ((returnText = clsLanguage.GetText(@"Fragment Analyzer Parameters")) != string.Empty)
            {
                Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Open")) != string.Empty)
            {
                btnOpen.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Save")) != string.Empty)
            {
                btnSave.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Cancel")) != string.Empty)
            {
                btnCancel.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"General")) != string.Empty)
            {
                tabGeneral.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Camera")) != string.Empty)
            {
                tabCamera.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Pumping")) != string.Empty)
            {
                tabPumping.Text = returnText;
            }
            // The same "Stage" key is looked up again for checkSimStage, so the tab and that check
            // box always show the same translation.
            if ((returnText = clsLanguage.GetText(@"Stage")) != string.Empty)
            {
                tabStage.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Solutions")) != string.Empty)
            {
                tabSolutions.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Simulate")) != string.Empty)
            {
                tabSimulate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Misc")) != string.Empty)
            {
                tabMisc.Text = returnText;
            }
            //groupBoxDevice
            if ((returnText = clsLanguage.GetText(@"Device")) != string.Empty)
            {
                groupBoxDevice.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Application Name")) != string.Empty)
            {
                labelAppName.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Device Serial Number")) != string.Empty)
            {
                labelDeviceSerial.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Data path root")) != string.Empty)
            {
                labelPathroot.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Filter Wave Length")) != string.Empty)
            {
                labelFilterWaveLength.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"nm")) != string.Empty)
            {
                labelnm.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Real time cross talk")) != string.Empty)
            {
                checkXTalk.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"TrayNameResults")) != string.Empty)
            {
                checkTrayNameResults.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Real time baseline correction")) != string.Empty)
            {
                checkRTBaseline.Text = returnText;
            }
            // groupBoxExposure
            if ((returnText = clsLanguage.GetText(@"Exposure")) != string.Empty)
            {
                groupBoxExposure.Text = returnText;
                labelExposure.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Exposures per frame")) != string.Empty)
            {
                labelExposuresPerFrame.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Frame time")) != string.Empty)
            {
                labelFrameTime.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"ms. Shutter speed")) != string.Empty)
            {
                labelmsShutterspeed.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"ms. Time per data point")) != string.Empty)
            {
                labelmsTimeperdatapoint.Text = returnText;
            }
            // groubBoxRun
            if ((returnText = clsLanguage.GetText(@"Run")) != string.Empty)
            {
                groupBoxRun.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Pixels to bin")) != string.Empty)
            {
                labelPixelstoBin.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Number of pixels to average around capillary location")) != string.Empty)
            {
                labelAveCapPixels.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Moving Window Width")) != string.Empty)
            {
                labelMovingWindowWidth.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Number of pixels averaged to smooth real time data")) != string.Empty)
            {
                labelAveDataPixels.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Virtual Windows")) != string.Empty)
            {
                labelVirtualWindows.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Time delay integration windows")) != string.Empty)
            {
                labelTimeDelayIntegration.Text = returnText;
            }
            // groupPumping
            if ((returnText = clsLanguage.GetText(@"Water dip delay")) != string.Empty)
            {
                labelWaterDipDelay.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Vent valve delay")) != string.Empty)
            {
                labelVentValveDelay.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Empty res rate")) != string.Empty)
            {
                labelEmptyResRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Fill res rate")) != string.Empty)
            {
                labelFillResRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Fill capillary rate")) != string.Empty)
            {
                labelFillCapRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Hold press rate")) != string.Empty)
            {
                labelHoldPresRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"F-Port Purge vent rate")) != string.Empty)
            {
                labelPushRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"F-Port Purge vent cycles")) != string.Empty)
            {
                labPurgeVentCycles.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Vacuum Inj rate")) != string.Empty)
            {
                labelVacuumInjRate.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Fill cap time")) != string.Empty)
            {
                labelFillCapTime.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Fill cap pressure")) != string.Empty)
            {
                labelFillCapPressure.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Pull down pressure")) != string.Empty)
            {
                labelPullDownPres.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"F-Port Purge vol")) != string.Empty)
            {
                labelPurgeVol.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Reservoir prime vol")) != string.Empty)
            {
                labelReservoirPrimeVol.Text = returnText;
            }
            // Only labelSec1 and labelSec3 take this text. Any other seconds label keeps its
            // designer caption.
            if ((returnText = clsLanguage.GetText(@"Seconds")) != string.Empty)
            {
                labelSec1.Text = returnText;
                labelSec3.Text = returnText;
            }
            // One translated unit string is shared by all six rate unit labels, so they cannot
            // show different spellings.
            if ((returnText = clsLanguage.GetText(@"uL/s")) != string.Empty)
            {
                labeluLs1.Text = returnText;
                labeluLs2.Text = returnText;
                labeluLs3.Text = returnText;
                labeluLs4.Text = returnText;
                labeluLs5.Text = returnText;
                labeluLs6.Text = returnText;
            }
            // Only labelUL1 and labelUL3 take this text.
            if ((returnText = clsLanguage.GetText(@"uL")) != string.Empty)
            {
                labeluL1.Text = returnText;
                labeluL3.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Minutes")) != string.Empty)
            {
                labelMinutes.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"PSI")) != string.Empty)
            {
                labelPSI1.Text = returnText;
                labelPSI2.Text = returnText;
            }
            //groupStage
            if ((returnText = clsLanguage.GetText(@"Buffer 96 Cap Tray")) != string.Empty)
            {
                labelBuffer96Tray.Text = returnText + ":";
            }
            if ((returnText = clsLanguage.GetText(@"Buffer 12 Cap Tray")) != string.Empty)
            {
                labelBuffer48Tray.Text = returnText + ":";
            }
            if ((returnText = clsLanguage.GetText(@"Storage 96 Cap Tray")) != string.Empty)
            {
                labelStorage96Tray.Text = returnText + ":";
            }
            if ((returnText = clsLanguage.GetText(@"Storage 12 Cap Tray")) != string.Empty)
            {
                labelStorage48Tray.Text = returnText + ":";
            }
            // Both row labels get the same translated word followed by a colon, as with the tray
            // labels above.
            if ((returnText = clsLanguage.GetText(@"Row")) != string.Empty)
            {
                labelRow1.Text = returnText + ":";
                labelRow2.Text = returnText + ":";

            }
            // groupSolutions
            if ((returnText = clsLanguage.GetText(@"Gel 1 Minimum Volume")) != string.Empty)
            {
                labelGel1MinimumVolume.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Gel 2 Minimum Volume")) != string.Empty)
            {
                labelGel2MinimumVolume.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Cond Minimum Volume")) != string.Empty)
            {
                labelCondMinimumVolume.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Max Waste Volume")) != string.Empty)
            {
                labelMaxWasteVolume.Text = returnText;
            }
            // These unit labels sit beside the volume boxes that SetSolutions fills in
            // millilitres.
            if ((returnText = clsLanguage.GetText(@"mL")) != string.Empty)
            {
                labelmL2.Text = returnText;
                labelmL4.Text = returnText;
                labelmL6.Text = returnText;
                labelmL8.Text = returnText;
            }
            // groupSimIO
            if ((returnText = clsLanguage.GetText(@"Simulate Individual I/O")) != string.Empty)
            {
                groupSimIO.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Simulate I/O")) != string.Empty)
            {
                checkSimIO.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Simulate Camera")) != string.Empty)
            {
                checkSimCamera.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Stage")) != string.Empty)
            {
                checkSimStage.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Pump")) != string.Empty)
            {
                checkSimPump.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Reservoir Vent Valve")) != string.Empty)
            {
                checkSimResValve.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Waste Valve")) != string.Empty)
            {
                checkSimWasteValve.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Pressure Transducer")) != string.Empty)
            {
                checkSimPress.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"High Voltage")) != string.Empty)
            {
                checkSimHV.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"LED")) != string.Empty)
            {
                checkSimLED.Text = returnText;
            }
            // groupBoxHVChecks
            if ((returnText = clsLanguage.GetText(@"HV Checks")) != string.Empty)
            {
                groupBoxHVChecks.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Voltage tolerance")) != string.Empty)
            {
                labelVoltageTolerance.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Current Minimum")) != string.Empty)
            {
                labelCurrentMinimum.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Current Maximum")) != string.Empty)
            {
                labelCurrentMaximum.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Max Set Voltage")) != string.Empty)
            {
                labelMaxSetVoltage.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Min Separation Current")) != string.Empty)
            {
                labelMinSeparationCurrent.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Max Separation Current")) != string.Empty)
            {
                labelMaxSeparationCurrent.Text = returnText;
            }
            //groupBoxFlags
            if ((returnText = clsLanguage.GetText(@"Flags")) != string.Empty)
            {
                groupBoxFlags.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write Pump I/O log")) != string.Empty)
            {
                checkPumpLog.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write Stage I/O log")) != string.Empty)
            {
                checkStageLog.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write HV Board I/O log")) != string.Empty)
            {
                checkHVLog.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write Frame Rate Time log")) != string.Empty)
            {
                checkFrameRateLog.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write Exposure Time log")) != string.Empty)
            {
                checkExpTimeLog.Text = returnText;
            }
            if ((returnText = clsLanguage.GetText(@"Write raw 2D file")) != string.Empty)
            {
                checkRaw2D.Text = returnText;
            }
        }
        /// <summary>
        /// Saves the configuration and reports success or failure in labStatus. It only saves what
        /// C_Config currently holds, so screen edits reach the file only if GetValuesFromScreen has
        /// run before it.
        /// </summary>
        private void WriteINI()
        {
            string returnText;

            // WriteConfiguration returns true when the save succeeded. Any other result takes the
            // error branch.
            if (C_Config.WriteConfiguration()==true)
            {
                if ((returnText = clsLanguage.GetText(@"Save OK")) != string.Empty)
                {
                    labStatus.Text = returnText;
                }
                else
                {
                    // This English fallback is used when no translation exists, so the status
                    // label is never left blank after a save.
                    labStatus.Text = "Save OK";
                }
            }
            else
            {
                if ((returnText = clsLanguage.GetText(@"Error saving")) != string.Empty)
                {
                    labStatus.Text = returnText;
                }
                else
                {
                    // Same fallback pattern for the failure message.
                    labStatus.Text = "Error saving";
                }
            }
        }
        /// <summary>
        /// Fills every tab from C_Config. The order of calls matches GetValuesFromScreen, so each
        /// tab is read back from the same controls it was written to.
        /// </summary>
        private void ShowValues()
        {
            SetGeneral();
            SetCamera();
            SetPump();
            SetStage();
            SetSolutions();
            SetSimFlags();
            SetMisc();
        }
        /// <summary>
        /// Copies every tab back into C_Config. GetGeneral can also write the report settings and
        /// change AppInfo.DataPath, and GetMisc can raise userManPathChanged. So this call has
        /// effects beyond C_Config even before WriteINI runs.
        /// </summary>
        private void GetValuesFromScreen()
        {
            GetGeneral();
            GetCamera();
            GetPump();
            GetStage();
            GetSolutions();
            GetSimFlags();
            GetMisc();
        }
        /// <summary>
        /// Reads the General tab text boxes and check boxes into C_Config. It also syncs the
        /// automated report setting and the application data path.
        /// </summary>
        private void GetGeneral()
        {
            C_Config.appName = textAppName.Text;
            C_Config._DeviceName = textDeviceSN.Text;
            // Casting the decimal control value to int drops any fraction toward zero. For
            // example, 488.9 becomes 488.
            C_Config._BlueWavelength = (int)numWaveLength.Value;
            C_Config.pathRoot = textRootPath.Text;
            C_Config.dataPath = textDataPath.Text;
            C_Config.proSizePath = textProSizeLocation.Text;
            C_Config.bRTXTalk = checkXTalk.Checked;
            C_Config.bRsltsFileTrayName = checkTrayNameResults.Checked;
            C_Config.bRTBaseline = checkRTBaseline.Checked;
            // The report application is only written when it differs from the stored value. An
            // unchanged box causes no call to WriteSettings.
            if (clsConfigReport.Instance.ReportApp != textAutomatedReport.Text)
            {
                clsConfigReport.Instance.ReportApp = textAutomatedReport.Text;
                // WriteSettings runs right after the new value is set, so clsConfigReport stores
                // it at once, independent of WriteINI. C_Config.reportApp is only updated inside
                // this branch.
                clsConfigReport.Instance.WriteSettings();
                C_Config.reportApp = textAutomatedReport.Text;
            }

            // An empty data path box still clears C_Config.dataPath above, but it leaves
            // AppInfo.DataPath at its previous value.
            if (C_Config.dataPath.Length > 0)
            {
                AppInfo.DataPath = C_Config.dataPath;
            }
        }
        /// <summary>
        /// Reads the camera and binning controls into C_Config. Exposure is kept as a double, and
        /// every other value is truncated to int.
        /// </summary>
        private void GetCamera()
        {
            C_Config._CamExposureMS = (double)numExposure.Value;
            C_Config._ExposuresPerImage = (int)numExpCount.Value;
            C_Config._ReadSampleMS = (int)numFrameTime.Value;
            C_Config._RunPixelsBin = (int)numBin.Value;
            C_Config._RunMovingWinWid = (int)numMovingWin.Value;
            C_Config.runVirtualWin = (int)numVirtualWin.Value;
            C_Config.binX = (int)numBinX.Value;
            C_Config.binY = (int)numBinY.Value;
            // SelectedIndex is -1 when no rotation is chosen, and that value is stored unchanged.
            // SetCamera only applies a stored index that is less than the item count.
            C_Config.rotate = comboRotateImage.SelectedIndex;

        }
        /// <summary>
        /// Reads the pumping tab into C_Config. Each numeric box is truncated to int, and each
        /// check box becomes a bool.
        /// </summary>
        private void GetPump()
        {
            C_Config.dipDelay = (int)numWaterDipDel.Value;
           C_Config._VentDelay = (int)numVentVlvDelay.Value;
            C_Config.emptyResRate = (int)numEmptyResRate.Value;
            C_Config.fillResRate = (int)numFillResRate.Value;
            C_Config.fillCapRate = (int)numFillCapRate.Value;
            C_Config.holdPressRate = (int)numHoldPressRate.Value;
            C_Config.vacInjRate = (int)numVacInjRate.Value;
            C_Config.PurgeVol = (int)numPurgeVol.Value;
            C_Config.PurgeCycles = (int)numPurgeCycles.Value;
            C_Config.PurgeRate = (int)numPurgeRate.Value;
            C_Config.PushRate = (int)numPushRate.Value;
            C_Config.PullRate = (int)numPullRate.Value;
            C_Config.pushPullVol = (int)numPushPullVol.Value;
            C_Config.pushPullCycles = (int)numPushPullCycles.Value; 
            C_Config.fillCapTime = (int)numFillCapTime.Value;
            C_Config.condTime = (int)numCondTime.Value;
            C_Config.fillCapPress = (int)numFillCapPress.Value;
            C_Config.pulldownPSI = (int)numPullToPress.Value;
            C_Config.refVentClosed = checkRefillVent.Checked;
            C_Config.purgeVentClose = checkPurgeVent.Checked;
            C_Config.resPrimeVol = (int)numResPrimeVol.Value;
            C_Config.dumpToWaste = checkDumpToWaste.Checked;
            C_Config.RsvFPortMod = checkRsvFPortMod.Checked;

        }
        /// <summary>
        /// Turns the tray and row selections on the Stage tab into stage positions. A position is
        /// only stored when the AppInfo lookup does not return FS10K_StagePositions.Last, so a
        /// failed lookup keeps the configured value.
        /// </summary>
        private void GetStage()
        {
            // Row index passed to GetAbsStagePos. It starts at 0, so a blank row box in the first
            // row-based block gives row 0.
            int idx=0;
            // This starting value is always replaced by the first lookup before it is used.
            FS10K_StagePositions pos = FS10K_StagePositions.Park;

            //buffer 96
            pos = AppInfo.getTrayNumberFromName(comboBuf96.Text);
            // Last is the value that means no position was found for the chosen tray name. In that
            // case PosBuf96 is left unchanged.
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosBuf96 = pos;
            }

            // storage 96
            pos = AppInfo.getTrayNumberFromName(comboStorage96.Text);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosStorage96 = pos;
            }

            // buffer 48

            if (comboRowBuf48.Text.Trim().Length > 0)
            {
                // Only the first character of the row text is used, as an offset from 'A'. For
                // example, "A" gives 0 and "C" gives 2.
                idx = comboRowBuf48.Text[0] - 'A';
            }
            // The row index and the tray combo's SelectedIndex are combined into one absolute
            // stage position. SetStage splits it back apart with GetTrayIdx and GetRowIdx.
            pos = AppInfo.GetAbsStagePos(idx, comboTrayBuf48.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosBuf48 = pos;
            }
			//buffer 24
            if (comboRowBuf24.Text.Trim().Length > 0)
            {
                idx = comboRowBuf24.Text[0] - 'A';
            }
            pos = AppInfo.GetAbsStagePos(idx, comboTrayBuf24.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosBuf24 = pos;
            }

            // buffer 12
            if (comboRowBuf12.Text.Trim().Length > 0)
			{
			    idx = comboRowBuf12.Text[0] - 'A';
			}
			pos = AppInfo.GetAbsStagePos(idx, comboTrayBuf12.SelectedIndex);
			if (FS10K_StagePositions.Last != pos)
			{
			    C_Config.PosBuf12 = pos;
			}

            // storage 48
            if (comboRowStorage48.Text.Trim().Length > 0)
            {
                idx = comboRowStorage48.Text[0] - 'A';
            }
            pos = AppInfo.GetAbsStagePos(idx, comboTrayStorage48.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosStorage48 = pos;
            }
            // storage 24
            if (comboRowStorage24.Text.Trim().Length > 0)
            {
                idx = comboRowStorage24.Text[0] - 'A';
            }
            pos = AppInfo.GetAbsStagePos(idx, comboTrayStorage24.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosStorage24 = pos;
            }

            // storage 12
            if (comboRowStorage12.Text.Trim().Length > 0)
            {
                idx = comboRowStorage12.Text[0] - 'A';
            }
            pos = AppInfo.GetAbsStagePos(idx, comboTrayStorage12.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosStorage12 = pos;
            }

            // waste
            if (comboRowWaste.Text.Trim().Length > 0)
            {
                idx = comboRowWaste.Text[0] - 'A';
            }
            pos = AppInfo.GetAbsStagePos(idx, comboTrayWaste.SelectedIndex);
            if (FS10K_StagePositions.Last != pos)
            {
                C_Config.PosWaste = pos;
            }
            // Stored unconditionally, unlike the positions above.
            C_Config.gelToBuff = checkGelToBuff.Checked;

        }
        /// <summary>
        /// Converts the millilitre values shown on screen to microlitres by multiplying by 1000
        /// before truncating. For example, 1.5 mL becomes 1500, and 0.0004 mL becomes 0.
        /// </summary>
        private void GetSolutions()
        {
            // convert to uL
            C_Config.minGel1Vol = (int)(numMinGel1.Value * 1000);
            C_Config.minGel2Vol = (int)(numMinGel2.Value * 1000);
            C_Config.minCondVol = (int)(numMinCond.Value * 1000);
            C_Config.maxWasteVol = (int)(numMaxWaste.Value * 1000);
            // The run count is not a volume, so it is copied without scaling.
            C_Config.NumRunsBeforeFullConditioning = (int)numRunsBeforeFullConditioning.Value;
        }
        /// <summary>
        /// Reads the simulation check boxes into C_Config. When the master simulate I/O box is
        /// checked, the seven individual I/O boxes are first reset to their stored values.
        /// </summary>
        private void GetSimFlags()
        {
            // With the master box checked, any edits to these seven boxes are replaced by the
            // current C_Config values. The stored flags therefore cannot change while I/O
            // simulation is on.
            if (checkSimIO.Checked == true)
            {
                checkSimStage.Checked = C_Config._SimStage;
                checkSimPump.Checked =C_Config._SimPump;
                checkSimResValve.Checked = C_Config._SimVlvCap;
                checkSimWasteValve.Checked = C_Config._SimVlvWst;
                checkSimPress.Checked = C_Config._SimPrsSns;
                checkSimHV.Checked = C_Config._SimPwrSply;
                checkSimLED.Checked = C_Config.simLED;
            }

            // The stores happen after the reset above. In the master-checked case, the individual
            // flags are written back with the values they already had.
            C_Config._SimIO = checkSimIO.Checked;
            C_Config._SimStage = checkSimStage.Checked;
            C_Config._SimPump = checkSimPump.Checked;
            C_Config._SimVlvCap = checkSimResValve.Checked;
            C_Config._SimVlvWst = checkSimWasteValve.Checked;
            C_Config._SimPrsSns = checkSimPress.Checked;
            C_Config._SimPwrSply = checkSimHV.Checked;
            C_Config.simLED = checkSimLED.Checked;
            // Camera and pressure pump board simulation are outside the master reset, so they are
            // always taken from their boxes.
            C_Config._SimCam = checkSimCamera.Checked;
            C_Config.simPressPumpbd = checkPressPumpBd.Checked;

        }
        /// <summary>
        /// Reads the HV limits, the diagnostic log flags and the document paths into C_Config.
        /// </summary>
        private void GetMisc()
        {
            // The HV limits are truncated to int like the other numeric boxes.
            C_Config.hv_Tolarance_V = (int)numTolerance_V.Value;
            C_Config.hv_Min_uA = (int)numMinCurrent.Value;
            C_Config.hv_Max_uA = (int)numMaxCurrent.Value;
            C_Config.hv_CheckTime = (int)numHvCheckTime.Value;

            C_Config.diagPump = checkPumpLog.Checked;
            C_Config.diagHV = checkHVLog.Checked;
            C_Config.diagStage = checkStageLog.Checked;
            C_Config.logFrameTime = checkFrameRateLog.Checked;
            C_Config.logCamExTime = checkExpTimeLog.Checked;
            C_Config._DataDefault2D = checkRaw2D.Checked;

            // The comparison has to run before UserManualPath is overwritten below. Otherwise the
            // old and new paths would always match.
            if (false==C_Config.UserManualPath.Equals(textUserMan.Text))
            {
                // The flag is only ever set here, never cleared, so it stays true once any change
                // has been read from the screen.
                userManPathChanged = true;
            }
            C_Config.UserManualPath = textUserMan.Text;
            C_Config.videosPath = textVideosPath.Text;
        }
        /// <summary>
        /// Copies C_Config's general settings into the General tab. It is the inverse of
        /// GetGeneral, except that the report application comes from C_Config.reportApp rather than
        /// clsConfigReport.
        /// </summary>
        private void SetGeneral()
        {
            textAppName.Text =C_Config.appName;
            textDeviceSN.Text = C_Config._DeviceName;
            // Numeric boxes are set through SafeSet rather than by assigning Value directly. The
            // stored int is cast to decimal to match the control's value type.
            SafeSet(numWaveLength, (decimal)C_Config._BlueWavelength);
            textRootPath.Text = C_Config.pathRoot;
            textDataPath.Text = C_Config.dataPath;
            textProSizeLocation.Text = C_Config.proSizePath;
            checkXTalk.Checked = C_Config.bRTXTalk;
            checkTrayNameResults.Checked = C_Config.bRsltsFileTrayName;
            checkRTBaseline.Checked = C_Config.bRTBaseline;
            textAutomatedReport.Text = C_Config.reportApp;
        }
        /// <summary>
        /// Copies the camera and binning settings into their numeric boxes through SafeSet.
        /// </summary>
        private void SetCamera()
        {
            SafeSet(numExposure, (decimal)C_Config._CamExposureMS);
            SafeSet(numExpCount, C_Config._ExposuresPerImage);
            SafeSet(numFrameTime, C_Config._ReadSampleMS);
            SafeSet(numBin, C_Config._RunPixelsBin);
            SafeSet(numMovingWin, C_Config._RunMovingWinWid);
            SafeSet(numVirtualWin, C_Config.runVirtualWin);
            SafeSet(numBinX, C_Config.binX);
            SafeSet(numBinY, C_Config.binY);
            // A stored index equal to or beyond the item count is skipped. That leaves the combo's
            // current selection in place.
            if (C_Config.rotate < comboRotateImage.Items.Count)
            {
                comboRotateImage.SelectedIndex = C_Config.rotate;
            }

        }
        /// <summary>
        /// Copies each pumping value into its numeric box through SafeSet, and each flag into its
        /// check box. It mirrors GetPump field for field.
        /// </summary>
        private void SetPump() 
        {
            SafeSet(numWaterDipDel, C_Config.dipDelay);
			SafeSet(numVentVlvDelay, C_Config._VentDelay);
            SafeSet(numEmptyResRate, C_Config.emptyResRate);
            SafeSet(numFillResRate, C_Config.fillResRate);
            SafeSet(numFillCapRate, C_Config.fillCapRate);
            SafeSet(numHoldPressRate, C_Config.holdPressRate);
            SafeSet(numVacInjRate, C_Config.vacInjRate);
            SafeSet(numPurgeRate, C_Config.PurgeRate);
            SafeSet(numPurgeVol, C_Config.PurgeVol);
            SafeSet(numPurgeCycles, C_Config.PurgeCycles);
            SafeSet(numPushRate, C_Config.PushRate);
            SafeSet(numPullRate, C_Config.PullRate);
            SafeSet(numPushPullCycles, C_Config.pushPullCycles);
            SafeSet(numPushPullVol, C_Config.pushPullVol);
            SafeSet(numFillCapTime, C_Config.fillCapTime);
            SafeSet(numCondTime, C_Config.condTime);
            // fillCapPress is cast to decimal explicitly before being passed to SafeSet.
            SafeSet(numFillCapPress, (decimal)C_Config.fillCapPress);
            SafeSet(numPullToPress, C_Config.pulldownPSI);
            checkRefillVent.Checked = C_Config.refVentClosed;
            checkPurgeVent.Checked = C_Config.purgeVentClose;
            SafeSet(numResPrimeVol, C_Config.resPrimeVol);
            checkDumpToWaste.Checked = C_Config.dumpToWaste;
            checkRsvFPortMod.Checked = C_Config.RsvFPortMod;

        }

        /// <summary>
        /// Selects tray and row combo entries that match the stored stage positions. This reverses
        /// the conversion done in GetStage.
        /// </summary>
        private void SetStage()
        {
            int idx, row;
            // buffer 96
            idx = AppInfo.GetTrayIdx(C_Config.PosBuf96);
            if (idx!=-1)
            {
                comboBuf96.SelectedIndex = idx;
            }

            // storage 96
            idx = AppInfo.GetTrayIdx(C_Config.PosStorage96);
            if (idx != -1)
            {
                comboStorage96.SelectedIndex = idx;
            }
            //buffer 48
            idx = AppInfo.GetTrayIdx(C_Config.PosBuf48);
            // GetRowIdx takes the row combo as well as the position, and the result is used as an
            // index into that combo's items.
            row = AppInfo.GetRowIdx(comboRowBuf48, C_Config.PosBuf48);   
            // Both the tray and row indexes are range-checked against their combos, so an index
            // that does not fit leaves that combo's selection unchanged instead of being assigned.
            if ((idx >= 0) && (idx < comboTrayBuf48.Items.Count))
            {
                comboTrayBuf48.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowBuf48.Items.Count))
            {
                comboRowBuf48.SelectedIndex = row;
            }
            // buffer 24
            idx = AppInfo.GetTrayIdx(C_Config.PosBuf24);
            row = AppInfo.GetRowIdx(comboRowBuf24, C_Config.PosBuf24);
            if ((idx >= 0) && (idx < comboTrayBuf24.Items.Count))
            {
                comboTrayBuf24.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowBuf24.Items.Count))
            {
                comboRowBuf24.SelectedIndex = row;
            }

            //buffer 12
            idx = AppInfo.GetTrayIdx(C_Config.PosBuf12);
            row = AppInfo.GetRowIdx(comboRowBuf12, C_Config.PosBuf12);
            if ((idx >= 0) && (idx < comboTrayBuf12.Items.Count))
            {
                comboTrayBuf12.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowBuf12.Items.Count))
            {
                comboRowBuf12.SelectedIndex = row;
            }
            // storage 48
            idx = AppInfo.GetTrayIdx(C_Config.PosStorage48);
            row = AppInfo.GetRowIdx(comboRowStorage48, C_Config.PosStorage48);
            if ((idx >= 0) && (idx < comboTrayStorage48.Items.Count))
            {
                comboTrayStorage48.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowStorage48.Items.Count))
            {
                comboRowStorage48.SelectedIndex = row;
            }

            //bstorage24
            idx = AppInfo.GetTrayIdx(C_Config.PosStorage24);
            row = AppInfo.GetRowIdx(comboRowStorage24, C_Config.PosStorage24);
            if ((idx >= 0) && (idx < comboTrayStorage24.Items.Count))
            {
                comboTrayStorage24.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowStorage24.Items.Count))
            {
                comboRowStorage24.SelectedIndex = row;
            }


            //storage 12
            idx = AppInfo.GetTrayIdx(C_Config.PosStorage12);
            row = AppInfo.GetRowIdx(comboRowStorage12, C_Config.PosStorage12);
            if ((idx >= 0) && (idx < comboTrayStorage12.Items.Count))
            {
                comboTrayStorage12.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowStorage12.Items.Count))
            {
                comboRowStorage12.SelectedIndex = row;
            }

            //waste
            idx = AppInfo.GetTrayIdx(C_Config.PosWaste);
            row = AppInfo.GetRowIdx(comboRowWaste, C_Config.PosWaste);
            if ((idx >= 0) && (idx < comboTrayWaste.Items.Count))
            {
                comboTrayWaste.SelectedIndex = idx;
            }
            if ((row >= 0) && (row < comboRowWaste.Items.Count))
            {
                comboRowWaste.SelectedIndex = row;
            }
            // Copied unconditionally, matching GetStage.
            checkGelToBuff.Checked = C_Config.gelToBuff;
        }
        /// <summary>
        /// Converts the stored microlitres back to millilitres by decimal division. For example,
        /// 1500 gives 1.5 and 250 gives 0.25 with no rounding, which reverses the multiplication in
        /// GetSolutions.
        /// </summary>
        private void SetSolutions()
        {
            // convert to mL
            SafeSet(numMinGel1, (decimal)C_Config.minGel1Vol / 1000);
            SafeSet(numMinGel2, (decimal)C_Config.minGel2Vol / 1000);
            SafeSet(numMinCond, (decimal)C_Config.minCondVol / 1000);
            SafeSet(numMaxWaste, (decimal)C_Config.maxWasteVol / 1000);
            // The run count is shown without scaling, matching GetSolutions.
            SafeSet(numRunsBeforeFullConditioning, (decimal)C_Config.NumRunsBeforeFullConditioning);
        }
        /// <summary>
        /// Copies the HV limits, diagnostic log flags and document paths into the Misc tab. It
        /// mirrors GetMisc.
        /// </summary>
        private void SetMisc()
        {
            SafeSet(numTolerance_V, (decimal)C_Config.hv_Tolarance_V);
            SafeSet(numMinCurrent, (decimal)C_Config.hv_Min_uA);
            SafeSet(numMaxCurrent, (decimal)C_Config.hv_Max_uA);
            SafeSet(numHvCheckTime, (decimal)C_Config.hv_CheckTime);

            checkPumpLog.Checked = C_Config.diagPump;
            checkHVLog.Checked = C_Config.diagHV;
            checkStageLog.Checked = C_Config.diagStage;
            checkFrameRateLog.Checked= C_Config.logFrameTime;
            checkExpTimeLog.Checked =C_Config.logCamExTime;
            checkRaw2D.Checked = C_Config._DataDefault2D;

            // Showing the stored path here is what GetMisc compares against when it decides
            // whether to set userManPathChanged.
            textUserMan.Text = C_Config.UserManualPath;
            textVideosPath.Text = C_Config.videosPath;

        }
	}
}
