/*
 * A hardware test window that polls the stage, syringe pump, valves, high-voltage supply, pressure
 * transducer and bottle levels every timer tick and shows their state. Most click handlers only
 * disable their own button, and the next tick sends the hardware command and re-enables the
 * button. A disabled button therefore serves as a pending-request flag, and every device call
 * stays inside the tick, guarded by timerBusy. A stage move disables the whole form. The tick
 * enables it again when the stage status changes to anything other than Busy. Users at access
 * level 2 or below see only the valves, stage and bottle levels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLib_Utilities;
using ClassLib_HW;
using System.Drawing;
namespace IxtaLin
{
    public partial class FormHardwareTest : Form
    {

        /// <summary>
        /// Indicator colours for the valve and HV-enable lamps, replacing the red set in the
        /// designer once the first tick runs.
        /// </summary>
        private Color colorOFF = System.Drawing.Color.LightGray;
        private Color colorON = System.Drawing.Color.Green;
        /// <summary>
        /// Button captions for the HV toggle. TranslateText may replace them, and the tick compares
        /// btnHV.Text with TxtOff, so the comparison still works after translation.
        /// </summary>
        private string TxtOn = "ON";
        private string TxtOff = "OFF";


        /// <summary>
        /// True while timer1_Tick is running. It stops re-entry from nested message loops, such as
        /// the error message box, and FormClosing waits on it.
        /// </summary>
        private bool timerBusy;
        /// <summary>
        /// The stage status from this tick and from the last tick on which it changed. Comparing
        /// them limits status-strip and position refreshes to status changes.
        /// </summary>
        private TStageStatus stageStat;
        private TStageStatus prevstageStat;
        /// <summary>
        /// The valve position last read or commanded. SetValvePos is sent only when the combo
        /// selection differs from it.
        /// </summary>
        private int curValvePos;
        /// <summary>
        /// Set while numKV_ValueChanged writes the trackbar, so _trkbHVPS_Scroll does not write
        /// back into numKV.
        /// </summary>
        private bool dontUpdateKV;
        private clsMotorsBase translate = new clsMotorsBase();
        /// <summary>
        /// Maps each list box row to its index in AppInfo.Stage.PosNames, because SetupStage may
        /// list only every second, fourth or eighth position.
        /// </summary>
        private List<int> mStagePosIdx = new List<int>();
        /// <summary>
        /// The tray number the stage reports holding. A negative value shows a blank in
        /// labHoldingTray.
        /// </summary>
        private int holdingTray=-1;
        private int prevHoldingTray=-1;


        public FormHardwareTest()
        {
            // The controls must exist before TranslateText overwrites their captions.
            InitializeComponent();
            TranslateText();
        }

        private void TranslateText()
        {
            // Each lookup that returns an empty string leaves the designer's English text in
            // place.
            string txt;

            if ((txt = clsLanguage.GetText("Hardware Test")) != string.Empty) { this.Text = txt; }
            if ((txt = clsLanguage.GetText("Valves")) != string.Empty) { GBoxValves.Text = txt; }
            if ((txt = clsLanguage.GetText("Waste")) != string.Empty)
            {
                btnWasteValve.Text = txt;
                tankWaste.Caption = txt;
            }
            if ((txt = clsLanguage.GetText("Res Vnt")) != string.Empty) { btnResVentValve.Text = txt; }
            if ((txt = clsLanguage.GetText("Stage")) != string.Empty) { GBoxStage.Text = txt; }
            if ((txt = clsLanguage.GetText("Move")) != string.Empty) { _StageMoveButton.Text = txt; }
            if ((txt = clsLanguage.GetText("Current Location")) != string.Empty) { _StageCurrentLabel.Text = txt; }
            if ((txt = clsLanguage.GetText("Bottle Levels")) != string.Empty) { GBoxLevels.Text = txt; }
            if ((txt = clsLanguage.GetText("Gel")) != string.Empty)
            {
                string txt2;
                // The gel captions join the two lookups with no space, so "Gel" and "1" give
                // "Gel1".
                if ((txt2 = clsLanguage.GetText("1")) != string.Empty) { tankGel1.Caption = txt + txt2; }
                if ((txt2 = clsLanguage.GetText("2")) != string.Empty) { tankGel2.Caption = txt + txt2; }
            }
            if ((txt = clsLanguage.GetText("Cond")) != string.Empty) { tankCond.Caption = txt; }
            if ((txt = clsLanguage.GetText("Syringe Pump")) != string.Empty) { GBoxPump.Text = txt; }
            if ((txt = clsLanguage.GetText("Multi valve position")) != string.Empty) { label3.Text = txt; }
            if ((txt = clsLanguage.GetText("Flow rate")) != string.Empty) { label4.Text = txt; }
            if ((txt = clsLanguage.GetText("Target syringe position")) != string.Empty) { label6.Text = txt; }
            if ((txt = clsLanguage.GetText("Actual")) != string.Empty) { label7.Text = txt; }
            if ((txt = clsLanguage.GetText("Ready")) != string.Empty)
            {
                labPumpStat.Text = txt;
                toolStripStatusLabel1.Text = txt;
            }
            if ((txt = clsLanguage.GetText("GO")) != string.Empty) { btnSetPump.Text = txt; }
            if ((txt = clsLanguage.GetText("System Pressure")) != string.Empty) { GBoxPressure.Text = txt; }
            if ((txt = clsLanguage.GetText("High")) != string.Empty) { labelPress.Text = txt; }
            if ((txt = clsLanguage.GetText("PSI")) != string.Empty) { _PrLabel.Text = txt; }
            if ((txt = clsLanguage.GetText("HVPS")) != string.Empty) { GBoxHV.Text = txt; }
            if ((txt = clsLanguage.GetText("ON")) != string.Empty) { btnHV.Text = txt; }
            if ((txt = clsLanguage.GetText("Enable")) != string.Empty) { label1.Text = txt; }
            if ((txt = clsLanguage.GetText("Interlock")) != string.Empty) { label2.Text = txt + ": "; }
            if ((txt = clsLanguage.GetText("Open")) != string.Empty) { labInterlock.Text = txt; }
            if ((txt = clsLanguage.GetText("Target Voltage")) != string.Empty) { _labelHVPSTrkb.Text = txt; }
            if ((txt = clsLanguage.GetText("kV")) != string.Empty) { _labelHVPSKV.Text = txt; _labelHVPSVKV.Text = txt; }
            if ((txt = clsLanguage.GetText("Set")) != string.Empty) { btnSetHV.Text = txt; }
            if ((txt = clsLanguage.GetText("Actual")) != string.Empty) { _labelHVPSActual.Text = txt; }
            if ((txt = clsLanguage.GetText("Voltage")) != string.Empty) { _labelHVPSVoltage.Text = txt; }
            if ((txt = clsLanguage.GetText("Current")) != string.Empty) { _labelHVPSCurrent.Text = txt; }
            if ((txt = clsLanguage.GetText("mA")) != string.Empty) { _labelHVPSCurrentMA.Text = txt; }
            // The lookup uses the current English value as its key, so this must run only once.
            if ((txt = clsLanguage.GetText(TxtOn)) != string.Empty) { TxtOn = txt; }
            if ((txt = clsLanguage.GetText(TxtOff)) != string.Empty) { TxtOff = txt; }
        }

        private void FormHardwareTest_Shown(object sender, EventArgs e)
        {
            // Users above access level 2 can see and operate HV, Pressure and Pump sections
            bool supervisor = (CurrentUser.AccessLevel > 2);
            GBoxHV.Visible = supervisor;
            GBoxPressure.Visible = supervisor;
            GBoxPump.Visible = supervisor;
            // Resize form to only display visible components 
            GroupBox gb = (supervisor) ? GBoxHV : GBoxLevels;
            // The form is sized to the bottom-right visible group plus margins. With the designer
            // layout, GBoxHV gives 360+379+20 = 759 wide and 341+184+40+22 = 587 high. GBoxLevels
            // gives 374 by 587.
            int w = gb.Left + gb.Width + 20;
            int h = gb.Top + gb.Height + 40 + statusStrip1.Height;
            this.Width = w;
            this.Height = h;
            // Enable timer
            timer1.Enabled = true;

            // The trackbar works in volts and numKV in kilovolts. For example, a MaxHv of 18000
            // gives a trackbar maximum of 18000 and a numKV maximum of 18.
            _trkbHVPS.Minimum = 0;
            _trkbHVPS.Maximum = AppInfo.HvSupply.MaxHv;
            numKV.Maximum = (decimal)(AppInfo.HvSupply.MaxHv / 1000d);

            SetupStage();
            SetupPump();

            holdingTray = AppInfo.Stage.GetHoldingTray();


        }
        private void SetupStage()
        {
            int i;
            // The text box shows the last stage position whether or not that position appears in
            // the filtered list.
            int lastPos = AppInfo.Stage.LastPos;

            listBoxStage.Items.Clear();

            mStagePosIdx.Clear();
            // Position 0 is always listed. The loops then walk indices 1 to Length-2, so the last
            // name is never listed. The step grows with the capillary count. For 24 capillaries
            // and ten names, indices 1, 3, 5 and 7 are added, giving rows for 0, 1, 3, 5 and 7.
            listBoxStage.Items.Add(AppInfo.Stage.PosNames[0]);
            mStagePosIdx.Add(0);
            if (C_Config.numberOfCaps == 12)
            {
                for (i = 1; i < AppInfo.Stage.PosNames.Length - 1; i++)
                {
                    listBoxStage.Items.Add(AppInfo.Stage.PosNames[i]);
                    mStagePosIdx.Add(i);
                }
            }
            else if (C_Config.numberOfCaps == 24)
            {
                for (i = 1; i < AppInfo.Stage.PosNames.Length - 1; i += 2)
                {
                    listBoxStage.Items.Add(AppInfo.Stage.PosNames[i]);
                    mStagePosIdx.Add(i);
                }
            }
            else if (C_Config.numberOfCaps == 48)
            {
                for (i = 1; i < AppInfo.Stage.PosNames.Length - 1; i += 4)
                {
                    listBoxStage.Items.Add(AppInfo.Stage.PosNames[i]);
                    mStagePosIdx.Add(i);
                }
            }
            else if (C_Config.numberOfCaps > 48)
            {
                for (i = 1; i < AppInfo.Stage.PosNames.Length - 1; i += 8)
                {
                    listBoxStage.Items.Add(AppInfo.Stage.PosNames[i]);
                    mStagePosIdx.Add(i);
                }
            }
            else
            {
                // Any count other than 12, 24, 48 or above 48 stops setup with an exception raised
                // from the Shown handler.
                throw new Exception("Number of capillaries is currently set to a number unknown : " + C_Config.numberOfCaps);
            }


            txtStagePosition.Text = AppInfo.Stage.PosNames[lastPos];
        }

        private void btnResetStage_Click(object sender, EventArgs e)
        {
            string msgBody = "Before resetting the stage, make sure that the \nstage is not holding a tray. \nDo you wish to proceed?";
            string msgTitle = "Confirm Stage Reset";
            if (MessageBox.Show(msgBody, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // SetHoldingTray(0) returns the resulting tray position. A negative result means
                // the device cannot reset the tray, and the stored values are then left unchanged.
                int pos = AppInfo.Stage.SetHoldingTray(0);
                if (pos >= 0)
                {
                    holdingTray = pos;
                    // The value is kept both in the form, for the Holding label, and in the shared
                    // configuration.
                    C_Config.holdingTray = pos;
                }
                else
                {
                    string msg = "Tray reset is not supported on this device.";
                    msgTitle = "Stage Reset Issue";
                    MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }
        private void SetupPump()
        {
            curValvePos = AppInfo.SyringePump.ValvePos;

            comboValvePos.Items.Clear();
            // The combo is filled with the enum member names, and a row index is later sent as the
            // valve position. The current position is selected only when it falls inside the list.
            string[] names = Enum.GetNames(typeof(AppInfo.KloehnValvePositions));
            foreach (string tmp in names)
            {
                comboValvePos.Items.Add(tmp);
            }
            if (curValvePos < comboValvePos.Items.Count)
            {
                comboValvePos.SelectedIndex = curValvePos;
            }

        }
        private void FormHardwareTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Up to 10000 DoEvents calls let a tick still in progress finish before the form
            // closes. The timer is stopped first so no new tick starts.
            int timeOut = 10000;
            timer1.Enabled = false;
            while (timerBusy && timeOut-- > 0)
            {
                Application.DoEvents();
            }
        }

        private void btnHV_Click(object sender, EventArgs e)
        {
            // The tick sees the disabled button and switches the HV supply on or off.
            btnHV.Enabled = false;
        }

        private void _trkbHVPS_Scroll(object sender, EventArgs e)
        {
            // The trackbar value in volts becomes kV for numKV, clamped to numKV.Maximum. For
            // example, 12500 V gives 12.5 kV.
            int value = _trkbHVPS.Value;
            if (!dontUpdateKV)
            {
                if (numKV.Maximum < (decimal)(value / 1000d))
                {
                    value = (int)(((double)numKV.Maximum) * 1000d);
                }
                numKV.Value = (decimal)(value / 1000d);
            }
        }

        private void numKV_ValueChanged(object sender, EventArgs e)
        {
            dontUpdateKV = true;
            // The kV value is clamped to the trackbar maximum before it is copied back as volts,
            // so the assignment to _trkbHVPS.Value stays in range. For example, 12.5 kV gives
            // 12500.
            if ((decimal)_trkbHVPS.Maximum < numKV.Value * 1000)
            {
                numKV.Value = (decimal)(_trkbHVPS.Maximum / 1000d);
            }
            _trkbHVPS.Value = (int)(numKV.Value * 1000);
            dontUpdateKV = false;
        }

        private void btnWasteValve_Click(object sender, EventArgs e)
        {
            // Each of these handlers only marks a request. The next tick toggles the valve,
            // applies the pump settings or sends the voltage, and then re-enables the button.
            btnWasteValve.Enabled = false;
        }

        private void btnResVentValve_Click(object sender, EventArgs e)
        {
            btnResVentValve.Enabled = false;
        }

        private void btnSetPump_Click(object sender, EventArgs e)
        {
            btnSetPump.Enabled = false;
        }

        private void btnSetHV_Click(object sender, EventArgs e)
        {
            btnSetHV.Enabled = false;
        }
        #region Stage
        /// <summary>
        /// The Windows Forms timer ticks on the UI thread. When the click is handled from a message
        /// loop nested inside a tick, such as the error message box, the click is ignored.
        /// </summary>
        private void _StageMoveButton_Click(object sender, EventArgs e)
        {
            if (timerBusy) { return; }
            // The timer is stopped during SetPosition so a tick cannot poll the stage mid-command.
            timer1.Enabled = false;
            int selIdx = listBoxStage.SelectedIndex;
            if (selIdx >= 0 && mStagePosIdx[selIdx] < AppInfo.Stage.PosNames.Length)
            {
                // The form stays disabled until a tick sees the stage status change to something
                // other than Busy. Meanwhile the tick skips all hardware polling except the stage
                // status.
                this.Enabled = false;
                AppInfo.Stage.SetPosition(mStagePosIdx[selIdx]);
            }
            timer1.Enabled = true;
        }

        #endregion
        #region Pressure and Waste/Gel1/Gel2/Cond levels
        private void ShowLevels()
        {
            // The sizes and volumes are divided by 1000 in integer arithmetic, so fractions are
            // dropped. For example, 2500 becomes 2.
            TankLevel(tankCond, labCond, 0, C_Config.condSz / 1000, C_Config.condVol / 1000);
            TankLevel(tankGel1, labGel1, 0, C_Config.gel1Sz / 1000, C_Config.gel1Vol / 1000);
            TankLevel(tankGel2, labGel2, 0, C_Config.gel2Sz / 1000, C_Config.gel2Vol / 1000);
            TankLevel(tankWaste, labWaste, 0, C_Config.wasteSz / 1000, C_Config.wasteVol / 1000);
        }

        private void TankLevel(NationalInstruments.UI.WindowsForms.Tank tank, Label lab, int emptyCnt, int fullCnt, int volume)
        {
            int val = volume;
            // The label shows the unclamped volume, while the tank needle is clamped to the range
            // from emptyCnt to fullCnt. A volume of 7 in a 0–5 range shows "7 mL" with a full
            // tank.
            lab.Text = val.ToString() + " mL";
            tank.Range = new NationalInstruments.UI.Range(emptyCnt, fullCnt);
            if (val < tank.Range.Minimum) { val = (int)tank.Range.Minimum; }
            if (val > tank.Range.Maximum) { val = (int)tank.Range.Maximum; }
            tank.Value = val;
        }

        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timerBusy) { return; }
            timerBusy = true;
            try
            {
                // The status is read every tick, even while the form is disabled, so a finished
                // stage move can enable the form again.
                stageStat = AppInfo.Stage.Status;

                if (this.Enabled)
                {
                    if (holdingTray != prevHoldingTray)
                    {
                        if (holdingTray >= 0)
                        { labHoldingTray.Text = holdingTray.ToString(); }
                        else
                        { labHoldingTray.Text = " "; }
                    }

                    #region HV Supply
                    if (!btnSetHV.Enabled)
                    {
                        // The trackbar value in volts is sent as the setpoint.
                        AppInfo.HvSupply.SetVoltage(_trkbHVPS.Value);
                        btnSetHV.Enabled = true;
                    }
                    #endregion

                    #region Syringe Pump
                    double dblTmp;
                    string strTmp;

                    if (!btnSetPump.Enabled)
                    {
                        int selVlvPos = comboValvePos.SelectedIndex;
                        if (curValvePos != selVlvPos)
                        {
                            AppInfo.SyringePump.SetValvePos(selVlvPos);
                            curValvePos = selVlvPos;
                        }
                        dblTmp = (double)numFlowRate.Value;
                        // The flow rate and target position are sent only when they differ from
                        // the pump's current values by more than 0.9. This skips commands when the
                        // values match within rounding.
                        if (Math.Abs(dblTmp - AppInfo.SyringePump.FlowRate) > 0.9)
                        {
                            AppInfo.SyringePump.SetFlowRate((int)dblTmp);
                        }
                        dblTmp = (double)numTargetPos.Value;
                        if (Math.Abs(dblTmp - AppInfo.SyringePump.TargetPos) > 0.9)
                        {
                            AppInfo.SyringePump.SetSyringPos(dblTmp);
                        }
                        btnSetPump.Enabled = true;
                    }
                    else
                    {
                        // This branch runs only on ticks with no pending GO request. States other
                        // than Busy and Ready leave the last label text.
                        KloehnStatus pStat = AppInfo.SyringePump.GetStatus();
                        if (pStat == KloehnStatus.Busy)
                        {
                            if ((strTmp = clsLanguage.GetText("Busy")) != string.Empty) { labPumpStat.Text = strTmp; }
                            else { labPumpStat.Text = "Busy"; }
                        }
                        else if (pStat == KloehnStatus.Ready)
                        {
                            if ((strTmp = clsLanguage.GetText("Ready")) != string.Empty) { labPumpStat.Text = strTmp; }
                            else { labPumpStat.Text = "Ready"; }
                        }
                        dblTmp = AppInfo.SyringePump.SyringePos;
                        // The "####0" format rounds to a whole number and still prints 0 for zero.
                        labCurPos.Text = dblTmp.ToString("####0");
                    }
                    #endregion

                    #region Valves
                    if (!btnResVentValve.Enabled)
                    {
                        // Each click inverts the valve's current reported state rather than
                        // setting a fixed state.
                        if (AppInfo.ValveResVent.ValveStat == TValveStat.Open)
                        { AppInfo.ValveResVent.ValveClose(); }
                        else
                        { AppInfo.ValveResVent.ValveOpen(); }
                        btnResVentValve.Enabled = true;
                    }
                    if (!btnWasteValve.Enabled)
                    {
                        if (AppInfo.ValveWaste.ValveStat == TValveStat.Open)
                        { AppInfo.ValveWaste.ValveClose(); }
                        else
                        { AppInfo.ValveWaste.ValveOpen(); }
                        btnWasteValve.Enabled = true;
                    }
                    #endregion

                    #region HVPS

                    if (!btnHV.Enabled)
                    {
                        // The button caption shows the action for the current state, so TxtOff
                        // means the supply is on and should be turned off. The caption is then
                        // refreshed from HVEnable below.
                        if (btnHV.Text == TxtOff) { AppInfo.HvSupply.TurnOff(); }
                        else { AppInfo.HvSupply.TurnOn(); }
                        btnHV.Enabled = true;
                    }
                    if (AppInfo.HvSupply.HVEnable == THVEnables.Enabled)
                    {
                        btnHV.Text = TxtOff; labHvEnable.BackColor = colorON;
                    }
                    else
                    {
                        btnHV.Text = TxtOn; labHvEnable.BackColor = colorOFF;
                    }
                    if (AppInfo.HvSupply.ReadInterloc())
                    {
                        if ((strTmp = clsLanguage.GetText("Closed")) != string.Empty) { labInterlock.Text = strTmp; }
                        else { labInterlock.Text = "CLOSED"; }
                    }
                    else
                    {
                        if ((strTmp = clsLanguage.GetText("Open")) != string.Empty) { labInterlock.Text = strTmp; }
                        else { labInterlock.Text = "OPEN"; }
                    }
                    // The readings are divided by 1000 for display. A failed read leaves the
                    // previous text.
                    if (AppInfo.HvSupply.ReadVoltage(out dblTmp)) { txtActualVoltageKV.Text = (dblTmp / 1000d).ToString("##0.00"); }
                    if (AppInfo.HvSupply.ReadCurrent(out dblTmp)) { txtActualCurrentMA.Text = (dblTmp / 1000d).ToString("##0.000"); }

                    #endregion

                    #region Indicator lights
                    // waste valve
                    if (AppInfo.ValveWaste.ValveStat == TValveStat.Open)
                    {
                        labWastValve.BackColor = colorON;
                    }
                    else
                    { labWastValve.BackColor = colorOFF; }
                    // vent valve
                    if (AppInfo.ValveResVent.ValveStat == TValveStat.Open)
                    {
                        labVentValve.BackColor = colorON;
                    }
                    else
                    { labVentValve.BackColor = colorOFF; }

                    #endregion

                    #region Pressure
                    double dblVal;
                    if (AppInfo.PressTrans.ReadPressure(out dblVal))
                    {
                        labRawPress.Text = AppInfo.PressTrans.Raw_PSI.ToString("##0.000");
                        labPressure.Text = dblVal.ToString("##0.000");
                        // The gauge is updated only for values strictly inside its range of -100
                        // to 500 set in the designer. Other values still show in the labels, while
                        // the needle keeps its last position.
                        if (!gaugePressure.IsDisposed && dblVal < gaugePressure.Range.Maximum && dblVal > gaugePressure.Range.Minimum)
                        {
                            gaugePressure.Value = dblVal;
                        }
                    }
                    #endregion
                }

                #region Stage status Msg Stuff
                if (stageStat != prevstageStat)
                {
                    prevstageStat = stageStat;
                    // The status text is refreshed only when the status changes from the previous
                    // tick's value.
                    toolStripStatusLabel1.Text = translate.TranslateTStageStatus(stageStat);

                    if (stageStat != TStageStatus.Busy)
                    {
                        // Once the stage is not busy, the held tray and position are re-read and
                        // the form is enabled again after a stage move.
                        holdingTray = AppInfo.Stage.GetHoldingTray();
                        txtStagePosition.Text = AppInfo.Stage.PosNames[AppInfo.Stage.LastPos];
                        this.Enabled = true;
                    }
                }
                #endregion
                ShowLevels();
            }

            catch (Exception err) { MessageBox.Show(err.ToString()); }

            finally { timerBusy = false; }
        }



    }
}
