// Stand-in for ClassLib_Utilities.Filters.AveragingFilter (outside library): a moving-average
// filter; GetAvg takes the next value of a signal and gives the mean of the last points values.
using System;
using System.Collections.Generic;

namespace ClassLib_Utilities.Filters
{
    public class AveragingFilter
    {
        private readonly int points;
        private readonly Queue<double> values = new Queue<double>();
        private double sum;

        public AveragingFilter(int points)
        {
            this.points = Math.Max(points, 1);
        }

        public double GetAvg(double value)
        {
            values.Enqueue(value);
            sum += value;
            if (values.Count > points) { sum -= values.Dequeue(); }
            return sum / values.Count;
        }
    }
}
