// Stand-in for ClassLib_HW.Camera.SubWindowTDI and SubWindowTDIProcess (outside library): the
// reduction of camera images to the signal of each capillary. A SubWindowTDI is a named rectangle
// of the camera window (pixels of Window) lying across the row of capillary spots; GetAvgOfColmns
// averages each of its pixel columns over the rectangle's rows, and then over the last VirWinCnt
// images read (a running average over time), giving one value per column: the capillaries' signal.
// The SubWindowTDIProcess holds the sub-windows over one camera, with the count of images averaged.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClassLib_HW.Camera
{
    public class SubWindowTDIProcess
    {
        private readonly CameraDevice camera;
        private readonly List<SubWindowTDI> windows = new List<SubWindowTDI>();
        private int virWinCnt = 1;

        public SubWindowTDIProcess(CameraDevice camera)
        {
            this.camera = camera;
        }

        /// <summary>Number of images each sub-window averages over (at least 1).</summary>
        public int VirWinCnt
        {
            get { return virWinCnt; }
            set
            {
                virWinCnt = Math.Max(1, value);
                foreach (SubWindowTDI w in windows) { w.Attach(camera, virWinCnt); }
            }
        }

        public int Count
        {
            get { return windows.Count; }
        }

        public SubWindowTDI this[int index]
        {
            get { return windows[index]; }
        }

        /// <summary>The sub-window of that name; null when there is none.</summary>
        public SubWindowTDI this[string name]
        {
            get { return windows.Find(w => w.Name == name); }
        }

        public void Add(SubWindowTDI window)
        {
            window.Attach(camera, virWinCnt);
            windows.Add(window);
        }

        public void RemoveAt(int index)
        {
            windows.RemoveAt(index);
        }

        public void Cleanup()
        {
            windows.Clear();
        }
    }

    public class SubWindowTDI
    {
        private readonly List<double[]> history = new List<double[]>();
        private CameraDevice camera;
        private Rectangle subWindow = Rectangle.Empty;
        private int lastFrame = -1;

        public SubWindowTDI(string name)
        {
            Name = name;
            VirWinCnt = 1;
        }

        internal string Name { get; private set; }

        /// <summary>Number of images averaged over; set through the process.</summary>
        public int VirWinCnt { get; private set; }

        /// <summary>The rectangle, in pixels of the camera window; setting it restarts the average.</summary>
        public Rectangle SubWindow
        {
            get { return subWindow; }
            set { lock (history) { subWindow = value; Cleanup(); } }
        }

        internal void Attach(CameraDevice cam, int count)
        {
            lock (history)
            {
                camera = cam;
                VirWinCnt = count;
                while (history.Count > VirWinCnt) { history.RemoveAt(0); }
            }
        }

        /// <summary>
        /// Averages of the sub-window's columns (one per column, left to right), over its rows and
        /// over the last VirWinCnt images; a new image read by the camera is taken in first.
        /// </summary>
        public double[] GetAvgOfColmns()
        {
            lock (history)
            {
                Rectangle r = subWindow;
                int width = Math.Max(0, r.Width);
                ushort[][] img = camera != null ? camera.Image2DArr : null;
                int frame = camera != null ? camera.FrameNumber : -1;
                if (img != null && frame != lastFrame)
                {
                    double[] cols = new double[width];
                    for (int i = 0; i < width; i++)
                    {
                        int x = r.X + i;
                        if (x < 0 || x >= img.Length) { continue; }
                        double sum = 0;
                        int n = 0;
                        for (int y = Math.Max(0, r.Y); y < r.Bottom && y < img[x].Length; y++) { sum += img[x][y]; n++; }
                        cols[i] = n > 0 ? sum / n : 0;
                    }
                    history.Add(cols);
                    while (history.Count > VirWinCnt) { history.RemoveAt(0); }
                    lastFrame = frame;
                }
                double[] avg = new double[width];
                foreach (double[] cols in history)
                {
                    for (int i = 0; i < width; i++) { avg[i] += cols[i] / history.Count; }
                }
                return avg;
            }
        }

        public void Cleanup()
        {
            lock (history) { history.Clear(); lastFrame = -1; }
        }
    }
}
