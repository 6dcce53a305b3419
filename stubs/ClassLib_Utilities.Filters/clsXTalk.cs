// Stand-in for ClassLib_Utilities.Filters.clsXTalk (outside library): removes optical crosstalk, the
// share of a capillary's signal that shows up in its neighbours. The data hold each capillary's
// points one after the other (capillary-major). For each capillary, the shares of its neighbours up
// to range away are the least-squares fit of its signal on theirs (all less their mean), over the
// part of the run from the start percentage (SetStartPcnt) to the stop fraction; each share is kept
// within 0..0.5, and the neighbours' signals times their shares are subtracted.
using System;

namespace ClassLib_Utilities.Filters
{
    public static class clsXTalk
    {
        private static double startFraction;

        /// <summary>Where the fit starts, in percent of the run (25 = after the first quarter).</summary>
        public static void SetStartPcnt(int percent)
        {
            startFraction = Math.Max(0, Math.Min(100, percent)) / 100.0;
        }

        /// <summary>Corrects data in place; stopFraction is where the fit ends (0.75 = three quarters in).</summary>
        public static void RemoveXTalk(double[] data, int capCount, int points, int range, double stopFraction)
        {
            int start = (int)(points * startFraction);
            int stop = (int)(points * Math.Min(1.0, stopFraction));
            if (capCount < 2 || points < 1 || range < 1 || data.Length < capCount * points || stop - start < 2) { return; }

            // The signals less their mean over the fit window.
            double[] src = (double[])data.Clone();
            for (int c = 0; c < capCount; c++)
            {
                double mean = 0;
                for (int t = start; t < stop; t++) { mean += data[c * points + t]; }
                mean /= stop - start;
                for (int t = 0; t < points; t++) { src[c * points + t] -= mean; }
            }
            for (int c = 0; c < capCount; c++)
            {
                int first = Math.Max(0, c - range), last = Math.Min(capCount - 1, c + range);
                int[] nb = new int[last - first];
                for (int j = first, k = 0; j <= last; j++) { if (j != c) { nb[k++] = j; } }
                // Normal equations of the fit, solved by Gaussian elimination.
                int m = nb.Length;
                double[,] a = new double[m, m + 1];
                for (int t = start; t < stop; t++)
                {
                    for (int i = 0; i < m; i++)
                    {
                        for (int j = 0; j < m; j++) { a[i, j] += src[nb[i] * points + t] * src[nb[j] * points + t]; }
                        a[i, m] += src[nb[i] * points + t] * src[c * points + t];
                    }
                }
                double[] share = Solve(a, m);
                for (int i = 0; i < m; i++)
                {
                    double s = Math.Max(0, Math.Min(0.5, share[i]));
                    for (int t = 0; t < points; t++) { data[c * points + t] -= s * src[nb[i] * points + t]; }
                }
            }
        }

        private static double[] Solve(double[,] a, int m)
        {
            double[] x = new double[m];
            for (int col = 0; col < m; col++)
            {
                int piv = col;
                for (int r = col + 1; r < m; r++) { if (Math.Abs(a[r, col]) > Math.Abs(a[piv, col])) { piv = r; } }
                if (Math.Abs(a[piv, col]) < 1e-12) { return x; }
                for (int k = 0; k <= m; k++) { double tmp = a[col, k]; a[col, k] = a[piv, k]; a[piv, k] = tmp; }
                for (int r = 0; r < m; r++)
                {
                    if (r == col) { continue; }
                    double f = a[r, col] / a[col, col];
                    for (int k = col; k <= m; k++) { a[r, k] -= f * a[col, k]; }
                }
            }
            for (int i = 0; i < m; i++) { x[i] = a[i, m] / a[i, i]; }
            return x;
        }
    }
}
