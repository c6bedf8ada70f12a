/*
 * Holds numeric limits, setpoints and flags for pressure, moisture, oxygen and helium, and saves
 * and loads them as XML. The constructor gives every field a default. Deserialize reads a file
 * through XmlSerializer, which runs that constructor first and then assigns each public read/write
 * property found in the file, so any element missing from the file keeps its default. Serialize
 * writes all public read/write properties back and replaces the file's previous contents.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// XmlSerializer needs both the public parameterless constructor and the public get/set
    /// properties to rebuild an instance. The private fields are never written to XML themselves.
    /// </summary>
    public class EnvironmentSettings
    {
        /// <summary>
        /// Each private field backs one public property of nearly the same name, and only that
        /// property's value reaches the file.
        /// </summary>
        double envPressureSetpoint;
        double envPressureHighLimit;
        double envPressureLowLimit;
        /// <summary>
        /// True when either moisture purge setpoint is above zero. With the defaults of -40 and -50
        /// it is false, and setting MoisturePurgeOffSP to 1 makes it true. XmlSerializer skips this
        /// property because it has no setter, so it is never stored and is recomputed from the two
        /// setpoints each time it is read.
        /// </summary>
        public bool isMoisturePurgeInvalidData
        {
            get
            {
                return (MoisturePurgeOnSP > 0) || (MoisturePurgeOffSP > 0);
            }
        }
        double moistureAlarmLevel;
        double moisturePurgeOnSP;
        double moisturePurgeOffSP;
        double moistureWeldInhibit;
        bool moistureWeldInhibitIgnore;
        double oxygenAlarmLevel;
        double oxygenPurgeOffSP;
        double oxygenPurgeOnSP;
        bool oxigenPurgeWithin;
        double oxygenWeldInhibit;
        bool oxygenWeldInhibitIgnore;
        double heliumAlarmLevel;
        double heliumFillOnSP;
        double heliumFillOffSP;
        double heliumWeldInhibit;
        bool heliumDisabled;
        bool heliumWeldInhibitIgnore;
        int heliumMaxPercent;
        double oxygenAlarmLevel2;
        double oxygenFillOnSP;
        double oxygenFillOffSP;
        double oxygenWeldInhibit2;
        bool oxygenWeldInhibitIgnore2;
        /// <summary>
        /// These defaults apply to new objects and to any property absent from a loaded file.
        /// MoisturePurgeOnSP (-40) is above MoisturePurgeOffSP (-50), and OxygenPurgeOnSP (700) is
        /// above OxygenPurgeOffSP (600). The helium and oxygen fill pairs run the other way, with
        /// 12 on and 15 off. This class does not check the ordering of any pair.
        /// </summary>
        public EnvironmentSettings()
        {
            envPressureSetpoint = 1.0;
            envPressureHighLimit = 2.00;
            envPressureLowLimit = 1.00;
            
            moistureAlarmLevel = -30.0;
            moisturePurgeOnSP = -40.0;
            moisturePurgeOffSP = -50.0;
            moistureWeldInhibit = -20;
            moistureWeldInhibitIgnore = false;
            
            oxygenAlarmLevel = 800.0;
            oxygenFillOnSP = 12.0;
            oxygenFillOffSP = 15.0;
            oxygenPurgeOnSP = 700.0;
            oxygenPurgeOffSP = 600.0;
            oxigenPurgeWithin = false;
            oxygenWeldInhibit = 900.0;
            oxygenWeldInhibitIgnore = false;
            
            heliumAlarmLevel = 10.0;
            heliumFillOnSP = 12.0;
            heliumFillOffSP = 15.0;
            heliumWeldInhibit = 5.0;
            heliumDisabled = false;
            heliumWeldInhibitIgnore = false;
            // The setter accepts any int, including negatives, with no range check.
            heliumMaxPercent = 0;

            // This block sets only three of the five fields declared after heliumMaxPercent.
            // oxygenFillOnSP and oxygenFillOffSP got their values earlier, with the other oxygen
            // defaults.
            oxygenAlarmLevel2 = 10.0;
            oxygenWeldInhibit2 = 5.0;
            oxygenWeldInhibitIgnore2 = false;
        }
        /// <summary>
        /// Setters store the value as given, with no validation or change notification, so a high
        /// limit below the low limit is accepted. The defaults already make the setpoint equal to
        /// the low limit (1.0).
        /// </summary>
        public double EnvPressureSetpoint
        {
            get { return envPressureSetpoint; }
            set { envPressureSetpoint =value; }
        }
        public double EnvPressureHighLimit
        {
            get { return envPressureHighLimit; }
            set { envPressureHighLimit = value; }
        }
        public double EnvPressureLowLimit
        {
            get { return envPressureLowLimit; }
            set { envPressureLowLimit = value; }
        }

        public double MoistureAlarmLevel
        {
            get { return moistureAlarmLevel; }
            set { moistureAlarmLevel = value; }
        }
        public double MoisturePurgeOnSP
        {
            get { return moisturePurgeOnSP; }
            set { moisturePurgeOnSP = value; }
        }
        public double MoisturePurgeOffSP
        {
            get { return moisturePurgeOffSP; }
            set { moisturePurgeOffSP = value; }
        }
        public double MoistureWeldInhibit
        {
            get { return moistureWeldInhibit; }
            set { moistureWeldInhibit = value; }
        }
        public bool MoistureWeldInhibitIgnore
        {
            get { return moistureWeldInhibitIgnore; }
            set { moistureWeldInhibitIgnore = value; }
        }
        
        public double OxygenAlarmLevel
        {
            get { return oxygenAlarmLevel; }
            set { oxygenAlarmLevel = value; }
        }
        public double OxygenFillOnSP
        {
            get { return oxygenFillOnSP; }
            set { oxygenFillOnSP = value; }
        }
        public double OxygenFillOffSP
        {
            get { return oxygenFillOffSP; }
            set { oxygenFillOffSP = value; }
        }
        public double OxygenPurgeOnSP
        {
            get { return oxygenPurgeOnSP; }
            set { oxygenPurgeOnSP = value; }
        }
        
        public double OxygenPurgeOffSP
        {
            get { return oxygenPurgeOffSP; }
            set { oxygenPurgeOffSP = value; }
        }
        /// <summary>
        /// The field is spelled oxigenPurgeWithin, but XmlSerializer takes the element name from
        /// this property, so the file holds OxygenPurgeWithin. Renaming this property, or any
        /// other, would stop existing files from loading that value.
        /// </summary>
        public bool OxygenPurgeWithin
        {
            get { return oxigenPurgeWithin; }
            set { oxigenPurgeWithin = value; }
        }
        public double OxygenWeldInhibit
        {
            get { return oxygenWeldInhibit; }
            set { oxygenWeldInhibit = value; }
        }
        public bool OxygenWeldInhibitIgnore
        {
            get { return oxygenWeldInhibitIgnore; }
            set { oxygenWeldInhibitIgnore = value; }
        }
        
        public double HeliumAlarmLevel
        {
            get { return heliumAlarmLevel; }
            set { heliumAlarmLevel = value; }
        }
        public double HeliumFillOnSP
        {
            get { return heliumFillOnSP; }
            set { heliumFillOnSP = value; }
        }
        public double HeliumFillOffSP
        {
            get { return heliumFillOffSP; }
            set { heliumFillOffSP = value; }
        }
        public double HeliumWeldInhibit
        {
            get { return heliumWeldInhibit; }
            set { heliumWeldInhibit = value; }
        }
        public bool HeliumDisabled
        {
            get { return heliumDisabled; }
            set { heliumDisabled = value; }
        }
        public bool HeliumWeldInhibitIgnore
        {
            get { return heliumWeldInhibitIgnore; }
            set { heliumWeldInhibitIgnore = value; }
        }
        public int HeliumMaxPercent
        {
            get { return heliumMaxPercent; }
            set { heliumMaxPercent = value; }
        }

        public double OxygenAlarmLevel2
        {
            get { return oxygenAlarmLevel2; }
            set { oxygenAlarmLevel2 = value; }
        }
        public double OxygenWeldInhibit2
        {
            get { return oxygenWeldInhibit2; }
            set { oxygenWeldInhibit2 = value; }
        }
        public bool OxygenWeldInhibitIgnore2
        {
            get { return oxygenWeldInhibitIgnore2; }
            set { oxygenWeldInhibitIgnore2 = value; }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file at once or creates a new one, and then the
        /// whole object is written as XML. Exceptions from opening or serializing are not caught
        /// and reach the caller, while the finally block still closes the stream if it was opened.
        /// </summary>
        public static void Serialize(string filePath, EnvironmentSettings envSettings)
        {
            FileStream fsStream = null;
            try
            {
                fsStream = new FileStream(filePath, System.IO.FileMode.Create);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(EnvironmentSettings));
                xmlSerializer.Serialize(fsStream, envSettings);
            }
            finally
            {
                if (fsStream != null)
                {
                    fsStream.Close();
                }
            }
        }

        /// <summary>
        /// Always returns a non-null EnvironmentSettings. When defaults are used because no file
        /// exists, they are also written to filePath.
        /// </summary>
        public static EnvironmentSettings Deserialize(string filePath)
        {
            EnvironmentSettings envSettings = null;
            try
            {
                if (File.Exists(filePath))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(EnvironmentSettings));
                    // FileShare.Read lets other readers open the file during this read but blocks
                    // writers, so a Serialize on the same path fails to open it until the stream
                    // is closed.
                    FileStream fsStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        // The as cast yields null instead of throwing when the result is not an
                        // EnvironmentSettings, and the finally block below then substitutes
                        // defaults.
                        envSettings = xmlSerializer.Deserialize(fsStream) as EnvironmentSettings;
                    }
                    finally
                    {
                        if (fsStream != null)
                        {
                            fsStream.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console. The caller still receives a usable
                // default object, and the file is left as it is.
                Console.WriteLine(string.Format("[EnvironmentSettings.Deserialize()] Exception: "+ex.Message));
            }
            finally
            {
                // This runs whether the file was missing, failed to parse or held no
                // EnvironmentSettings. Defaults are then built, so the caller never gets null; they
                // are written only where no file exists, so a briefly locked or unreadable file
                // keeps the user's settings. A failure inside Serialize here escapes to the
                // caller, because the catch above has already run.
                if (envSettings == null)
                {
                    envSettings = new EnvironmentSettings();
                    if (!File.Exists(filePath))
                        EnvironmentSettings.Serialize(filePath, envSettings);
                }
            }
            // envSettings is non-null here, because the outer finally replaces any null result
            // before control reaches this line.
            return envSettings;
        }
    }
}
