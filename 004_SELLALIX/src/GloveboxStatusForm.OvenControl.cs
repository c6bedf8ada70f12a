/*
 * Runs oven and vacuum-chamber control for the glovebox status form: it records moisture readings,
 * pushes pump-down and door-pressure settings to each oven's controller, polls chamber and
 * vacuum-pump state, toggles the airlock, and validates, starts and stops oven runs. Each
 * OvenRegion carries the state these methods share: its chamber, ovenStatus, controller, vacTimer,
 * command names, UI and flags such as isBatchBusy, isAirLockOff and the reload requests. A start
 * request goes from ToggleOvenOperation through TryStartOven to StartOven, and
 * handleStartOvenErrors turns the result into a dialog. The timer update reloads the pump-down
 * list and redraws chamber status, then checkVacuumPump arms or disarms the oven's vacTimer with a
 * handler picked by getObjectBasedOnOven.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using ZalroNo;

namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {
        // Moisture Info
        private void moistureStopButton_Click(object sender, EventArgs e)
        {
            // Opens the moisture dialog pre-filled with the start values, lets the operator
            // confirm the stop reading, and on OK writes the whole start/stop record to a
            // per-batch file. Cancel writes nothing, and the dialog is disposed either way.
            ProductionMoistureInfoForm moistureInfoForm;

            moistureInfoForm = new ProductionMoistureInfoForm(false);
            moistureInfoForm.MoistureStart = sProdMoistureStartInput;
            moistureInfoForm.BatchID = sMoistureBatchID;
            moistureInfoForm.Operator = sMoistureOperator;

            // The proposed stop value is the live reading plus the configured offset, formatted to
            // two decimals; for example 12.3 + 0.25 gives "12.55". The operator may change it in
            // the dialog.
            sProdMoistureStopInput = (ioController.MoistureLevel + dMoistureOffset).ToString("f2");
            moistureInfoForm.MoistureStop = sProdMoistureStopInput;

            DialogResult result = moistureInfoForm.ShowDialog();
            string sMoistureFileName;
            if (result == DialogResult.OK)
            {
                // The stop time is taken when the operator confirms, not when the dialog opened.
                dtProdMoistureStopTime = DateTime.Now;

                // Takes the value back from the dialog because the operator may have edited the
                // proposed reading.
                sProdMoistureStopInput = moistureInfoForm.MoistureStop;

                moistureStopTextBox.Text = sProdMoistureStopInput;

                // Write the moisture record to a csv file
                sMoistureFileName = Application.StartupPath + @"\Logs\Batch\Moist_" + sMoistureBatchID + ".CSV";
                // The format "{msg}" writes each Log call as a bare line, so the file holds
                // KEY=value lines despite its CSV extension. The name comes from the batch ID, so
                // a second stop for the same batch targets the same file.
                _MoistureLogger = NSpring.Logging.Logger.CreateFileLogger(sMoistureFileName, "{msg}");
                _MoistureLogger.IsBufferingEnabled = true;
                _MoistureLogger.BufferSize = 1000;
                // The logger is opened fresh for each record and torn down below, so no file
                // handle stays open between clicks.
                _MoistureLogger.Open();

                // Log the Batch ID.
                _MoistureLogger.Log("BATCHID=" + sMoistureBatchID.ToUpper());

                // Log the Operator ID.
                _MoistureLogger.Log("OPERATOR=" + sMoistureOperator.ToUpper());

                // Log the moisture start value.
                _MoistureLogger.Log("STARTMOISTURE=" + sProdMoistureStartInput.ToUpper());
                // The start date is written with the default DateTime-to-string conversion, so its
                // format follows the current culture.
                _MoistureLogger.Log("STARTDATE=" + dtProdMoistureStartTime);

                // Log the moisture stop value.
                _MoistureLogger.Log("STOPMOISTURE=" + sProdMoistureStopInput.ToUpper());
                _MoistureLogger.Log("STOPDATE=" + dtProdMoistureStopTime);

                // Flush before Close so the buffered lines (up to 1000) reach the file before the
                // logger is released.
                _MoistureLogger.Flush();
                _MoistureLogger.Close();
                // Clearing the field leaves no closed logger reachable for later calls.
                _MoistureLogger = null;
            }
            moistureInfoForm.Dispose();
        }

        #region Button Click handlers

        /// <summary>
        /// Each rear start button passes its own oven region to the shared start handler.
        /// </summary>
        private void rear2OvenStartButton_Click(object sender, EventArgs e) {
            this.StartButtonClicked(this.rear2Oven);
        }
        private void rear3OvenStartButton_Click(object sender, EventArgs e) {
            this.StartButtonClicked(this.rear3Oven);
        }
        private void rear4OvenStartButton_Click(object sender, EventArgs e) {
            this.StartButtonClicked(this.rear4Oven);
        }

        /// <summary>
        /// Any change of pump-down selection for a rear oven is pushed to that oven's chamber right
        /// away.
        /// </summary>
        private void rear2PumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.updatePLCPumpDown(rear2Oven);
        }
        private void rear3PumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.updatePLCPumpDown(rear3Oven);
        }
        private void rear4PumpDownScheduleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.updatePLCPumpDown(rear4Oven);
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Shorthand for ovens with three choices: the rear arguments repeat left, right and rear1,
        /// so a SECONDARY-target oven gets the same value as a PRIMARY one with the same name.
        /// </summary>
        private T getObjectBasedOnOven<T>(OvenRegion oven, T left, T right, T rear1) {
            return this.getObjectBasedOnOven<T>(oven, left, right, rear1, left, right, rear1);
        }
        /// <summary>
        /// Picks one of six values from the oven's name and controller target. PRIMARY maps
        /// left/right/rear1 to the first three arguments; any other target maps them to
        /// rear2/rear3/rear4. For example, a right oven on a non-primary target returns the rear3
        /// argument. An oven name outside the three cases yields default(T), such as null for a
        /// handler or 0 for an int.
        /// </summary>
        private T getObjectBasedOnOven<T>(OvenRegion oven, T left, T right, T rear1, T rear2, T rear3, T rear4) {
            bool isPrimary =  oven.target == OvenRegion.TargetController.PRIMARY;
            switch(oven.ovenName) {
                case OvenRegion.OvenName.left:
                    return isPrimary ? left : rear2;
                case OvenRegion.OvenName.right:
                    return isPrimary ? right : rear3;
                case OvenRegion.OvenName.rear1:
                    return isPrimary ? rear1 : rear4;
            }

            return default(T);
        }

        /// <summary>
        /// Loads the oven's vacuum timeout, door-open pressure and backfill timeout into controller
        /// array slots. An oven without chamber info has its pump-schedule group hidden, and
        /// nothing is sent.
        /// </summary>
        private void initializePumpDown(OvenRegion oven) {
            int timeoutArrsNum = oven.cmds.IDX_VAC_TIMEOUT;
            int doorOpenArrsNum = oven.cmds.IDX_DOOR_OPEN_PRESSURE;
            int backfilltimeout = oven.cmds.IDX_BACK_FILL_TIMEOUT;

            // Without chamberInfo there are no settings to send, and the later reads of
            // chamberInfo would fail.
            if (oven.chamberInfo == null) {
                oven.UI.pumpScheduleGroupbox.Visible = false;
                return;
            }

            // The inner door is shown closed until real status arrives from the polling update.
            oven.UI.DisplayInnerDoor(DoorStatus.Closed);
            // Initialize this when controller is started
            oven.ioController.SetARRSValue(timeoutArrsNum, Convert.ToInt64(oven.chamberInfo.VacuumTimeout) * 60 * 1000);

            // The pressure is sent on a log scale. In Bar mode it is first divided by
            // CHAMBER_MBARPRESS_FACTOR. For a value of 100 in Torr mode: high-res gives
            // (log10(100) + 11) / 2 = (2 + 11) / 2 = 6.5, and low-res gives 2 + 6 = 8.
            double doorOpenPressure = 0;
            // Only the exact string "1" selects the high-resolution formula; any other value takes
            // the low-res one.
            if (oven.chamberInfo.VacuumHighRes == "1") {
                doorOpenPressure = pressureTypeName == "Bar" ? ((Math.Log10(Convert.ToDouble(oven.chamberInfo.DoorOpenPressure) / CHAMBER_MBARPRESS_FACTOR)) + 11) / 2 : (Math.Log10(Convert.ToDouble(oven.chamberInfo.DoorOpenPressure)) + 11) / 2;
            }
            else {
                doorOpenPressure = pressureTypeName == "Bar" ? Math.Log10(Convert.ToDouble(oven.chamberInfo.DoorOpenPressure) / CHAMBER_MBARPRESS_FACTOR) + 6 : Math.Log10(Convert.ToDouble(oven.chamberInfo.DoorOpenPressure)) + 6;
            }

            oven.ioController.SetARRSValue(doorOpenArrsNum, doorOpenPressure);
            // Timeouts are stored in minutes and sent in milliseconds; for example "5" becomes 5 *
            // 60 * 1000 = 300000. The Int64 conversion keeps the product from overflowing int.
            oven.ioController.SetARRSValue(backfilltimeout, Convert.ToInt64(oven.chamberInfo.BackfillTimeout) * 60 * 1000);
        }

        /// <summary>
        /// Saves the chosen pump-down schedule name to the ini file, then copies that schedule's
        /// cycles, hold times and vacuum setpoint into the oven's chamber.
        /// </summary>
        private void updatePLCPumpDown(OvenRegion oven) {
            Chamber c = oven.chamber;
            oven.lastUsedPumpdownSchedule = oven.UI.pumpScheduleCombobox.SelectedItem.ToString();
            this.glovebox.WriteIniFile();

            try {
                // The combobox index is used directly as a row index. This relies on
                // reloadPumpDownListBox filling the list in the same order as the schedule rows.
                PumpDownScheduleDS.ScheduleRow scheduleRow = this.pumpDownScheduleDS.Schedule.Rows[oven.UI.pumpScheduleCombobox.SelectedIndex] as PumpDownScheduleDS.ScheduleRow;
                if (scheduleRow != null) {

                    c.SetCycles(scheduleRow.Cycles);
                    c.SetBackfillHoldTime(scheduleRow.BackfillHoldTime);
                    // In Bar mode the stored setpoint is divided by CHAMBER_MBARPRESS_FACTOR
                    // before it is sent; in any other mode it is sent unchanged.
                    double vacSP = pressureTypeName == "Bar" ? (scheduleRow.VacuumSP / CHAMBER_MBARPRESS_FACTOR) : scheduleRow.VacuumSP;
                    c.SetVacuumSP(vacSP);
                    c.SetVacuumHoldTime(scheduleRow.VacuumHoldTime);
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Sends the pump-down and lower vacuum setpoints as two controller commands, each the
        /// command prefix followed by the value with four decimals in invariant culture (1.5
        /// becomes "1.5000", never "1,5000").
        /// </summary>
        private bool startOvenPumpDown(OvenRegion oven, double vacuumSP, double lwrSP) {
            String sResponse;
            string timeout = oven.cmds.VAR_OVEN_PUMPDOWN_SP + vacuumSP.ToString("F4", System.Globalization.CultureInfo.InvariantCulture);
            string lwrcmd = oven.cmds.VAR_LOWER_VAC_SP + lwrSP.ToString("F4", System.Globalization.CultureInfo.InvariantCulture);
            oven.ioController.DMCCommand(timeout, out sResponse);
            oven.ioController.DMCCommand(lwrcmd, out sResponse);
            // sResponse is overwritten by the second command, so success reflects only the
            // lower-setpoint command answering ":".
            return (sResponse == ":");
        }

        /// <summary>
        /// Per-tick refresh of one oven's pump-down area. It reloads the schedule list if asked,
        /// draws pressure and doors, and finally checks the vacuum pump.
        /// </summary>
        private void UpdatePumpDownOnTimer(OvenRegion oven) {
            this.reloadPumpDownListBox(oven);

            Chamber c = oven.chamber;
           
            // Picks this oven's own elapsed handler so the vacuum timer for, say, the rear3 oven
            // attaches and detaches rear3VacTimer_Elapsed and no other.
            ElapsedEventHandler vacAction = this.getObjectBasedOnOven<ElapsedEventHandler>(oven, this.leftVacTimer_Elapsed, this.rightVacTimer_Elapsed, this.rear1VacTimer_Elapsed, this.rear2VacTimer_Elapsed, this.rear3VacTimer_Elapsed, this.rear4VacTimer_Elapsed);
            // The schedule cannot be changed while the inner door is moving.
            oven.UI.pumpScheduleCombobox.Enabled = !c.InnerDoorBusy;
            
            /**
             * Check if the Report end active glovebox is not connected, update components and return
             */
            if (!oven.ioController.IsConnected) {
                // A disconnected controller blanks the vacuum display and returns early, so
                // checkVacuumPump never runs and the vacuum timer keeps its current state.
                oven.UI.DisplayEmptyVacStatus();
                oven.UI.DisplayInnerDoor(DoorStatus.Closed);
                return;
            }

            /**
             * Check if the Report end active glovebox is connected, update ui components accordingly
             */
            // Update the Vacuum Pressure
            oven.UI.DisplayChamberStatus(c);

            string measUnit;                // Vacuum Measurement Unit label
            int maxVacPressure = 0;         // Used for vacuum gauge
            int vacPressure = 0;
            // Converts the raw chamber pressure into the label, gauge maximum and gauge value used
            // by the display call that follows.
            CalculateOvenPressure(oven, c.VacuumPressure, out measUnit, out maxVacPressure, out vacPressure);
            
            //Display updated oven pressure
            oven.UI.DisplayOvenPressureUI(measUnit, maxVacPressure, vacPressure);

            // Update the Door Indicator Pictures
            oven.UI.UpdateDoorGraphics(c.OuterDoorStatus, c.InnerDoorStatus);

            // Only the Busy and Closed states change doorStatus; any other state keeps the last
            // value.
            if (c.InnerDoorStatus == DoorStatus.Busy) {
                // A busy inner door is recorded as opening.
                oven.doorStatus = DoorBusyStatus.Opening;
            }

            if (c.InnerDoorStatus == DoorStatus.Closed) {
                // A closed inner door is recorded as closing.
                oven.doorStatus = DoorBusyStatus.Closing;
            }

            oven.UI.DisplayInnerDoor(c.InnerDoorStatus);
            oven.UI.DisplayOvenPumpDownStatus(c);
            this.DisplayInformationalMessages(oven, c);

            /****************************************
             * Checks for oven's vacuum pump state
             ****************************************/
            this.checkVacuumPump(oven, vacAction);
        }

        /// <summary>
        /// Appends one data line for the running batch: segment number, timestamp, pressure and
        /// average temperature.
        /// </summary>
        private void batchOvenData(OvenRegion oven) {
            Chamber c = oven.chamber;

            // Note if is is already updating...
            if (oven.isBatchBusy) return;

            // Tell everyone you are busy
            oven.isBatchBusy = true;

            // The isBatchBusy flag makes a call that overlaps a running one return without
            // logging, so at most one line is written per pass.
            double pressure = 0;	// in Torr, doesn't correspond to display.
            double torrpressure = 0;
            string sLog = "";

            pressure = c.VacuumPressure + oven.vaccumPressureOffset;
            // Negative readings after the offset is added are clamped to 0.000001, so the log
            // never holds a value of zero or below.
            pressure = pressure < 0 ? 0.000001 : pressure;

            // The pressure is multiplied by CHAMBER_MBARPRESS_FACTOR before it is logged.
            torrpressure = pressure * CHAMBER_MBARPRESS_FACTOR; // same with above -> Convert to mbar (mbar * 1.33 = Torr)

            if (pressureTypeName == "Torr") {
                // SegCurrIndex is zero-based, so the logged segment number is one-based: index 0
                // is logged as 1.
                sLog = Convert.ToString(oven.ovenStatus.SegCurrIndex + 1) + "," + DateTime.Now.ToString() + "," + torrpressure.ToString() + "," + oven.ovenStatus.AvgTemp.ToString();
            }

            if (pressureTypeName == "Bar") {
                sLog = Convert.ToString(oven.ovenStatus.SegCurrIndex + 1) + "," + DateTime.Now.ToString() + "," + torrpressure.ToString() + "," + oven.ovenStatus.AvgTemp.ToString();
            }

            // Writing is skipped when no batch logger was opened, for example for a schedule
            // without batch logging. Only IO errors are caught here.
            try {
                if (oven.logger != null) {
                    oven.logger.Log(sLog);
                }
            }
            catch (IOException io) {
                Console.WriteLine(io.Message);
            }

            oven.isBatchBusy = false;
        }

        /// <summary>
        /// Gets the overtemp status of the oven.
        /// 
        /// If the overtemp signal is active while the oven is started,
        /// stops the oven and logs the abort.
        /// </summary>
        /// <returns>True if the overtemp signal is active</returns>
        private bool isOvenOverTemp(OvenRegion oven) {
            // Controllers of version AX5000 are never reported as overtemp here.
            if (oven.ioController.version == ControllerVersion.AX5000) {
                return false;
            }

            string ovenovertemp = oven.cmds.STS_OVEN_OVERTEMP;

            // The overtemp condition is the inverse of the input state, so an input that reads off
            // counts as overtemp.
            bool isovertemp = !oven.isIOStateOn(ovenovertemp);

            // Stopping happens only for a started oven. For an idle oven the result is just
            // returned, which lets StartOven refuse to start.
            if (isovertemp && oven.ovenStatus.Started) {
                /****************************************
                 * 
                 * OVERTEMP SIGNAL ACTIVE
                 * 
                 ****************************************/
                oven.stopReason = OvenRegion.stopStatus.OVERTEMP_ABORT;

                // The stop reason is set before Stop so that whatever Stop records sees
                // OVERTEMP_ABORT.
                oven.Stop();

                oven.setOvenFlag(false);

                // Log the error to the logging system
                string logmsg = "Is" + oven.nameStr + "OvenOverTemp::Stop" + oven.nameStr + "Oven - OVER TEMPERATURE ABORT";
                oven.ioController.LogMsg(logmsg);
            }

            return isovertemp;
        }

        /// <summary>
        /// Polls the dry-pump, backfill and pump-down states, then arms or disarms the oven's
        /// vacuum timeout timer to match.
        /// </summary>
        private void checkVacuumPump(OvenRegion oven, ElapsedEventHandler vacAction) {
            String sValue = string.Empty;

            string dryvacuumstate = oven.cmds.STS_DRY_VACUUM_PUMP;
            string backfillstate = oven.cmds.STS_BACKFILL;
            string pumdownrunning = oven.cmds.VAR_PUMPDOWN_IN_PROGRESS;

            bool isdryvacpumpon = false;
            bool isbackfillon = false;
           
            /****************************************
             * Checking for the "DryVacuumPump" state, whether it's ON/OFF 
             ****************************************/
            try {
                // The version check uses the form's ioController, not the oven's own. On AX5000
                // nothing is queried, so both flags stay false and the timer is disarmed below if
                // it was running.
                if (ioController.version != ControllerVersion.AX5000) {
                    oven.ioController.DMCCommand(dryvacuumstate, out sValue);
                    // Each reply's first two characters are parsed as an integer and compared to
                    // 1. A reply shorter than two characters leaves its flag false.
                    if (sValue.Length > 1) {
                        isdryvacpumpon = (Convert.ToInt32(sValue.Substring(0, 2)) == 1);
                    }

                    oven.ioController.DMCCommand(backfillstate, out sValue);
                    if (sValue.Length > 1) {
                        isbackfillon = (Convert.ToInt32(sValue.Substring(0, 2)) == 1);
                    }

                    oven.ioController.DMCCommand(pumdownrunning, out sValue);
                    if (sValue.Length > 1) {
                        int tim = Convert.ToInt32(sValue.Substring(0, 2));
                    }
                }
            }
            catch (Exception ex) {
                // The message says so when the controller returned nothing, rather than showing a
                // blank.
                if (sValue == string.Empty) {
                    sValue = "[Empty String]";
                }
                string msg = "DMC Comm. error (CheckVacuumPump) for " + oven.nameStr + ". Received: " + sValue + ". Exception:" + ex.Message;
                // Update the Alarm Message.
                UpdateErrMsg(msg);

                // After a communication error the timer is left as it was.
                return;
            }

            // While a run is active and backfill is on, any pending vacuum timeout is cancelled.
            // The handler is detached along with disabling, so it is never subscribed twice.
            if (oven.ovenStatus != null && oven.ovenStatus.Started && isbackfillon) {
                if (oven.vacTimer.Enabled) {
                    oven.vacTimer.Elapsed -= vacAction;
                    oven.vacTimer.Enabled = false;
                }
                return;
            }

            // When the dry pump runs and no timeout is pending, the timer is armed for
            // VacuumTimeout minutes; for example "10" gives 60000 * 10 = 600000 ms.
            if (isdryvacpumpon) { // If powered on , disable vacTimer
                if (!oven.vacTimer.Enabled) {
                    oven.vacTimer.Interval = (60000 * Convert.ToInt32(oven.chamberInfo.VacuumTimeout));
                    oven.vacTimer.Elapsed += vacAction;
                    oven.vacTimer.Enabled = true;
                }
            }
            else if (oven.vacTimer.Enabled) { // If off, Enable vacTimer
                oven.vacTimer.Elapsed -= vacAction;
                oven.vacTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the vacuum timeout expires. If backfill has happened it just disarms the
        /// timer; otherwise, when the vacuum sequence timed out with pressure still above 3, it
        /// switches off the dry pump and posts a message.
        /// </summary>
        private void vacTimerElapsed( OvenRegion oven, ElapsedEventHandler vacAction){
            Chamber c = oven.chamber;
            string backfillstate = oven.cmds.STS_BACKFILL;
            string dryvacpumpoffcmd = oven.cmds.CMD_DRY_VACUUM_PUMP_OFF;
            // Uses the backfill state cached on the oven instead of querying the controller again.
            bool isbackfillon = oven.isBackFillOn;

            try {
                // If there are no running oven schedules, check if the controller
                // has backfilled the chamber, no need to turn the drypump off in that
                // case because the controller would have shut it down
                if (oven.ovenStatus == null) {
                    // With no run status, backfill alone is enough to disarm the timer and leave
                    // the pump alone.
                    if (isbackfillon) {
                        oven.vacTimer.Enabled = false;
                        oven.vacTimer.Elapsed -= vacAction;
                        return;
                    }
                }
                else if (oven.ovenStatus.Started) {
                    // If there are running oven schedules, then check if the backfill flag on, no need to turn off drypump
                    if (isbackfillon) {
                        oven.vacTimer.Enabled = false;
                        oven.vacTimer.Elapsed -= vacAction;
                        return;
                    }
                }
            }
            catch (Exception ex) {
                // Errors from this stage are shown only when the oven's isAirLockOff flag is set;
                // otherwise they are dropped.
                if (oven.isAirLockOff) {
                    UpdateErrMsg("Error communicating with controller (" + oven.nameStr + "VacTimer_Elapsed: DMC Command Error 1): " + ex.Message);
                }
            }

            String sResponse;

            // Both conditions must hold: the chamber reports a sequence timeout, and the pressure
            // is still above 3 in the chamber's own units.
            if (c.VacuumSequenceTimeout && c.VacuumPressure > 3) {
                try {
                    oven.ioController.DMCCommand(dryvacpumpoffcmd, out sResponse);
                    UpdateErrMsg(String.Format(oven.nameStr + "Chamber Vacuum not reached in {0}mins, turning off pump", oven.chamberInfo.VacuumTimeout));
                }
                catch (Exception ex) {
                    if (oven.isAirLockOff) {
                        UpdateErrMsg("Error communicating with controller (" + oven.nameStr + "VacTimer_Elapsed: DMC Command Error 2): " + ex.Message);
                    }
                }
            }
        } 

        /// <summary>
        /// Shows airlock refusals. Busy doors raise a blocking dialog, open doors raise a yellow
        /// banner on the form, and any other error value shows nothing.
        /// </summary>
        private void handleAirLockErrors(GloveboxErrors error, string ovenName) {
            switch (error) {
                case GloveboxErrors.OuterDoorBusy:
                    MessageBox.Show(ovenName + " Outer Door is Busy.");
                    break;
                case GloveboxErrors.InnerDoorBusy:
                    MessageBox.Show(ovenName + " Inner Door is Busy.");
                    break;
                case GloveboxErrors.NotAllDoorsClosed:
                    message.Text = "Please close all " + ovenName + " oven doors before turning on vacuum pump";
                    message.Visible = true;
                    message.BackColor = Color.Yellow;
                    break;
            }
        }

        /// <summary>
        /// Toggles the airlock for one oven after checking that no run is active and no door is
        /// open. It returns the reason for refusing, or None once the commands were sent.
        /// </summary>
        private GloveboxErrors setAirLock(OvenRegion oven, Chamber chamber) {
            // Get Airlock status
            string chamberPumpDownStatus = oven.cmds.STS_PUMPDOWN;
            string chamberAirLockOnCmd = oven.cmds.CMD_AIRLOCK_ON;
            string chamberAirLockOffCmd = oven.cmds.CMD_AIRLOCK_OFF;
            // Controller array index for this oven's vacuum control: 29, 39 or 55 for left, right
            // or rear1 names. Secondary targets get the same index through the three-value
            // overload.
            int vacControlIndex = getObjectBasedOnOven<int>(oven, 29, 39, 55);

            // A started run blocks the toggle, and its check comes before the door checks.
            if (oven.ovenStatus != null && oven.ovenStatus.Started) return GloveboxErrors.SystemNotReady;
            if (chamber.OuterDoorStatus == DoorStatus.Open) return GloveboxErrors.OuterDoorBusy;
            if (chamber.InnerDoorStatus == DoorStatus.Open) return GloveboxErrors.InnerDoorBusy;

            string sValue;
            oven.ioController.DMCCommand(chamberPumpDownStatus, out sValue);
            try {
                // The pump-down status reply decides which way to toggle. If the reply cannot be
                // parsed, the flag keeps its previous value.
                oven.isAirLockOff = (Convert.ToInt32(sValue.Substring(0, 2)) == 1);
            }
            catch {
            }

            // Check all doors
            if (chamber.InnerDoorStatus != DoorStatus.Closed || chamber.OuterDoorStatus != DoorStatus.Closed) {
                if (!oven.isAirLockOff)
                    return GloveboxErrors.NotAllDoorsClosed;
            }

            // Each branch sends the airlock command, writes 0 or 1 to the vacuum-control slot, and
            // sets the dry pump to match: off for airlock off, on for airlock on.
            if (oven.isAirLockOff) {
                oven.ioController.DMCCommand(chamberAirLockOffCmd, out sValue);
                oven.ioController.SetARRSValue(vacControlIndex, 0);
                oven.setDryVacuumPump(false);
            }
            else { //clicking turn off air lock, which means turning air lock on
                oven.ioController.DMCCommand(chamberAirLockOnCmd, out sValue);
                //Turn off vacuum
                oven.ioController.SetARRSValue(vacControlIndex, 1);
                //Turn on drypump
                oven.setDryVacuumPump(true);
            }

            return GloveboxErrors.None;
        }

        /// <summary>
        /// Shows a dialog for each start-validation error. SystemNotReady and None show nothing.
        /// </summary>
        private void handleOvenStartRequestErrors(GloveboxErrors error, string ovenName, string details) {
            switch (error) {
                case GloveboxErrors.ControllerDisabled:
                    MessageBox.Show("Controller is Disabled.");
                    break;
                case GloveboxErrors.OuterDoorBusy:
                    MessageBox.Show(ovenName + " Outer Door is Busy.");
                    break;
                case GloveboxErrors.InnerDoorBusy:
                    MessageBox.Show(ovenName + " Inner Door is Busy.");
                    break;
                case GloveboxErrors.MissingOvenSchedule:
                    MessageBox.Show("Need to create an oven schedule first");
                    break;
                case GloveboxErrors.InvalidScheduleType:
                    MessageBox.Show(ovenName + " oven: Invalid schedule setting for this oven type! Details - " + details);
                    break;
                case GloveboxErrors.InvalidOvenType:
                    MessageBox.Show("Selected oven schedule can be run only on the " + ovenName + " oven!");
                    break;
            }
        }

        /// <summary>
        /// Validates a start request in a fixed order: controller enabled and chamber present,
        /// outer door, inner door, a schedule exists, then schedule compatibility. The first
        /// failure is returned, and details are filled only for a type mismatch.
        /// </summary>
        private GloveboxErrors CheckOvenStartErrors(OvenRegion oven, Chamber chamber, out string details) {
            details = "";
            /****************************************
             * Perform validation checks
             ****************************************/
            if (ioController.isControllerDisabled || chamber == null) {
                return GloveboxErrors.ControllerDisabled;
            }

            if (chamber.OuterDoorStatus == DoorStatus.Open) {
                return GloveboxErrors.OuterDoorBusy;
            }

            if (chamber.InnerDoorStatus == DoorStatus.Open) {
                return GloveboxErrors.InnerDoorBusy;
            }
           
            if (oven.UI.ovenScheduleCombobox.Items.Count == 0) { //no schedule loaded
                return GloveboxErrors.MissingOvenSchedule;
            }

            if (oven.UI.ovenScheduleCombobox.SelectedIndex == -1) { //no schedule selected, select the first item in list
                // Side effect: with nothing selected, the first schedule is selected, and that
                // choice stays in the UI even if a later check fails.
                oven.UI.ovenScheduleCombobox.SelectedIndex = 0;
            }

            // The row is looked up by the combobox text, so it depends on the listed names
            // matching schedule names exactly.
            OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(oven.UI.ovenScheduleCombobox.Text);

            // Type and assignment are checked only while the oven is not running.
            if (!oven.isRunning) {
                // Check if the schedule oven type and the detected oven type are the same
                if (scheduleRow.OvenType != oven.chamberInfo.OvenType) {
                    details = "Expects: " + scheduleRow.OvenType + "| Detected: " + oven.chamberInfo.OvenType;
                    return GloveboxErrors.InvalidScheduleType;
                }

                // Check if the schedule assignment matches the oven name
                if (scheduleRow.Assignment != "All" && scheduleRow.Assignment != oven.nameStr) {
                    return GloveboxErrors.InvalidOvenType;
                }
            }

            return GloveboxErrors.None;
        }

        /// <summary>
        /// Shows a dialog for failures from StartOven. None, SystemNotReady and other values show
        /// nothing.
        /// </summary>
        private void handleStartOvenErrors(GloveboxErrors error) {
            switch (error) {
                case GloveboxErrors.TempControllerNotPwrOn:
                    MessageBox.Show("Failed to start: Temperature Controller is not powered on");
                    break;
                case GloveboxErrors.OverTempError:
                    MessageBox.Show("Oven Overtemp still active. Reset all alarms before starting oven.");
                    break;
                case GloveboxErrors.NotAllDoorsClosed:
                    MessageBox.Show("Failed to start: Not all doors are closed.");
                    break;
                case GloveboxErrors.BatchIDExists:
                    MessageBox.Show("Error: Batch ID already exists. Please use another Batch ID.");
                    break;
                case GloveboxErrors.StartOvenCancel:
                    MessageBox.Show("Start Oven Cancelled.");
                    break;
            }
        }

        /// <summary>
        /// One button both starts and stops. A stopped oven is started; a running oven is stopped
        /// after confirmation, or at once while RS232 validation is active.
        /// </summary>
        private void ToggleOvenOperation(OvenRegion oven) {
            if (!oven.ovenStatus.Started) {
                // Set stop reason to NONE
                oven.stopReason = OvenRegion.stopStatus.NONE;
                if (this.TryStartOven(oven)) {
                    oven.UI.UpdateBatchID();
                }
            }
            else {
                bool allowStop = false;
                string msgrs = string.Empty;
                // While RS232 validation is active the stop skips the confirmation and is recorded
                // as an overtemp abort.
                if (!oven.isValidatingRS232) {
                    if (MessageBox.Show("Are you sure you want to stop the " + oven.nameStr + " Oven ?", "AX5000", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        allowStop = true;
                        msgrs = (oven.nameStr + "Toggle Oven Operation - USER ABORT");
                        oven.stopReason = OvenRegion.stopStatus.USER_ABORT;
                    }
                }
                else {
                    allowStop = true;
                    msgrs = (oven.nameStr + "Toggle Oven Operation - OVERTEMP ABORT");
                    oven.stopReason = OvenRegion.stopStatus.OVERTEMP_ABORT;
                }

                if (allowStop) {
                    // The batch ID display is refreshed only after the stop was allowed and
                    // carried out.
                    oven.Stop(false, false);
                    oven.ioController.LogMsg(msgrs);
                    oven.UI.UpdateBatchID();
                }
            }
        }

        /// <summary>
        /// Runs StartOven and reports any failure in a dialog. False means StartOven returned an
        /// error, and the start UI is shown only when it returned None.
        /// </summary>
        private bool TryStartOven(OvenRegion oven) {
            try {
                // Run Oven
                GloveboxErrors err = this.StartOven(oven);
                this.handleStartOvenErrors(err);
                if (err != GloveboxErrors.None) return false;

                oven.UI.DisplayStartOvenUI();
            }
            catch (Exception e) {
                MessageBox.Show(string.Format(oven.nameStr + " TryStartOven() Exception: {0}", e.Message), "ERROR");
            }

            return true;
        }

        /// <summary>
        /// Checks in order: temperature controller power, both door checks, then overtemp. It then
        /// reads the selected schedule, collects batch details if the schedule logs batches, and
        /// finally switches on the oven and dry pump and starts the segments. An exception is
        /// logged to the controller and returned as SystemNotReady.
        /// </summary>
        private GloveboxErrors StartOven(OvenRegion oven) {
            try {
                // Check if Temp Ctrlr is ON
                if (!oven.isTempControllerPowerOn()) return GloveboxErrors.TempControllerNotPwrOn;

                // Check if the doors are closed
                if (!oven.isDoorClosed(true) || !oven.isDoorClosed(false)) return GloveboxErrors.NotAllDoorsClosed;

                // Check Overtemp.
                if (this.isOvenOverTemp(oven)) return GloveboxErrors.OverTempError;

                // Get Schedule Row
                OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(oven.UI.ovenScheduleCombobox.Text);
                // The schedule's overtemp abort setpoint is copied before any batch dialog, so it
                // is set even if the start is then cancelled.
                oven.ovenStatus.OverTempAbortSP = scheduleRow.OverTempAbort;

                // Check if Schedule uses batch log
                if (scheduleRow.BatchLog) {
                    // Batch ID and operator are cleared first so a cancelled or rejected start
                    // does not keep the previous run's values.
                    oven.ovenStatus.BatchID = string.Empty;
                    oven.ovenStatus.Operator = string.Empty;

                    OvenRunInfoForm runInfo = new OvenRunInfoForm();
                    DialogResult result = runInfo.ShowDialog();

                    if (result == DialogResult.OK) {

                        // The batch ID must not be in use on the other two of left, right and
                        // rear1. The switch uses only the oven name, so for rear2–rear4 it checks
                        // the fields named for the other two names. An oven name outside these
                        // cases is not checked at all.
                        switch (oven.ovenName) {
                            case OvenRegion.OvenName.left:  
                                if (this.rightOven.isBatchIDExists(runInfo.BatchID) || this.rear1Oven.isBatchIDExists(runInfo.BatchID)){
                                    runInfo.Dispose();
                                    return GloveboxErrors.BatchIDExists;
                                }
                                break;
                            case OvenRegion.OvenName.right:
                                if (this.leftOven.isBatchIDExists(runInfo.BatchID) || this.rear1Oven.isBatchIDExists(runInfo.BatchID)) {
                                    runInfo.Dispose();
                                    return GloveboxErrors.BatchIDExists;
                                }
                                break;
                            case OvenRegion.OvenName.rear1:
                                if (this.leftOven.isBatchIDExists(runInfo.BatchID) || this.rightOven.isBatchIDExists(runInfo.BatchID)) {
                                    runInfo.Dispose();
                                    return GloveboxErrors.BatchIDExists;
                                }
                                break;
                        }

                        oven.ovenStatus.BatchID = runInfo.BatchID;
                        oven.ovenStatus.Operator = runInfo.Operator;
                        runInfo.Dispose();

                        // The batch logger is opened and the batch timer started only after the ID
                        // was accepted, so batchOvenData has a logger to write to.
                        oven.openLogger(scheduleRow.OvenControlMethod, scheduleRow.Name);

                        oven.ovenBatchTimer.Start();
                    }
                    else {
                        runInfo.Dispose();
                        return GloveboxErrors.StartOvenCancel;
                    }
                }

                // Run the oven
                oven.setOvenFlag(true);
                oven.setDryVacuumPump(true);

                /************************************
                 * Start execution of oven program
                 ************************************/
                oven.ovenStatus.SetAsStarted(scheduleRow.GetSegmentRows(), scheduleRow.OvenControlMethod);

                return GloveboxErrors.None;
            }
            catch (Exception e) {
                oven.ioController.LogMsg(String.Format("Start" + oven.nameStr + "Oven() Exception :{0}", e.Message));
            }
            return GloveboxErrors.SystemNotReady;
        }

        /// <summary>
        /// Rebuilds the pump-down list only when a reload was requested. The flag is cleared first,
        /// so a failed rebuild is not retried on every tick.
        /// </summary>
        private void reloadPumpDownListBox(OvenRegion oven) {
            try {

                if (oven.cmdReloadPumpDownSchedule) {
                    oven.cmdReloadPumpDownSchedule = false;

                    oven.UI.pumpScheduleCombobox.Items.Clear();
                    // The items follow the order of the schedule rows, which updatePLCPumpDown
                    // depends on when it uses the selected index as a row index.
                    foreach (PumpDownScheduleDS.ScheduleRow scheduleRow in pumpDownScheduleDS.Schedule.Rows) {
                        oven.UI.pumpScheduleCombobox.Items.Add(scheduleRow.Name);
                    }
                    // The ini file is read again before the last used schedule is restored as the
                    // selection.
                    this.glovebox.ReadIniFile();
                    oven.UI.pumpScheduleCombobox.SelectedItem = oven.lastUsedPumpdownSchedule;
                }
            } catch (Exception e){
                Console.WriteLine(String.Format("[ReloadPumpDownListbox()] Exception: {0}", e.Message));
            }
        }

        /// <summary>
        /// Same request-driven rebuild as the pump-down list, but each oven lists only schedules
        /// assigned to "All" or to its own name.
        /// </summary>
        private void reloadOvenListBox(OvenRegion oven) {
            try {
                if (oven.cmdReloadOvenSchedule) {
                    oven.cmdReloadOvenSchedule = false;

                    oven.UI.ovenScheduleCombobox.Items.Clear();

                    foreach (OvenScheduleDS.ScheduleRow scheduleRow in ovenScheduleDS.Schedule.Rows) {
                        string ovenAssignment = string.Empty;
                        try {
                            // A row whose Assignment cannot be read is treated as "All", and the
                            // row itself is changed to "All" so later reads succeed.
                            ovenAssignment = scheduleRow.Assignment;
                        }
                        catch {
                            ovenAssignment = "All";
                            scheduleRow.Assignment = "All";
                        }

                        // Only "All" schedules and those assigned to this oven are listed for it.
                        if (ovenAssignment == "All" || ovenAssignment == oven.nameStr) {
                            oven.UI.ovenScheduleCombobox.Items.Add(scheduleRow.Name);
                        }
                    }

                    this.glovebox.ReadIniFile();
                    // Restores the last used oven schedule as the selection after re-reading the
                    // ini file.
                    oven.UI.ovenScheduleCombobox.SelectedItem = oven.lastUsedOvenSchedule;
                }
            }
            catch (Exception e) {
                Console.WriteLine(String.Format("[ReloadOvenListbox()] Exception: {0}", e.Message));
            }
        }

        /// <summary>
        /// Returns true only if each of the first zones readings is at or below tempcheck. For
        /// example, zones=3, temps {100,120,90} and tempcheck 110 stops at 120 and returns false.
        /// Zones of 0 returns true. A null array or zones larger than its length throws inside the
        /// loop and returns false.
        /// </summary>
        private bool ValidateReadingTemp(int zones, int[] temps, int tempcheck) {
            int i = 0;
            bool tabort = false;
            try {
                for (i = 0; i < zones; i++) {
                    if (temps[i] > tempcheck) {
                        tabort = true;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                return false;
            }

            if (tabort) {
                return false;
            }

            return true;
        }
        #endregion
    }
}
