/*
 * Data set for one day's log. It extends DataLogDS with values kept only in memory: a change flag,
 * points per plot, a creation time and the log interval. SetupExtraInfo walks the session rows and
 * their reading rows to find the first and last reading times, then divides that span by the
 * interval to get the number of plot points. SetDefaults runs in the constructor and again at the
 * start of each SetupExtraInfo. Each time it sets the change flag to true, clears the point count
 * and resets the creation time to now.
 */
using System;

namespace ZalroNo
{
    public class DateDataLogDS : DataLogDS
    {
        public DateDataLogDS()
        {
            SetDefaults();
        }

        private bool changedSinceLastGet;
        private int pointsPerPlot;
        private DateTime datasetCreateDateTime;
        private int logTimeInterval;

        /// <summary>
        /// Example: first reading 08:00:00, last reading 08:10:00, interval 5 gives 600 / 5 + 1 =
        /// 121 points. A row whose time fails to parse is skipped by the empty catch.
        /// </summary>
        public void SetupExtraInfo()
        {
            SetDefaults();

            DateTime firstDataPointDateTime = DateTime.MinValue;
            DateTime lastDataPointDateTime = DateTime.MinValue;
            Int32 lastCountTimeSeconds = 0;

            for (int i = 0; i < DataLog.Rows.Count; i++)
            {
                try
                {
                    DataLogDS.DataLogRow p = DataLog.Rows[i] as DataLogDS.DataLogRow;

                    DataLogDS.LevelDataRow[] levelDataRows = p.GetLevelDataRows();

                    // The start time comes from the first reading of the first session that has
                    // readings.
                    if (levelDataRows.Length > 0 && firstDataPointDateTime == DateTime.MinValue)
                    {
                        firstDataPointDateTime = DateTime.Parse(levelDataRows[0].LogTime);
                    }
                    for (int j = 0; j < levelDataRows.Length; j++)
                    {
                        // The end time ends up as the last reading of the latest session that has
                        // readings.
                        lastDataPointDateTime = 
                        DateTime.Parse(levelDataRows[levelDataRows.Length - 1].LogTime);
                    }
                }
                catch
                {}
            }
            Int32 seconds = (int)(lastDataPointDateTime - firstDataPointDateTime).TotalSeconds;
            seconds += lastCountTimeSeconds; 

            // The interval always comes from the first session, even if later sessions used another
            // one; a day with no sessions has no readings and keeps its interval.
            if (DataLog.Rows.Count > 0)
                logTimeInterval = (DataLog.Rows[0] as DataLogDS.DataLogRow).LogTimeInterval;

            // With no readings, or only one, the span is 0 and the count is 0. Otherwise the
            // interval must be nonzero.
            if (seconds > 0)
            {
                pointsPerPlot = seconds / logTimeInterval + 1;
            }
            else
            {
                pointsPerPlot = 0;
            }
        }

        public bool ChangedSinceLastGet
        {
            set
            {
                changedSinceLastGet = value;
            }
            get
            {
                return changedSinceLastGet;
            }
        }

        public int PointsPerPlot
        {
            set
            {
                pointsPerPlot = value;
            }
            get
            {
                return pointsPerPlot;
            }
        }

        public DateTime DatasetCreateTime
        {
            set
            {
                datasetCreateDateTime = value;
            }
            get
            {
                return datasetCreateDateTime;
            }
        }

        public int LogTimeInterval
        {
            set
            {
                logTimeInterval = value;
            }
            get
            {
                return logTimeInterval;
            }
        }

        /// <summary>
        /// logTimeInterval is not reset here, so it keeps its earlier value until SetupExtraInfo
        /// finds session rows.
        /// </summary>
        private void SetDefaults()
        {
            changedSinceLastGet = true;
            pointsPerPlot = 0;
            datasetCreateDateTime = DateTime.Now;
        }
    }
}
