/*
 * Sets up the advanced-configuration dialog's tray and capillary-row selectors and restricts some
 * controls by user access level. The constructor fills every tray combo with the same six tray
 * letters, then fills every row combo from AppInfo's cap-row arrays, before loading tray/diluent
 * requirements and translating text. Only the waste row combo depends on the configured cap count,
 * while the 48-, 24- and 12-cap combos always receive fixed lists. RowArray is scratch state that
 * InitCombos reassigns repeatedly and leaves pointing at AppInfo.Tray12Cap. Access level 4 or
 * higher enables the exposure, run, pump and HV-check groups, the buffer combos and the waste tray
 * combo.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ClassLib_Utilities;
using ClassLib_HW;
using NationalInstruments.UI.WindowsForms;

#endregion

namespace IxtaLin
{
    public partial class FormAdvConfig : Form
    {
        public bool userManPathChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TabPage tabPumping;
        private System.Windows.Forms.Label labeluL3;
        private System.Windows.Forms.NumericUpDown numResPrimeVol;
        private System.Windows.Forms.Label labelReservoirPrimeVol;
        private System.Windows.Forms.Label labeluL1;
        private System.Windows.Forms.NumericUpDown numPushPullVol;
        private System.Windows.Forms.Label labelPurgeVol;
        private System.Windows.Forms.Label labelPSI2;
        private System.Windows.Forms.NumericUpDown numPullToPress;
        private System.Windows.Forms.Label labelPullDownPres;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.NumericUpDown numFillCapTime;
        private System.Windows.Forms.Label labelFillCapTime;
        private System.Windows.Forms.Label labeluLs5;
        private System.Windows.Forms.NumericUpDown numVacInjRate;
        private System.Windows.Forms.Label labelVacuumInjRate;
        private System.Windows.Forms.Label labeluLs4;
        private System.Windows.Forms.NumericUpDown numHoldPressRate;
        private System.Windows.Forms.Label labelHoldPresRate;
        private System.Windows.Forms.Label labeluLs3;
        private System.Windows.Forms.NumericUpDown numFillCapRate;
        private System.Windows.Forms.Label labelFillCapRate;
        private System.Windows.Forms.Label labeluLs2;
        private System.Windows.Forms.NumericUpDown numFillResRate;
        private System.Windows.Forms.Label labelFillResRate;
        private System.Windows.Forms.Label labelSec3;
        private System.Windows.Forms.NumericUpDown numVentVlvDelay;
        private System.Windows.Forms.Label labelVentValveDelay;
        private System.Windows.Forms.Label labeluLs1;
        private System.Windows.Forms.NumericUpDown numEmptyResRate;
        private System.Windows.Forms.Label labelEmptyResRate;
        private System.Windows.Forms.Label labelSec1;
        private System.Windows.Forms.NumericUpDown numWaterDipDel;
        private System.Windows.Forms.Label labelWaterDipDelay;
        private System.Windows.Forms.TabPage tabCamera;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.TextBox textAppName;
        private System.Windows.Forms.Label labelAppName;
        private System.Windows.Forms.TextBox textDeviceSN;
        private System.Windows.Forms.Label labelDeviceSerial;
        private System.Windows.Forms.CheckBox checkXTalk;
        private System.Windows.Forms.GroupBox groupBoxDevice;
        private System.Windows.Forms.GroupBox groupBoxExposure;
        private System.Windows.Forms.Label labelmsTimeperdatapoint;
        private System.Windows.Forms.Label labelFrameTime;
        private System.Windows.Forms.NumericUpDown numFrameTime;
        private System.Windows.Forms.Label labelExposuresPerFrame;
        private System.Windows.Forms.NumericUpDown numExpCount;
        private System.Windows.Forms.Label labelmsShutterspeed;
        private System.Windows.Forms.Label labelExposure;
        private System.Windows.Forms.NumericUpDown numExposure;
        private System.Windows.Forms.GroupBox groupBoxRun;
        private System.Windows.Forms.Label labelVirtualWindows;
        private System.Windows.Forms.NumericUpDown numVirtualWin;
        private System.Windows.Forms.Label labelMovingWindowWidth;
        private System.Windows.Forms.NumericUpDown numMovingWin;
        private System.Windows.Forms.Label labelPixelstoBin;
        private System.Windows.Forms.NumericUpDown numBin;
        private System.Windows.Forms.Label labelAveCapPixels;
        private System.Windows.Forms.Label labelAveDataPixels;
        private System.Windows.Forms.Label labelTimeDelayIntegration;
        private System.Windows.Forms.TabPage tabStage;
        private System.Windows.Forms.Label labelRow1;
        /// <summary>
        /// Each 48-, 24- and 12-cap buffer or storage location is a pair of combos. The tray combo
        /// gets tray letters from InitCombo, and the row combo gets cap-row letters from
        /// InitCombos.
        /// </summary>
        private System.Windows.Forms.ComboBox comboTrayBuf48;
        private System.Windows.Forms.ComboBox comboRowBuf48;
        private System.Windows.Forms.Label labelBuffer48Tray;
        /// <summary>
        /// The 96-cap locations have only a tray combo. InitCombos fills no row list for them, so
        /// for a 96 tray the tray letter is the only choice.
        /// </summary>
        private System.Windows.Forms.ComboBox comboStorage96;
        private System.Windows.Forms.Label labelStorage96Tray;
        private System.Windows.Forms.ComboBox comboBuf96;
        private System.Windows.Forms.Label labelBuffer96Tray;
        private System.Windows.Forms.Label labelRow2;
        private System.Windows.Forms.ComboBox comboTrayStorage48;
        private System.Windows.Forms.ComboBox comboRowStorage48;
        private System.Windows.Forms.Label labelStorage48Tray;
        private System.Windows.Forms.TabPage tabSolutions;
        private System.Windows.Forms.Label labelmL8;
        private System.Windows.Forms.NumericUpDown numMaxWaste;
        private System.Windows.Forms.Label labelMaxWasteVolume;
        private System.Windows.Forms.Label labelmL4;
        private System.Windows.Forms.NumericUpDown numMinCond;
        private System.Windows.Forms.Label labelCondMinimumVolume;
        private System.Windows.Forms.Label labelmL6;
        private System.Windows.Forms.NumericUpDown numMinGel2;
        private System.Windows.Forms.Label labelGel2MinimumVolume;
        private System.Windows.Forms.Label labelmL2;
        private System.Windows.Forms.NumericUpDown numMinGel1;
        private System.Windows.Forms.Label labelGel1MinimumVolume;
        private System.Windows.Forms.TabPage tabMisc;
        private System.Windows.Forms.GroupBox groupBoxHVChecks;
        private System.Windows.Forms.Label labelCurrentMinimum;
        private System.Windows.Forms.NumericUpDown numMinCurrent;
        private System.Windows.Forms.Label labelMaxSetVoltage;
        private System.Windows.Forms.Label labelVoltageTolerance;
        private System.Windows.Forms.NumericUpDown numTolerance_V;
        private System.Windows.Forms.Label labelMaxSeparationCurrent;
        private System.Windows.Forms.Label labelCurrentMaximum;
        private System.Windows.Forms.NumericUpDown numMaxCurrent;
        private System.Windows.Forms.Label labelMinSeparationCurrent;
        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.CheckBox checkFrameRateLog;
        private System.Windows.Forms.CheckBox checkHVLog;
        private System.Windows.Forms.CheckBox checkStageLog;
        private System.Windows.Forms.CheckBox checkPumpLog;
        private System.Windows.Forms.CheckBox checkRaw2D;
        private System.Windows.Forms.CheckBox checkExpTimeLog;
        private System.Windows.Forms.TabPage tabSimulate;
        private System.Windows.Forms.CheckBox checkSimCamera;
        private System.Windows.Forms.CheckBox checkSimIO;
        private System.Windows.Forms.GroupBox groupSimIO;
        private System.Windows.Forms.CheckBox checkSimPress;
        private System.Windows.Forms.CheckBox checkSimWasteValve;
        private System.Windows.Forms.CheckBox checkSimResValve;
        private System.Windows.Forms.CheckBox checkSimPump;
        private System.Windows.Forms.CheckBox checkSimStage;
        private System.Windows.Forms.CheckBox checkSimHV;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labStatus;
        private System.Windows.Forms.TextBox textRootPath;
        private System.Windows.Forms.Label labelPathroot;
        private System.Windows.Forms.Button btnBrowseRootPath;
        private System.Windows.Forms.Label labelPSI1;
        private System.Windows.Forms.NumericUpDown numFillCapPress;
        private System.Windows.Forms.Label labelFillCapPressure;
        private System.Windows.Forms.CheckBox checkRTBaseline;
        private System.Windows.Forms.CheckBox checkGelToBuff;
        private System.Windows.Forms.Label labelSeparationMethodOnly;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.NumericUpDown numPushRate;
        private System.Windows.Forms.Label labelPushRate;
        private System.Windows.Forms.Label labeluLs6;
        private System.Windows.Forms.CheckBox checkSimLED;
        private System.Windows.Forms.CheckBox checkDumpToWaste;
        private System.Windows.Forms.CheckBox checkRefillVent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkTrayNameResults;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numCondTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkPressPumpBd;
        private System.Windows.Forms.GroupBox groupBoxPump;
        private System.Windows.Forms.GroupBox groupManuals;
        private System.Windows.Forms.TextBox textVideosPath;
        private System.Windows.Forms.Label labVideosPath;
        private System.Windows.Forms.Button btnVideosPathBrowse;
        private System.Windows.Forms.TextBox textUserMan;
        private System.Windows.Forms.Label labUserMan;
        private System.Windows.Forms.Button btnUserManBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox textDataPath;
        private System.Windows.Forms.Label labelDatapath;
        private System.Windows.Forms.Button btnBrowseDataPath;
        private System.Windows.Forms.Label labelnm;
        private System.Windows.Forms.Label labelFilterWaveLength;
        private System.Windows.Forms.NumericUpDown numWaveLength;
        private System.Windows.Forms.GroupBox groupBoxStage;
        private System.Windows.Forms.CheckBox checkPurgeVent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numHvCheckTime;
        private System.Windows.Forms.TextBox textProSizeLocation;
        private System.Windows.Forms.Label labelProsizeLocation;
        private System.Windows.Forms.Button btnBrowseProSizeLocation;
        private System.Windows.Forms.TextBox textAutomatedReport;
        private System.Windows.Forms.Label labAutomatedReport;
        private System.Windows.Forms.Button btnBrowseAutomatedReport;
        private System.Windows.Forms.NumericUpDown numPushPullCycles;
        private System.Windows.Forms.Label labPurgeVentCycles;
        private System.Windows.Forms.CheckBox checkRsvFPortMod;
        private System.Windows.Forms.NumericUpDown numRunsBeforeFullConditioning;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelRow7;
        /// <summary>
        /// In the waste pair, comboTrayWaste gets the shared tray letters and is enabled only for
        /// admins. comboRowWaste is the one row combo whose entries follow C_Config.numberOfCaps,
        /// and it stays enabled for every user.
        /// </summary>
        private System.Windows.Forms.Label labWasteTray;
        private System.Windows.Forms.ComboBox comboTrayWaste;
        private System.Windows.Forms.ComboBox comboRowWaste;
        private System.Windows.Forms.ComboBox comboRotateImage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numBinY;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numBinX;
        private System.Windows.Forms.Label labRotateImage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numPullRate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numPurgeRate;
        private System.Windows.Forms.Label labelPurgeRate;
        private System.Windows.Forms.NumericUpDown numPurgeCycles;
        private System.Windows.Forms.Label labPurgeCycles;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numPurgeVol;
        private System.Windows.Forms.Label labPurgeVol;
        private System.Windows.Forms.Label labelRow6;
        private System.Windows.Forms.Label labelStorage12Tray;
        private System.Windows.Forms.ComboBox comboTrayStorage12;
        private System.Windows.Forms.ComboBox comboRowStorage12;
        private System.Windows.Forms.Label labelRow5;
        private System.Windows.Forms.Label labelBuffer12Tray;
        private System.Windows.Forms.ComboBox comboTrayBuf12;
        private System.Windows.Forms.ComboBox comboRowBuf12;
        private System.Windows.Forms.Label labelRow4;
        private System.Windows.Forms.Label labelStorage24Tray;
        private System.Windows.Forms.ComboBox comboTrayStorage24;
        private System.Windows.Forms.ComboBox comboRowStorage24;
        private System.Windows.Forms.Label labelRow3;
        private System.Windows.Forms.Label labelBuffer24Tray;
        private System.Windows.Forms.ComboBox comboTrayBuf24;
        private System.Windows.Forms.ComboBox comboRowBuf24;
        private System.Windows.Forms.TabPage tabDiluentBarcodes;
        private System.Windows.Forms.GroupBox groupDiluentMask;
        private System.Windows.Forms.CheckBox checkLadderLotReq;
        private System.Windows.Forms.CheckBox checkDiluentLotReq;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numDiluentLotMinLen;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labNote;
        private System.Windows.Forms.GroupBox groupTrayName;
        private System.Windows.Forms.CheckBox checkTrayNameReq;
        private System.Windows.Forms.Button btnMaskHelp1;
        private System.Windows.Forms.Label labMask1;
        private System.Windows.Forms.NumericUpDown numTrayNameMinLen;
        private System.Windows.Forms.Label labMinLen1;
        private System.Windows.Forms.ComboBox comboTrayNameMasks;
        private System.Windows.Forms.ComboBox comboLotNumMasks;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupLadderLotMask;
        private System.Windows.Forms.ComboBox comboLadderLotMask;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numLadderLotMinLen;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.TextBox simCameraPathTextBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnOpenCameraFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkEnableLotBarcodes;

        /// <summary>
        /// Holds whichever cap-row letter array InitCombos is currently copying into combos. The
        /// initializer sets it to AppInfo.Tray12Cap, and InitCombos reassigns it several times
        /// before ending on Tray12Cap again, so its value after construction matches its initial
        /// one.
        /// </summary>
        private char[] RowArray = AppInfo.Tray12Cap; 

        /// <summary>
        /// InitializeComponent runs first, and the calls after it fill and configure the controls
        /// held in the fields above. The access checks come last, after every combo has its items
        /// and default row selection.
        /// </summary>
        public FormAdvConfig()
        {
            InitializeComponent();
            // InitCombo sets no SelectedIndex on the tray combos. Clearing their items leaves them
            // with no selected tray until something else picks one, unlike the row combos, which
            // InitCombos sets to index 0.
            InitCombo();
            // Only comboRowWaste's list depends on this count. The buffer and storage row combos
            // get the same fixed lists whatever C_Config.numberOfCaps holds.
            InitCombos(C_Config.numberOfCaps); // Inits all combos for Storage & Buffer
            LoadTrayDiluentReq();              // Loads all tray/diluent requirements
            TranslateText();

            // Access levels above 3 count as admin, so level 4 enables the guarded controls and
            // level 3 or lower leaves them disabled. The level is read once here, so a change to
            // CurrentUser.AccessLevel while the form is open does not change these Enabled states.
            bool isAdmin = CurrentUser.AccessLevel > 3;            
            groupBoxExposure.Enabled = isAdmin;
            groupBoxRun.Enabled = isAdmin;
            groupBoxPump.Enabled = isAdmin;
            groupBoxHVChecks.Enabled = isAdmin;
            
            // Only the buffer selectors and the waste tray combo are gated. The storage tray and
            // row combos and comboRowWaste stay enabled for every user. For the 96-cap buffer only
            // the tray combo exists to disable.
            comboBuf96.Enabled            = isAdmin;
			comboTrayBuf48.Enabled        = isAdmin;
            comboTrayBuf24.Enabled        = isAdmin;
            comboTrayBuf12.Enabled        = isAdmin;
            comboRowBuf48.Enabled         = isAdmin;
            comboRowBuf24.Enabled         = isAdmin;
            comboRowBuf12.Enabled         = isAdmin;
            comboTrayWaste.Enabled        = isAdmin;
        }

        /// <summary>
        ///  Inits combos Tray Combo & Capillary row combos
        /// </summary>

        private void InitCombo()
        {
            // Clearing first means a repeated call rebuilds the same six entries in each combo
            // instead of appending another six.
            comboBuf96.Items.Clear();
            comboTrayBuf48.Items.Clear();
            comboTrayBuf24.Items.Clear();
            comboTrayBuf12.Items.Clear();

            // The storage and waste tray combos share this list with the buffer combos, so index i
            // in any tray combo refers to the same tray, AppInfo.TrayNames[i].
            comboStorage96.Items.Clear();
            comboTrayStorage48.Items.Clear();
            comboTrayStorage24.Items.Clear();
            comboTrayStorage12.Items.Clear();
            comboTrayWaste.Items.Clear();

            // The bound is fixed at 6 rather than taken from TrayNames, so names past the sixth
            // are never offered. A TrayNames with fewer than six entries would throw on indexing,
            // which would stop the constructor.
            for (int i = 0; i < 6; i++)
            {
                string Letter = AppInfo.TrayNames[i];
                comboBuf96.Items.Add(Letter);
                // The same letter is appended to all nine tray combos in one pass, which keeps
                // their orders identical. With TrayNames starting "A", "B", for example, index 1
                // is "B" in every tray combo.
                comboTrayBuf48.Items.Add(Letter);
                comboTrayBuf24.Items.Add(Letter);
                comboTrayBuf12.Items.Add(Letter);

                comboStorage96.Items.Add(Letter);
                comboTrayStorage48.Items.Add(Letter);
                comboTrayStorage24.Items.Add(Letter);
                comboTrayStorage12.Items.Add(Letter);
                comboTrayWaste.Items.Add(Letter);
            }
        }        

        /// <summary>
        ///  Updates the number of caps in all the Caps row combos
        /// </summary>
        private void InitCombos(int numCaps)
        {
            // -- clear all items in each combo and set up appropriate letters for the number of caps in each tray
            comboRowBuf48.Items.Clear();
            comboRowStorage48.Items.Clear();
            comboRowBuf24.Items.Clear();
            comboRowStorage24.Items.Clear();
            comboRowBuf12.Items.Clear();
            comboRowStorage12.Items.Clear();

            // comboRowWaste is cleared alongside the others because its list is rebuilt from the
            // cap-dependent array chosen just below, not from a fixed tray size.
            comboRowWaste.Items.Clear();

            // Any count other than 24 or 48 falls back to the 12-cap rows. For example, numCaps
            // 12, 96 or 0 all leave RowArray at Tray12Cap, while 48 picks Tray48Cap.
            RowArray = AppInfo.Tray12Cap;
            if (numCaps == 24)
            {
                RowArray = AppInfo.Tray24Cap;
            }
            else if (numCaps == 48)
            {
                RowArray = AppInfo.Tray48Cap;
            }

            // RowArray still holds the cap-dependent choice here. Each char becomes a
            // one-character string item, so with numCaps 24 the waste row combo lists exactly the
            // Tray24Cap letters in array order.
            for (int i = 0; i < RowArray.Length; i++)
            {
                comboRowWaste.Items.Add(RowArray[i].ToString());
            }

            // From here RowArray is reused for the fixed-size combos, overwriting the
            // cap-dependent choice. The 48-cap buffer and storage row combos therefore always list
            // Tray48Cap, even when numCaps is 12.
            RowArray = AppInfo.Tray48Cap;
            for (int i = 0; i < RowArray.Length; i++)
            {
                comboRowBuf48.Items.Add(RowArray[i].ToString());
                comboRowStorage48.Items.Add(RowArray[i].ToString());
            }

            // Both 24-cap row combos receive identical Tray24Cap lists, so a given row index means
            // the same row letter in the buffer and the storage combo. The same holds for the 48-
            // and 12-cap pairs.
            RowArray = AppInfo.Tray24Cap;
            for (int i = 0; i < RowArray.Length; i++)
            {
                comboRowBuf24.Items.Add(RowArray[i].ToString());
                comboRowStorage24.Items.Add(RowArray[i].ToString());
            }

            // Loading Tray12Cap last also restores the field to the value it started with, so
            // RowArray ends each call on the 12-cap array regardless of numCaps.
            RowArray = AppInfo.Tray12Cap;
            for (int i = 0; i < RowArray.Length; i++)
            {
                comboRowBuf12.Items.Add(RowArray[i].ToString());
                comboRowStorage12.Items.Add(RowArray[i].ToString());
            }

            // Index 0 makes each row combo show its first row letter. This needs every list to be
            // non-empty, so an empty cap array would make this assignment throw
            // ArgumentOutOfRangeException.
            comboRowBuf48.SelectedIndex = 0;
            comboRowStorage48.SelectedIndex = 0;
            comboRowBuf24.SelectedIndex = 0;
            comboRowStorage24.SelectedIndex = 0;
            comboRowBuf12.SelectedIndex = 0;
            comboRowStorage12.SelectedIndex = 0;
            // Because the list was cleared and rebuilt, the waste row selection returns to the
            // first entry on every call, even if a previously chosen row letter is also in the new
            // list.
            comboRowWaste.SelectedIndex = 0;
        }
    }
}
