/*
 * Draws a live schematic of a syringe pump. Every 200 ms the timer reads the plunger position, the
 * multi-port valve position, both vent valve states, the reservoir pressure and the tank volumes
 * from AppInfo and C_Config. It then updates the gauge, tanks and labels and forces the picture
 * box to repaint. The paint handler lays the plunger, the valve bitmap and the closed-vent markers
 * over the background, then fills the fluid path chosen by SolutionPath. Callers set the path and
 * the operation message with SetSolutionPath and SetOperationMsg, which show only after the next
 * tick; StartTimer and StopTimer turn the updates on and off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLib_Utilities;

using IxtaLin.Properties;



namespace IxtaLin.FS10K_Controls.Snapin
{
    public partial class SnpInSyringePump : BasicControls
    {
        /// <summary>
        /// Highest SolutionPath that paint draws. Path 4 fills the three F-port segments plus the
        /// waste line and leaves out the vent line.
        /// </summary>
        public static readonly int F_PORT_SOLUTION_PATH = 4;
        /// <summary>
        /// PSI added above MaxPres_PSI to the gauge's upper bound, which leaves room for the band
        /// that SetPresRangeFill places above MaxPres_PSI.
        /// </summary>
        private const int mRedRange = 50;

        /// <summary>
        /// Pixel positions within the background image where overlays are drawn.
        /// </summary>
        const int ResVentX = 129, ResVentY = 37;
        const int WasteVentX = 201, WasteVentY = 253;
        const int MultiValveX = 497, MultiValveY = 109;
        /// <summary>
        /// The plunger travels from PlungerTopY to PlungerBottomY, a span of 114 pixels, which is
        /// the factor used in timer1_Tick.
        /// </summary>
        const int PlungerX = 507, PlungerTopY= 156, PlungerBottomY=270;
        const int FPortLineX=188, FPortLineY=86;
        /// <summary>
        /// Read once from C_Config in the constructor; when true, paint overlays the F-port line
        /// bitmap.
        /// </summary>
        bool FPortMod;
        /// <summary>
        /// Starts at 0, matching the initial ValveA bitmap, so a first reading of 0 does not reload
        /// it.
        /// </summary>
        int prevValvePos;

        bool bResVentClosed = false;

        private const string header = "Pumping";
        /// <summary>
        /// One bitmap per valve position, indexed directly by ValvePos; an index outside 0..5
        /// throws inside the tick's try block and is reported by its message box.
        /// </summary>
        static private Bitmap[] bmpMultiValves = new Bitmap[] 
        {Resources.ValveA, Resources.ValveB, Resources.ValveC, 
         Resources.ValveD, Resources.ValveE, Resources.ValveF};

        Bitmap bmpFPortLine = Resources.FPort_Line;
        Bitmap bmpImage = Resources.KLOEHN_PUMP1;
        Bitmap bmpVClosed = Resources.VClosed;
        Bitmap bmpMultiV = Resources.ValveA;
        Bitmap bmpPlunger = Resources.Plunger;
        bool bWasteVentClosed = true;
       
        /// <summary>
        /// Top Y of the plunger in image pixels, recomputed each tick; paint also derives the
        /// syringe fill height from it.
        /// </summary>
        int plungPos_pix = PlungerTopY;
        /// <summary>
        /// Appended to the header on the next tick.
        /// </summary>
        string msg = "";

        /// <summary>
        /// -1 draws no fluid; 0 is the line to Cond, 1 to Gel 1, 2 to Gel 2, 3 to Waste and 4 the
        /// F-port route.
        /// </summary>
        int SolutionPath = -1;
        // Syringe to Cond
        Point[] Poly1 = new Point[] { new Point(551, 129), new Point(776, 129), 
        new Point(776, 216), new Point(773, 216), new Point(773, 132), new Point(551, 132)};
        // Syringe to Gel 1
        Point[] Poly2 = new Point[]  { new Point (543,152), new Point(556, 165), 
        new Point(693, 165), new Point(693, 216), new Point(690,216), new Point(690,168), 
        new Point(554, 168), new Point (541,154)};
        // Syringe to Gel 2
        Point[] Poly3 = new Point[]  { new Point (498,152), new Point(484, 165), 
        new Point(427, 165), new Point(427, 217), new Point(430,217), new Point(430,168), 
        new Point(489, 168), new Point (500,154)};
        // Syringe to Vent
        Point[] Poly4 = new Point[] { new Point(188, 205), new Point(249, 205), 
        new Point(249, 74), new Point(558, 74), new Point(558, 97), new Point(543, 112), 
        new Point(541,110), new Point(555,96), new Point(555, 77), new Point(252, 77),
        new Point(252, 207), new Point(188, 207) };
        // Syringe to Waste
        Point[] Poly5 = new Point[] { new Point(325, 179), new Point(325, 96), 
        new Point(488, 96), new Point(500, 109), new Point(497,111), 
        new Point(487,99), new Point(328, 99), new Point(328, 179) };
        // Syringe to Res
        Point[] PolyRes = new Point[] { new Point(146,108), new Point(146,207), 
        new Point(188,207), new Point(188,205), new Point(175,205), 
        new Point(175,108) };
        
        /// <summary>
        /// The three F-port segments are always filled together, along with the waste line, when
        /// the path is 4.
        /// </summary>
        Point[] PolyF_Port_Left = new Point[] { new Point(188,90), 
            new Point(210, 90), new Point(210, 132),new Point(248, 132),
            new Point(248, 131), new Point(248, 136), new Point(248, 135),
            new Point(207, 135), new Point(207, 93), new Point (188, 93)};

        Point[] PolyF_Port_Middle = new Point[] {
            new Point(254,131),  new Point(254, 132), new Point(324, 132),
            new Point(324, 131), new Point(324, 136), new Point(324,135),
            new Point(254,135),  new Point(254,136)};

        Point[] PolyF_Port_Right = new Point[] {
            new Point(330,131),  new Point(330, 132), new Point(490, 132),
            new Point(490, 135), new Point(330, 135), new Point(330, 136)};

        /// <summary>
        /// Column inside the syringe, 5 pixels right of the plunger. Its height is reset on each
        /// paint, so it fills from PlungerTopY down to the plunger.
        /// </summary>
        Rectangle SyringeFillArea = new Rectangle(PlungerX+5, PlungerTopY, 15, 2);
		/// <summary>
		/// Static, so every instance shares it. Paths 3 and 4 paint in the color of the last path
		/// drawn by any instance, starting as blue.
		/// </summary>
		private static Color lastFillColor=Color.Blue;

        /// <summary>
        /// When true, paint leaves out the reservoir polygon and the vent line.
        /// </summary>
        private bool skipResColor;

        /// <summary>
        /// Keeps the timer from stacking message boxes while one is open.
        /// </summary>
        private bool bErrorShown;

        /// <summary>
        /// Default text for the gauge caption built on each tick.
        /// </summary>
        private string translatedResPressure = "Res.Pressure";
        private string translatedPSI = "PSI";

        public SnpInSyringePump()
        {
            // Must run first, because it creates gaugePressure and the other controls used below.
            InitializeComponent();            

            // White pixels become transparent, so the overlays let the background image show
            // through.
            bmpVClosed.MakeTransparent(Color.FromArgb(255, 255, 255));
            bmpMultiV.MakeTransparent(Color.FromArgb(255, 255, 255));
            bmpPlunger.MakeTransparent(Color.FromArgb(255, 255, 255));
            bmpFPortLine.MakeTransparent(Color.FromArgb(255, 255, 255));

            // Range for Pressure Gauge
            gaugePressure.Range = new NationalInstruments.UI.Range(
                AppInfo.PressTrans.MinPres_PSI,
                AppInfo.PressTrans.MaxPres_PSI + mRedRange);
            // Replaced on the first tick by "Pumping: " followed by the operation message.
            Header=header;
            
            labelOperation.Text = "";
            SolutionPath = -1;
            // Read only here, so later config changes are not seen by this instance.
            FPortMod = C_Config.RsvFPortMod;
        }

        public override void StartTimer()
        {
            timer1.Start();
        }

        public override void StopTimer()
        {
            timer1.Stop();
        }

        /// <summary>
        /// Only stores the values; the next timer-driven repaint draws them.
        /// </summary>
        public void SetSolutionPath(int path, bool SkipResColor = false)
        {
            SolutionPath = path;
            skipResColor = SkipResColor;
        }

        public void SetOperationMsg(string s)
        {
            msg = s;
        }

        /// <summary>
        /// Moves the three gauge bands around a pressure. For a positive value the bands run
        /// 0..press, press..MaxPres and MaxPres..max; e.g. MaxPres 300, max 350 and press 120 give
        /// 0–120, 120–300 and 300–350. For zero or below they run press..-0.01, -0.01..0 and
        /// min..press.
        /// </summary>
        public void SetPresRangeFill(double press)
        {
            double min = gaugePressure.Range.Minimum;
            double max = gaugePressure.Range.Maximum;

            // Keeps the middle band from collapsing or inverting when the pressure reaches the
            // maximum.
            if (press >= AppInfo.PressTrans.MaxPres_PSI)
            {
                press = AppInfo.PressTrans.MaxPres_PSI - .5;
            }
            if (press > 0)
            {
                if (press >= max) press = (max - 1);
                gaugePressure.RangeFills[0].Range = new NationalInstruments.UI.Range(0, press);
                gaugePressure.RangeFills[1].Range = new NationalInstruments.UI.Range(press,
                    AppInfo.PressTrans.MaxPres_PSI);
                gaugePressure.RangeFills[2].Range = new NationalInstruments.UI.Range(AppInfo.PressTrans.MaxPres_PSI, max);
            }
            else
            {
                // Keeps press strictly between min and -0.01; a reading of 0 with min 0 first
                // becomes 1, then -1.
                if (press <= min) press = (min + 1);
                if (press >= (-0.01)) press = -1;
                gaugePressure.RangeFills[0].Range = new NationalInstruments.UI.Range(press,
                    -0.01);
                gaugePressure.RangeFills[1].Range = new NationalInstruments.UI.Range(-0.01, 0);
                gaugePressure.RangeFills[2].Range = new NationalInstruments.UI.Range(min, press);
            }
        }

        /// <summary>
        /// Config volumes are divided by 1000 and labeled mL. The tanks get integer division, so
        /// fractions are truncated, while labels show one decimal; e.g. 2500 gives a tank value of
        /// 2 and "2.5 mL".
        /// </summary>
        private void ShowLevels()
        {
            TankLevel(tankCond, 0, C_Config.condSz / 1000, C_Config.condVol / 1000);
            labCond.Text = ((double)C_Config.condVol / 1000.0).ToString("####0.0")+" mL";
            TankLevel(tankGel1, 0, C_Config.gel1Sz / 1000, C_Config.gel1Vol / 1000);
            labGel1.Text = ((double)C_Config.gel1Vol / 1000.0).ToString("####0.0") + " mL";
            TankLevel(tankGel2, 0, C_Config.gel2Sz / 1000, C_Config.gel2Vol / 1000);
            labGel2.Text = ((double)C_Config.gel2Vol / 1000.0).ToString("####0.0") + " mL";
            TankLevel(tankWaste, 0, C_Config.wasteSz / 1000, C_Config.wasteVol / 1000);
            labWasteVol.Text = ((double)C_Config.wasteVol / 1000.0).ToString("####0.0") + " mL";

        }

        /// <summary>
        /// Sets the tank range, then clamps the volume into it; e.g. full 10 with volume 12 shows
        /// 10, and a negative volume shows 0.
        /// </summary>
        void TankLevel(NationalInstruments.UI.WindowsForms.Tank tank, int emptyCnt, int fullCnt,
            int volume)
        {
            int vv = volume;

            tank.Range = new NationalInstruments.UI.Range((double)emptyCnt, (double)fullCnt);

            if (vv < tank.Range.Minimum) vv = (int)tank.Range.Minimum;
            if (vv > tank.Range.Maximum) vv = (int)tank.Range.Maximum;
            tank.Value = (double)vv;
        }


        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {            
            
            Rectangle Rect_Image = new Rectangle(0, 0, bmpImage.Width, bmpImage.Height);
            Rectangle Rect_VClosed = new Rectangle(0, 0, bmpVClosed.Width, bmpVClosed.Height);
            Rectangle Rect_Plunger = new Rectangle(PlungerX, plungPos_pix, bmpPlunger.Width, bmpPlunger.Height);
            Rectangle Rect_MultiV = new Rectangle(MultiValveX, MultiValveY, bmpMultiV.Width, bmpMultiV.Height);

            Graphics g = e.Graphics;
            // Drawing order matters: each later layer covers the earlier ones, and the fluid
            // polygons go last so they lie over the image's pipe lines.
            g.Clear(Color.White);
            g.DrawImage(bmpImage, Rect_Image);
            g.DrawImage(bmpPlunger, Rect_Plunger);
            g.DrawImage(bmpMultiV, Rect_MultiV);

            if (FPortMod)
            {
                Rectangle r2 = new Rectangle(FPortLineX, FPortLineY, bmpFPortLine.Width, bmpFPortLine.Height);
                g.DrawImage(bmpFPortLine, r2);
            }

            if (bResVentClosed)
            {
                Rect_VClosed.X = ResVentX;
                Rect_VClosed.Y = ResVentY;
                g.DrawImage(bmpVClosed, Rect_VClosed);
            }
            if (bWasteVentClosed)
            {
                Rect_VClosed.X = WasteVentX;
                Rect_VClosed.Y = WasteVentY;
                g.DrawImage(bmpVClosed, Rect_VClosed);
            }

            if (SolutionPath >= 0 && SolutionPath <= F_PORT_SOLUTION_PATH)
            {
                // E.g. plunger at 213 gives a height of 57, and at the top it gives 0.
                SyringeFillArea.Height = plungPos_pix-PlungerTopY;
                SolidBrush br = new SolidBrush(Color.White);
                if (SolutionPath == 0)
                {
                    br.Color = tankCond.FillColor;
                    g.FillPolygon(br, Poly1);
                }
                else if (SolutionPath == 1)
                {
                    br.Color = tankGel1.FillColor;
                    g.FillPolygon(br, Poly2);
                }
                else if (SolutionPath == 2)
                {
                    br.Color = tankGel2.FillColor;
                    g.FillPolygon(br, Poly3);
                }
                else if (SolutionPath == 3)
                {
                    // The waste path has no tank color of its own, so it keeps the color of the
                    // previous fluid.
                    br.Color = lastFillColor;
                    g.FillPolygon(br, Poly5);
                }
                else if (SolutionPath == F_PORT_SOLUTION_PATH)
                {
                    br.Color = lastFillColor;
                    g.FillPolygon(br, PolyF_Port_Left);
                    g.FillPolygon(br, PolyF_Port_Middle);
                    g.FillPolygon(br, PolyF_Port_Right);
                    g.FillPolygon(br, Poly5);
                }

                // The reservoir line is shared by every path; the vent line is added for all but
                // the F-port route.
                if (!skipResColor)
                {
                    g.FillPolygon(br, PolyRes);
                    if (SolutionPath != F_PORT_SOLUTION_PATH)
                    {
                        g.FillPolygon(br, Poly4);
                    }
                }
                g.FillRectangle(br, SyringeFillArea);
                // Remembered for later waste or F-port paints, including those of other instances.
                lastFillColor = br.Color;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            double syrpos = AppInfo.SyringePump.SyringePos;
            // Scales the syringe position into the 114-pixel travel; half the syringe volume gives
            // 156 + 57 = 213. This line runs outside the try block, so its failures reach no
            // message box here.
            plungPos_pix = PlungerTopY + (int)((syrpos / C_Config.srngVolume * 114));

            string hdr = "Pumping: "+msg;
            // Set only on change, which avoids redundant header updates each tick.
            if (Header != hdr) Header = hdr;

            try
            {
                int valv = AppInfo.SyringePump.ValvePos;
                // The bitmap is swapped and made transparent only when the position changes.
                if (valv != prevValvePos)
                {
                    prevValvePos = valv;
                    bmpMultiV = bmpMultiValves[valv];
                    bmpMultiV.MakeTransparent(Color.FromArgb(255, 255, 255));
                }

                bResVentClosed = (AppInfo.ValveResVent.ValveStat == ClassLib_HW.TValveStat.Closed);
                bWasteVentClosed = (AppInfo.ValveWaste.ValveStat == ClassLib_HW.TValveStat.Closed);

                double p = AppInfo.PressTrans.Pressure_PSI;

                // The caption shows the raw reading, while the needle below is clamped to the
                // gauge range.
                gaugePressure.Caption = translatedResPressure+": " + p.ToString("##0.000")+" "+translatedPSI;
                if (p > gaugePressure.Range.Maximum)
                {
                    p = gaugePressure.Range.Maximum;
                }
                if (p < gaugePressure.Range.Minimum)
                {
                    p = gaugePressure.Range.Minimum;
                }
                gaugePressure.Value = p;

                ShowLevels();

                // Repaints at once, so paint sees the state just read.
                pictureBox1.Refresh();
            }
            catch (Exception exc)
            {
                // Any failure in reading hardware or redrawing is reported here, one box at a
                // time. The timer keeps running.
                if (bErrorShown) return;
                bErrorShown = true;
                MessageBox.Show(exc.Message, "SnpInSyringe, Timer1");
                // Cleared after the box closes, so an error that repeats every tick brings up a
                // new box after each dismissal.
                bErrorShown = false;
            }
        }

    }
}
