using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using IniParser;
using IniParser.Model;
using BribeTix;
using ZalroNo;

namespace SELLALIX
{
    /// <summary>
    /// The glovebox as a whole: its machine settings, read from the registry, the link to the
    /// BribeTix tags and interfaces, the program of the IO controller, the coolant recirculator,
    /// and the schedules each oven used last.
    /// </summary>
    public class GloveboxController
    {
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE that holds the settings, one value per field of
        /// RegistrySettings, named like the field.
        /// </summary>
        private const string REGISTRY_KEY = @"SOFTWARE\SM8000\Glovebox";

        /// <summary>
        /// Section of the integration file that lists the interfaces as interface1, interface2, ...
        /// </summary>
        private const string INTEGRATION_SECTION = "Integration";

        /// <summary>
        /// Controller program, beside the exe, downloaded by InitializeGalilController.
        /// </summary>
        private const string CONTROLLER_PROGRAM_FILE = "Glovebox.dmc";

        /// <summary>
        /// Ini file beside the exe with one section per oven position (Left, Right, Optional 1 ...)
        /// holding the schedules the oven used last.
        /// </summary>
        private const string INI_FILE = "Glovebox.ini";
        private const string OVEN_SCHEDULE_KEY = "OvenSchedule";
        private const string PUMPDOWN_SCHEDULE_KEY = "PumpDownSchedule";

        /// <summary>
        /// Controller program variable that runs the coolant recirculator while it is 1.
        /// </summary>
        private const string COOLANT_RECIRCULATOR_ON = "COOLANT=1";

        private RegistrySettings settings;

        public IOController ioController;

        public GloveboxController()
        {
        }

        public bool bDisableController
        {
            get { return settings.disableController; }
        }

        public bool bDisableTempController
        {
            get { return settings.disableTempController; }
        }

        public bool bHideProductionMoisture
        {
            get { return settings.hideProductionMoisture; }
        }

        public string sController1IPAddress
        {
            get { return settings.controller1IPAddress; }
        }

        public string sController2IPAddress
        {
            get { return settings.controller2IPAddress; }
        }

        /// <summary>
        /// "1" turns the filtering of temperature readings on.
        /// </summary>
        public string sFilterTemperature
        {
            get { return settings.filterTemperature; }
        }

        public bool bExternalOverTempDevice
        {
            get { return settings.externalOverTempDevice; }
        }

        public bool bOvenTempRangeOffsets
        {
            get { return settings.ovenTempRangeOffsets; }
        }

        /// <summary>
        /// TCP port of the Modbus temperature controllers.
        /// </summary>
        public int iModbusPortNumber
        {
            get { return settings.ModbusPortNumber; }
        }

