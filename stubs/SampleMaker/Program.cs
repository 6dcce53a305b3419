// Writes the sample camera recording (.raw2D, the Data2DFile layout) that the simulated camera
// (CameraSimulate) plays back: 30 frames of a 488 x 8 pixel sensor showing the row of 96 capillary
// spots (5 pixels apart) on a dim background, whose brightness rises as three peaks pass each
// capillary, a little later from one capillary to the next. The noise is seeded, so the file is the
// same on every run.
//   mono SampleMaker.exe <path of the .raw2D to write>
using System;
using System.IO;
using AATI.Utility.Files;

static class Program
{
    const int Caps = 96, Pitch = 5, Margin = 4, Height = 8, Frames = 30;
    const int Width = Margin * 2 + Caps * Pitch;
    const double Background = 300, SpotX = 0.8, SpotY = 1.5, PeakWidth = 1.2;
    static readonly double[] PeakTimes = { 6, 15, 23 };
    static readonly double[] PeakHeights = { 1.5, 2.5, 1.0 };

    static int Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : "sample.raw2D";
        Random rnd = new Random(1);
        double[] brightness = new double[Caps];
        for (int c = 0; c < Caps; c++) { brightness[c] = 1300 + 400 * rnd.NextDouble(); }

        Data2DFile file = new Data2DFile(path);
        file.Width = Width;
        file.Height = Height;
        file.BinX = 1;
        file.BinY = 1;
        file.Wavelength1 = 550;
        file.FrameRate = 1;
        file.DateCreated = "2024-01-01";
        file.TimeCreated = "00:00:00";
        file.WriteHeader(FileMode.Create);

        for (int t = 0; t < Frames; t++)
        {
            ushort[] frame = new ushort[Width * Height];
            for (int x = 0; x < Width; x++)
            {
                int c = Math.Max(0, Math.Min(Caps - 1, (x - Margin) / Pitch));
                double dx = x - (Margin + c * Pitch + Pitch / 2);
                double amp = brightness[c] * Signal(t - 0.02 * c);
                for (int y = 0; y < Height; y++)
                {
                    double dy = y - (Height - 1) / 2.0;
                    double v = Background + 20 * (rnd.NextDouble() - 0.5)
                        + amp * Math.Exp(-dx * dx / (2 * SpotX * SpotX) - dy * dy / (2 * SpotY * SpotY));
                    frame[x * Height + y] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(v)));
                }
            }
            file.WriteFrame(frame);
        }
        Console.WriteLine("Wrote " + path + ": " + Frames + " frames of " + Width + " x " + Height);
        return 0;
    }

    /// <summary>A capillary's relative brightness at time t (frames): 1 plus the peaks passing.</summary>
    static double Signal(double t)
    {
        double s = 1;
        for (int k = 0; k < PeakTimes.Length; k++)
        {
            double d = (t - PeakTimes[k]) / PeakWidth;
            s += PeakHeights[k] * Math.Exp(-d * d / 2);
        }
        return s;
    }
}
