// Stand-in for ClassLib_Utilities.Filters.clsMultiPtConv (outside library): smooths a signal by a
// multi-point convolution, the 5-point quadratic Savitzky-Golay kernel (-3, 12, 17, 12, -3) / 35.
// The two points at each end, which the kernel does not cover, are kept as they are.
namespace ClassLib_Utilities.Filters
{
    public static class clsMultiPtConv
    {
        private static readonly double[] kernel = { -3 / 35.0, 12 / 35.0, 17 / 35.0, 12 / 35.0, -3 / 35.0 };

        public static void Filter(double[] data, out double[] result)
        {
            result = (double[])data.Clone();
            for (int i = 2; i < data.Length - 2; i++)
            {
                double v = 0;
                for (int k = 0; k < kernel.Length; k++) { v += kernel[k] * data[i + k - 2]; }
                result[i] = v;
            }
        }
    }
}
