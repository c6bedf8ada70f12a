/*
 * Runs one periodic update for an oven and supplies helpers for the error list, the door banner
 * and the pressure display. UpdateOvenOnTimer reads zone temperatures from the oven's controller,
 * or fakes them when simulated, and replaces negative readings with the previous ones. It checks
 * the serial link and the reading range, using counters and power cycling, then adds zone offsets
 * and publishes the values to ovenStatus and the UI. Next it drives the segment schedule: end
 * times, pump-down or backfill, cooldown flags, setpoints, and when to advance. The OvenRegion
 * fields it updates carry state from one tick to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ZalroNo;
using System.IO;

namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {
        /// <summary>
        /// A single call handles one tick for one oven in two guarded stages. The first try reads,
        /// filters, validates and displays the temperatures. If it throws, the catch sets AvgTemp
        /// to 0 and ReadOK to false, and the tick still goes on to the coolant recirculator and the
        /// schedule. The anomaly and too-many-faults paths return early, so they skip everything
        /// after them, the coolant call included. The second try runs segment timing, the
        /// over-temperature abort and the empty-schedule stop.
        /// </summary>
        private void UpdateOvenOnTimer(OvenRegion oven)
        {
            string strAux;
            ZalroNo.Chamber chamber = oven.chamber;

            // The whole tick is skipped when there is no controller or no status object, or while
            // isTempError is set. The anomaly power cycle and the temperature-controller abort
            // below both set isTempError.
            if (oven.ioController == null || oven.isTempError || (oven.ovenStatus == null))
            {
                return;
            }

            if (oven.ovenStatus.Started == false)
            {
                // While the oven is not running, the list box is reloaded on every tick.
                reloadOvenListBox(oven);
            }

            // The array is created fresh on every tick and holds five zones, while strbuff holds
            // six strings. Loops bounded by tempOutputs index this array, so tempOutputs must not
            // exceed five.
            int[] aOvenTemp = new int[] { -2, -2, -2, -2, -2 }; //An invalid OvenTemp setpoint

            // These are the raw per-zone strings as the controller returned them. Index 5 is only
            // logged, as UnusedZone6.
            String[] strbuff = new string[] { "0000", "0000", "0000", "0000", "0000", "0000" };
            string strPanelTemps = string.Empty;
            string strTempSetpoint = string.Empty; 
            int tempOutputs = oven.tempOutputs;

            try
            {

                /* Enhancement - To dispatch input to DMC Glovebox Library for simulation purpose. */
                if (ioController.version == ControllerVersion.SIMULATED)
                {
                    oven.ovenStatus.ReadOK = true;

                    // In the SIMULATED branch every zone is forced to 33 and marked ReadOK, so the
                    // controller is never polled. Only strbuff[0..4] are overwritten here;
                    // strbuff[5] keeps "0000".
                    for (int c = 0; c < aOvenTemp.Length; c++)
                    {
                        aOvenTemp[c] = 33;
                        strbuff[c] = "33";
                    }
                }
                else
                {
                    // ReceiveTempStr fills the temperature array, the raw strings and the panel
                    // text through its ref parameters. Its boolean result becomes ReadOK.
                    oven.ovenStatus.ReadOK = oven.tempController.ReceiveTempStr(ref aOvenTemp, ref strbuff, ref strPanelTemps);
                }

                // Initialize the last temp readings to the first reading
                if (!oven.initTemp)
                {
                    // On the first tick lastTemp is set to this same array object, since arrays
                    // are reference types. A negative first reading is therefore replaced by
                    // itself and stays negative. For example, a first reading of -1 in zone 2
                    // remains -1.
                    oven.zoneTemp.lastTemp = aOvenTemp;
                }
                // The flag is set after the check, so only the very first successful reading seeds
                // lastTemp.
                oven.initTemp = true;
                // Only the first tempOutputs zones are filtered. For example, if lastTemp is
                // {100,101,...} and the new reading is {102,-1,...}, zone 2 becomes 101. The array
                // is then stored as the new lastTemp.
                for (int i = 0; i < tempOutputs; i++)
                {
                   if (aOvenTemp[i] < 0) //Negative Numbers 
                    {
                        aOvenTemp[i] = oven.zoneTemp.lastTemp[i];    
                    }                   
                }
                // Set the new lastTemp
                oven.zoneTemp.lastTemp = aOvenTemp;
                // Log the temperature values.
                strAux = string.Format("Update" + oven.nameStr + "OvenOnTimer::" + oven.nameStr + "OvenTemp Zone1={0}, Zone2={1}, Zone3={2}, Zone4={3}, Zone5={4}, UnusedZone6={5}, RawOmegaData={6}",
                    aOvenTemp[0], aOvenTemp[1], aOvenTemp[2], aOvenTemp[3], aOvenTemp[4],
                    strbuff[5], strPanelTemps);
                // This log line pairs the filtered zone values with the raw panel text, so a
                // substituted value can be traced back to its source.
                oven.ioController.LogMsg(strAux);
                // When panel text came back, each filtered value is compared with its raw string
                // parsed as an integer. A raw "-1" that was replaced with 101 therefore yields a
                // second log entry showing 101(-1). A raw string that is not a number makes
                // Convert.ToInt32 throw, and the outer catch then marks the read as failed.
                if (strPanelTemps != string.Empty)
                {
                    if ((aOvenTemp[0] != Convert.ToInt32(strbuff[0])) ||
                        (aOvenTemp[1] != Convert.ToInt32(strbuff[1])) ||
                        (aOvenTemp[2] != Convert.ToInt32(strbuff[2])) ||
                        (aOvenTemp[3] != Convert.ToInt32(strbuff[3])) ||
                        (aOvenTemp[4] != Convert.ToInt32(strbuff[4])))
                    {
                        // Log the filtered temperature values and the raw Omega data.
                        strAux = string.Format("Update" + oven.nameStr + "OvenOnTimer::" + oven.nameStr + "OvenFilteredTemp Zone1={0}({7}), Zone2={1}({8}), Zone3={2}({9}), Zone4={3}({10}), Zone5={4}({11}), UnusedZone6={5}, RawOmegaData={6}",
                            aOvenTemp[0], aOvenTemp[1], aOvenTemp[2], aOvenTemp[3], aOvenTemp[4],
                            strbuff[5], strPanelTemps,
                            Convert.ToInt32(strbuff[0]), Convert.ToInt32(strbuff[1]), Convert.ToInt32(strbuff[2]), Convert.ToInt32(strbuff[3]), Convert.ToInt32(strbuff[4]));
                        oven.ioController.LogMsg(strAux);
                    }
                }

                // Bad serial data is tolerated for a 15-second grace window before any action is
                // taken.
                if (oven.isUseCOMPort)
                {
                    //if port (if set to COM Port) has anomaly then port is detected as not being OK
                    if (!ValidateRS232(strbuff))
                    {
                        if (!oven.isValidatingRS232)
                        {
                            // The deadline is set only on the first bad reading of a run of bad
                            // readings, so later bad readings do not push it back.
                            oven.rs232firstlost = System.DateTime.Now.AddSeconds(15);
                        }

                        oven.isValidatingRS232 = true;

                        // isValidatingRS232 is always true at this point, so the test reduces to
                        // whether the deadline has passed. For example, bad readings at 0 s, 5 s
                        // and 16 s give a deadline of 15 s, and the action fires at 16 s.
                        if (oven.isValidatingRS232 && (System.DateTime.Now > oven.rs232firstlost))
                        {
                            // With an external over-temperature device, the error message is
                            // issued on every tick after the deadline until a good reading arrives
                            // within the window.
                            if (glovebox.bExternalOverTempDevice)
                            //Error is displayed while port has been unstable for more than 15 seconds                            
                            {
                                strAux = "Communication with " + oven.nameStr + " Temp Controller failed! " +
                                    "Wait for oven to cool, reset OverTemp Controller, then click on this Error Message to recover.";

                                UpdateErrMsg(strAux);
                            }
                            else
                            {
                                oven.isTempControllerPowerOn();
                                // Clearing the validation flag lets the next bad reading open a
                                // fresh 15-second window.
                                oven.isValidatingRS232 = false;
                                oven.isTempError = false;
                                
                            }
                        }
                    }
                    else if (System.DateTime.Now <= oven.rs232firstlost)
                    {
                        // A good reading within the grace window ends it, so a later bad reading
                        // starts a new window.
                        oven.isValidatingRS232 = false;
                    }
                }
                /*if port (if set to COM Port) has anomaly then port is detected as not being OK*/
                if (oven.isUseCOMPort && !ValidateAnomalyTempStr(strbuff) && !doneValidatingControllerAnomaly)
                {
                    // doneValidatingControllerAnomaly is a form-level flag shared by all ovens,
                    // and it is set before recovery starts. While it stays true, no oven enters
                    // this power-cycle path again. This method only ever sets it.
                    doneValidatingControllerAnomaly = true;

                    strAux = string.Format("Detecting Omega Anomaly Temp Data::" + oven.nameStr + "OvenTemp Zone1={0}, Zone2={1}, Zone3={2}, Zone4={3}, Zone5={4}, UnusedZone6={5}",
                                    strbuff[0], strbuff[1], strbuff[2], strbuff[3], strbuff[4], strbuff[5]);
                    oven.ioController.LogMsg(strAux);

                    // The stop reason is assigned before Stop so the abort is attributed to
                    // TEMP_CONTROLLER_ERROR.
                    oven.stopReason = OvenRegion.stopStatus.TEMP_CONTROLLER_ERROR;
                    oven.Stop(false, false);
                    if (oven.isUseCOMPort)
                    {
                        oven.setTempControllerPowerOff();
                    }

                    strAux = "Update" + oven.nameStr + "OvenOnTimer::" + "REBOOT/POWER OFF OMEGA CONTROLLER DUE TO ANOMALY TEMP DATA ERROR.";
                    oven.ioController.LogMsg(strAux);

                    // Setting isTempError during the power cycle makes any call that arrives
                    // before it is cleared return at the top guard.
                    oven.isTempError = true;

                    // The two one-second sleeps block the calling thread for about two seconds.
                    // When that is the UI thread, the form does not repaint in the meantime.
                    System.Threading.Thread.Sleep(1000);

                    // The connection is verified only when powering the controller back on reports
                    // success.
                    if (oven.tempControllerPowerOn())
                    {
                        oven.verifyTempControllerConnection();
                    }

                    strAux = "Update" + oven.nameStr + "OvenOnTimer::" + "REBOOT/POWER ON OMEGA CONTROLLER.";
                    oven.ioController.LogMsg(strAux);

                    System.Threading.Thread.Sleep(1000);
                    // The error flag is cleared and the temperature boxes are emptied. The return
                    // then skips offsets, display, the coolant call and schedule handling for this
                    // tick.
                    oven.isTempError = false;
                    oven.UI.clearOvenTempTextBoxUI();
                    return;
                }

                //Min/Max validation to ignore false temperature data.
                if (!ValidateReadingTemp(tempOutputs, aOvenTemp, (Convert.ToInt32(oven.chamberInfo.MaxTempSP) + FALSE_TEMP_CHECK_THRESHOLD)))
                {
                    // The reading is out of range here; the upper limit is MaxTempSP plus
                    // FALSE_TEMP_CHECK_THRESHOLD. The counter counts consecutive bad ticks. If
                    // MAX_FALSE_TEMP_READ were 3, the first and second bad ticks would resend
                    // setpoints and the third would abort.
                    oven.faultTempCounter++;
                    if (oven.faultTempCounter < MAX_FALSE_TEMP_READ)
                    {
                        if (oven.ovenStatus.Started) 
                        {
                            //sanity check - invalid temp readings, during cycle only, set temp zone setpoints
                            if (glovebox.bOvenTempRangeOffsets)
                                oven.DetermineRangeForTempSPOffset(oven.ovenStatus.SegRows[oven.ovenStatus.SegCurrIndex].TempSP, tempOutputs);

                            // During a run, the current segment's setpoints are resent with the
                            // zone offsets. strTempSetpoint receives the command text for the log.
                            string strSegmentTempSP = oven.ovenStatus.SegRows[oven.ovenStatus.SegCurrIndex].TempSP;    
                            oven.tempController.SendSetpoints(strSegmentTempSP, tempOutputs, oven.zoneTemp.offset, ref strTempSetpoint);
                            strAux = string.Format("Retry SendSetPoint " + oven.nameStr + "OvenTemp Command={0}, Current Segment TempSP={1}, Length={2}", strTempSetpoint, strSegmentTempSP, tempOutputs);                            
                            oven.ioController.LogMsg(strAux);                            
                        }
                        else //invalid temp readings, at-ready state only, set temp zone setpoints to 0
                        {
                            oven.ioController.LogMsg("Send Zero Setpoint to the " + oven.nameStr + " Temperature Controller - Reading Error");
                            // When the oven is not running, zero setpoints are sent instead of a
                            // segment's values.
                            oven.tempController.SendZeroTempSetpoints(); 
                        }
                    }
                    else //too many false readings, trigger abort for TEMPERATURE CONTROLLER ERROR
                    {
                        // Once the limit is reached the oven is stopped. On a COM port the
                        // controller is powered off, and isTempError makes every later tick return
                        // at the top guard until something clears it. faultTempCounter is left at
                        // its value.
                        oven.stopReason = OvenRegion.stopStatus.TEMP_CONTROLLER_ERROR;
                        oven.Stop(false, false);
                        strAux = "Update" + oven.nameStr + "OvenOnTimer::" + "TEMPERATURE CONTROLLER ERROR";
                        oven.ioController.LogMsg(strAux);
                        // power is turned off if UseComPort is true
                        if (oven.isUseCOMPort)
                        {
                            oven.setTempControllerPowerOff();
                        }
                        oven.isTempError = true;
                        return;
                    }
                }
                else //clear temperature error counter
                {
                    // Any in-range reading resets the counter, so only uninterrupted runs of bad
                    // readings lead to an abort.
                    oven.faultTempCounter = 0;
                }

                // When offsets are not kept per zone, they are recomputed on each tick from the
                // current readings.
                if (!bTempOffsetByZone)
                    oven.DetermineRangeForTempOffset(aOvenTemp, tempOutputs);

                // attempt here to adjust for offset, before O2 ion process issues 
                for (int i = 0; i < 5; i++)
                {
                    // Offsets are added to all five zones whatever tempOutputs is. For example, a
                    // reading of 150 with offset -3 becomes 147. Because lastTemp refers to this
                    // array, these adjusted values are what a later negative reading falls back
                    // to.
                    aOvenTemp[i] = aOvenTemp[i] + oven.zoneTemp.offset[i];
                }

                strAux = string.Format("Update" + oven.nameStr + "OvenOnTimer::Adjusted " + oven.nameStr + "OvenTemp Zone1={0}, Zone2={1}, Zone3={2}, Zone4={3}, Zone5={4}", aOvenTemp[0], aOvenTemp[1], aOvenTemp[2], aOvenTemp[3], aOvenTemp[4]);
                oven.ioController.LogMsg(strAux);

                // CurrentTemp receives the same array reference, with offsets already applied.
                oven.ovenStatus.OvenType = oven.chamberInfo.OvenType;
                oven.ovenStatus.CurrentTemp = aOvenTemp;
                // The average is taken over the first tempOutputs zones by AvgOvenTemp.
                oven.ovenStatus.AvgTemp = AvgOvenTemp(aOvenTemp, tempOutputs);
                // The Temp0 to Temp4 fields accept only 0 to 499 and show -2 otherwise. For
                // example, 500 becomes -2 and 499 stays 499.
                oven.ovenStatus.Temp0 = aOvenTemp[0] < 500 && aOvenTemp[0] >= 0 ? aOvenTemp[0] : -2;
                oven.ovenStatus.Temp1 = aOvenTemp[1] < 500 && aOvenTemp[1] >= 0 ? aOvenTemp[1] : -2;
                oven.ovenStatus.Temp2 = aOvenTemp[2] < 500 && aOvenTemp[2] >= 0 ? aOvenTemp[2] : -2;
                oven.ovenStatus.Temp3 = aOvenTemp[3] < 500 && aOvenTemp[3] >= 0 ? aOvenTemp[3] : -2;
                oven.ovenStatus.Temp4 = aOvenTemp[4] < 500 && aOvenTemp[4] >= 0 ? aOvenTemp[4] : -2;
                oven.avgTemp = oven.ovenStatus.AvgTemp; // Display avgTemp in s-pack.                 

                // displayOvenUI also queries the leak flag and can stop the oven. Its exceptions
                // land in the catch just below.
                displayOvenUI(oven, aOvenTemp);
            }
            catch
            {
                // Any failure while reading, parsing or validating lands here. The tick still
                // continues to the coolant call and the schedule.
                oven.ovenStatus.AvgTemp = 0;
                oven.ovenStatus.ReadOK = false;
            }


            // This runs on every tick that reaches it, whether or not the read succeeded.
            glovebox.StartCoolantRecirculator(ioController);

            try
            {
                OvenStatus ovenStatus = oven.ovenStatus;

                // Schedule handling needs a running oven and a segment index inside the table. An
                // empty table fails this test and is handled at the end.
                if (ovenStatus.Started && ovenStatus.SegRows != null && ovenStatus.SegCurrIndex < ovenStatus.SegRows.Length)
                {
                    DateTime dtNow = System.DateTime.Now;
                    int aux, total_seconds, seg_seconds;

                    aux = 0;
                    total_seconds = 0;
                    seg_seconds = 0;

                    // The sum covers the current segment and all later ones. Durations are in
                    // hours, and each product is truncated to whole seconds. For example, segments
                    // of 0.5 h and 1.25 h from index 0 give 1800 + 4500 = 6300 s.
                    for (aux = ovenStatus.SegCurrIndex; aux < ovenStatus.SegRows.Length; aux++)
                    {
                        total_seconds = total_seconds + (int)(ovenStatus.SegRows[aux].Duration * 3600);
                    }

                    // IsSegNew marks the first tick of a segment. This block runs once per segment
                    // and clears the flag. Resetting isNewSegStarted makes the switch below
                    // restart the segment timer once its condition is met.
                    if (ovenStatus.IsSegNew == true)
                    {
                        oven.isNewSegStarted = false;

                        ovenStatus.IsSegNew = false;
                        ovenStatus.ReachedTempSP = false;
                        ovenStatus.ReachedTempSPAndPressure = false;

                        seg_seconds = (int)(ovenStatus.SegRows[ovenStatus.SegCurrIndex].Duration * 3600);
                        // These are provisional end times with 2 s and 4 s of padding. For
                        // example, a 1800 s segment ends at now + 1802 s, and a 6300 s remainder
                        // ends at now + 6304 s. The switch recomputes them from the moment the
                        // segment timer starts.
                        ovenStatus.SegEndTime = dtNow.AddSeconds(seg_seconds + 2);


                        ovenStatus.TotalEndTime = dtNow.AddSeconds(total_seconds + 4);

                        oven.UI.DisplayTimeRemainingUI(dtNow);

                        seg_seconds = 0;
                        try
                        {
                            // A vacuum segment pumps down between two log-scale bounds. Any other
                            // condition stops the pump and enables backfill.
                            if (ovenStatus.SegRows[ovenStatus.SegCurrIndex].Condition == "Vacuum")
                            {
                                double minVacLog, maxVacLog;
                                minVacLog = 0d;
                                maxVacLog = 0d;
                                // In high-resolution mode a bound is (log10(p)+11)/2; otherwise it
                                // is log10(p)+6. In Bar mode p is first divided by
                                // CHAMBER_MBARPRESS_FACTOR. For VacuumSP 0.01 in Torr, the
                                // standard bounds are 4 and about 3.954, and the high-resolution
                                // bounds are 4.5 and about 4.477. A setpoint of zero gives
                                // negative infinity rather than an exception.
                                if (oven.chamberInfo.VacuumHighRes == "1")
                                {
                                    if (pressureTypeName == "Bar")
                                    {
                                        minVacLog = (Math.Log10(ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP / CHAMBER_MBARPRESS_FACTOR) + 11)/2;
                                        maxVacLog = (Math.Log10(0.9*ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP / CHAMBER_MBARPRESS_FACTOR) + 11)/2;
                                    }
                                    else
                                    {
                                        minVacLog = (Math.Log10(ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP) + 11)/2;
                                        maxVacLog = (Math.Log10(0.9*ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP) + 11)/2;
                                    }
                                }
                                else
                                {
                                    if (pressureTypeName == "Bar")
                                    {
                                        minVacLog = Math.Log10(ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP / CHAMBER_MBARPRESS_FACTOR) + 6;
                                        maxVacLog = Math.Log10(0.9 * ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP / CHAMBER_MBARPRESS_FACTOR) + 6;
                                    }
                                    else
                                    {
                                        minVacLog = Math.Log10(ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP) + 6;
                                        maxVacLog = Math.Log10(0.9 * ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP) + 6;
                                    }
                                }

                                // Backfill is turned off before the pump-down starts.
                                oven.setBackfill(false);
                                startOvenPumpDown(oven, minVacLog, maxVacLog);                                
                            }
                            else
                            {
                                oven.stopPumpDown();      
                                oven.setBackfill(true); 
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged, and segment setup continues with the
                            // display and setpoints.
                            oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception1 :{0}", ex.Message));
                        };

                        oven.UI.DisplaySegmentTextBoxUI();
                        oven.ovenStatus.TempSP = ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP;

                        try
                        {
                            // The first segment clears both flags for every zone. Later segments
                            // compare each zone's SetpointTemp, as it stands now, with the
                            // previous segment's setpoints. For example, a zone going from 200 to
                            // 150 is marked CoolDowns. One going to 200 or higher is marked
                            // OverTemps, which the over-temperature abort below requires.
                            if (ovenStatus.SegCurrIndex == 0)
                            {
                                for (aux = 0; aux < tempOutputs; aux++)
                                {
                                    oven.ovenStatus.CoolDowns[aux] = oven.ovenStatus.OverTemps[aux] = false;
                                }
                            }
                            else
                            {
                                // GetSetpoints parses the previous segment's TempSP string into
                                // per-zone integers for the comparison.
                                int[] aPreviousSPTemp = GetSetpoints(ovenStatus.SegRows[(ovenStatus.SegCurrIndex) - 1].TempSP);

                                for (aux = 0; aux < tempOutputs; aux++)
                                {
                                    oven.ovenStatus.CoolDowns[aux] = oven.ovenStatus.OverTemps[aux] = false;

                                    if (oven.ovenStatus.SetpointTemp[aux] < aPreviousSPTemp[aux])
                                    {
                                        oven.ovenStatus.CoolDowns[aux] = true;
                                        oven.ovenStatus.OverTemps[aux] = false;
                                    }
                                    else
                                    {
                                        oven.ovenStatus.CoolDowns[aux] = false;
                                        oven.ovenStatus.OverTemps[aux] = true;
                                    }
                                }
                            }

                            // Range-based setpoint offsets are refreshed before any setpoints are
                            // sent.
                            if (glovebox.bOvenTempRangeOffsets )
                                oven.DetermineRangeForTempSPOffset(ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs);

                            // Cooldown is evaluated only for the two temperature-driven methods.
                            // When it applies, zero setpoints are sent instead of the segment's
                            // values. For "Time", isCoolDown keeps whatever value it already had.
                            if (ovenStatus.OvenControlMethod == "Temp" ||
                                ovenStatus.OvenControlMethod == "Pressure & Temp")
                            {
                                oven.updateCooldown(tempOutputs);
                                if (oven.isCoolDown)
                                {
                                    oven.tempController.SendZeroTempSetpoints();
                                    oven.ioController.LogMsg(string.Format(oven.nameStr + "OvenTemp SendZeroTempSetpoints for cooldown segment"));
                                }
                            }

                            if (oven.isCoolDown == false)
                            {
                                // The segment setpoints go out with the zone offsets.
                                // strTempSetpoint receives the command text for the log.
                                oven.tempController.SendSetpoints(ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs, oven.zoneTemp.offset, ref strTempSetpoint);
                                strAux = string.Format("SendSetPoint " + oven.nameStr + "OvenTemp Command={0}, Current Segment TempSP={1}, Length={2}", strTempSetpoint, ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs);
                                oven.ioController.LogMsg(strAux);
                            }
                        }
                        catch (Exception ex)
                        {
                            oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception0 :{0}", ex.Message));
                        }
                    }
                    try
                    {
                        // "Time" starts the segment timer at once. "Temp" waits for the zones to
                        // reach their setpoints. "Pressure & Temp" also waits for the pressure
                        // when the segment is a vacuum segment. Any other method string matches no
                        // case, and the segment never advances.
                        switch (ovenStatus.OvenControlMethod)
                        {
                            case "Time":
                                if (oven.isNewSegStarted == false)
                                {
                                    // Once the timer starts, both end times are recomputed from
                                    // now. total_seconds still includes the current segment.
                                    oven.isNewSegStarted = true;
                                    seg_seconds = (int)(ovenStatus.SegRows[ovenStatus.SegCurrIndex].Duration * 3600);
                                    ovenStatus.SegEndTime = dtNow.AddSeconds(seg_seconds + 2);
                                    ovenStatus.TotalEndTime = dtNow.AddSeconds(total_seconds + 4);
                                }

                                // DoEvents processes pending window messages, so other handlers
                                // can run here before this method continues.
                                Application.DoEvents();

                                if (dtNow >= ovenStatus.SegEndTime)
                                {                                    
                                    Application.DoEvents();
                                    // When the end time is reached, NextOvenSegment moves to the
                                    // next segment. The next tick then handles that segment as
                                    // new.
                                    oven.NextOvenSegment();
                                }
                                else
                                {
                                    oven.UI.DisplayTimeRemainingUI(dtNow);
                                }

                                break;

                            case "Temp":
                                if (oven.isNewSegStarted == false)
                                {
                                    // Until the timer starts, arrival is re-evaluated on each
                                    // tick. In a cooldown segment, reaching the targets sends the
                                    // real setpoints in place of the zeros and resets the
                                    // cooldown.
                                    ovenStatus.ReachedTempSP = ReachedTempSP(oven.ovenStatus.CurrentTemp, oven.ovenStatus.SetpointTemp, oven.ovenStatus.CoolDowns, oven.chamberInfo.OvenType);
                                        if (oven.isCoolDown && ovenStatus.ReachedTempSP)
                                        {
                                            oven.tempController.SendSetpoints(ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs, oven.zoneTemp.offset, ref strTempSetpoint); 
                                         strAux = string.Format("SendSetPoint " + oven.nameStr + "OvenTemp Command={0}, Current Segment TempSP={1}, Length={2}", strTempSetpoint, ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs);
                                         oven.ioController.LogMsg(strAux);
                                         oven.resetCooldown(tempOutputs);
                                        }
                                }

                                // While the setpoints are not reached, the timer does not start
                                // and the provisional end time is not checked.
                                if (ovenStatus.ReachedTempSP == false)
                                {

                                    break;
                                }
                                else
                                {
                                    if (oven.isNewSegStarted == false)
                                    {
                                        oven.isNewSegStarted = true;
                                        seg_seconds = (int)(ovenStatus.SegRows[ovenStatus.SegCurrIndex].Duration * 3600);
                                        ovenStatus.SegEndTime = dtNow.AddSeconds(seg_seconds + 2);
                                        ovenStatus.TotalEndTime = dtNow.AddSeconds(total_seconds + 4);
                                    }
                                    Application.DoEvents();
                                    if (dtNow >= ovenStatus.SegEndTime)
                                    {

                                        Application.DoEvents();
                                        oven.NextOvenSegment();
                                    }
                                    else
                                    {
                                        oven.UI.DisplayTimeRemainingUI(dtNow);
                                    }
                                }
                                break;

                            case "Pressure & Temp":
                                double dPressure, vac_SP;
                                dPressure = 0;
                                // In Torr mode the pressure is the reading plus the offset; in Bar
                                // mode the reading is scaled to mbar before the offset is added. A
                                // negative result is raised to 0.000001. For example, 0.002 plus
                                // an offset of -0.005 gives -0.003, which becomes 0.000001.
                                dPressure = chamber.VacuumPressure + oven.vaccumPressureOffset;
                                if (pressureTypeName == "Bar")
                                {
                                    dPressure = (chamber.VacuumPressure * CHAMBER_MBARPRESS_FACTOR) + oven.vaccumPressureOffset;
                                }

                                vac_SP = ovenStatus.SegRows[ovenStatus.SegCurrIndex].VacuumSP;

                                // check to adjust negative pressure value
                                if (dPressure < 0)
                                {
                                    dPressure = .000001;
                                }

                                // A non-vacuum segment under this method behaves like "Temp" and
                                // ignores pressure.
                                if (ovenStatus.SegRows[ovenStatus.SegCurrIndex].Condition == "Vacuum")
                                {
                                    if (oven.isNewSegStarted == false)
                                    {
                                        ovenStatus.ReachedTempSPAndPressure = ReachedTempSPAndPressure(oven.ovenStatus.CurrentTemp, oven.ovenStatus.SetpointTemp, dPressure, vac_SP, oven.ovenStatus.CoolDowns, oven.chamberInfo.OvenType);
                                        // Once the cooling zones and the pressure reach their
                                        // targets, the segment's real setpoints replace the zero
                                        // setpoints and the cooldown is cleared.
                                        if (oven.isCoolDown && ovenStatus.ReachedTempSPAndPressure)
                                        {
                                            oven.tempController.SendSetpoints(ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs, oven.zoneTemp.offset, ref strTempSetpoint); 
                                        strAux = string.Format("SendSetPoint " + oven.nameStr + "OvenTemp Command={0}, Current Segment TempSP={1}, Length={2}", strTempSetpoint, ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs);
                                        oven.ioController.LogMsg(strAux);
                                        oven.resetCooldown(tempOutputs);
                                        }
                                    }

                                    if (ovenStatus.ReachedTempSPAndPressure == true)
                                    {
                                        if (oven.isNewSegStarted == false)
                                        {
                                            oven.isNewSegStarted = true;
                                            seg_seconds = (int)(ovenStatus.SegRows[ovenStatus.SegCurrIndex].Duration * 3600);
                                            ovenStatus.SegEndTime = dtNow.AddSeconds(seg_seconds + 2);
                                            ovenStatus.TotalEndTime = dtNow.AddSeconds(total_seconds + 4);
                                        }

                                        Application.DoEvents();

                                        if (dtNow >= ovenStatus.SegEndTime)
                                        {                                            
                                            Application.DoEvents();
                                            oven.NextOvenSegment();
                                        }
                                        else
                                        {
                                            oven.UI.DisplayTimeRemainingUI(dtNow);
                                        }
                                    }
                                }
                                else
                                {
                                    if (oven.isNewSegStarted == false)
                                    {
                                        ovenStatus.ReachedTempSP = ReachedTempSP(oven.ovenStatus.CurrentTemp, oven.ovenStatus.SetpointTemp, oven.ovenStatus.CoolDowns, oven.chamberInfo.OvenType);
                                        if (oven.isCoolDown && ovenStatus.ReachedTempSP)
                                        {
                                            oven.tempController.SendSetpoints(ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs, oven.zoneTemp.offset, ref strTempSetpoint); 
                                        strAux = string.Format("SendSetPoint " + oven.nameStr + "OvenTemp Command={0}, Current Segment TempSP={1}, Length={2}", strTempSetpoint, ovenStatus.SegRows[ovenStatus.SegCurrIndex].TempSP, tempOutputs);
                                        oven.ioController.LogMsg(strAux);
                                        oven.resetCooldown(tempOutputs);
                                        }
                                    }
                                    if (ovenStatus.ReachedTempSP)
                                    {
                                        if (oven.isNewSegStarted == false)
                                        {
                                            oven.isNewSegStarted = true;
                                            seg_seconds = (int)(ovenStatus.SegRows[ovenStatus.SegCurrIndex].Duration * 3600);
                                            ovenStatus.SegEndTime = dtNow.AddSeconds(seg_seconds + 2);
                                            ovenStatus.TotalEndTime = dtNow.AddSeconds(total_seconds + 4);
                                        }

                                        Application.DoEvents();
                                        if (dtNow >= ovenStatus.SegEndTime)
                                        {
                                            Application.DoEvents();
                                            oven.NextOvenSegment();
                                        }
                                        else
                                        {
                                            oven.UI.DisplayTimeRemainingUI(dtNow);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the switch is logged, and the tick still goes on to the
                        // over-temperature check.
                        oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception3 :{0}", ex.Message));
                    }
                }

                //Extended Over Temp -> [CurrTemp-SetPt>OverTempAbortSP]
                strAux = string.Format(oven.nameStr + "OvenStatus::CurrentAvgTemp={0}, SetpointTemp={1}, OverTempAbortSP={2}", oven.ovenStatus.AvgTemp, oven.ovenStatus.SetpointTemp[0], oven.ovenStatus.OverTempAbortSP);
                // Only zone 0's setpoint is logged next to the average temperature.
                oven.ioController.LogMsg(strAux);
                // The check runs only on a running oven, only while IsSegNew is clear, and only
                // with a positive abort threshold. It sits outside the segment-index guard above.
                if (ovenStatus.Started && !ovenStatus.IsSegNew && oven.ovenStatus.OverTempAbortSP > 0)
                {
                    Boolean overTemp = false;
                    try
                    {                        
                        int countOverTemp = 0;
                        // An abort is a candidate only when every one of the tempOutputs zones is
                        // flagged OverTemps and exceeds its setpoint by more than OverTempAbortSP.
                        // For example, with a threshold of 20, setpoints of 200 and readings of
                        // 225, 230 and 219, the third zone is only 19 over, so nothing happens.
                        // With tempOutputs at zero, overTemp stays false.
                        for (int index = 0; index < tempOutputs; index++)
                        {
                            if (oven.ovenStatus.OverTemps[index] && (oven.ovenStatus.CurrentTemp[index] - oven.ovenStatus.SetpointTemp[index] > oven.ovenStatus.OverTempAbortSP))
                            {
                                countOverTemp++;
                                if (countOverTemp >= tempOutputs)
                                {                                    
                                    oven.ioController.LogMsg(oven.nameStr + " Oven All Temp Zones [OverTemp] Detects.");
                                    overTemp = true;
                                    countOverTemp = 0;
                                    break;
                                }
                            }
                        }

                        // Start overTemp counter procedures.
                        if (overTemp)
                        {
                            // Over-temperature ticks are counted. Below _maxOverTempRetry the tick
                            // is only logged and overTemp is cleared. At the limit overTemp stays
                            // true and the counter resets. If the limit were 3, the third
                            // consecutive tick would abort.
                            oven.overTempCounter++;
                            if (oven.overTempCounter < _maxOverTempRetry)
                            {
                                strAux = String.Format(oven.nameStr + " Oven [OverTemp] Detects. Retry={0} time(s) out of Max Retry={1}","" + oven.overTempCounter, "" + _maxOverTempRetry);
                                oven.ioController.LogMsg(strAux);
                                overTemp = false;
                            }
                            else
                            {
                                strAux = String.Format("Max " + oven.nameStr + " Oven [OverTemp] Max Retry Reach.  Abort/Stop Oven. Retry={0} time(s) out of Max Retry={1}", "" + oven.overTempCounter, "" + _maxOverTempRetry);
                                oven.ioController.LogMsg(strAux);
                                oven.overTempCounter = 0;
                            }
                        }
                        else if(oven.overTempCounter > 0)
                        {
                            // A tick without an over-temperature reset resets the counter, so only
                            // consecutive detections count toward the limit.
                            strAux = String.Format(oven.nameStr + " Oven [OverTemp] stops occurred after " + oven.overTempCounter + "=times retry. Reset counter to 0");
                            oven.ioController.LogMsg(strAux);
                            oven.overTempCounter = 0;
                        }
                        // End overTemp counter procedures.


                    }
                    catch (Exception ex)
                    {
                        oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception5 :{0}", ex.Message));
                    }

                    if (overTemp)
                    {
                        double dPressureTorr = 0;                        
                        double dPressureMBar = 0; 
                        // The pressure is taken in Torr with the offset and raised to 0.000001 if
                        // negative. The mbar value is computed only in Bar mode and is otherwise
                        // 0.
                        dPressureTorr = chamber.VacuumPressure + oven.vaccumPressureOffset;
                        if (dPressureTorr < 0)
                        {
                            dPressureTorr = .000001;
                        }

                        dPressureMBar=0;
                        if (pressureTypeName == "Bar")
                        {
                            dPressureMBar = dPressureTorr * CHAMBER_MBARPRESS_FACTOR;
                        }

                        string strVacLogTag = "";
                        // The Torr value is logged only when pressureTypeName is "Torr"; any other
                        // name logs the mbar value.
                        string strVacLogValue = (pressureTypeName == "Torr" ? dPressureTorr.ToString() : dPressureMBar.ToString());
                        // The row holds the 1-based segment number, the current time, the pressure
                        // and the average temperature, separated by commas.
                        strVacLogTag = Convert.ToString(oven.ovenStatus.SegCurrIndex + 1) + "," + System.DateTime.Now.ToString() + "," + (strVacLogValue) + "," + oven.ovenStatus.AvgTemp.ToString();
                        try
                        {
                            if (oven.logger != null)
                            {
                                oven.logger.Log(strVacLogTag);
                            }
                        }
                        catch (IOException ex)
                        {
                            // Only IOException from the data logger is caught here.
                            oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception6 :{0}", ex.Message));
                        }

                        // The OVERTEMP_ABORT reason is recorded before Stop so the stop is
                        // attributed to it.
                        oven.stopReason = OvenRegion.stopStatus.OVERTEMP_ABORT;
                        oven.Stop(false, false);

                        oven.ioController.LogMsg("Update" + oven.nameStr + "OvenOnTimer::[CurrTemp-SetPt>OverTempAbortSP] - OVER TEMPERATURE ABORT");
                    }
                }

                // A running oven with an empty segment table is stopped and its flag is cleared.
                // The message box is modal and blocks this tick until the user dismisses it.
                if (ovenStatus.Started && ovenStatus.SegRows != null && ovenStatus.SegRows.Length == 0)
                {
                    try
                    {
                        oven.Stop();
                        oven.setOvenFlag(false);
                        MessageBox.Show("The selected oven schedule is empty! Please select a different schedule");
                    }
                    catch (Exception ex)
                    {
                        oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception7 :{0}", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure escaping the schedule stage also marks the read as failed and zeroes
                // the average.
                oven.ovenStatus.AvgTemp = 0;
                oven.ovenStatus.ReadOK = false;
                oven.ioController.LogMsg(string.Format("Update"+oven.nameStr+"OvenOnTimer() Exception8 :{0}", ex.Message));
            }
        }

        /// <summary>
        /// When the condition holds, the text is appended, even if the same text is already
        /// present. Otherwise the first item with identical text is removed, and nothing happens if
        /// none matches.
        /// </summary>
        private void updateErrorComboBox(bool condition, string error)
        {
            if (condition)
            {
                errorComboBox.Items.Add(error);
            }
            else
            {
                errorComboBox.Items.Remove(error);
            }
        }

        /// <summary>
        /// Each chamber fault flag adds or removes its message. Every message starts with the
        /// current time followed directly by the oven name, so removal matches only an entry whose
        /// text, timestamp included, is identical.
        /// </summary>
        private void updateChamberErrorComboBox(OvenRegion oven)
        {
            // Nothing is updated until chamberInfo exists.
            if (oven.chamberInfo == null) return;

            string strAux;

            Chamber chamber = oven.chamber;
            string strOven = oven.nameStr;
            // The prefix is built once, so every message in one call carries the same timestamp.
            string strTimestamp = System.DateTime.Now.ToString() + strOven;
            strAux = string.Empty;

            //seq Error Controls
            strAux = strTimestamp + ": Close Inner Door Control Failed";
            updateErrorComboBox(chamber.InnerDoorCloseControlFailed, strAux);

            strAux = strTimestamp + ": Open Inner Door Control Failed";
            updateErrorComboBox(chamber.InnerDoorOpenControlFailed, strAux);

            strAux = strTimestamp + ": Chamber Purge Failed";
            updateErrorComboBox(chamber.PurgeFailed, strAux);

            strAux = strTimestamp + ": Chamber Backfill Failed";
            updateErrorComboBox(chamber.BackfillFailed, strAux);

            strAux = strTimestamp + ": Close Inner Door Sequence Failed";
            updateErrorComboBox(chamber.InnerDoorCloseSequenceFailed, strAux);

            strAux = strTimestamp + ": Open Inner Door Sequence Failed";
            updateErrorComboBox(chamber.InnerDoorOpenSequenceFailed, strAux);

            strAux = strTimestamp + ": Chamber Backfill Sequence Timeout. Stop Oven to recover.";
            updateErrorComboBox(chamber.BackfillSequenceTimeout, strAux);

            strAux = strTimestamp + ": Vacuum Sequence Timeout. Stop Oven to recover.";
            updateErrorComboBox(chamber.VacuumSequenceTimeout, strAux);

            strAux = strTimestamp + ": Vacuum Pressure Reading Error";
            updateErrorComboBox(chamber.VacuumPressureReadingError, strAux);
        }

        private void displayOvenUI(OvenRegion oven, int[] temps)
        {
            // The temperatures shown are the offset-adjusted values.
            oven.UI.DisplayOvenTemps(temps);            

            // The over-temperature error is shown only while the controller reports power on.
            if (isOvenOverTemp(oven) && oven.isTempControllerPowerOn())
            {
                oven.UI.DisplayOvenTempError();
                UpdateErrMsg(oven.nameStr + " oven over-temperature condition occurred. " + oven.nameStr + " oven operation aborted!");
            }

            string mtsMsg;
            int mtsValue;
            // Three query strings go to getObjectBasedOnOven, and its result is the command sent
            // to the controller.
            string strLeakQuery = getObjectBasedOnOven<string>(oven,
                "LLEAK=?",
                "RLEAK=?",
                "R1LEAK=?");

            oven.ioController.DMCCommand(strLeakQuery, out mtsMsg);            
            
            // The leak flag is the character at index 1 of the reply. A reply shorter than two
            // characters, or a non-digit there, throws to the caller's catch.
            mtsValue = Convert.ToInt32(mtsMsg.Substring(1, 1));
            if (mtsValue == 1)
            {
                oven.UI.DisplayOvenTempError();
                UpdateErrMsg("Leakage detected on " + oven.nameStr + " Oven");
                // A detected leak shows an error and stops the oven, then the flag is reset.
                oven.Stop();

                string strLeakReset = getObjectBasedOnOven<string>(oven,
                "LLEAK=0",
                "RLEAK=0",
                "R1LEAK=0");

                // The reset is sent through the form-level ioController rather than
                // oven.ioController.
                ioController.DMCCommand(strLeakReset, out mtsMsg);
            }
        }

        /// <summary>
        /// Only the first true condition, in the order written, is shown. When none holds, the
        /// message label is left as it was and is not hidden.
        /// </summary>
        void DisplayInformationalMessages(OvenRegion oven, Chamber chamber)
        {
            if (chamber.OvenIsOnDoorOpenDenied)
            {
                message.Text = oven.nameStr + " oven is on, all " + oven.nameStr.ToLower() + " oven door actions are denied!";
                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
            else if (chamber.OuterDoorOpenInnerDoorOpenDenied)
            {
                message.Text = oven.nameStr + " outer door is open, " + oven.nameStr.ToLower() + " oven inner door action is denied!";
                message.Visible = true;
                message.BackColor = Color.Yellow;

            }
            else if (chamber.OuterDoorOpenBackfillDenied)
            {
                message.Text = oven.nameStr + " outer door is open, backfill action is denied!";
                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
            else if (chamber.BakeCycleDoneOuterDoorOpenDenied)
            {
                message.Text = oven.nameStr + " oven bake cycle is done. Please remove the parts before opening the outer door";
                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
            else if (chamber.InnerDoorOpen)
            {
                message.Text = oven.nameStr + " inner door is open. Please close the inner door before opening the " + oven.nameStr.ToLower() + " outer door";
                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
            else if (chamber.OvenIsHotOpenDenied)
            {
                // The temperature limit comes from chamberInfo.MaxOpeningDoorTemp, formatted into
                // the text.
                message.Text = oven.nameStr + " oven is too hot (temp > " + String.Format("{0}", oven.chamberInfo.MaxOpeningDoorTemp) + "C), " +
                   "all " + oven.nameStr.ToLower() + " oven door opening actions are denied!";
                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
            else if (chamber.AirLockIsOnOpenDenied)
            {
                message.Text =
                    "Air Lock is On, all " + oven.nameStr.ToLower() + " oven door opening actions are denied!";

                message.Visible = true;
                message.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// The scale is chosen from the pressure in Torr. Above 1.9, whole units are used with a
        /// maximum of 800 T or 1100 mBar. Above 0.19, values are multiplied by 1000 with a maximum
        /// of 2000 or 2600. Below that, the maximum is 200 or 260. For example, 0.5 Torr gives 500
        /// mT against 2000, and 0.05 Torr gives 50 mT against 200.
        /// </summary>
        private void CalculateOvenPressure(OvenRegion oven, double pressure, out string unit, out int MaxVacPressure, out int VacPressure)
        {
            double dPressure;
            if (pressureTypeName == "Bar")
            {
                // The ranges below are chosen in Torr and scaled to mbar by the unit branches, so
                // the offset, which is in mbar in Bar mode, is taken back to Torr.
                dPressure = pressure + (oven.vaccumPressureOffset / CHAMBER_MBARPRESS_FACTOR);
            }
            else
            {
                // In Torr mode the offset is already in Torr and is added directly.
                dPressure = pressure + oven.vaccumPressureOffset;
            }

            // A negative pressure is raised to 0.000001. After scaling and truncation to an
            // integer it displays as 0.
            if (dPressure < 0)
            {
                dPressure = .000001;
            }

            if (dPressure > 1.9)
            {
                MaxVacPressure = pressureTypeName == "Torr" ? 800 : 1100;
                unit = pressureTypeName == "Torr" ? "T" : "mBar";
                // Casting to int truncates, so 2.9 Torr displays as 2 T.
                VacPressure = pressureTypeName == "Torr" ? (int)dPressure : (int)(dPressure*CHAMBER_MBARPRESS_FACTOR);
            }
            else if (dPressure > 0.19)
            {
                MaxVacPressure = pressureTypeName == "Torr" ? 2000 : 2600;
                unit = pressureTypeName == "Torr" ? "mT" : "uBar";
                // For example, 0.75 Torr becomes 750 mT in Torr mode. In Bar mode it is first
                // scaled by CHAMBER_MBARPRESS_FACTOR and shown in uBar.
                VacPressure = pressureTypeName == "Torr" ? (int)(1000 * (dPressure)) : (int)(1000 * (dPressure) * CHAMBER_MBARPRESS_FACTOR);

            }
            else
            {
                MaxVacPressure = pressureTypeName == "Torr" ? 200 : 260;
                unit = pressureTypeName == "Torr" ? "mT" : "uBar";
                // Small pressures truncate toward zero; for example, 0.0005 Torr becomes 0 mT.
                VacPressure = pressureTypeName == "Torr" ? (int)(1000 * (dPressure)) : (int)(1000 * (dPressure) * CHAMBER_MBARPRESS_FACTOR);
            }
        }
    }
}
