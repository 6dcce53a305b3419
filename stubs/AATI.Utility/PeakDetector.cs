// Stand-in for AATI.Utility.DataProcessing.Peaks.PeakDetector (outside library): finds the peaks of
// a signal. A peak is a run of consecutive points at or above the threshold that is at least
// minWidth points wide; its index is that of its highest point.
using System.Collections.Generic;

namespace AATI.Utility.DataProcessing.Peaks
{
    public static class PeakDetector
    {
        public enum AnalysisType
        {
            /// <summary>The threshold applies to the signal's height.</summary>
            Height
        }

        public static List<double> GetPeakIndexes(double[] data, AnalysisType type, double threshold, double minWidth)
        {
            List<double> peaks = new List<double>();
            int start = -1;
            for (int i = 0; i <= data.Length; i++)
            {
                bool above = i < data.Length && data[i] >= threshold;
                if (above && start < 0) { start = i; }
                else if (!above && start >= 0)
                {
                    if (i - start >= minWidth)
                    {
                        int top = start;
                        for (int k = start + 1; k < i; k++) { if (data[k] > data[top]) { top = k; } }
                        peaks.Add(top);
                    }
                    start = -1;
                }
            }
            return peaks;
        }
    }
}
