// Stand-in for AATI.Utility.DataProcessing.Binning (outside library): bins camera pixels. The value
// of a capillary is the mean of the bin of pixels centred on its pixel (the bin is cut at the frame's
// edges).
using System;

namespace AATI.Utility.DataProcessing
{
    public class Binning
    {
        private readonly int pixels;

        public Binning(int pixels)
        {
            this.pixels = Math.Max(pixels, 1);
        }

        public double GetBinnedAvgValue(double[] frame, int index)
        {
            int lo = Math.Max(0, index - (pixels - 1) / 2);
            int hi = Math.Min(frame.Length - 1, index + pixels / 2);
            if (lo > hi) { lo = hi = Math.Max(0, Math.Min(frame.Length - 1, index)); }
            double sum = 0;
            for (int i = lo; i <= hi; i++) { sum += frame[i]; }
            return sum / (hi - lo + 1);
        }
    }
}
