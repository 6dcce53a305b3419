/*
 * Animates a stage that carries trays between a hotel of six tray slots, a set of rows and a park
 * spot, and draws it in one picture box. SetPosition reads the requested position and arms either
 * the tray or the park state machine. timerRunStates steps that machine every 250 ms, with a 500
 * ms pause between most states. Each state only sets a target in NewX or NewZ and starts timer1,
 * which slides CurrX/CurrZ toward it and repaints; the state machines wait while timer1 runs, so
 * moves happen one after another. HoldingTray records which tray the stage carries, decides which
 * bitmaps are drawn, and is copied back to C_Config when a sequence ends or is stopped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxtaLin.FS10K_Controls;
using IxtaLin.Properties;
using ClassLib_Utilities;
using System.Drawing;
using ClassLib_HW;

namespace IxtaLin.FS10K_Controls.Snapin
{
    /// <summary>
    /// Coordinates are pixel positions in pictureBox2: X moves the axis and stage sideways, and Z
    /// is the stage's vertical offset, so a smaller Z draws the stage higher.
    /// </summary>
    public class SnpInStage : BasicControls
    {
        /// <summary>
        /// Steps of a tray move, run in order by GetTray: optionally put back the carried tray
        /// (Drop1..Drop3), fetch the requested tray (XPos1..ZPos2), then carry it to its row
        /// (XPos3, ZPos3); tsZSafe replaces the fetch when the requested tray is already carried.
        /// </summary>
        private enum TrayStates
        {
            tsStart,
            tsDrop1,
            tsDrop2,
            tsDrop3,
            tsXPos1,
            tsZPos1,
            tsXPos2,
            tsZPos2,
            tsZSafe,
            tsXPos3,
            tsZPos3,
            tsLast,
            tsDone
        };

        /// <summary>
        /// Steps of a park move, run by GotoPark: optionally put back the carried tray, then move X
        /// to the park column and Z to Y_Park.
        /// </summary>
        private enum ParkStates
        {
            parkStart,
            parkDrop1,
            parkDrop2,
            parkDrop3,
            parkXPos1,
            parkZPos1,
            parkLast,
            parkDone
        };
        
        /// <summary>
        /// XZAxis_Trays is the X where the stage lines up with the tray slots, and XZAxis_A is the
        /// X of row index 0.
        /// </summary>
        private const int XZAxis_Y = 41;
        private const int XZAxis_Park = 44;
        private const int XZAxis_A = 122;
        private const int XZAxis_H = 58;
        private const int XZAxis_Trays = 287;
        private const int Stage_XOffset = 56;

        private const int Y_Park = 269;
        private const int Y_Up = 2;
        private const int Y_Up2 = 22;
        private const int Y_BUFFER = 68;
        private const int Y_WASTE = 124;
        private const int Y_MARKER = 159;
        private const int Y_Tray1 = 194;
        private const int Y_Tray2 = 229;
        private const int Y_Tray3 = 264;
        /// <summary>
        /// Added to a slot's Z to hold the stage 20 pixels above it, which is how a tray is
        /// approached and carried clear of its slot.
        /// </summary>
        private const int Y_Lift = -20;
        private const int Tray_X = 409;

        /// <summary>
        /// Tray_Y holds the drawing Y of each of the six trays and ZTray the stage Z for the same
        /// slot; both are indexed by tray number minus one.
        /// </summary>
        private static readonly int[] Tray_Y = { 57, 113, 148, 184, 219, 256 };
        private static readonly int[] ZTray = { Y_BUFFER, Y_WASTE, Y_MARKER, Y_Tray1, Y_Tray2, Y_Tray3 };


        private const double StateChgDelay_ms = 500; //500ms delay between states

        /// <summary>
        /// HoldingTray and gotoTray use 1..TrayCount, with 0 meaning no tray.
        /// </summary>
        private const int TrayCount = 6;

        private Bitmap bmp;
        private Bitmap bmpXZAxis;
        private Bitmap bmpStage;

        /// <summary>
        /// timer1 moves CurrX/CurrZ one step per tick toward NewX/NewZ.
        /// </summary>
        private int NewX;
        private int CurrX;
        private int NewZ;
        private int CurrZ;

        /// <summary>
        /// Static, so the requested position and the carried tray are shared by every instance of
        /// this control.
        /// </summary>
        private static FS10K_StagePositions position;
        private int gotoTray;
        private int rowIdx;

        /// <summary>
        /// The Prev fields let timerRunStates_Tick notice a state change and insert the delay; Done
        /// means that sequence is idle.
        /// </summary>
        private TrayStates tsState = TrayStates.tsDone;
        private TrayStates tsStatePrev = TrayStates.tsDone;
        private ParkStates parkState = ParkStates.parkDone;
        private ParkStates parkStatePrev = ParkStates.parkDone;

        private static int HoldingTray = 0;

        /// <summary>
        /// While waiting is true, no state step runs until waitTime has passed.
        /// </summary>
        private DateTime waitTime = DateTime.Now;
        private bool waiting = false;

        private System.Windows.Forms.PrintDialog printDialog1;

        private static clsTxtLog dbug = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Timer timerRunStates;
        private System.Windows.Forms.Label labTimeout;

        /// <summary>
        /// White pixels in the three source bitmaps become transparent so they can be overlaid;
        /// pictureBox1 and pictureBox3 are hidden because their images are only painted into
        /// pictureBox2, and the 70 ms interval replaces the designer's 200 ms.
        /// </summary>
        public SnpInStage()
        {
            InitializeComponent();

            bmp = (Bitmap)pictureBox2.Image;
            bmp.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));

            bmpXZAxis = (Bitmap)pictureBox1.Image;
            bmpXZAxis.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));

            bmpStage = (Bitmap)pictureBox3.Image;
            bmpStage.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));

            pictureBox1.Visible = false;
            pictureBox3.Visible = false;
            labTimeout.Visible = false;
            timer1.Interval = 70;

            // Restores the carried tray saved by StopTimer or by the finished sequence.
            HoldingTray=C_Config.holdingTray;
        }

        /// <summary>
        /// Each lookup overwrites labTimeout only when a translation is returned, so the last one
        /// found wins and no match keeps the designer text.
        /// </summary>
        private void TranslateText()
        {
            string s;
            if ((s = clsLanguage.GetText("Stage")) != string.Empty)
            {
                labTimeout.Text = s;
            }
            if ((s = clsLanguage.GetText("Motor Timeout")) != string.Empty)
            {
                labTimeout.Text = s;
            }

        }
        /// <summary>
        /// Rows step 9 pixels leftward from XZAxis_A: index 3 gives 122 - 27 = 95, index 7 gives
        /// 59.
        /// </summary>
        private int GetRow(int rIdx)
        {
            return XZAxis_A - 9 *rIdx;
        }
        
        /// <summary>
        /// Gives the resting point for a position: Park maps to (44, 269); a tray position reads
        /// its sixth character as the row letter and rests at Y_Up when HoldingTray is above 2,
        /// else Y_Up2; any other position yields (0, 0).
        /// </summary>
        private Point PosToXY(FS10K_StagePositions pos)
        {
            Point p = new Point(0, 0);
            string s = pos.ToString().ToUpper();
            if (pos == FS10K_StagePositions.Park)
            {
                p.X = XZAxis_Park;
                p.Y = Y_Park;
            }
            else if (s.Contains("TRAY") && s.Length > 5)
            {
                if (HoldingTray > 2)
                {
                    p.Y = Y_Up;
                }
                else
                {
                    p.Y = Y_Up2;
                }
               
                p.X = XZAxis_A;
                // A letter outside A..H leaves X at XZAxis_A.
                int idx = s[5] - 'A';
                if (idx >= 0 && idx < 8)
                {
                    p.X = GetRow(idx);

                }
            }
            return p;
        }

        /// <summary>
        /// Starts WinForms timers and sets labels, so a call from another thread is re-posted to
        /// the UI thread with BeginInvoke and returns at once.
        /// </summary>
        public void SetPosition(FS10K_StagePositions pos)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    SetPosition(pos);
                }));
                return;
            }

            labTimeout.Visible = false;
            label2.Text = "To: " + AppInfo.StageNames[(int)pos];


            position = pos;
            string s = pos.ToString();

            // Only arms the sequence; the state machines advance on timerRunStates ticks.
            if (s.Contains("Park"))
            {
                parkState = ParkStates.parkStart;
                timerRunStates.Start();
            }
            else if (s.Contains("Tray") && s.Length >= 6)
            {
                // The fifth character is read as tray number 1..6 and the sixth as row letter
                // A..H; characters '3' and 'C' give gotoTray 3 and rowIdx 2. If either is out of
                // range, no tray sequence starts and nothing moves.
                gotoTray = 0;
                rowIdx = -1;

                int ix = s[4] - '0';
                if((ix>0 && ix <=6))
                {
                    gotoTray=ix;
                }
                ix = s[5] - 'A';
                if((ix >= 0 && ix < 8))
                {
                    rowIdx =ix;
                }
                if(gotoTray > 0 && rowIdx >=0)
                {
 
                    tsState = TrayStates.tsStart;
                    timerRunStates.Start();
                }
      
            }
        }
        /// <summary>
        /// Shows the warning and ends any running sequence through StopTimer, which also saves
        /// HoldingTray and position.
        /// </summary>
        public void MotorTimeout()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    MotorTimeout();
                }));
                return;
            }
            labTimeout.Visible = true;
            StopTimer();

        }
        /// <summary>
        /// No timer is started here: the drawn stage snaps to the stage's last position by setting
        /// current and target coordinates alike, so timer1 has nothing to animate, and the origin
        /// label is filled in.
        /// </summary>
        public override void StartTimer()
        {
            Point p = PosToXY((FS10K_StagePositions)AppInfo.Stage.LastPos);

            NewX = CurrX = p.X;
            NewZ = CurrZ = p.Y;
            string from = AppInfo.StageNames[(int)AppInfo.Stage.LastPos];

            label1.Text = "From: " + from;
            
        }
        /// <summary>
        /// Cancels both sequences, saves the carried tray and the last requested position, then
        /// stops stepping and animation; a later SetPosition begins again from the start state.
        /// </summary>
        public override void StopTimer()
        {
            tsState = TrayStates.tsDone;
            parkState = ParkStates.parkDone;
            C_Config.holdingTray=HoldingTray;
            C_Config.lastPos = position;
            C_Config.WriteStagePos();
            timerRunStates.Stop();
            timer1.Stop();
        }


        /// <summary>
        /// Sets the animation targets for the requested position without starting timer1.
        /// </summary>
        private void initControls()
        {

            Point p = PosToXY(position);
            NewX = p.X;
            NewZ = p.Y;
            string to = position.ToString();

        }

        /// <summary>
        /// Runs one state step per call and returns at once while timer1 is animating, so each move
        /// finishes before the next state sets a new target.
        /// </summary>
        private void GetTray()
        {
            if (timer1.Enabled) return;
            if (dbug != null)
            {
                dbug.Log("Tray state = " + tsState.ToString());
            }
            
            switch (tsState)
            {
                case TrayStates.tsStart:
                    // A carried tray other than the requested one is put back first; if the stage
                    // is already at the tray column (X above XZAxis_Trays + 2 = 289), the approach
                    // steps are skipped and it goes straight to lowering.
                    if (HoldingTray > 0 && HoldingTray <= TrayCount)
                    {
                        if (HoldingTray != gotoTray)
                        {  //Tray is in place - drop it off first
                            if (CurrX > XZAxis_Trays + 2)
                            {
                                tsState = TrayStates.tsDrop3;
                            }
                            else
                            {
                                tsState = TrayStates.tsDrop1;
                            }
                        }
                        else
                        {
                            tsState = TrayStates.tsZSafe;
                        }

                    }
                    else
                    {
                        // With no tray carried, a stage higher than Z 42 is first brought to 42
                        // before moving sideways.
                        if (CurrZ < 42)
                        {
                            NewZ = 42;
                            timer1.Start();
                        }
                        tsState = TrayStates.tsXPos1;
                    }
                    break;
                case TrayStates.tsDrop1:
                    // Approach the carried tray's slot from 20 pixels above: for tray 4 this is
                    // ZTray[3] + Y_Lift = 194 - 20 = 174.
                    NewZ = ZTray[HoldingTray - 1] + Y_Lift;
                    timer1.Start();
                    tsState = TrayStates.tsDrop2;
                    break;
                case TrayStates.tsDrop2:
                    NewX = XZAxis_Trays;
                    timer1.Start();
                    tsState = TrayStates.tsDrop3;
                    break;
                case TrayStates.tsDrop3:
                    // Lowering onto the slot releases the tray, so HoldingTray is cleared here and
                    // ShowTrays draws that tray back in the hotel.
                    NewZ = ZTray[HoldingTray - 1];
                    timer1.Start();
                    tsState = TrayStates.tsXPos1;
                    HoldingTray = 0;      
                    break;
                case TrayStates.tsXPos1:
                    NewX = XZAxis_A;
                    timer1.Start();
                    tsState = TrayStates.tsZPos1;
                    break;
                case TrayStates.tsZPos1:
                    // Goes to the requested slot's height while at XZAxis_A; XPos2 then slides
                    // under it and ZPos2 lifts 20 pixels, taking the tray.
                    NewZ = ZTray[gotoTray - 1] ;
                    timer1.Start();
                    tsState = TrayStates.tsXPos2;                    
                    break;
                case TrayStates.tsXPos2:
                    NewX = XZAxis_Trays;
                    timer1.Start();
                    tsState = TrayStates.tsZPos2;
                    break;
                case TrayStates.tsZPos2:
                    NewZ = ZTray[gotoTray - 1] + Y_Lift;
                    timer1.Start();
                    tsState = TrayStates.tsXPos3;
                    // From here the stage carries gotoTray, which also picks the short or tall
                    // stage bitmap when painting.
                    HoldingTray = gotoTray;
                    break;
                case TrayStates.tsZSafe:
                    // The requested tray is already carried, so the fetch is skipped and the stage
                    // goes to the row.
                    if (CurrZ < 42)
                    {
                        NewZ = 42;
                        timer1.Start();
                    }
                    tsState = TrayStates.tsXPos3;
                    break;
                case TrayStates.tsXPos3:
                    NewX = GetRow(rowIdx);
                    timer1.Start();
                    tsState = TrayStates.tsZPos3;
                    break;
                case TrayStates.tsZPos3:
                    // Trays 3..6 rest at Y_Up (2) and trays 1 and 2 at Y_Up2 (22), the same
                    // heights PosToXY uses.
                    if (HoldingTray > 2)
                    {
                        NewZ = Y_Up;
                    }
                    else
                    {
                        NewZ = Y_Up2;
                    }
                    timer1.Start();
                    tsState = TrayStates.tsLast;                 
                    break;
                case TrayStates.tsLast:
                    // tsLast is only reached once the ZPos3 move has ended, since GetTray does
                    // nothing while timer1 runs.
                    tsState = TrayStates.tsDone;
                    break;
            }
            
            if (dbug != null)
            {

                if (CurrZ != NewZ)
                    dbug.Log("Z From: " + CurrZ.ToString() + "  to: " + NewZ.ToString());
                if (CurrX != NewX)
                    dbug.Log("X From: " + CurrX.ToString() + "  to: " + NewX.ToString());

            }
            // Kept current after every step, so the config value matches the carried tray even if
            // the sequence is interrupted.
            C_Config.holdingTray = HoldingTray;
            
        }
        /// <summary>
        /// Uses the same drop-off steps as GetTray, then moves X to XZAxis_Park (44) and Z to
        /// Y_Park (269); it also waits while timer1 runs.
        /// </summary>
        private void GotoPark()
        {
            if (timer1.Enabled) return;
            if (dbug != null)
            {
                dbug.Log("Park state = " + parkState.ToString());
            }
            switch (parkState)
            {
                case ParkStates.parkStart:
                    if (HoldingTray > 0 && HoldingTray <= TrayCount)
                    {  //Tray is in place - drop it off first
                        if (CurrX > XZAxis_Trays + 2)
                        {
                            parkState = ParkStates.parkDrop3;
                        }
                        else
                        {
                            parkState = ParkStates.parkDrop1;
                        }
                    }
                    else
                    {
                        // With no tray carried, a stage above Y_Up2 is first moved to Z 42.
                        if (CurrZ < Y_Up2)
                        {
                            NewZ = 42;
                            timer1.Start();
                        }
                        parkState = ParkStates.parkXPos1;
                    }
                    break;
                case ParkStates.parkDrop1:
                    NewZ = ZTray[HoldingTray - 1] + Y_Lift;
                    timer1.Start();
                    parkState = ParkStates.parkDrop2;
                    break;
                case ParkStates.parkDrop2:
                    NewX = XZAxis_Trays;
                    timer1.Start();
                    parkState = ParkStates.parkDrop3;
                    break;
                case ParkStates.parkDrop3:
                    NewZ = ZTray[HoldingTray - 1];
                    timer1.Start();
                    HoldingTray = 0;
                    parkState = ParkStates.parkXPos1;
                     break;
                case ParkStates.parkXPos1:
                    NewX = XZAxis_Park;
                    timer1.Start();
                    parkState = ParkStates.parkZPos1;
                    break;
                case ParkStates.parkZPos1:
                    NewZ = Y_Park;
                    timer1.Start();
                    parkState = ParkStates.parkLast;
                    break;
                case ParkStates.parkLast:
                    parkState = ParkStates.parkDone;
                    break;
            }
            
            if (dbug != null)
            {

                if (CurrZ != NewZ)
                    dbug.Log("Z From: " + CurrZ.ToString() + "  to: " + NewZ.ToString());
                if (CurrX != NewX)
                    dbug.Log("X From: " + CurrX.ToString() + "  to: " + NewX.ToString());
            }

        }
        /// <summary>
        /// Indexes 0 and 1 use the tall bitmap and from index 2 on the short one, matching the
        /// stage bitmap choice in pictureBox2_Paint; the carried tray is not drawn in the hotel.
        /// </summary>
        private void ShowTrays(Graphics g)
        {
            Bitmap bmpTray = Properties.Resources.Tray_tall;
            Rectangle r = new Rectangle(Tray_X, 0, bmpTray.Width, bmpTray.Height);
            bmpTray.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));
            for (int i = 0; i < TrayCount; i++)
            {
                r.Y = Tray_Y[i];
                if (i == 2)
                {
                    bmpTray = Properties.Resources.Tray_short;
                    bmpTray.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));
                }
                if (HoldingTray != i + 1)
                {
                    g.DrawImage(bmpTray, r);
                }
            }
        }
        /// <summary>
        /// Redraws the whole scene on each paint: hotel background, axis at CurrX, stage 56 pixels
        /// right of the axis at height CurrZ, then the trays on top.
        /// </summary>
        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rHotel = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Rectangle rXZAxis = new Rectangle(CurrX, XZAxis_Y, bmpXZAxis.Width, bmpXZAxis.Height);
            Rectangle rStage = new Rectangle(CurrX + Stage_XOffset, CurrZ, bmpStage.Width, bmpStage.Height);

            // HoldingTray 0 gives the empty stage, trays above 2 the short one, trays 1 and 2 the
            // tall one.
            if (HoldingTray == 0)
            {
                bmpStage = Properties.Resources.Stage_empty;
            }
            else if (HoldingTray > 2)
            {
                bmpStage = Properties.Resources.Stage_short;
            }
            else
            {
                bmpStage = Properties.Resources.Stage_tall;

            }
            
            bmpStage.MakeTransparent(Color.FromArgb(0xFF, 0xFF, 0xFF));

            Graphics g = e.Graphics;

            g.Clear(Color.White);
            g.DrawImage(bmp, rHotel);
            g.DrawImage(bmpXZAxis, rXZAxis);
            g.DrawImage(bmpStage, rStage);
            ShowTrays(g);


        }

        private void timerRunStates_Tick(object sender, EventArgs e)
        {
            // passthru lets both the start step and the first step after it run without the 500 ms
            // pause, so a sequence begins at once; every later state change waits 500 ms before
            // its step.
            bool passthru = (tsState == TrayStates.tsStart || tsStatePrev == TrayStates.tsStart);

            // A tray sequence takes precedence. A park request only talvevios once tsState is
            // tsDone, and both sequences share the same waiting flag.
            if (tsState != TrayStates.tsDone)
            {
                if (tsState != tsStatePrev)
                {
                    if (!passthru)
                    {
                        waiting = true;
                        waitTime = DateTime.Now.AddMilliseconds(StateChgDelay_ms);
                    }
                    tsStatePrev = tsState;
                }
                if (!waiting)
                {
                    GetTray();
                }
                else
                {
                    if (waitTime <= DateTime.Now)
                    {
                        waiting = false;
                    }
                }
            }
            else if (parkState != ParkStates.parkDone)
            {
                // Same pause rule for the park sequence.
                passthru = (parkState == ParkStates.parkStart || parkStatePrev == ParkStates.parkStart);

                if (parkState != parkStatePrev)
                {
                    if (!passthru)
                    {
                        waiting = true;
                        waitTime = DateTime.Now.AddMilliseconds(StateChgDelay_ms);
                    }
                    parkStatePrev = parkState;
                }
                if (!waiting)
                {
                    GotoPark();
                }
                else
                {
                    if (waitTime <= DateTime.Now)
                    {
                        waiting = false;
                    }
                }

            }
            else
            {
                // Both sequences are done: save the carried tray, stop both timers, and call
                // SimDone only when the stage object's type is exactly clsMotorsBase.
                if (dbug != null)
                {
                    dbug.Log("Done");
                }

                C_Config.holdingTray = HoldingTray;
                C_Config.WriteStagePos();
                timerRunStates.Stop();
                timer1.Stop();
                if (AppInfo.Stage.GetType() == typeof(clsMotorsBase))
                {
                   AppInfo.Stage.SimDone();
                 
                }
            }
        }

        /// <summary>
        /// Each axis steps 6 pixels when more than 12 from its target, 2 when more than 5, else 1;
        /// X from 100 to 122 goes 106, 112, 114, 116, 118, 119, 120, 121, 122. A negative current
        /// value jumps to the target, and the timer stops on the first tick with nothing to move,
        /// which is what GetTray and GotoPark wait for.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool redraw = false;

            if (CurrX != NewX)
            {
                redraw = true;
                if (CurrX < 0)
                {
                    CurrX = NewX;
                }
                else if (NewX > CurrX + 12)
                {
                    CurrX += 6;
                }
                else if (NewX > CurrX + 5)
                {
                    CurrX += 2;
                }
                else if (NewX > CurrX)
                {
                    CurrX += 1;
                }
                else if (NewX  + 12 < CurrX)
                {
                    CurrX -= 6;
                }
                else if (NewX  + 5 < CurrX)
                {
                    CurrX -= 2;
                }
                else if (NewX  < CurrX)
                {
                    CurrX -= 1;
                }
                pictureBox2.Refresh();
            }

            if (CurrZ != NewZ)
            {
                redraw = true;
                if (CurrZ < 0)
                {
                    CurrZ = NewZ;
                }
                else if (NewZ > CurrZ+ 12)
                {
                    CurrZ += 6;
                }
                else if (NewZ > CurrZ + 5)
                {
                    CurrZ += 2;
                }
                else if (NewZ > CurrZ)
                {
                    CurrZ += 1;
                }
                else if (NewZ  + 12 < CurrZ)
                {
                    CurrZ -= 6;
                }
                else if (NewZ  + 5 < CurrZ)
                {
                    CurrZ -= 2;
                }
                else if (NewZ < CurrZ)
                {
                    CurrZ -= 1;
                }

                pictureBox2.Refresh();
            }

            if (!redraw)
            {
                timer1.Stop();
            }


        }

        /// <summary>
        /// The container also disposes both timers, which were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; timer1's 200 ms here is replaced by 70 ms in the constructor, and
        /// timerRunStates ticks every 250 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.timerRunStates = new System.Windows.Forms.Timer(this.components);
            this.labTimeout = new System.Windows.Forms.Label();
            this._panelBasicControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBasicControl
            // 
            this._panelBasicControl.Controls.Add(this.labTimeout);
            this._panelBasicControl.Controls.Add(this.pictureBox3);
            this._panelBasicControl.Controls.Add(this.label2);
            this._panelBasicControl.Controls.Add(this.label1);
            this._panelBasicControl.Controls.Add(this.pictureBox1);
            this._panelBasicControl.Controls.Add(this.pictureBox2);
            this._panelBasicControl.Size = new System.Drawing.Size(863, 611);
            this._panelBasicControl.Controls.SetChildIndex(this.pictureBox2, 0);
            this._panelBasicControl.Controls.SetChildIndex(this._panelToolBar, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.pictureBox1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.label1, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.label2, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.pictureBox3, 0);
            this._panelBasicControl.Controls.SetChildIndex(this.labTimeout, 0);
            // 
            // _panelToolBar
            // 
            this._panelToolBar.Size = new System.Drawing.Size(863, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::IxtaLin.Properties.Resources.XZAxis_70;
            this.pictureBox1.Location = new System.Drawing.Point(173, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 344);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::IxtaLin.Properties.Resources.Hotel_A;
            this.pictureBox2.Location = new System.Drawing.Point(3, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(558, 423);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(170, 425);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(170, 443);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::IxtaLin.Properties.Resources.Stage_tall;
            this.pictureBox3.Location = new System.Drawing.Point(229, 186);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(152, 97);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 6;
            this.pictureBox3.TabStop = false;
            // 
            // timerRunStates
            // 
            this.timerRunStates.Interval = 250;
            this.timerRunStates.Tick += new System.EventHandler(this.timerRunStates_Tick);
            // 
            // labTimeout
            // 
            this.labTimeout.AutoSize = true;
            this.labTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTimeout.ForeColor = System.Drawing.Color.Red;
            this.labTimeout.Location = new System.Drawing.Point(27, 12);
            this.labTimeout.Name = "labTimeout";
            this.labTimeout.Size = new System.Drawing.Size(129, 20);
            this.labTimeout.TabIndex = 7;
            this.labTimeout.Text = "Motor Timeout!";
            this.labTimeout.Visible = false;
            // 
            // SnpInStage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlCancel = false;
            this.ControlResize = false;
            this.ControlStart = false;
            this.ControlStop = false;
            this.Header = "Stage";
            this.Name = "SnpInStage";
            this.Size = new System.Drawing.Size(863, 636);
            this._panelBasicControl.ResumeLayout(false);
            this._panelBasicControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
