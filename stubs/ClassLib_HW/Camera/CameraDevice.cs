// Stand-in for ClassLib_HW.Camera.CameraDevice (outside library): the detection camera as the
// program drives it. It keeps the sensor's full frame (WindowMax) and the frame window read out
// (Window, set by SetFrame), converts rectangles between the two ("base" frames are sensor
// coordinates, "inner" ones are relative to the window), times exposures (ExposureMilliSec x
// ExpPerImage), and on ReadImage takes the next sensor frame from the camera at hand and keeps the
// window's pixels as Image2DArr[x][y]; GetImage renders them for display. CameraSimulate and
// CameraStarlight supply the frames.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace ClassLib_HW.Camera
{
    public abstract class CameraDevice
    {
        private readonly object sync = new object();
        private Rectangle window = Rectangle.Empty;
        private ushort[][] image;
        private bool connected = false, exposing = false;
        private DateTime exposureEnd = DateTime.MinValue;
        private string logFile;
        private int frameNumber = 0;

        /// <summary>The full sensor frame; set by Open.</summary>
        protected Rectangle SensorFrame = Rectangle.Empty;

        /// <summary>Finds and opens the camera; false when there is none.</summary>
        protected abstract bool Open();

        /// <summary>The next full sensor frame, column by column (x outer, y inner).</summary>
        protected abstract ushort[] NextFrame();

        public double ExposureMilliSec { get; set; } = 50;

        public short ExpPerImage { get; set; } = 1;

        public bool IsConnected
        {
            get { return connected; }
        }

        public Rectangle WindowMax
        {
            get { return SensorFrame; }
        }

        public Rectangle Window
        {
            get { return window; }
        }

        /// <summary>The last image read, indexed [x][y] within Window.</summary>
        public ushort[][] Image2DArr
        {
            get { return image; }
        }

        /// <summary>Counts the images read, so that readers can tell a new one.</summary>
        internal int FrameNumber
        {
            get { return frameNumber; }
        }

        /// <summary>True once the exposure started last has run its time.</summary>
        public bool IsImageReady
        {
            get { return connected && exposing && DateTime.Now >= exposureEnd; }
        }

        public bool Connect()
        {
            connected = Open();
            window = SensorFrame;
            return connected;
        }

        public void Disconnect()
        {
            exposing = false;
            connected = false;
        }

        /// <summary>True when sub lies wholly within frame and is not empty.</summary>
        public static bool IsSubframe(Rectangle frame, Rectangle sub)
        {
            return sub.Width > 0 && sub.Height > 0 && frame.Contains(sub);
        }

        /// <summary>Sets the window read out (sensor coordinates), cut to the sensor; an empty one means the whole sensor.</summary>
        public bool SetFrame(Rectangle baseFrame)
        {
            Rectangle r = Rectangle.Intersect(baseFrame, SensorFrame);
            bool ok = r.Width > 0 && r.Height > 0;
            lock (sync) { window = ok ? r : SensorFrame; }
            return ok;
        }

        /// <summary>A sensor rectangle as pixels of the current window (cut to it).</summary>
        public Rectangle GetInnerFrame(Rectangle baseFrame)
        {
            Rectangle r = Rectangle.Intersect(baseFrame, window);
            if (r.Width <= 0 || r.Height <= 0) { return Rectangle.Empty; }
            r.Offset(-window.X, -window.Y);
            return r;
        }

        /// <summary>Pixels of the current window as a sensor rectangle (cut to the window).</summary>
        public Rectangle GetBaseFrame(Rectangle innerFrame)
        {
            innerFrame.Offset(window.X, window.Y);
            Rectangle r = Rectangle.Intersect(innerFrame, window);
            return (r.Width > 0 && r.Height > 0) ? r : Rectangle.Empty;
        }

        public void StartExposure()
        {
            exposing = connected;
            exposureEnd = DateTime.Now.AddMilliseconds(ExposureTimeMs());
        }

        public void StopExposure()
        {
            exposing = false;
        }

        /// <summary>Exposure times are appended to this file, one line per image read.</summary>
        public void SetLogFile(string fileName)
        {
            logFile = fileName;
        }

        /// <summary>
        /// Reads an image: waits for the running exposure to end (and starts the next one, as the
        /// camera keeps exposing until stopped), then keeps the window of the next sensor frame.
        /// </summary>
        public bool ReadImage()
        {
            if (!connected) { return false; }
            if (exposing)
            {
                TimeSpan wait = exposureEnd - DateTime.Now;
                if (wait > TimeSpan.Zero) { Thread.Sleep(wait); }
                exposureEnd = DateTime.Now.AddMilliseconds(ExposureTimeMs());
            }
            ushort[] full = NextFrame();
            if (full == null) { return false; }
            lock (sync)
            {
                Rectangle win = window;
                int h = SensorFrame.Height;
                ushort[][] img = new ushort[win.Width][];
                for (int x = 0; x < win.Width; x++)
                {
                    img[x] = new ushort[win.Height];
                    for (int y = 0; y < win.Height; y++) { img[x][y] = full[(win.X + x) * h + win.Y + y]; }
                }
                image = img;
                frameNumber++;
            }
            if (logFile != null)
            {
                try { File.AppendAllText(logFile, DateTime.Now.ToString("HH:mm:ss.fff") + "\t" + ExposureTimeMs() + " ms" + Environment.NewLine); }
                catch (Exception) { }
            }
            return true;
        }

        /// <summary>
        /// The last image as a bitmap: pixels scaled to 0..255 of the image's brightest, then the
        /// contrast range min..max stretched over the display range; grey, or blue to red in false
        /// color.
        /// </summary>
        public Bitmap GetImage(int min, int max, bool falseColor)
        {
            ushort[][] img = image;
            if (img == null || img.Length == 0 || img[0].Length == 0) { return null; }
            int w = img.Length, h = img[0].Length;
            int top = 1;
            foreach (ushort[] col in img) { foreach (ushort v in col) { if (v > top) { top = v; } } }
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] bytes = new byte[data.Stride * h];
            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    int v = img[x][y] * 255 / top;
                    v = (max > min) ? (v - min) * 255 / (max - min) : (v >= max ? 255 : 0);
                    v = Math.Max(0, Math.Min(255, v));
                    int i = y * data.Stride + x * 3;
                    if (falseColor)
                    {
                        bytes[i] = (byte)Math.Max(0, 255 - 2 * v);          // blue
                        bytes[i + 1] = (byte)(255 - Math.Abs(2 * v - 255)); // green
                        bytes[i + 2] = (byte)Math.Max(0, 2 * v - 255);      // red
                    }
                    else
                    {
                        bytes[i] = bytes[i + 1] = bytes[i + 2] = (byte)v;
                    }
                }
            }
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            bmp.UnlockBits(data);
            return bmp;
        }

        private double ExposureTimeMs()
        {
            return ExposureMilliSec * Math.Max((short)1, ExpPerImage);
        }
    }
}
