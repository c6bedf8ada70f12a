using System;

namespace SELLALIX
{
    /// <summary>
    /// One finished graph calculation: a row of points per plot, the Y range of each plot, and
    /// the time of the first point and the time between points.
    /// </summary>
    public class GraphDataInfo
    {
        private double[,] data;
        private double[] lowerBound;
        private double[] upperBound;
        private DateTime displayStartTime;
        private TimeSpan timeInterval;

        /// <summary>
        /// The bounds get one slot per plot here; Data is set once the points are calculated.
        /// </summary>
        public GraphDataInfo(int plotCount)
        {
            lowerBound = new double[plotCount];
            upperBound = new double[plotCount];
        }

        /// <summary>
        /// Row i holds the points of plot i, oldest first.
        /// </summary>
        public double[,] Data
        {
            get { return data; }
            set { data = value; }
        }

        public double[] LowerBound
        {
            get { return lowerBound; }
        }

        public double[] UpperBound
        {
            get { return upperBound; }
        }

        public DateTime DisplayStartTime
        {
            get { return displayStartTime; }
            set { displayStartTime = value; }
        }

        public TimeSpan TimeInterval
        {
            get { return timeInterval; }
            set { timeInterval = value; }
        }
    }
}
