/*
 * Loads environment settings into the controller and keeps the enclosure part of the glovebox
 * status form up to date. ReloadEnvSettings only does work while the envSettingsFileChanged flag
 * is set. It scales the pressure, moisture, helium and oxygen limits and writes them out as DMC
 * commands and ARRS slots. InitializeEnclosure calls it once, then starts a file watcher whose
 * handler sets that flag again, and writes the analyzer presence flags. The timer methods read
 * live levels from ioController and use them to drive the gauges, the dosing and purge bars, the
 * error list and the alarm buttons. The alarm buttons' colors also set bits of the shared
 * LightStatus mask, which goes to the light stack; the temperature helpers decide from per-zone
 * readings whether an oven is cooling down or has reached its setpoints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using ZalroNo;



using Microsoft.Win32;

namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {
        /// <summary>
        /// Pushes the settings file at envSettingsFilePath to the controller. Any exception is
        /// logged by message, and every step after the failing one is skipped.
        /// </summary>
        private void ReloadEnvSettings(string envSettingsFilePath)
        {
            try
            {
                // The method never clears the flag itself. InitializeEnclosure resets it after its
                // first call, and OnEnvSettingsFileChanged sets it again.
                if (envSettingsFileChanged)
                {
                    string szReturn;
                    EnvironmentSettings envSettings = EnvironmentSettings.Deserialize(envSettingsFilePath);

                    double high = 0;
                    double low = 0;

                    // In "Bar" mode the stored limits are divided by ENVPRESS_MBAR_FACTOR.
                    // UpdateEnclosureOnTimer multiplies live readings by the same factor for
                    // display.
                    double div = pressureTypeName == "Bar" ? ENVPRESS_MBAR_FACTOR : 1.0d;

                    // Every branch adds an offset and then scales. For example, a high limit of 10
                    // with div 1 gives (10 + 1.42) * 1.388 = 15.85096 for type 1, (10 + 1.42) *
                    // 1.515 = 17.3013 for type 2, and (10 + 2) * 0.5 = 6 for any other type.
                    switch (pressureSensorType)
                    {
                        case 1:
                            high = (envSettings.EnvPressureHighLimit / div + 1.42) * 1.388;
                            low = (envSettings.EnvPressureLowLimit / div + 1.42) * 1.388;
                            break;
                        case 2:
                            high = (envSettings.EnvPressureHighLimit / div + 1.42) * 1.515;
                            low = (envSettings.EnvPressureLowLimit / div + 1.42) * 1.515;
                            break;
                        default:
                            high = (envSettings.EnvPressureHighLimit / div + 2) * 0.5;
                            low = (envSettings.EnvPressureLowLimit / div + 2) * 0.5;
                            break;

                    }

                    //UPPER BOUNDARY
                    string ulimit = @"UPRBND=" + high.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // UPRBND and LWRBND are sent as plain text, with a decimal point whatever the
                    // current culture.
                    ioController.DMCCommand(ulimit, out szReturn);


                    //LOWER BOUNDARY
                    string llimit = @"LWRBND=" + low.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    ioController.DMCCommand(llimit, out szReturn);


                    //Moisture
                    double alarmLevel, purgeOnSP, purgeOffSP, weldInhibitSP;
                    // Both branches map a moisture value v to 2 + (v + 100) / 15. For v = -40 that
                    // is 2 + 60 / 15 = 6. In the else branch each value first goes through
                    // ioController.ConvertToDewpoint, and the results are logged.
                    if (UnitConversion == 1)
                    {
                        alarmLevel = 2f + (envSettings.MoistureAlarmLevel + 100) / 15;
                        purgeOnSP = 2f + (envSettings.MoisturePurgeOnSP + 100) / 15;
                        purgeOffSP = 2f + (envSettings.MoisturePurgeOffSP + 100) / 15;
                        weldInhibitSP = 2f + (envSettings.MoistureWeldInhibit + 100) / 15;
                    }
                    else
                    {
                        //Moisture dewpoint
                        alarmLevel = 2f + (ioController.ConvertToDewpoint(envSettings.MoistureAlarmLevel) + 100) / 15;
                        purgeOnSP = 2f + (ioController.ConvertToDewpoint(envSettings.MoisturePurgeOnSP) + 100) / 15;
                        purgeOffSP = 2f + (ioController.ConvertToDewpoint(envSettings.MoisturePurgeOffSP) + 100) / 15;
                        weldInhibitSP = 2f + (ioController.ConvertToDewpoint(envSettings.MoistureWeldInhibit) + 100) / 15;
                        string dewpointAnalogMsg = string.Format("MoistureAnalog AlarmLevel={0:0.00}, PugeOnLevel={1:0.00}, PugeOffLevel={2:0.00}, WeldInhibitLevel={3:0.00}", alarmLevel, purgeOnSP, purgeOffSP, weldInhibitSP);
                        ioController.LogMsg(dewpointAnalogMsg);
                    }
                    // Slots 0, 1, 2 and 12 take the alarm, purge-on, purge-off and weld-inhibit
                    // levels computed above.
                    ioController.SetARRSValue(0, alarmLevel);
                    ioController.SetARRSValue(1, purgeOnSP);
                    ioController.SetARRSValue(2, purgeOffSP);
                    ioController.SetARRSValue(12, weldInhibitSP);

                    // Slot 17 holds the moisture weld-inhibit ignore flag as 1 or 0.
                    if (envSettings.MoistureWeldInhibitIgnore)
                    {
                        ioController.SetARRSValue(17, 1);
                    }
                    else
                    {
                        ioController.SetARRSValue(17, 0);
                    }


                    // For every oven that has a controller, a chamber and chamber info, this
                    // copies VacuumHighRes from the chamber info onto the chamber. Ovens missing
                    // any of the three are left as they are.
                    foreach (OvenRegion ovenRegion in OvenRegion.ovens)
                    {
                        if (ovenRegion.ioController != null)
                        {
                            Chamber chamber = ovenRegion.chamber;
                            if (chamber != null)
                            {
                                if (ovenRegion.chamberInfo != null)
                                {
                                    chamber.VacuumHighRes = ovenRegion.chamberInfo.VacuumHighRes;
                                }
                            }
                        }
                    }


                    // The helium fill setpoints and bHeliumDisabled are stored in fields here
                    // because UpdateEnclosureOnTimer reads them to show or hide the helium dosing
                    // bar.
                    if (heliumAnalyzerPresentInXml)
                    {
                        heliumFillOffSP = envSettings.HeliumFillOffSP;
                        heliumFillOnSP = envSettings.HeliumFillOnSP;

                        // Each helium value h maps to h * 4 / max + 1, where max is
                        // _MaxHeliumPercent converted to a whole number. With max 25, h = 5 gives
                        // 5 * 4 / 25 + 1 = 1.8.
                        ioController.SetARRSValue(8, envSettings.HeliumAlarmLevel * 4 / Convert.ToDouble(Convert.ToInt32(_MaxHeliumPercent)) + 1); //Helium Alarm Level AnalogUnit
                        ioController.SetARRSValue(9, envSettings.HeliumFillOnSP * 4 / Convert.ToDouble(Convert.ToInt32(_MaxHeliumPercent)) + 1); //Helium On              
                        ioController.SetARRSValue(10, envSettings.HeliumFillOffSP * 4 / Convert.ToDouble(Convert.ToInt32(_MaxHeliumPercent)) + 1); //Helium Off ;                 
                        ioController.SetARRSValue(14, envSettings.HeliumWeldInhibit * 4 / Convert.ToDouble(Convert.ToInt32(_MaxHeliumPercent)) + 1); //HeliumWeldInhibit      
                        bHeliumDisabled = envSettings.HeliumDisabled;
                        // Slot 16 carries the disabled flag and slot 18 the helium weld-inhibit
                        // ignore flag, both as 1 or 0.
                        ioController.SetARRSValue(16, bHeliumDisabled ? 1 : 0);

                        if (envSettings.HeliumWeldInhibitIgnore)
                        {
                            ioController.SetARRSValue(18, 1);
                        }
                        else
                        {
                            ioController.SetARRSValue(18, 0);
                        }
                    }
                    envSettings.HeliumMaxPercent = Convert.ToInt32(_MaxHeliumPercent);

                    if (oxygenAnalyzerPresentInXml)
                    {
                        // Slot 49 takes OxygenPurgeWithin and slot 19 the oxygen weld-inhibit
                        // ignore flag, both as 1 or 0.
                        ioController.SetARRSValue(49, envSettings.OxygenPurgeWithin ? 1 : 0);


                        
                        if (envSettings.OxygenWeldInhibitIgnore)
                        {
                            ioController.SetARRSValue(19, 1);
                        }
                        else
                        {
                            ioController.SetARRSValue(19, 0);
                        }
                        // The oxygen fill setpoints are stored even when the type name matches
                        // none of the three below. For such a name no OXTYPE command is sent and
                        // no oxygen setpoints are written.
                        oxygenRFillOffSP = envSettings.OxygenFillOffSP;
                        oxygenRFillOnSP = envSettings.OxygenFillOnSP;
                        // Each recognised type name sends its own OXTYPE number and then scales
                        // the setpoints with that type's rate and second offset. The first offset
                        // always comes from ioController.OxygenOffset1.
                        if (oxygenTypeName == "Teledyne (PPM)")
                        {
                            ioController.DMCCommand(@"OXTYPE=1", out szReturn);
                            configureOxygenSensor(envSettings, 125.0d, ioController.OxygenOffset1, 2.0d);
                        }
                        else if (oxygenTypeName == "Teledyne (%)")
                        {
                            ioController.DMCCommand(@"OXTYPE=2", out szReturn);
                            configureOxygenSensor(envSettings, 3.125d, ioController.OxygenOffset1, 2.0d);
                        }
                        else if (oxygenTypeName == "Delta")
                        {
                            ioController.DMCCommand(@"OXTYPE=3", out szReturn);
                            configureOxygenSensor(envSettings, 100.0d, ioController.OxygenOffset1, 0.0d);
                        }

                    }

                    
                }
            }
            catch (System.Exception e)
            {
                ioController.LogMsg(string.Format("[ReloadEnvSettings()] Exception: {0}", e.Message));
            }
        }

        /// <summary>
        /// Converts each of eight oxygen settings v to (v - offset1) / rate + offset2 and writes
        /// the result to its ARRS slot. For example, with rate 3.125, offset1 0 and offset2 2, v =
        /// 12.5 gives 12.5 / 3.125 + 2 = 6; with rate 100 and offset2 0, v = 50 gives 0.5.
        /// </summary>
        void configureOxygenSensor(EnvironmentSettings envSettings, double rate, double offset1, double offset2)
        {

            

            double oxyAlarmSP = (envSettings.OxygenAlarmLevel - offset1) / rate + offset2;
            ioController.SetARRSValue(4, oxyAlarmSP); //Oxygen Alarm SetPoint     

            double purgeOnSP = (envSettings.OxygenPurgeOnSP - offset1) / rate + offset2;
            ioController.SetARRSValue(5, purgeOnSP); //Oxygen Purge On   

            double purgeOffSP = (envSettings.OxygenPurgeOffSP - offset1) / rate + offset2;
            ioController.SetARRSValue(6, purgeOffSP); //Oxygen Purge Off

            double oxygenWeldInhibitSP = (envSettings.OxygenWeldInhibit - offset1) / rate + offset2;
            ioController.SetARRSValue(13, oxygenWeldInhibitSP); //Oxygen Weld Inhibit
            
            // The second set goes to slots 50 to 53. Its purge-on and purge-off values come from
            // the fill setpoints, not from the purge setpoints.
            double oxyAlarmSP2 = (envSettings.OxygenAlarmLevel2 - offset1) / rate + offset2;
            ioController.SetARRSValue(50, oxyAlarmSP2);           

            double purgeOnSP2 = (envSettings.OxygenFillOnSP - offset1) / rate + offset2;
            ioController.SetARRSValue(51, purgeOnSP2);           

            double purgeOffSP2 = (envSettings.OxygenFillOffSP - offset1) / rate + offset2;
            ioController.SetARRSValue(52, purgeOffSP2);           

            double oxygenWeldInhibitSP2 = (envSettings.OxygenWeldInhibit2 - offset1) / rate + offset2;
            ioController.SetARRSValue(53, oxygenWeldInhibitSP2);
        }

        /// <summary>
        /// Builds one blank, flat, non-tab-stop alarm button of 120 by 80 at (3, 3).
        /// InitializeAlarms adds these to alarmPanel, and UpdateAlarmsOnTimer later sets their
        /// text, color and font.
        /// </summary>
        private Button CreateAlarmRect(String name, System.Drawing.Color backColor)
        {
            return new Button()
            {
                Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                BackColor = backColor,
                FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                Location = new System.Drawing.Point(3, 3),
                Name = name,
                Size = new System.Drawing.Size(120, 80),
                TabStop = false,
                Text = string.Empty
            };
        }

        /// <summary>
        /// Returns true only if every zone counted for ovenType is strictly above its setpoint.
        /// That is zones 0 to 2 for most types, zones 0 to 3 for OVEN3SHELF and OVENEND, and zones
        /// 0 to 4 for OVEN4SHELF, OVENFRONT and OVENEM. Both arrays must hold at least that many
        /// elements. For example, temperatures {105, 110, 100} against setpoints {100, 100, 100}
        /// return false, because zone 2 equals its setpoint.
        /// </summary>
        private bool IsCoolDown(int[] currentTemp, int[] tempSP, string ovenType)
        {
            bool[] cooldown = new bool[] { false, false, false, false, false };

            //If currentTemp is over the setPoint, then cooldown is true
            if (currentTemp[0] > tempSP[0])
            {
                cooldown[0] = true;
            }
            if (currentTemp[1] > tempSP[1])
            {
                cooldown[1] = true;
            }
            if (currentTemp[2] > tempSP[2])
            {
                cooldown[2] = true;
            }

            // Four-zone oven types also check zone 3 and require it in the result.
            if (ovenType == OvenRegion.OVEN3SHELF || ovenType == OvenRegion.OVENEND)
            {
                if (currentTemp[3] > tempSP[3])
                {
                    cooldown[3] = true;
                }

                return cooldown[0] && cooldown[1] && cooldown[2] && cooldown[3];
            }
            else if (ovenType == OvenRegion.OVEN4SHELF || ovenType == OvenRegion.OVENFRONT || ovenType == OvenRegion.OVENEM)
            {
                if (currentTemp[3] > tempSP[3])
                {
                    cooldown[3] = true;
                }
                if (currentTemp[4] > tempSP[4])
                {
                    cooldown[4] = true;
                }

                return cooldown[0] && cooldown[1] && cooldown[2] && cooldown[3] && cooldown[4];
            }

            return cooldown[0] && cooldown[1] && cooldown[2];
        }

        /// <summary>
        /// Decides zone by zone using its cooldown flag. A heating zone is ready once it is at or
        /// above its setpoint; a cooling zone is ready only once it drops more than 2 degrees below
        /// it. With setpoint 100, a cooling zone at 98 is not ready, because 98 is not below 98,
        /// while one at 97 is. The result is true only if every zone counted for ovenType is ready,
        /// using the same zone counts as IsCoolDown.
        /// </summary>
        private bool ReachedTempSP(int[] currentTemp, int[] tempSP, bool[] cooldown, string ovenType)
        {
            bool[] readySP = new bool[] { false, false, false, false, false };

            if (!cooldown[0] && currentTemp[0] >= tempSP[0])
            {
                readySP[0] = true;
            }
            if (!cooldown[1] && currentTemp[1] >= tempSP[1])
            {
                readySP[1] = true;
            }
            if (!cooldown[2] && currentTemp[2] >= tempSP[2])
            {
                readySP[2] = true;
            }
            //When cooldown is true, cool down to 2 degrees before tempSP
            if (cooldown[0] && currentTemp[0] < (tempSP[0] - 2))
            {
                readySP[0] = true;
            }
            if (cooldown[1] && currentTemp[1] < (tempSP[1] - 2))
            {
                readySP[1] = true;
            }
            if (cooldown[2] && currentTemp[2] < (tempSP[2] - 2))
            {
                readySP[2] = true;
            }

            if (ovenType == OvenRegion.OVEN3SHELF || ovenType == OvenRegion.OVENEND)
            {
                //Four temperature zones
                if (!cooldown[3] && currentTemp[3] >= tempSP[3])
                {
                    readySP[3] = true;
                }
                if (cooldown[3] && currentTemp[3] < (tempSP[3] - 2))
                {
                    readySP[3] = true;
                }

                return readySP[0] && readySP[1] && readySP[2] && readySP[3];
            }
            else if (ovenType == OvenRegion.OVEN4SHELF || ovenType == OvenRegion.OVENFRONT || ovenType == OvenRegion.OVENEM)
            {
                //Five temperature zones
                if (!cooldown[3] && currentTemp[3] >= tempSP[3])
                {
                    readySP[3] = true;
                }
                if (cooldown[3] && currentTemp[3] < (tempSP[3] - 2))
                {
                    readySP[3] = true;
                }

                if (!cooldown[4] && currentTemp[4] >= tempSP[4])
                {
                    readySP[4] = true;
                }
                if (cooldown[4] && currentTemp[4] < (tempSP[4] - 2))
                {
                    readySP[4] = true;
                }

                return readySP[0] && readySP[1] && readySP[2] && readySP[3] && readySP[4];
            }
            return readySP[0] && readySP[1] && readySP[2];
        }

        /// <summary>
        /// Adds a vacuum test to ReachedTempSP: the pressure must also be at or below vacSP. The
        /// vacuum test is only evaluated when the temperature test passes.
        /// </summary>
        private bool ReachedTempSPAndPressure(int[] currentTemp, int[] tempSP, double vacPressure, double vacSP, bool[] cooldown, string ovenType)
        {
            return ReachedTempSP(currentTemp, tempSP, cooldown, ovenType) && vacPressure <= vacSP;
        }

        /// <summary>
        /// Averages the first length entries and rounds by adding 0.5 before truncating, so {100,
        /// 101} gives 100.5 + 0.5 = 101. If length is larger than the array, the exception is
        /// swallowed and 0 is returned.
        /// </summary>
        private int AvgOvenTemp(int[] temps, int length)
        {
            try
            {
                int total = 0;
                int count = 0;
                for (int i = 0; i < length; i++)
                {
                    total += temps[i];
                    count++;
                }
                return (int)(((double)total / count) + 0.5);
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// Splits a comma-separated setpoint string and averages its first length tokens, rounding
        /// the same way as AvgOvenTemp. For "100,101" and length 2 it returns 101. A missing or
        /// non-numeric token shows the exception message in a message box and returns 0.
        /// </summary>
        private int AvgSetpointTemp(String temps, int length)
        {
            try
            {
                string[] tokens = null;
                char[] delim = { ',' };
                tokens = temps.Split(delim);

                int total = 0;
                int count = 0;
                for (int i = 0; i < length; i++)
                {
                    total += Convert.ToInt32(tokens[i]);
                    count++;
                }
                return (int)(((double)total / count) + 0.5);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return 0;
        }

        /// <summary>
        /// Always returns five slots. A single value stands for every zone, as OvenStatus.TempSP
        /// reads it; in a list, slots without a token stay 0. More than five tokens throws
        /// IndexOutOfRangeException, and a non-numeric token throws FormatException.
        /// </summary>
        private int[] GetSetpoints(String temps)
        {
            string[] tokens = null;
            char[] delim = { ',' };
            tokens = temps.Split(delim);

            int[] temp = new int[5];
            for (int i = 0; i < tokens.Length; i++)
            {
                temp[i] = Convert.ToInt32(tokens[i]);
            }
            if (tokens.Length == 1)
            {
                temp = new int[] { temp[0], temp[0], temp[0], temp[0], temp[0] };
            }
            return temp;
        }

        

        /// <summary>
        /// Each of these read-only properties returns its presence flag unchanged. The timer and
        /// init code use them to show, hide or skip analyzer-related controls.
        /// </summary>
        private bool IsOxygenAnalyzerPresent
        {
            get
            {
                return oxygenAnalyzerPresentInXml;
            }
        }

        private bool IsOxygenDosingValvePresent
        {
            get
            {
                return oxygenDosingValvePresentInXml;
            }
        }

        private bool IsHeliumAnalyzerPresent
        {
            get
            {
                return heliumAnalyzerPresentInXml;
            }
        }

        private bool IsHeliumDosingValvePresent
        {
            get
            {
                return heliumDosingValvePresentInXml;
            }
        }

        private bool IsWelderPresent
        {
            get
            {
                return welderPresentInXml;
            }
        }

        private bool IsVacuumDurationPresent
        {
            get
            {
                return VacuumDurationPresentInXml;
            }
        }

        #region "StartButtonClickEvents"
        /// <summary>
        /// Runs the start checks, and always passes the outcome to handleOvenStartRequestErrors,
        /// even when it is None. The oven is toggled only if no error was found. Focus moves to the
        /// logo picture box on both paths, so the button does not keep it.
        /// </summary>
        private void StartButtonClicked(OvenRegion oven)
        {
            string szReturn;
            Chamber chamber = oven.chamber;
            //check to see if there are any faults in the upcoming cycle before starting oven operation
            GloveboxErrors err = CheckOvenStartErrors(oven, chamber, out szReturn);
            handleOvenStartRequestErrors(err, oven.nameStr, szReturn);
            evvoliaLogoPictureBox.Focus();

            if (err != GloveboxErrors.None)
            {
                return;
            }

            ToggleOvenOperation(oven);
            evvoliaLogoPictureBox.Focus();
        }

        private void leftOvenStartButton_Click(object sender, EventArgs e)
        {
            StartButtonClicked(leftOven);
        }

        /// <summary>
        /// Every pump-down schedule selection change for an oven is passed straight on to
        /// updatePLCPumpDown for that oven.
        /// </summary>
        private void leftPumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePLCPumpDown(leftOven);
        }

        /// <summary>
        /// Only raises pumpDownScheduleFileChanged. The file is not read in this handler.
        /// </summary>
        private void OnPumpDownScheduleFileChanged(object source, FileSystemEventArgs e)
        {
            pumpDownScheduleFileChanged = true;
        }

        private void rightOvenStartButton_Click(object sender, EventArgs e)
        {
            StartButtonClicked(rightOven);
        }

        private void rightPumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePLCPumpDown(rightOven);
        }

        private void rear1OvenStartButton_Click(object sender, EventArgs e)
        {
            StartButtonClicked(rear1Oven);
        }

        private void rear1PumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatePLCPumpDown(rear1Oven);
        }
        #endregion

        /// <summary>
        /// Prepares the enclosure display and pushes the first settings. Controls tied to an absent
        /// analyzer are hidden. The oxygen dosing controls need both the oxygen analyzer and its
        /// dosing valve, while the helium dosing controls follow only the helium analyzer flag.
        /// </summary>
        private void InitializeEnclosure()
        {
            SplashForm.UpdateProgress("Initializing Enclosure...", false);
            int area = 4;
            DataLogManager.OpenTodayDataDS(area);


            // Progress bars start at 1 with a step of 1. The timer steps them and wraps them back
            // to 1 at their maximum, so they keep cycling.
            moistPurgingProgressBar.Step = 1;
            moistPurgingProgressBar.Value = 1;
            dosing2ProgressBar.Step = 1;
            

            oxygenLevelLabel.Visible = oxygenLevelMaxLabel.Visible = oxygenLevelMinLabel.Visible = oxygenLevelHighLabel.Visible =  oxygenLevelMidHighLabel.Visible = oxygenLevelMidLowLabel.Visible = oxygenLevelLowLabel.Visible = oxygenLevel.Visible = oxygenLevelCurrTextBox.Visible = IsOxygenAnalyzerPresent;
            oxyDosingLabel.Visible = oxyDosingProgressTextBox.Visible = dosing2ProgressBar.Visible = IsOxygenAnalyzerPresent && IsOxygenDosingValvePresent;
            
            

            dosingProgressBar.Step = 1;
            dosingProgressBar.Value = 1;

            heDosingLabel.Visible = heDosingProgressTextBox.Visible = heliumLevelLabel.Visible = heliumLevel.Visible = heliumLevelPercentMaxLabel.Visible = heliumLevelPercentMinLabel.Visible = heliumLevelPercentHighLabel.Visible = heliumLevelPercentMidHighLabel.Visible = heliumLevelPercentMidLowLabel.Visible = heliumLevelPercentLowLabel.Visible = heliumLevelCurrTextBox.Visible = IsHeliumAnalyzerPresent;

            try
            {
                // ReloadEnvSettings does nothing unless envSettingsFileChanged is already true at
                // this point. The flag is cleared before the watcher is created, so only a change
                // seen by the watcher sets it again.
                ReloadEnvSettings(EnvSettingsFilePath);
                envSettingsFileChanged = false;
                
                // EnvironmentSettings file watcher
                envSettingsFileWatch = new FileChangeWatcher(Application.StartupPath, EnvSettingsFileName, new FileSystemEventHandler(OnEnvSettingsFileChanged));
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("[InitializeEnclosure()] Exception: {0}", e.Message));
            }

            


            try
            {
                // Writes each presence flag as 1.0 or 0.0 to its ARRS slot: 3 oxygen analyzer, 7
                // helium analyzer, 11 welder, 15 helium dosing valve and 54 oxygen dosing valve.
                // Failures are ignored.
                ioController.SetARRSValue(3, Convert.ToDouble(oxygenAnalyzerPresentInXml));
                ioController.SetARRSValue(7, Convert.ToDouble(heliumAnalyzerPresentInXml));
                ioController.SetARRSValue(11, Convert.ToDouble(welderPresentInXml));
                ioController.SetARRSValue(15, Convert.ToDouble(heliumDosingValvePresentInXml));
                ioController.SetARRSValue(54, Convert.ToDouble(oxygenDosingValvePresentInXml));
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Called on a timer to refresh the gauges, the dosing and purge bars, the helium stop
        /// state and the error list from live ioController readings. The oxygen, helium and error
        /// parts run whether or not the controller is connected; when it is not, they only blank
        /// their text.
        /// </summary>
        private void UpdateEnclosureOnTimer()
        {
            string szReturn;
            int newRange;
            if (!ioController.IsConnected)
            {
                envPressureLevel.Value = envPressureLevel.Minimum;
                envPressureCurrTextBox.Text = string.Empty;
                moistureLevel.Value = moistureLevel.Minimum;
                moistureLevelCurrTextBox.Text = string.Empty;
                oxygenLevel.Value = oxygenLevel.Minimum;
                oxygenLevelCurrTextBox.Text = string.Empty;
                heliumLevel.Value = heliumLevel.Minimum;
                heliumLevelCurrTextBox.Text = string.Empty;
                moistPurgingProgressBar.Visible = false;
                dosingProgressBar.Visible = false;
                dosing2ProgressBar.Visible = false;
            }
            else
            {
                // The pressure gauge works in tenths. A displayed pressure of 1.23 sets the gauge
                // Value to 12, and the text box shows it with two decimals.
                if (pressureTypeName == "Bar")
                {
                    envPressureLevel.Value = (int)((ioController.EnvironmentPressure * ENVPRESS_MBAR_FACTOR + dPressureOffset) * 10);
                    envPressureCurrTextBox.Text = (ioController.EnvironmentPressure * ENVPRESS_MBAR_FACTOR + dPressureOffset).ToString("f2");
                }
                else
                {
                    envPressureLevel.Value = (int)((ioController.EnvironmentPressure + dPressureOffset) * 10);
                    envPressureCurrTextBox.Text = (ioController.EnvironmentPressure + dPressureOffset).ToString("f2");
                }

                moistureLevel.Value = (int)(ioController.MoistureLevel + dMoistureOffset);
                // A moisture reading below the allowed floor is shown as "Error". The floor is one
                // below the gauge minimum when UnitConversion is above 1, and -101 otherwise.
                int minAllowsable = 0;
                if (UnitConversion > 1)
                {
                    minAllowsable = (moistureLevel.Minimum) - 1;
                }
                else
                {
                    minAllowsable = (-101);
                }
                if (ioController.MoistureLevel + dMoistureOffset >= minAllowsable)
                {
                    moistureLevelCurrTextBox.Text = (ioController.MoistureLevel + dMoistureOffset).ToString("f2");
                }
                else
                {
                    moistureLevelCurrTextBox.Text = "Error";
                }
                if (!ioController.PurgingOn)
                {
                    moistPurgingProgressBar.Visible = false;
                }
                else
                {
                    // While purging is on, each tick advances the bar one step and wraps it to 1
                    // at its maximum, so the bar animates.
                    moistPurgingProgressBar.Visible = true;
                    if (moistPurgingProgressBar.Value >= moistPurgingProgressBar.Maximum)
                    {
                        moistPurgingProgressBar.Value = 1;
                    }
                    else
                    {
                        moistPurgingProgressBar.PerformStep();
                    }
                }
            }

            // The oxygen text is set to "H" every tick. It keeps that text only when no oxygen
            // analyzer is present, and InitializeEnclosure hides the box in that case.
            oxygenLevelCurrTextBox.Text = @"H";

            if (IsOxygenAnalyzerPresent)
            {
                if (IsOxygenDosingValvePresent)
                {
                    // The oxygen dosing bar advances only while OxygenDosingOn is false; whether
                    // it is shown is decided further down.
                    if (!ioController.OxygenDosingOn)
                    {
                        if (dosing2ProgressBar.Value >= dosing2ProgressBar.Maximum)
                        {
                            dosing2ProgressBar.Value = 1;
                        }
                        else
                        {
                            dosing2ProgressBar.PerformStep();
                        }
                    }
                }
                else
                {
                    oxyDosingLabel.Visible = false;
                    oxyDosingProgressTextBox.Visible = false;
                    dosing2ProgressBar.Visible = false;
                }

                oxygenLevel.Value = (int)(ioController.OxygenLevel + dOxygenOffset);
                if (!ioController.IsConnected)
                {
                    oxygenLevelCurrTextBox.Text = string.Empty;

                }
                else if (ioController.OxygenLevel + dOxygenOffset >= -0.01)
                {
                    oxygenLevelCurrTextBox.Text = (ioController.OxygenLevel + dOxygenOffset).ToString("f2");
                    
                    //oxygen dosing valve
                    if ((ioController.OxygenLevel + dOxygenOffset) <= oxygenRFillOnSP && IsOxygenDosingValvePresent)
                    {
                        dosing2ProgressBar.Visible = true;
                    }

                    if ((ioController.OxygenLevel + dOxygenOffset) > oxygenRFillOffSP)
                    {
                        dosing2ProgressBar.Visible = false;
                    }
                }
                else
                {
                    oxygenLevelCurrTextBox.Text = "Error";

                    dosing2ProgressBar.Visible = false;
                }

            }
            
            if (IsHeliumAnalyzerPresent)
            {
                if (IsHeliumDosingValvePresent)
                {
                    if (!ioController.HeliumDosingOn)
                    {
                        if (dosingProgressBar.Value >= dosingProgressBar.Maximum)
                        {
                            dosingProgressBar.Value = 1;
                        }
                        else
                        {
                            dosingProgressBar.PerformStep();
                        }
                    }
                }
                else
                {
                    heDosingLabel.Visible = false;
                    heDosingProgressTextBox.Visible = false;
                    dosingProgressBar.Visible = false;
                }
                // Below 1 the gauge switches to a 0 to 10 scale with tenths labels, using
                // Math.Round with its default round-half-to-even rule. A reading of 0.57 gives 6,
                // and 0.25 gives 2.5, which rounds to 2.
                if (ioController.HeliumLevel + dHeliumOffset < 1)
                {
                    newRange             = 10;
                    heliumLevel.Maximum  = newRange;
                    heliumLevel.Value    = (int)Math.Round((ioController.HeliumLevel + dHeliumOffset) * newRange);
                    heliumLevelPercentMaxLabel.Text     = "1";
                    heliumLevelPercentHighLabel.Text    = "0.8";
                    heliumLevelPercentMidHighLabel.Text = "0.6";
                    heliumLevelPercentMidLowLabel.Text  = "0.4";
                    heliumLevelPercentLowLabel.Text     = "0.2";
                }
                else
                {
                    // The maximum is raised before Value is set, so that coming from the 0 to 10
                    // scale a reading above 10 fits.
                    heliumLevel.Maximum                 = 25;
                    heliumLevel.Value = (int)(ioController.HeliumLevel + dHeliumOffset);
                    heliumLevelPercentMaxLabel.Text     = "25";
                    heliumLevelPercentHighLabel.Text    = "20";
                    heliumLevelPercentMidHighLabel.Text = "15";
                    heliumLevelPercentMidLowLabel.Text  = "10";
                    heliumLevelPercentLowLabel.Text     = " 5";
                }

                if (!ioController.IsConnected)
                {
                    heliumLevelCurrTextBox.Text = string.Empty;

                }
                else if (ioController.HeliumLevel + dHeliumOffset > -0.1)
                {
                    iHeliumOffState = 0;
                    heliumLevelCurrTextBox.Text = (ioController.HeliumLevel + dHeliumOffset).ToString("f1");
                    
                    if ((ioController.HeliumLevel + dHeliumOffset) <= heliumFillOnSP && IsHeliumDosingValvePresent && !bHeliumDisabled)
                    {
                        dosingProgressBar.Visible = true;
                    }
                    if ((ioController.HeliumLevel + dHeliumOffset > heliumFillOffSP) || bHeliumDisabled)
                    {
                        dosingProgressBar.Visible = false;
                    }
                }
                else
                {
                    iHeliumOffState = 1;
                    heliumLevelCurrTextBox.Text = "Error";

                    

                    dosingProgressBar.Visible = false;
                }
                // HESTOP is sent only when the valid or error state changes, not on every tick.
                // While disconnected, neither branch above changes iHeliumOffState, so nothing is
                // sent.
                if (iLastHeliumOffState != iHeliumOffState)
                {
                    if (iHeliumOffState == 1)
                    {
                        ioController.DMCCommand(@"HESTOP=1", out szReturn);
                    }
                    else
                    {
                        ioController.DMCCommand(@"HESTOP=0", out szReturn);
                    }
                    iLastHeliumOffState = iHeliumOffState;
                }
            }


            //Update Error
            errorComboBox.Items.Clear();
            // The error list is rebuilt from scratch on every tick. The list and its label are
            // shown only if at least one entry was added.
            bool errorFound = false;

            foreach (OvenRegion ovenRegion in OvenRegion.ovens)
            {
                if (ovenRegion.ioController != null)
                {
                    updateChamberErrorComboBox(ovenRegion);
                    updateErrorComboBox(ovenRegion.isTempError, ovenRegion.nameStr + " Temperature Reading Error");
                }
            }
            //generic errors
            updateErrorComboBox(ioController.EnvPressReadingError, "Environment Pressure Reading Error");
            updateErrorComboBox(ioController.MoistureLevelReadingError, "Moisture Level Reading Error");
            // Oxygen and helium reading errors are listed only when that analyzer is configured.
            updateErrorComboBox(oxygenAnalyzerPresentInXml && ioController.OxygenLevelReadingError, "Oxygen Level Reading Error");
            updateErrorComboBox(heliumAnalyzerPresentInXml && ioController.HeliumLevelReadingError, "Helium Level Reading Error");



            errorFound = (errorComboBox.Items.Count > 0) ? true : false;
            if (errorFound)
            {
                errorComboBox.Visible = true;
                errors.Visible = true;
            }
            else
            {
                errorComboBox.Visible = false;
                errors.Visible = false;
            }

        }


        /// <summary>
        /// These handlers only raise flags. ReloadEnvSettings reads envSettingsFileChanged on its
        /// next call.
        /// </summary>
        private void OnOvenScheduleFileChanged(object source, FileSystemEventArgs e)
        {
            ovenScheduleFileChanged = true;
        }

        private void OnEnvSettingsFileChanged(object source, FileSystemEventArgs e)
        {
            envSettingsFileChanged = true;
        }

        /// <summary>
        /// Unlike the other watchers, a batch settings change is read at once on the calling
        /// thread.
        /// </summary>
        private void OnBatchLogIntervalFileChanged(object source, FileSystemEventArgs e)
        {
            ReadBatchLogInterval();
        }

        private void ReadBatchLogInterval()
        {
            // The file holds two lines, the log interval in milliseconds and then the maximum file
            // count. If it is missing, it is created with 5000 and 50; a missing or non-numeric count
            // keeps the one read before, so no batch log is deleted for it.
            String logIntervalPath = Application.StartupPath + "\\BatchSettings.txt";
            if (!File.Exists(logIntervalPath))
            {
                using (StreamWriter sw = File.CreateText(logIntervalPath))
                {
                    _batchLogInterval = 5000;
                    _batchMaxFiles = 50;

                    sw.WriteLine(_batchLogInterval.ToString());
                    sw.WriteLine(_batchMaxFiles.ToString());
                    sw.Close();
                }
            }
            else
            {
                try
                {
                    using (StreamReader sr = File.OpenText(logIntervalPath))
                    {
                        _batchLogInterval = Convert.ToInt32(sr.ReadLine());
                        _batchMaxFiles = int.Parse(sr.ReadLine());
                        sr.Close();
                    }
                }
                catch
                {
                    // A failed read is retried once after 500 ms. If the retry also fails, a
                    // message box is shown and the fields keep whatever values the failed attempts
                    // left in them.
                    try
                    {
                        System.Threading.Thread.Sleep(500);
                        using (StreamReader sr = File.OpenText(logIntervalPath))
                        {
                            _batchLogInterval = Convert.ToInt32(sr.ReadLine());
                            _batchMaxFiles = int.Parse(sr.ReadLine());
                            sr.Close();
                        }
                    }
                    catch
                    {
                       MessageBox.Show(@"Error attempting to write Batch Log File setting");
                    }
                }
            }

            // Whatever interval ends up in _batchLogInterval is applied to the batch timer of each
            // oven, and CheckBatchLogFiles runs after every read, whether or not the read
            // succeeded.
            foreach (OvenRegion item in OvenRegion.ovens)
            {
                item.ovenBatchTimer.Interval = _batchLogInterval;
            }
            CheckBatchLogFiles();
        }

        /// <summary>
        /// The loop adds buttons for only the first four names, so "OtherAlarmStatus" gets no
        /// button. UpdateAlarmsOnTimer's switch has no case for it either. The panel's resize
        /// handler is then called once directly.
        /// </summary>
        private void InitializeAlarms()
        {
            Color defaultColor = Color.SkyBlue;
            string[] names = { "MoistureAlarmStatus", "OxygenAlarmStatus", "HeliumAlarmStatus", "ProcessAlarmStatus", "OtherAlarmStatus" };
            Color[] colors = { defaultColor, defaultColor, defaultColor, defaultColor, defaultColor };
            for (int i = 0; i < 4; i++)
            {
                alarmPanel.Controls.Add(CreateAlarmRect(names[i], colors[i]));
            }
            alarmPanel_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Drives the three light stack outputs from an alarm bit mask by setting one of them and
        /// clearing the other two. Nothing is sent for a Gen6 controller. A mask of 0 selects the
        /// first command. Any mask with bit 8 (the process alarm) selects the second, and any other
        /// nonzero mask selects the third. Errors are ignored.
        /// </summary>
        void UpdateLightStack(int alarmBits)
        {
            try
            {
                string szReturn;
                bool useLightStack = ioController.version != ZalroNo.ControllerVersion.Gen6;
                if (!useLightStack) return;

                if (alarmBits == 0)
                {
                    ioController.DMCCommand(new String[] { @"CB161;CB162;SB163" }, out szReturn);
                }
                else if ((alarmBits & 8) == 8) //CB161 "SET"
                {
                    ioController.DMCCommand(@"SB161;CB162;CB163", out szReturn);
                }
                else //CB162 "SET"
                {
                    ioController.DMCCommand(@"CB161;SB162;CB163", out szReturn);
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns red for On, green for Off and SkyBlue for any other status, and updates the
        /// shared LightStatus mask as a side effect. offMask is the four-bit complement of mask.
        /// For mask 2, offMask 13 (binary 1101) clears bit 2, keeps bits 1, 4 and 8, and drops any
        /// bit above them.
        /// </summary>
        private Color CalculateLightStatus(AlarmStatus alarm, int mask, int offMask)
        {
            Color rectColor = Color.SkyBlue;
            Color red       = Color.FromArgb(255, 64, 64);
            Color green     = Color.FromArgb(64, 255, 64);

            if (alarm == AlarmStatus.On) //Alarm needed
            {
                rectColor = red;
                if ((LightStatus & mask) == 0x0)     // if we don't show alarm, set it
                {
                    LightStatus |= mask;
                }
            }
            else if (alarm == AlarmStatus.Off)// alarm is cleared
            {
                rectColor = green;
                if ((LightStatus & mask) == mask) // if we show alarm, clear it
                {
                    LightStatus &= offMask;
                }
            }
            return rectColor;
        }
        /// <summary>
        /// Relabels and recolors every alarm button on each tick and enlarges its font to 11 point.
        /// For an absent oxygen or helium analyzer, or a missing welder for the process alarm, the
        /// button stays blank and SkyBlue, and its LightStatus bit is not touched.
        /// </summary>
        private void UpdateAlarmsOnTimer()
        {
            foreach (Control ctrl in alarmPanel.Controls)
            {
                Button rect = ctrl as Button;
                rect.Font           = new System.Drawing.Font("Microsoft Sans Serif", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                if (rect != null)
                {
                    Color rectColor = Color.SkyBlue;
                    string str = string.Empty;
                    switch (rect.Name)
                    {
                        case "MoistureAlarmStatus":
                            str = "MOISTURE";
                            rectColor = CalculateLightStatus(ioController.MoistureAlarmStatus, 1, 14); //clear 0x1
                            break;
                        case "OxygenAlarmStatus":
                            if (!IsOxygenAnalyzerPresent) break;
                            str = "OXYGEN";
                            rectColor = CalculateLightStatus(ioController.OxygenAlarmStatus, 2, 13); //clear 0x2
                            break;
                        case "HeliumAlarmStatus":
                            if (!IsHeliumAnalyzerPresent) break;
                            str = "HELIUM";
                            rectColor = CalculateLightStatus(ioController.HeliumAlarmStatus, 4, 11); //clear 0x4
                            break;
                        case "ProcessAlarmStatus":
                            if (welderPresentInXml)
                            {
                                str = "PROCESS";
                                rectColor = CalculateLightStatus(ioController.ProcessAlarmStatus, 8, 7); //clear 0x8
                            }
                            break;
                        default:
                            break;
                    }
                    rect.Text = str;
                    rect.BackColor = rectColor;
                }
            }
            // Light stack commands go out only when genVersion is the string "Gen6" and, inside
            // UpdateLightStack, the controller's version is not Gen6.
            if (genVersion == "Gen6")
            {
                UpdateLightStack(LightStatus);
            }
        }

        /// <summary>
        /// Sends each oven's average temperature through the form's ioController, formatted with
        /// that oven's VAR_SET_OVEN_TEMP template. An exception ends the loop, so the ovens after
        /// the failing one are skipped for that tick, and the error is logged.
        /// </summary>
        private void UpdateTemperatureOnTimer()
        {
            string szReturn = "";
            try
            {
                foreach (OvenRegion ovenRegion in OvenRegion.ovens)
                {
                    if (ovenRegion.ioController != null && ovenRegion.ovenStatus != null)
                    {
                        ioController.DMCCommand(String.Format(ovenRegion.cmds.VAR_SET_OVEN_TEMP, ovenRegion.ovenStatus.AvgTemp), out szReturn);
                    }
                }
            }
            catch
            {
                ioController.LogMsg(@"Error writing Oven Temperature to controller");
            }
        }

        delegate void delUpdateErrMsg(String text);
        /// <summary>
        /// Shows text in the red error label. An empty string is ignored, so it never clears an
        /// existing message. Calls from a non-UI thread are marshalled through Invoke, which waits
        /// until the UI thread has run the update.
        /// </summary>
        private void UpdateErrMsg(String text)
        {
            if (text == string.Empty)
            {
                return;
            }
            if (this.errorMessage.InvokeRequired)
            {
                delUpdateErrMsg d = new delUpdateErrMsg(UpdateErrMsg);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.errorMessage.Text = text;
                this.errorMessage.Visible = true;
                this.errorMessage.BackColor = Color.FromArgb(255, 64, 64);
            }
        }







    }
}
