/*
 * Builds graph data on a background worker: a caller passes a data log set and the selected level
 * columns to StartNewCalculation, which copies the set and wakes the worker through an auto-reset
 * event. The worker walks the log from its newest reading backwards and places each selected level
 * into a fixed number of time slots that end at the newest reading. It fills gaps between readings
 * and derives a lower and upper axis bound for each level. The result sits in a shared field that
 * GetFreshGraphDataInfo hands out once the worker has cleared its in-progress flag. StartThread
 * must run before any request is served.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SELLALIX
{
    /// <summary>
    /// Owns one worker thread and the data it works on; the flags below are plain fields shared by
    /// the caller's thread and the worker.
    /// </summary>
    public class CalculationThread
    {
        private System.Threading.Thread calculationThread;
        /// <summary>
        /// Starts unsignalled; each Set lets one WaitOne in the worker pass and then resets itself.
        /// </summary>
        private AutoResetEvent startCalculationEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set by StopThread; the worker tests it inside its loops and at the end of each pass.
        /// </summary>
        private bool stoppingThread;
        /// <summary>
        /// True from the request until the worker's finally block; while it is set,
        /// GetFreshGraphDataInfo returns null and StartNewCalculation waits.
        /// </summary>
        private bool calculationInProgress;
        /// <summary>
        /// Raised by StartNewCalculation to cut a running pass short; the loops test it, and the
        /// finally block then drops the partial result.
        /// </summary>
        private bool abortCalculation;

        /// <summary>
        /// A private copy made by StartNewCalculation and disposed when the next request replaces
        /// it, so the worker never reads the caller's set.
        /// </summary>
        private ZalroNo.DateDataLogDS dateDataLogDS;
        /// <summary>
        /// Result of the last finished pass, or null; cleared when handed out.
        /// </summary>
        private GraphDataInfo graphDataInfo;

        private int[] selectedLevelDataIndexes;

        /// <summary>
        /// Once the no-data message has set this, the message is not shown again; nothing in this
        /// class resets it.
        /// </summary>
        public bool error = false;

        public CalculationThread()
        {
        }

        /// <summary>
        /// Does nothing when a worker already exists; otherwise starts a background worker, which
        /// won't keep the process alive, and pauses 100 ms before returning.
        /// </summary>
        public void StartThread()
        {
            if (calculationThread == null)
            {
                // A thread stopped before leaves the stop flag set, which would end the new worker.
                stoppingThread = false;
                calculationThread = new System.Threading.Thread(new ThreadStart(CalculationThreadFunction));
                calculationThread.Name = "Calculation Thread Function";
                calculationThread.IsBackground = true;
                calculationThread.Start();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sets the stop flag and signals the event so a worker blocked in WaitOne wakes, then
        /// aborts and joins it and clears the reference so StartThread can create a new one.
        /// </summary>
        public void StopThread()
        {
            if (calculationThread != null && calculationThread.IsAlive)
            {
                stoppingThread = true;
                startCalculationEvent.Set();
                calculationThread.Abort();
                calculationThread.Join();
                calculationThread = null;
            }
        }

        /// <summary>
        /// Hands a result out at most once: null while a pass runs or when none is stored,
        /// otherwise the object, after which the field is cleared until another pass completes.
        /// </summary>
        public GraphDataInfo GetFreshGraphDataInfo()
        {
            if (calculationInProgress || graphDataInfo == null)
                return null;

            GraphDataInfo gdInfo = graphDataInfo;
            graphDataInfo = null;
            return gdInfo;
        }

        /// <summary>
        /// Always returns true; the result is fetched later through GetFreshGraphDataInfo.
        /// </summary>
        public bool StartNewCalculation(ZalroNo.DateDataLogDS ds, int[] selectedLevelDataIndexes)
        {
            // A running pass is asked to stop, and this call blocks, polling every 100 ms, until
            // the worker's finally block clears the flag; the abort request is then withdrawn
            // before the next pass.
            if (calculationInProgress)
            {
                abortCalculation = true;
                while (calculationInProgress) { System.Threading.Thread.Sleep(100); }
                abortCalculation = false;
            }

            // The previous copy is released only here, after the worker is idle, so a pass never
            // sees its set disposed.
            if (dateDataLogDS != null)
            {
                dateDataLogDS.Clear();
                dateDataLogDS.Dispose();
            }
            dateDataLogDS = ds.Copy() as ZalroNo.DateDataLogDS;
            dateDataLogDS.ChangedSinceLastGet = ds.ChangedSinceLastGet;
            dateDataLogDS.DatasetCreateTime = ds.DatasetCreateTime;
            dateDataLogDS.PointsPerPlot = ds.PointsPerPlot;
            dateDataLogDS.LogTimeInterval = ds.LogTimeInterval;

            this.selectedLevelDataIndexes = selectedLevelDataIndexes;

            // Marked in progress before the signal, so a request that follows before the worker
            // has woken waits for this calculation instead of replacing its data set. The wait
            // event auto-resets, so each Set wakes the worker for exactly one calculation.
            calculationInProgress = true;
            startCalculationEvent.Set();
            return true;
        }

        public bool CalculationInProgress { get { return calculationInProgress; } }

        /// <summary>
        /// Each pass of the loop serves one signal; leaving through continue, break or return still
        /// runs the finally block, so the in-progress flag is cleared on every exit.
        /// </summary>
        private void CalculationThreadFunction()
        {
            do
            {
                startCalculationEvent.WaitOne();

                calculationInProgress = true;
                // Any earlier result not yet fetched is dropped here.
                graphDataInfo = null;

                try
                {
                    try
                    {
                        int pointsPerPlot = dateDataLogDS.PointsPerPlot;
                        if (GraphDataForm.isDataLogToday && pointsPerPlot > 150)
                            pointsPerPlot = 150;

                        // With nothing to plot the pass ends without a result and forgets the
                        // selected columns; continue still passes through the finally block and
                        // the loop condition.
                        if (pointsPerPlot <= 0 || dateDataLogDS.DataLog.Rows.Count == 0 || selectedLevelDataIndexes == null || selectedLevelDataIndexes.Length == 0)
                        {
                            selectedLevelDataIndexes = null;
                            continue;
                        }

                        // Stored before it is complete; GetFreshGraphDataInfo won't return it
                        // while the in-progress flag is up.
                        graphDataInfo = new GraphDataInfo(selectedLevelDataIndexes.Length);
                        DateTime logLastTime = DateTime.MinValue;
                        // One row per selected level, one column per time slot; slot pointsPerPlot
                        // - 1 holds the newest reading, and slots no reading reaches stay 0.
                        double[,] newData = new double[selectedLevelDataIndexes.Length, pointsPerPlot];
                        double[] max = new double[selectedLevelDataIndexes.Length];
                        double[] min = new double[selectedLevelDataIndexes.Length];

                        if (stoppingThread)
                            break;
                        if (abortCalculation)
                            continue;

                        // Initialize Min and Max range
                        for (int i = 0; i < selectedLevelDataIndexes.Length; ++i)
                        {
                            // Any reading between -1000 and 1000 replaces both start values.
                            max[i] = -1000;
                            min[i] = 1000;
                        }

                        // Fill in data ..... from the end of the datalog to the beginning
                        DateTime logTime;
                        logTime = DateTime.MaxValue;

                        double level = 0;
                        int logTimeOffsetSeconds = 0;

                        int lastDataPointIndex = 0;
                        int firstDataPointIndex = 0;

                        // Rows and their level entries are walked newest first; the walk ends when
                        // a reading lands before slot 0, on abort, or when the rows run out.
                        for (int dataIndex = dateDataLogDS.DataLog.Rows.Count - 1; !abortCalculation && firstDataPointIndex >= 0
                                                                                                       && dataIndex >= 0; --dataIndex)
                        {
                            if (stoppingThread) return;
                            ZalroNo.DateDataLogDS.DataLogRow dataLog = dateDataLogDS.DataLog.Rows[dataIndex] as ZalroNo.DateDataLogDS.DataLogRow;
                            ZalroNo.DateDataLogDS.LevelDataRow[] levelDatas = dataLog.GetLevelDataRows();
                            if (levelDatas != null)
                                for (int i = levelDatas.Length - 1; !abortCalculation && firstDataPointIndex >= 0 && i >= 0; --i)
                                {
                                    if (stoppingThread) return;
                                    ZalroNo.DateDataLogDS.LevelDataRow levelData = levelDatas[i];
                                    // A LogTime that doesn't parse throws, and the catch below
                                    // drops the whole result.
                                    logTime = DateTime.Parse(levelData.LogTime);

                                    // First log time is the end point of the calculation
                                    if (logLastTime == DateTime.MinValue)
                                        logLastTime = DateTime.Parse(levelDatas[levelDatas.Length - 1].LogTime);
                                    // Calulate the time diff
                                    logTimeOffsetSeconds = (int)(logTime - logLastTime).TotalSeconds;

                                    // Keeps the slot of the previous, newer reading for the gap
                                    // fill below.
                                    lastDataPointIndex = firstDataPointIndex;

                                    // The offset is zero or negative, so older readings move left,
                                    // and integer division truncates toward zero. Example: 100
                                    // points, a 60 s interval and a reading 150 s older give -150
                                    // / 60 = -2 and slot 97. An interval of 0 throws and the catch
                                    // drops the result.
                                    firstDataPointIndex = pointsPerPlot + (logTimeOffsetSeconds / dateDataLogDS.LogTimeInterval) - 1;

                                    for (int lvlDataIndex = 0; lvlDataIndex < selectedLevelDataIndexes.Length; ++lvlDataIndex)
                                    {
                                        if (!error)
                                        {
                                            // The column index is the selected index plus one. A
                                            // DBNull cell shows the message while error is false;
                                            // the cast below then throws and the catch drops the
                                            // result.
                                            if (levelData[selectedLevelDataIndexes[lvlDataIndex] + 1].Equals(DBNull.Value))
                                            {
                                                MessageBox.Show("No Data Available");
                                                error = true;
                                            }
                                        }

                                        // Boxed int cells are converted; any other cell is unboxed
                                        // as double, which throws unless it holds exactly a
                                        // double.
                                        if (levelData[selectedLevelDataIndexes[lvlDataIndex] + 1] is int)
                                            level = Convert.ToDouble(levelData[selectedLevelDataIndexes[lvlDataIndex] + 1]);
                                        else
                                            level = (double)levelData[selectedLevelDataIndexes[lvlDataIndex] + 1];

                                        // A reading whose slot is negative is not stored but still
                                        // counts toward min and max, and it ends both loops.
                                        if (firstDataPointIndex >= 0)
                                        {
                                            newData[lvlDataIndex, firstDataPointIndex] = level;
                                            // When readings are further apart than one slot, the
                                            // slots between the known points get the average of
                                            // both readings.
                                            if (lastDataPointIndex > firstDataPointIndex + 1)
                                            {
                                                // Example: previous slot 97 holding 4 and new slot
                                                // 94 holding 2 put 3 into slots 95 and 96; min and
                                                // max then see 3 rather than 2.
                                                level = (level + newData[lvlDataIndex, lastDataPointIndex]) / 2;
                                                for (int slot = firstDataPointIndex + 1; slot < lastDataPointIndex; ++slot)
                                                    newData[lvlDataIndex, slot] = level;
                                            }
                                        }

                                        if (level > max[lvlDataIndex])
                                            max[lvlDataIndex] = level;

                                        if (level < min[lvlDataIndex])
                                            min[lvlDataIndex] = level;
                                    }
                                }
                        }

                        // Calculate min/max boundary
                        for (int i = 0; !abortCalculation & i < selectedLevelDataIndexes.Length; ++i)
                        {
                            double lowerBound, upperBound;
                            lowerBound = 0;  // lowerbound should be 0
                            upperBound = 0;
                            if (min[i] >= 0)   // min bigger than 0
                            {
                                if (max[i] == min[i])
                                {
                                    lowerBound = 0;
                                    upperBound = max[i] + 0.5;
                                }
                                else
                                {
                                    lowerBound = 0;
                                    upperBound = 1.2 * max[i];
                                }
                            }
                            // When every value is 0 both this and the branch above match, and this
                            // one wins, giving -0.5 to 0.
                            if (max[i] <= 0) //  max less than 0
                            {
                                if (max[i] == min[i])
                                {
                                    lowerBound = min[i] - 0.5;
                                    upperBound = 0;
                                }
                                else
                                {
                                    lowerBound = 1.2 * min[i];
                                    upperBound = 0;
                                }
                            }

                            if (max[i] > 0 && min[i] < 0)
                            {
                                double middle = (min[i] + max[i]) / 2;
                                double range = (max[i] - min[i]) / 2;

                                lowerBound = middle - 1.2 * range;
                                upperBound = middle + 1.2 * range;
                            }

                            // Keeps the lower bound below the upper. Example: no level read leaves
                            // min 1000 and max -1000, the branches above end with 1200 to 0, and
                            // this turns it into -1 to 0.
                            if (lowerBound >= upperBound)
                                lowerBound = upperBound - 1;


                            graphDataInfo.LowerBound[i] = lowerBound;
                            graphDataInfo.UpperBound[i] = upperBound;
                        }

                        // An aborted pass stores no data; the finally block also drops the object.
                        if (!abortCalculation)
                        {
                            graphDataInfo.Data = newData;
                            // The start is the time of slot 0, counted back from the newest
                            // reading at the right end, as the slots were. For today's log,
                            // capped at 150 points, that is the first of the newest 150 readings.
                            graphDataInfo.DisplayStartTime = logLastTime - System.TimeSpan.FromSeconds((pointsPerPlot - 1) * dateDataLogDS.LogTimeInterval);
                            graphDataInfo.TimeInterval = System.TimeSpan.FromSeconds(dateDataLogDS.LogTimeInterval);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the pass leaves no result; only the message reaches the
                        // console.
                        graphDataInfo = null;
                        Console.WriteLine("[CalculationThreadFunction] Exception " + ex.Message);
                    }
                }
                finally
                {
                    // An aborted calculation leaves no half-filled result to be handed out.
                    if (abortCalculation)
                        graphDataInfo = null;
                    // Cleared last, after the result is final, which releases a caller waiting in
                    // StartNewCalculation and lets GetFreshGraphDataInfo hand the result out.
                    calculationInProgress = false;
                }

            } while (!stoppingThread);
        }
    }
}
