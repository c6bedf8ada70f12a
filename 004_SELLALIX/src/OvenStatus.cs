using System;
using ZalroNo;

namespace SELLALIX
{
    /// <summary>
    /// The run state of one oven: the schedule being run and its current segment, the readings of
    /// the temperature zones and the batch the run belongs to. The zone arrays have one slot for
    /// each of the ZONES zones an oven can have.
    /// </summary>
    public class OvenStatus
    {
        private const int ZONES = 5;

        private string tempSP;

        public OvenStatus()
        {
            BatchID = string.Empty;
            Operator = string.Empty;
            OvenType = string.Empty;
            OvenControlMethod = string.Empty;
            CoolDowns = new bool[ZONES];
            OverTemps = new bool[ZONES];
            CurrentTemp = new int[ZONES];
            SetpointTemp = new int[ZONES];
        }

        /// <summary>
        /// True from SetAsStarted until Clear.
        /// </summary>
        public bool Started { get; private set; }

        /// <summary>
        /// The segments of the running schedule, null when no schedule runs.
        /// </summary>
        public OvenScheduleDS.SegmentRow[] SegRows { get; private set; }

        /// <summary>
        /// "Time", "Temp" or "Pressure &amp; Temp": what ends the hold of each segment.
        /// </summary>
        public string OvenControlMethod { get; private set; }

        /// <summary>
        /// Index into SegRows of the segment being run.
        /// </summary>
        public int SegCurrIndex { get; set; }

        /// <summary>
        /// Set when a segment begins, cleared once the timer has set the segment up.
        /// </summary>
        public bool IsSegNew { get; set; }

        public DateTime SegEndTime { get; set; }
        public DateTime TotalEndTime { get; set; }
        public DateTime StartTime { get; set; }

        public bool ReachedTempSP { get; set; }
        public bool ReachedTempSPAndPressure { get; set; }

        /// <summary>
        /// Per zone: the set point dropped from the previous segment, so the zone is cooling.
        /// </summary>
        public bool[] CoolDowns { get; private set; }

        /// <summary>
        /// Per zone: the zone is watched for the over-temperature abort.
        /// </summary>
        public bool[] OverTemps { get; private set; }

        /// <summary>
        /// Degrees above the set point at which the run is aborted; 0 or less turns the check off.
        /// </summary>
        public int OverTempAbortSP { get; set; }

        public string BatchID { get; set; }
        public string Operator { get; set; }
        public string OvenType { get; set; }

        /// <summary>
        /// True when the last temperature reading succeeded.
        /// </summary>
        public bool ReadOK { get; set; }

        public int AvgTemp { get; set; }
        public int Temp0 { get; set; }
        public int Temp1 { get; set; }
        public int Temp2 { get; set; }
        public int Temp3 { get; set; }
        public int Temp4 { get; set; }

        public int[] CurrentTemp { get; set; }
        public int[] SetpointTemp { get; set; }

        /// <summary>
        /// The set points of the current segment as the schedule gives them: a comma list with
        /// one value per zone, or one value for every zone. Setting it fills SetpointTemp; zones
        /// the list does not reach get 0.
        /// </summary>
        public string TempSP
        {
            get { return tempSP; }
            set
            {
                tempSP = value;
                int[] setpoints = new int[ZONES];
                if (value.IndexOf(",") > -1)
                {
                    string[] tokens = value.Split(',');
                    for (int i = 0; i < tokens.Length && i < ZONES; i++)
                    {
                        setpoints[i] = Convert.ToInt32(tokens[i]);
                    }
                }
                else
                {
                    int setpoint = Convert.ToInt32(value);
                    for (int i = 0; i < ZONES; i++)
                    {
                        setpoints[i] = setpoint;
                    }
                }
                SetpointTemp = setpoints;
            }
        }

        /// <summary>
        /// Starts a run of the given segments at the first one. IsSegNew makes the oven timer set
        /// that segment up on its next tick.
        /// </summary>
        public void SetAsStarted(OvenScheduleDS.SegmentRow[] segRows, string ovenControlMethod)
        {
            SegRows = segRows;
            OvenControlMethod = ovenControlMethod;
            SegCurrIndex = 0;
            IsSegNew = true;
            ReachedTempSP = false;
            ReachedTempSPAndPressure = false;
            ClearZoneFlags();
            Started = true;
        }

        /// <summary>
        /// Ends the run. The readings, set points and batch information are left as they are.
        /// </summary>
        public void Clear()
        {
            Started = false;
            SegRows = null;
            OvenControlMethod = string.Empty;
            SegCurrIndex = 0;
            IsSegNew = false;
            ReachedTempSP = false;
            ReachedTempSPAndPressure = false;
            ClearZoneFlags();
        }

        private void ClearZoneFlags()
        {
            for (int i = 0; i < ZONES; i++)
            {
                CoolDowns[i] = false;
                OverTemps[i] = false;
            }
        }
    }
}