        /// <summary>
        /// Reads the settings from the registry. A missing key or value gives its default: the
        /// controller disabled (no hardware is driven until the machine is set up), the first
        /// controller at this machine, no second controller, Modbus port 502, everything else off.
        /// </summary>
        public void Initialize()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY))
            {
                settings.disableController = Convert.ToBoolean(ReadValue(key, "disableController", true));
                settings.disableTempController = Convert.ToBoolean(ReadValue(key, "disableTempController", false));
                settings.hideProductionMoisture = Convert.ToBoolean(ReadValue(key, "hideProductionMoisture", false));
                settings.controller1IPAddress = Convert.ToString(ReadValue(key, "controller1IPAddress", "127.0.0.1"));
                settings.controller2IPAddress = Convert.ToString(ReadValue(key, "controller2IPAddress", string.Empty));
                settings.filterTemperature = Convert.ToString(ReadValue(key, "filterTemperature", "0"));
                settings.externalOverTempDevice = Convert.ToBoolean(ReadValue(key, "externalOverTempDevice", false));
                settings.ovenTempRangeOffsets = Convert.ToBoolean(ReadValue(key, "ovenTempRangeOffsets", false));
                settings.ModbusPortNumber = Convert.ToInt32(ReadValue(key, "ModbusPortNumber", 502));
                settings.downloadSaving = Convert.ToBoolean(ReadValue(key, "downloadSaving", false));
            }
        }

        private static object ReadValue(RegistryKey key, string name, object defaultValue)
        {
            if (key == null)
            {
                return defaultValue;
            }
            return key.GetValue(name, defaultValue);
        }

        /// <summary>
        /// Loads the BribeTix tags from tagFile and the interface list from iniFile, both beside
        /// the BribeTix assembly (beside the exe), where BuildTagData looks. When the tag file is
        /// missing, BuildTagData makes a placeholder tag for every event and this writes them out
        /// as the new tag file, ready to be edited.
        /// </summary>
        public void CreateIntegration(string tagFile, string iniFile)
        {
            string directory = Path.GetDirectoryName(typeof(TagHandler).Assembly.Location);
            string tagPath = directory + "\\" + tagFile;

            if (!TagHandler.BuildTagData(tagFile)
                && !File.Exists(tagPath) && !File.Exists(directory + "\\lib\\" + tagFile))
            {
                TagHandler.SerializeToXML(tagPath);
            }

            List<string> interfaces = new FileHandlerIntegrationIni(directory + "\\" + iniFile).getInterfaceList(INTEGRATION_SECTION);
            foreach (string name in interfaces)
            {
                LogHandler.logMsg("Integration interface: " + name, LogHandler.LogLevel.INFO);
            }
        }

        /// <summary>
        /// Reads the controller's firmware version and downloads the controller program to it.
        /// With downloadSaving set, the program already in the controller's flash is kept and
        /// the controller is only reset. Returns false when the download fails.
        /// </summary>
        public bool InitializeGalilController(IOController io)
        {
            try
            {
                io.updatePLCVersion();
                return io.DownLoadAppProgramFromFile(Application.StartupPath + "\\" + CONTROLLER_PROGRAM_FILE, settings.downloadSaving);
            }
            catch (Exception e)
            {
                io.LogMsg("InitializeGalilController: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Keeps the coolant recirculator running. It is sent on every oven tick and on closing,
        /// so the ovens keep being cooled after the program ends.
        /// </summary>
        public void StartCoolantRecirculator(IOController io)
        {
            // The crash handler can close the form before the controller exists.
            if (io == null)
            {
                return;
            }
            io.DMCCommand(COOLANT_RECIRCULATOR_ON);
        }

        /// <summary>
        /// Restores each configured oven's last oven and pump-down schedule from the ini file.
        /// An oven with no entry keeps what it has.
        /// </summary>
        public void ReadIniFile()
        {
            IniData data = Common.OpenIniFile(Application.StartupPath + "\\" + INI_FILE);
            if (data == null)
            {
                return;
            }

            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.chamberInfo == null || !data.Sections.ContainsSection(oven.chamberInfo.Position))
                {
                    continue;
                }

                string ovenSchedule = Common.GetIniData(data, oven.chamberInfo.Position, OVEN_SCHEDULE_KEY);
                string pumpdownSchedule = Common.GetIniData(data, oven.chamberInfo.Position, PUMPDOWN_SCHEDULE_KEY);
                if (ovenSchedule != null)
                {
                    oven.lastUsedOvenSchedule = ovenSchedule;
                }
                if (pumpdownSchedule != null)
                {
                    oven.lastUsedPumpdownSchedule = pumpdownSchedule;
                }
            }
        }

        /// <summary>
        /// Saves each configured oven's last oven and pump-down schedule to the ini file. Entries
        /// of positions not configured now are kept.
        /// </summary>
        public void WriteIniFile()
        {
            string path = Application.StartupPath + "\\" + INI_FILE;
            IniData data = Common.OpenIniFile(path);
            if (data == null)
            {
                data = new IniData();
            }

            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.chamberInfo == null)
                {
                    continue;
                }

                string section = oven.chamberInfo.Position;
                data.Sections.AddSection(section);
                data[section][OVEN_SCHEDULE_KEY] = oven.lastUsedOvenSchedule;
                data[section][PUMPDOWN_SCHEDULE_KEY] = oven.lastUsedPumpdownSchedule;
            }

            FileIniDataParser parser = new FileIniDataParser();
            parser.WriteFile(path, data);
        }
    }
}
