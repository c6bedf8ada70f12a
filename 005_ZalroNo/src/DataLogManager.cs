/*
 * Keeps one day's sensor log as an XML file under the startup folder, in Logs\<year>\<month
 * name>\<month name> <day>.xml. A single static DateDataLogDS holds the current day.
 * OpenTodayDataDS loads or creates it and adds a session row with the log interval.
 * AddRowToTodayDataDS adds reading rows linked to the newest session row, and SaveTodayDataDS
 * writes the whole set to the file. When the day changes, the cached path is cleared and the set
 * is saved, then reopened for the new day. GetTodayDataLogDS hands out the cached set, or loads it
 * from today's file if none is held.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// Holds only static state; the private constructor stops instances from being created.
    /// </summary>
    public class DataLogManager
    {
        #region DataLogDS
        /// <summary>
        /// Shared set for the current day: null until OpenTodayDataDS or GetTodayDataLogDS fills
        /// it, and set back to null when either one fails.
        /// </summary>
        private static DateDataLogDS TodayDataLogDS;

        private DataLogManager()
        {}
        
        #region public string TodayDataLogFilePath
        /// <summary>
        /// Date of the day the open set belongs to; RecreateTodayDataLogDSOnCondition compares it
        /// with the clock to spot a day change.
        /// </summary>
        private static DateTime now = System.DateTime.Now;
        /// <summary>
        /// Empty means the path must be built again on the next get;
        /// RecreateTodayDataLogDSOnCondition clears it at a day change.
        /// </summary>
        private static string todayDataLogFilePath = string.Empty;
        public static string TodayDataLogFilePath
        {
            // The month directory is checked and created on every get, but the file path is built
            // only while the cache is empty; for month 3, day 5 it ends in
            // \Logs\<year>\March\March 05.xml.
            get
            {
                //make sure the directory exists.
                DateTime today = System.DateTime.Today;
                
                string logFolder;
                string monthFolder;
                // The month number is passed as a string so that it matches the string cases of
                // MonthName.
                monthFolder = MonthName(today.Month.ToString());
                logFolder = today.Year.ToString();
                string monthFolderPath = Application.StartupPath + "\\Logs\\" 
                                        + logFolder + "\\" + monthFolder;
                
                if(!Directory.Exists(monthFolderPath))
                {
                    Directory.CreateDirectory(monthFolderPath);
                }
                
                //the file name is similar to: March 31.xml
                if (todayDataLogFilePath == string.Empty)
                {
                    todayDataLogFilePath = string.Format("{0}\\Logs\\{1}\\{2}\\" 
                                            + "{3} {4}.xml", 
                                            Application.StartupPath, 
                                            logFolder,
                                            monthFolder,
                                            monthFolder, today.Day.ToString("00"));
                }
                return todayDataLogFilePath;
            }
        }
        #endregion

        /// <summary>
        /// Maps "1" to "12" to English month names; any other string falls through and returns
        /// "Jan".
        /// </summary>
        private static string MonthName(string name)
        {
            string mon = "Jan";
            switch (name)
            {
                case "1":
                    mon = "January";
                    break;
                case "2":
                    mon = "February";
                    break;
                case "3":
                    mon = "March";
                    break;
                case "4":
                    mon = "April";
                    break;
                case "5":
                    mon = "May";
                    break;
                case "6":
                    mon = "June";
                    break;
                case "7":
                    mon = "July";
                    break;
                case "8":
                    mon = "August";
                    break;
                case "9":
                    mon = "September";
                    break;
                case "10":
                    mon = "October";
                    break;
                case "11":
                    mon = "November";
                    break;
                case "12":
                    mon = "December";
                    break;
                default:
                    break;
            }
            return mon;
        }
        #region Public
        /// <summary>
        /// Reads any log file by its path under Logs without the .xml, such as
        /// "&lt;year&gt;\March\March 05". The result is not cached, and read errors reach the
        /// caller.
        /// </summary>
        public static DateDataLogDS GetFileDataLogDS(string fileNameKey)
        { 
            DateDataLogDS dds = new DateDataLogDS();
            string fileName = string.Format("{0}\\Logs\\{1}.xml", Application.StartupPath, fileNameKey);
            dds.ReadXml(fileName);
            dds.SetupExtraInfo();
            return dds;
        }
        
        public static DateDataLogDS GetTodayDataLogDS()
        {
            // A cached set only has its derived info (points per plot, interval) recomputed when
            // it is flagged as changed.
            if (TodayDataLogDS != null)
            {
                if (TodayDataLogDS.ChangedSinceLastGet)
                {
                    TodayDataLogDS.SetupExtraInfo();
                }
                return TodayDataLogDS;
            }
            
            // With nothing cached, the set is loaded from today's file. The result stays null when
            // the file does not exist or when reading it throws.
            try
            {
                string todayFileName = TodayDataLogFilePath;
                if(File.Exists(todayFileName))
                {
                    TodayDataLogDS = new DateDataLogDS();
                    TodayDataLogDS.ReadXml(todayFileName);
                    TodayDataLogDS.SetupExtraInfo();
                }
            }
            catch(Exception)
            {
                TodayDataLogDS = null;
            }
            return TodayDataLogDS;
        }

        /// <summary>
        /// Starts a logging session. It reloads today's file, or starts an empty set, then adds a
        /// DataLog row that records the interval and writes the file at once, so the session is on
        /// disk before any reading. On failure the set is null, and readings are dropped until it
        /// is opened again.
        /// </summary>
        public static void OpenTodayDataDS(int logTimeInterval)
        {
            string todayFileName = TodayDataLogFilePath;
            try
            {
                TodayDataLogDS = new DateDataLogDS();
                if(File.Exists(todayFileName))
                {                    
                    TodayDataLogDS.ReadXml(todayFileName);
                }
                TodayDataLogDS.DataLog.AddDataLogRow(logTimeInterval);
                TodayDataLogDS.AcceptChanges();
                TodayDataLogDS.WriteXml(todayFileName);
                // Makes the next GetTodayDataLogDS recompute the derived info.
                TodayDataLogDS.ChangedSinceLastGet = true;
            }
            catch (Exception)
            {
                TodayDataLogDS = null;
            }
        }

        public static void AddRowToTodayDataDS(
            int logTimeInterval,
            double envPress, double moisture, double oxygen, double helium, 
            double leftChamberVac, double leftOvenTemp,
            int leftOvenTemp0,
            int leftOvenTemp1,
            int leftOvenTemp2,
            int leftOvenTemp3,
            int leftOvenTemp4,
            double rightChamberVac, double rightOvenTemp,
            int rightOvenTemp0,
            int rightOvenTemp1,
            int rightOvenTemp2,
            int rightOvenTemp3,
            int rightOvenTemp4,
            double rear1ChamberVac, double rear1OvenTemp,
            int rear1ovenTemp0,
            int rear1ovenTemp1,
            int rear1ovenTemp2,
            int rear1ovenTemp3,
            int rear1ovenTemp4,
            double rear2ChamberVac, double rear2OvenTemp,
            int rear2ovenTemp0,
            int rear2ovenTemp1,
            int rear2ovenTemp2,
            int rear2ovenTemp3,
            int rear2ovenTemp4,
            double rear3ChamberVac, double rear3OvenTemp,
            int rear3ovenTemp0,
            int rear3ovenTemp1,
            int rear3ovenTemp2,
            int rear3ovenTemp3,
            int rear3ovenTemp4,
            double rear4ChamberVac, double rear4OvenTemp,
            int rear4ovenTemp0,
            int rear4ovenTemp1,
            int rear4ovenTemp2,
            int rear4ovenTemp3,
            int rear4ovenTemp4)
        {
            try
            {
                // Readings are dropped silently if no set has been opened.
                if (TodayDataLogDS != null)
                {
                    // Must run before the last DataLog row is read: at a day change it replaces
                    // TodayDataLogDS with the new day's set and its fresh session row.
                    RecreateTodayDataLogDSOnCondition(logTimeInterval);

                    string logTime = DateTime.Now.ToString("HH:mm:ss");

                    // Env pressure is cut to 2 decimals by Trim2. Gas values are rounded to 1
                    // decimal and chamber vacuums to 6 by formatting and parsing back, e.g.
                    // moisture 3.46 → "3.5" → 3.5. Oven temperatures are stored unchanged.
                    envPress = Trim2(envPress);
                    moisture = Convert.ToDouble(moisture.ToString("f1"));
                    oxygen = Convert.ToDouble(oxygen.ToString("f1"));
                    helium = Convert.ToDouble(helium.ToString("f1"));
                    leftChamberVac = Convert.ToDouble(leftChamberVac.ToString("f6"));
                    rightChamberVac = Convert.ToDouble(rightChamberVac.ToString("f6"));
                    rear1ChamberVac = Convert.ToDouble(rear1ChamberVac.ToString("f6"));
                    rear2ChamberVac = Convert.ToDouble(rear2ChamberVac.ToString("f6"));
                    rear3ChamberVac = Convert.ToDouble(rear3ChamberVac.ToString("f6"));
                    rear4ChamberVac = Convert.ToDouble(rear4ChamberVac.ToString("f6"));

                    // Each reading is linked to the newest session row, which is the one added by
                    // the latest OpenTodayDataDS.
                    DataLogDS.DataLogRow dataLogRow = TodayDataLogDS.DataLog.Rows[TodayDataLogDS.DataLog.Rows.Count - 1] as DataLogDS.DataLogRow;

                    // The row is added in memory only; it reaches disk when SaveTodayDataDS runs.
                    TodayDataLogDS.LevelData.AddLevelDataRow(
                        logTime, envPress, moisture, oxygen, helium,
                        leftChamberVac, leftOvenTemp,leftOvenTemp0,leftOvenTemp1,
                        leftOvenTemp2, leftOvenTemp3, leftOvenTemp4,
                        rightChamberVac, rightOvenTemp, rightOvenTemp0, rightOvenTemp1,
                        rightOvenTemp2, rightOvenTemp3, rightOvenTemp4,
                        rear1ChamberVac, rear1OvenTemp, rear1ovenTemp0, rear1ovenTemp1,
                        rear1ovenTemp2, rear1ovenTemp3, rear1ovenTemp4,
                        dataLogRow,
                        rear2ChamberVac, rear2OvenTemp, rear2ovenTemp0, rear2ovenTemp1,
                        rear2ovenTemp2, rear2ovenTemp3, rear2ovenTemp4, rear3ChamberVac,
                        rear3OvenTemp, rear3ovenTemp0, rear3ovenTemp1,
                        rear3ovenTemp2, rear3ovenTemp3, rear3ovenTemp4, rear4ChamberVac,
                        rear4OvenTemp, rear4ovenTemp0, rear4ovenTemp1, rear4ovenTemp2, 
                        rear4ovenTemp3, rear4ovenTemp4);
                    TodayDataLogDS.ChangedSinceLastGet = true;
                }
            }
            catch (Exception e)
            {
                // Errors are only written to the console, and the reading is lost.
                Console.WriteLine("[AddRowToTodayDataDS] Exception: " + e.Message);
            }
        }

        /// <summary>
        /// Commits the LevelData changes and rewrites the whole file at the cached path. During a
        /// day change it runs before that path is cleared, so it writes the old day's file.
        /// </summary>
        public static void SaveTodayDataDS()
        {
            try
            {
                if (TodayDataLogDS != null)
                {
                    TodayDataLogDS.LevelData.AcceptChanges();
                    TodayDataLogDS.WriteXml(TodayDataLogFilePath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("[SaveTodayDataDS] {0}; Exception: {1}", 
                                                TodayDataLogFilePath, e.Message));
            }
        }
        #endregion

        /// <summary>
        /// Truncates toward zero to two decimals: 12.349 → 1234.9 → 1234 → 12.34, and -1.239 →
        /// -1.23.
        /// </summary>
        private static double Trim2(double value)
        {
            int intValue = (int)(value * 100);
            return intValue / (double)100;
        }

        /// <summary>
        /// The order matters. First the old day is saved under the old path, then the path is
        /// cleared, then the new day's file is opened with a new session row. Only after that is
        /// the stored date moved forward.
        /// </summary>
        private static void RecreateTodayDataLogDSOnCondition(int logTimeInterval)
        {
            try
            {
                if (now.Day != System.DateTime.Now.Day)
                {
                    SaveTodayDataDS();
                    todayDataLogFilePath = string.Empty;
                    OpenTodayDataDS(logTimeInterval);
                    now = System.DateTime.Now;
                }
            }
            catch
            {
            }
        }
        #endregion
    }           
}
