/*
 * Serves test readings from CSV files beside the executable as three lists of doubles, one per
 * ArrayType. A caller runs UpdateValues for a type, which swaps in a fresh list and fills it from
 * that type's file; the matching property then returns the current list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace ZalroNo
{
    public static class IOFakes
    {
        /// <summary>
        /// UpdateValues replaces this list rather than clearing it, so a list fetched earlier
        /// through a property keeps its old contents.
        /// </summary>
        private static List<double> _ARRSData = new List<double>();
        private static List<double> _ANAData = new List<double>();
        private static List<double> _STATUSData = new List<double>();

        static DateTime lastARRSUpdate = DateTime.Now;
        static DateTime lastANAUpdate = DateTime.Now;
        static DateTime lastSTATUSUpdate = DateTime.Now;

        public static List<double> ARRSData
        {
            get
            {
                return _ARRSData;
            }
        }

        public static List<double> ANAData
        {
            get
            {
                return _ANAData;
            }
        }
        public static List<double> STATUSData
        {
            get
            {
                return _STATUSData;
            }
        }
        /// <summary>
        /// Appends every field of every row to data in file order, so two rows with size 2 give six
        /// values. A missing file leaves data empty, and a non-numeric field throws out of this
        /// method.
        /// </summary>
        private static void UpdateList(List<double> data, string filename, int size)
        {
            string dir_path = AppDomain.CurrentDomain.BaseDirectory;
            string path = dir_path + filename;

            if (!FileSystem.FileExists(path))
            {
                return;
            }

            using (TextFieldParser logFile = new TextFieldParser(path))
            {
                logFile.TextFieldType = FieldType.Delimited;
                logFile.SetDelimiters(",");
                string[] reading;

                while (!logFile.EndOfData)
                {
                    reading = logFile.ReadFields();
                    // A row whose field count is not size + 1 ends the read and keeps the rows
                    // already added; size 3 expects four fields.
                    if (reading.Length != size + 1)
                        return;
                    foreach (string variable in reading)
                    {
                        // The files are written with a decimal point, whatever this machine's culture.
                        data.Add(Convert.ToDouble(variable, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }
        }




        /// <summary>
        /// The capacity passed to the new list is only a hint; its count comes from the file. An
        /// ArrayType outside these three cases leaves every list unchanged.
        /// </summary>
        public static void UpdateValues(ArrayType type, int size)
        {
            switch (type)
            {
                case ArrayType.ANA:
                    _ANAData = new List<double>(size);
                    UpdateList(_ANAData, "FakeANAData.csv", size);
                    break;
                case ArrayType.ARRS:
                    _ARRSData = new List<double>(size);
                    UpdateList(_ARRSData, "FakeARRSData.csv", size);
                    break;
                case ArrayType.STATUS:
                    _STATUSData = new List<double>(size);
                    UpdateList(_STATUSData, "FakeSTATUSData.csv", size);
                    break;
            }



        }


        public enum ArrayType { ARRS, ANA, STATUS };
    }
}
