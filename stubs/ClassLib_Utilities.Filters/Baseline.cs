// Stand-in for ClassLib_Utilities.Filters.Baseline (outside library): estimates a signal's slowly
// varying baseline by a morphological opening (the lowest value within a moving window windowSize
// points wide, then the highest of those within the same window: this removes the peaks narrower
// than the window and follows slopes), smoothed by a moving average of the same width and kept at
// or below the signal. With subtract the result is the signal minus that baseline, otherwise the
// baseline itself. Signals shorter than minPoints (or than one window) get no baseline: zero.
using System;

namespace ClassLib_Utilities.Filters
{
    public static class Baseline
    {
        public static void CalcBaseline(double[] data, out double[] result, int windowSize, int minPoints, bool subtract)
        {
            int n = data == null ? 0 : data.Length;
            int half = Math.Max(windowSize, 1) / 2;
            double[] baseline = new double[n];
            if (n >= Math.Max(minPoints, 1) && n >= Math.Max(windowSize, 1))
            {
                double[] open = Slide(Slide(data, half, -1), half, 1);
                // Moving average of the opening, from running sums.
                double[] sum = new double[n + 1];
                for (int i = 0; i < n; i++) { sum[i + 1] = sum[i] + open[i]; }
                for (int i = 0; i < n; i++)
                {
                    int lo = Math.Max(0, i - half), hi = Math.Min(n - 1, i + half);
                    baseline[i] = Math.Min(data[i], (sum[hi + 1] - sum[lo]) / (hi - lo + 1));
                }
            }
            result = new double[n];
            for (int i = 0; i < n; i++) { result[i] = subtract ? data[i] - baseline[i] : baseline[i]; }
        }

        // The alignment screen passes its result by ref. An overload may not differ from the one
        // above by ref/out alone, hence the double minPoints.
        public static void CalcBaseline(double[] data, ref double[] result, int windowSize, double minPoints, bool subtract)
        {
            CalcBaseline(data, out result, windowSize, (int)minPoints, subtract);
        }

        // The lowest (sign -1) or highest (sign 1) value within [i - half, i + half] for each i,
        // kept with a queue of candidate indices.
        private static double[] Slide(double[] data, int half, int sign)
        {
            int n = data.Length;
            double[] ext = new double[n];
            int[] queue = new int[n];
            int head = 0, tail = 0, next = 0;
            for (int i = 0; i < n; i++)
            {
                for (; next <= Math.Min(n - 1, i + half); next++)
                {
                    while (tail > head && sign * (data[next] - data[queue[tail - 1]]) >= 0) { tail--; }
                    queue[tail++] = next;
                }
                while (queue[head] < i - half) { head++; }
                ext[i] = data[queue[head]];
            }
            return ext;
        }
    }
}
