/*
 * Runs the glovebox status form's event handlers: button clicks, schedule selections, form load
 * and close, the periodic batch timers, and the system status timer. The status timer tick is the
 * main loop: it checks the controller links, feeds both IO controllers' watchdog, reloads edited
 * schedule, calibration and settings files, refreshes each oven and chamber, and every log
 * interval adds a row to the day's data log. Closing runs a shared cleanup routine that shuts down
 * ovens and timers, saves the data log, stops both controllers and sets ioController to null. The
 * closing handler then checks that null so a second close does not clean up again.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;

using ZalroNo;
using System.Security.Permissions;
using Timer = System.Timers.Timer;

namespace SELLALIX
{
    /// <summary>
    /// Summary description for GloveboxStatusForm.
    /// </summary>
    /// 
    public partial class GloveboxStatusForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clears the message flags on both IO controllers before hiding the label, and resets
        /// doneValidatingControllerAnomaly to false.
        /// </summary>
        private void message_Click(object sender, System.EventArgs e)
        {
            clearMessages(ioController);
            clearMessages(ioController2);
            
            this.message.Visible = false;
            this.doneValidatingControllerAnomaly = false;
        }

        /// <summary>
        /// Writes zero to fixed groups of STATUS array entries on one controller. Each group is
        /// sent as a single DMCCommand of semicolon-separated assignments, and each reply in buffer
        /// is ignored.
        /// </summary>
        private void clearMessages(IOController io)
        {
            // message
            string buffer;
            // Sets entries 22 through 25 to zero. The later requests clear the matching runs at 42
            // to 45 and 62 to 65, then the single entries in the labelled groups below.
            string request = "STATUS[22]=0;STATUS[23]=0;STATUS[24]=0;STATUS[25]=0";
            io.DMCCommand(request, out buffer);

            request = "STATUS[42]=0;STATUS[43]=0;STATUS[44]=0;STATUS[45]=0";
            io.DMCCommand(request, out buffer);

            request = "STATUS[62]=0;STATUS[63]=0;STATUS[64]=0;STATUS[65]=0";
            io.DMCCommand(request, out buffer);

            // warning message
            request = "STATUS[29]=0;STATUS[49]=0;STATUS[69]=0";
            io.DMCCommand(request, out buffer);

            // higher pressure msg
            request = "STATUS[71]=0;STATUS[72]=0;STATUS[73]=0";
            io.DMCCommand(request, out buffer);

            // low liquid level msg
            request = "STATUS[77]=0;STATUS[78]=0;STATUS[79]=0";
            io.DMCCommand(request, out buffer);
        }

        /// <summary>
        /// Clears the temperature error shown for every oven that has an IO controller, then resets
        /// the form's error message.
        /// </summary>
        private void errorMessage_Click(object sender, System.EventArgs e)
        {
            // Reset Oven Temperature Error
            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.ioController != null)
                {
                    oven.UI.resetOvenTempError();
                    // Applies only to an oven that was in the middle of RS232 validation. The
                    // power-on check runs first, then both flags are cleared and the oven is shown
                    // as READY.
                    if (oven.isValidatingRS232)
                    {
                        oven.isTempControllerPowerOn();
                        oven.isValidatingRS232 = false;
                        oven.isTempError = false;
                        oven.UI.UpdateOvenStatus(OvenRegion.winforms.OvenStatusUI.READY);
                    }
                }
            }

            // Runs even when no oven has a controller, so the error message is always reset.
            resetErrMsg();
        }

        /// <summary>
        /// Each of the six schedule combo box handlers records the oven's last selected schedule
        /// before writing the INI file, so the saved file includes the new choice.
        /// </summary>
        private void leftOvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            leftOven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        private void rightOvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            rightOven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        private void rear1OvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            rear1Oven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        private void rear2OvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            rear2Oven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        private void rear3OvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            rear3Oven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        private void rear4OvenScheduleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            rear4Oven.updateLastOvenSchedule();
            glovebox.WriteIniFile();
        }

        /// <summary>
        /// Fills the schedule list boxes, refuses to continue if any oven with a temperature
        /// controller has no schedule, and then sets the chamber outer-door vacuum. Any exception
        /// during the vacuum setup is shown in a message box rather than rethrown.
        /// </summary>
        private void GloveboxStatusForm_Load(object sender, System.EventArgs e)
        {
            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.isTempControllerPresent)
                {
                    reloadOvenListBox(oven);
                }

                if (oven.chamberInfo != null)
                {
                    reloadPumpDownListBox(oven);
                }
            }

            // Gathers the names of ovens that have a temperature controller but an empty schedule
            // combo box. Only whether the string is empty is used below.
            string ovenNoSchedules = string.Empty;
            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.isTempControllerPresent && oven.UI.ovenScheduleCombobox.Items.Count == 0)
                {
                    ovenNoSchedules += oven.nameStr + " ";
                }
            }

            // Returning here skips all of the vacuum setup below, so the chambers keep whatever
            // vacuum settings they already had.
            if (ovenNoSchedules != string.Empty)
            {
                MessageBox.Show("Need to create an Oven Schedule first");
                return;
            }
            
            try
            {
                // With the controller disabled, no chamber command is sent during load.
                if (!glovebox.bDisableController)
                {
                    foreach (Chamber chamber in Chamber.chambers)
                    {
                        // Passes 1 when VacuumDurationPresentInXml is true and 0 otherwise.
                        double time = VacuumDurationPresentInXml.Equals(true) ? 1 : 0;
                        chamber.SetOuterDoorVacuumOn(time);
                    }

                    foreach (OvenRegion oven in OvenRegion.ovens)
                    {
                        if (oven.chamberInfo != null)
                        {
                            Chamber localChamber = oven.chamber;
                            // VacuumDuration is converted to an int and then to a double before
                            // being scaled, so a value of 30 is passed as 30000.
                            localChamber.SetOuterDoorVacuumTime(Convert.ToDouble(Convert.ToInt32(oven.chamberInfo.VacuumDuration)) * 1000);
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("GloveboxStatusForm_Load() Exception: {0}", exc.Message), "ERROR");
            }
        }
		private void CheckBatchLogFiles()
		{
            // _checkBatchBusy keeps a second call from pruning while one is already running; the
            // flag is cleared again at the end of the block.
            if (!_checkBatchBusy)
            {
                _checkBatchBusy = true;
                string directory = System.Windows.Forms.Application.StartupPath + "\\Logs\\Batch\\";
                // Only files ending in .CSV in the Logs\Batch folder under the startup path are
                // counted toward the limit.
                string[] files = System.IO.Directory.GetFiles(directory, "*.CSV");
                IComparer myFileByDateComparer = new CompareFileByDate();

                //Sort the files name
                System.Array.Sort(files, myFileByDateComparer);

                // Keeps only the newest _batchMaxFiles batch files. After sorting by
                // CompareFileByDate the oldest come first, so the first (count - max) entries are
                // deleted. With 25 files and a limit of 20, n is 5 and files[0] through files[4] are
                // removed.
                if (files.Length > _batchMaxFiles)
                {
                    //delete the file
                    int n = files.Length - _batchMaxFiles;
                    for (int i = 0; i < n; i++)
                    {
                        System.IO.File.Delete(files[i]);
                    }

                }
                _checkBatchBusy = false;
            }
		}
		#region Batch Tems ON TImers Elapse
		/// <summary>
		/// Each oven's batch timer hands that oven to batchOvenData; the six handlers differ only
		/// in the oven they pass.
		/// </summary>
		private void _leftOvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(leftOven);
        }

        private void _rightOvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(rightOven);
        }

        private void _rear1OvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(rear1Oven);
        }

        private void _rear2OvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(rear2Oven);
        }

        private void _rear3OvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(rear3Oven);
        }

        private void _rear4OvenBatchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            batchOvenData(rear4Oven);
        }
        #endregion Batch Tems ON TImers Elapse

        /// <summary>
        /// Shuts the system down in a fixed order: ovens and the status timer, then the data log,
        /// then the loggers, then the controller threads. It ends the application's message loop
        /// and clears the controller and singleton references. It is called from the close
        /// confirmation, from a failed reconnection, and from a temperature controller
        /// communication failure.
        /// </summary>
        public void GloveBoxStatusForm_Cleanup_OnClosing()
        {
            // Starts the coolant recirculator before anything else and regardless of
            // bDisableController.
            glovebox.StartCoolantRecirculator(this.ioController);
            if (!glovebox.bDisableController)
            {
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    if (oven.ioController != null)
                    {
                        // For each oven with a controller, sends the temperature-control-off
                        // command before destroying the oven and vacuum timers and the temperature
                        // controller. The temperature controller is passed the oven's airlock-off
                        // state.
                        oven.ioController.DMCCommand(oven.cmds.CMD_TEMPCTRL_OFF);
                        oven.destroyOvenTimer();
                        oven.destroyVacTimer();
                        oven.destroyTempController(oven.isAirLockOff);
                    }
                }

                if (SystemStatusTimer != null)
                {
                    SystemStatusTimer.Dispose();
                    SystemStatusTimer = null;
                }
            }
            // Saves the day's data log whether or not the controller is disabled, so rows still
            // held in memory are written before exit.
            DataLogManager.SaveTodayDataDS();

            // Closes the loggers on both controllers before their threads are stopped below;
            // either controller may be null.
            if (ioController != null)
            {
                ioController.CloseLogger();
            }

            if (ioController2 != null)
            {
                ioController2.CloseLogger();
            }

            // Controller threads are stopped only when the controller is enabled.
            if (!glovebox.bDisableController)
            {
                if (ioController != null)
                {
                    ioController.StopControllerThread();
                }

                if (ioController2 != null)
                {
                    ioController2.StopControllerThread();
                }
            }
            // Clearing both references is what GloveboxStatusForm_Closing checks to tell that
            // cleanup has already run.
            ioController = ioController2 = null;
            // ExitThread ends the message loop on the current thread; SingletonForm is cleared
            // after that call.
            Application.ExitThread();

            SingletonForm = null;
            return;
        }
        /// <summary>
        /// Lets the form close only when no oven schedule is running and the user confirms.
        /// Cancelling sets both DialogResult.Cancel and e.Cancel.
        /// </summary>
        private void GloveboxStatusForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // After a fatal error the cleanup has already run and cleared the controllers; the
            // form then closes without asking or cleaning up again.
            if (ioController == null)
            {
                return;
            }
 
            // The first oven with a started schedule blocks the close, and the loop stops there.
            // An oven whose ovenStatus is null is skipped.
            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.ovenStatus!=null && oven.ovenStatus.Started)
                {
                    MessageBox.Show("" + oven.nameStr + " Oven schedule is running.  Please stop the schedule first.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.Cancel;
                    e.Cancel = true;
                    return;
                }
            }

            // On Yes the cleanup runs here, so a later close finds ioController null and returns
            // at once.
            if (MessageBox.Show("Are you sure you want to close the software?", "Close Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GloveBoxStatusForm_Cleanup_OnClosing();
            }
            else
            {
                // Cancel the Closing event from closing the form
                this.DialogResult = DialogResult.Cancel;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Status tick, run in a fixed order. The fatal checks come first, then the watchdog feed,
        /// then reloads of any changed file before the updates that use it, then the enclosure,
        /// alarm and temperature updates, then level-data logging, and last the SYNC1 command.
        /// </summary>
        private void SystemStatusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // For every controller version except GBX, the window title shows either the
            // connection state or the count of reconnection attempts.
            if (ioController.version != ControllerVersion.GBX)
            {
                string communicationStatus = (ioController.IsConnected) ? "Connected" : "No Comm. (" + ioController.reconnectionAttempts + ")";
                SingletonForm.Text = "AX5000 GLOVEBOX STATUS - " + communicationStatus;
            }

            // Disables the timer before showing the message so no further ticks run behind the
            // dialog.
            if (ioController.isReconnectFailed)
            {
                SystemStatusTimer.Enabled = false;
                string message = "Reconnection to IO Controller failed after " + IOController.MAX_RECONNECTION_ATTEMPTS + 
                    " tries. The program will now close.";
                string caption = "Critical Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                // The box offers only an OK button; on OK the cleanup runs and the tick returns
                // without closing the form.
                if (MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    GloveBoxStatusForm_Cleanup_OnClosing();
                    return;
                }
            }

            // On a temperature controller communication failure, every oven's controller power is
            // turned off and any running oven is stopped before the warning is shown.
            if (TemperatureController.CommOpenFailure)
            {
                SystemStatusTimer.Stop();
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    oven.setTempControllerPowerOff();
                    if (oven.isRunning)
                    {
                        oven.Stop();
                    }
                }
                MessageBox.Show("Temperature Controller failed to communicate. Program Aborted", "Safety Shutoff Triggered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                GloveBoxStatusForm_Cleanup_OnClosing();
                // Cleanup has already set ioController to null, so the Closing handler this
                // triggers returns without asking the user.
                this.Close();
                return;
            }

            //Feed watchdog
            ioController.DMCCommand("WATCHDG=1");
            // Both controllers are sent WATCHDG=1 on every tick that gets past the fatal checks.
            ioController2.DMCCommand("WATCHDG=1");

            // Reload environment calibration offsets every third tick
            if (_EnvCalibOffsetCounter == 2)
            {
                // The counter goes 0, 1, 2; on the third tick the calibration file is read and the
                // counter returns to 0, so the offsets are reloaded once every three ticks.
                ReadEnvironmentOffsetInfo();
                _EnvCalibOffsetCounter = 0;
            }
            else
            {
                _EnvCalibOffsetCounter++;
            }
            // The schedule data set is reloaded before the per-oven updates below, so they see the
            // edited schedules on the same tick. The timestamp is passed by ref so the next tick
            // compares against the latest change.
            ovenScheduleFileChanged = Common.isFileModified(OvenScheduleXmlFilePath, ref lastOvenScheduleChangeTD);
            if (ovenScheduleFileChanged)
            {
                ReloadScheduleDS(ovenScheduleDS, OvenScheduleXmlFilePath, true);
            }

            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.isTempControllerPresent)
                {
                    UpdateOvenOnTimer(oven);
                }
            }

            // Pump-down schedules follow the same pattern: reload if the file changed, then update
            // each oven that has chamber info.
            pumpDownScheduleFileChanged = Common.isFileModified(PumpDownScheduleXmlFilePath, ref lastPumpScheduleChangeTD);
            if (pumpDownScheduleFileChanged)
            {
                ReloadScheduleDS(pumpDownScheduleDS, PumpDownScheduleXmlFilePath, false);
            }

            foreach (OvenRegion oven in OvenRegion.ovens)
            {
                if (oven.chamberInfo != null)
                {
                    UpdatePumpDownOnTimer(oven);
                }
            }

            UpdateEnclosureOnTimer();

            UpdateAlarmsOnTimer();

            UpdateTemperatureOnTimer();

            // A failure while checking or reloading the environment settings file is only written
            // to the console, so the rest of the tick still runs.
            try
            {
                envSettingsFileChanged = Common.isFileModified(EnvSettingsFilePath, ref lastEnvSettingsChangeTD);
                if (envSettingsFileChanged)
                {
                    ReloadEnvSettings(EnvSettingsFilePath);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(string.Format("[SystemStatusTimer_Elapsed()] Exception: {0}", exc.Message));
            }


            // log chambers and air/moisture/oxygen/environment level data
            logLevelDataIdleMiliSeconds += (int)SystemStatusTimer.Interval;

            // The timer interval is added each tick until the log interval is reached. For
            // example, a 1000 ms tick with a 5000 ms log interval writes a row on every fifth
            // tick.
            if (logLevelDataIdleMiliSeconds >= logLevelDataIntervalMiliSeconds)
            {

                // reset idle seconds
                logLevelDataIdleMiliSeconds = 0;

                try
                {
                    // initialize empty data
                    int leftOvenAverageTemperature = 0;
                    int rightOvenAverageTemperature = 0;
                    int rear1OvenAverageTemperature = 0;
                    int rear2OvenAverageTemperature = 0;
                    int rear3OvenAverageTemperature = 0;
                    int rear4OvenAverageTemperature = 0;

                    // Each oven's average and five zone temperatures stay 0 unless that oven has a
                    // temperature controller, so a row is always written with the same columns.
                    int leftOvenTemperature1 = 0;
                    int leftOvenTemperature2 = 0;
                    int leftOvenTemperature3 = 0;
                    int leftOvenTemperature4 = 0;
                    int leftOvenTemperature5 = 0;

                    int rightOvenTemperature1 = 0;
                    int rightOvenTemperature2 = 0;
                    int rightOvenTemperature3 = 0;
                    int rightOvenTemperature4 = 0;
                    int rightOvenTemperature5 = 0;

                    int rear1OvenTemperature1 = 0;
                    int rear1OvenTemperature2 = 0;
                    int rear1OvenTemperature3 = 0;
                    int rear1OvenTemperature4 = 0;
                    int rear1OvenTemperature5 = 0;

                    int rear2OvenTemperature1 = 0;
                    int rear2OvenTemperature2 = 0;
                    int rear2OvenTemperature3 = 0;
                    int rear2OvenTemperature4 = 0;
                    int rear2OvenTemperature5 = 0;


                    int rear3OvenTemperature1 = 0;
                    int rear3OvenTemperature2 = 0;
                    int rear3OvenTemperature3 = 0;
                    int rear3OvenTemperature4 = 0;
                    int rear3OvenTemperature5 = 0;

                    int rear4OvenTemperature1 = 0;
                    int rear4OvenTemperature2 = 0;
                    int rear4OvenTemperature3 = 0;
                    int rear4OvenTemperature4 = 0;
                    int rear4OvenTemperature5 = 0;

                    // Get temperatures for Oven 1
                    if (leftOven.isTempControllerPresent)
                    {
                        leftOvenAverageTemperature = leftOven.ovenStatus.AvgTemp;
                        leftOvenTemperature1 = leftOven.ovenStatus.Temp0;
                        leftOvenTemperature2 = leftOven.ovenStatus.Temp1;
                        leftOvenTemperature3 = leftOven.ovenStatus.Temp2;
                        leftOvenTemperature4 = leftOven.ovenStatus.Temp3;
                        leftOvenTemperature5 = leftOven.ovenStatus.Temp4;                        
                    }
                    // Get temperatures for Oven 2
                    if (rightOven.isTempControllerPresent)
                    {
                        rightOvenAverageTemperature = rightOven.ovenStatus.AvgTemp;
                        rightOvenTemperature1 = rightOven.ovenStatus.Temp0;
                        rightOvenTemperature2 = rightOven.ovenStatus.Temp1;
                        rightOvenTemperature3 = rightOven.ovenStatus.Temp2;
                        rightOvenTemperature4 = rightOven.ovenStatus.Temp3;
                        rightOvenTemperature5 = rightOven.ovenStatus.Temp4;
                    }

                    // Get temperatures for Rear Oven 1
                    if (rear1Oven.isTempControllerPresent)
                    {
                        rear1OvenAverageTemperature = rear1Oven.ovenStatus.AvgTemp;
                        rear1OvenTemperature1 = rear1Oven.ovenStatus.Temp0;
                        rear1OvenTemperature2 = rear1Oven.ovenStatus.Temp1;
                        rear1OvenTemperature3 = rear1Oven.ovenStatus.Temp2;
                        rear1OvenTemperature4 = rear1Oven.ovenStatus.Temp3;
                        rear1OvenTemperature5 = rear1Oven.ovenStatus.Temp4;                        
                    }

                    // Get temperatures for Rear Oven 2
                    if (rear2Oven.isTempControllerPresent)
                    {
                        rear2OvenAverageTemperature = rear2Oven.ovenStatus.AvgTemp;
                        rear2OvenTemperature1 = rear2Oven.ovenStatus.Temp0;
                        rear2OvenTemperature2 = rear2Oven.ovenStatus.Temp1;
                        rear2OvenTemperature3 = rear2Oven.ovenStatus.Temp2;
                        rear2OvenTemperature4 = rear2Oven.ovenStatus.Temp3;
                        rear2OvenTemperature5 = rear2Oven.ovenStatus.Temp4;                         
                    }

                    // Get temperatures for Rear Oven 3
                    if (rear3Oven.isTempControllerPresent)
                    {
                        rear3OvenAverageTemperature = rear3Oven.ovenStatus.AvgTemp;
                        rear3OvenTemperature1 = rear3Oven.ovenStatus.Temp0;
                        rear3OvenTemperature2 = rear3Oven.ovenStatus.Temp1;
                        rear3OvenTemperature3 = rear3Oven.ovenStatus.Temp2;
                        rear3OvenTemperature4 = rear3Oven.ovenStatus.Temp3;
                        rear3OvenTemperature5 = rear3Oven.ovenStatus.Temp4;                        
                    }

                    // Get temperatures for Rear Oven 4
                    if (rear4Oven.isTempControllerPresent)
                    {
                        rear4OvenAverageTemperature = rear4Oven.ovenStatus.AvgTemp;
                        rear4OvenTemperature1 = rear4Oven.ovenStatus.Temp0;
                        rear4OvenTemperature2 = rear4Oven.ovenStatus.Temp1;
                        rear4OvenTemperature3 = rear4Oven.ovenStatus.Temp2;
                        rear4OvenTemperature4 = rear4Oven.ovenStatus.Temp3;
                        rear4OvenTemperature5 = rear4Oven.ovenStatus.Temp4;  
 
                 
                    }

                    // While connected, the levels are read with their calibration offsets added;
                    // otherwise the levels and every oven's vacuum pressure are logged as 0.
                    if (ioController.IsConnected)
                    {
                        // Convert from torr to mbar if pressure is in mbar
                        bool isPressureTypeTorr = pressureTypeName == "Torr";
                        _moistureLevel = ioController.MoistureLevel + dMoistureOffset;
                        _oxygenLevel = ioController.OxygenLevel + dOxygenOffset;
                        _heliumLevel = ioController.HeliumLevel + dHeliumOffset;

                        // In Torr the raw pressure is used as read; otherwise it is multiplied by
                        // ENVPRESS_MBAR_FACTOR first. In both cases dPressureOffset is added after
                        // the conversion.
                        _environmentPressure = isPressureTypeTorr
                       ? ioController.EnvironmentPressure + dPressureOffset
                       : ioController.EnvironmentPressure * ENVPRESS_MBAR_FACTOR + dPressureOffset;
                        // Each oven calibrates its own chamber pressure using the same unit flag
                        // and the chamber conversion factor.
                        leftOven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                        rightOven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                        rear1Oven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                        rear2Oven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                        rear3Oven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                        rear4Oven.updateCalibratedPressure(isPressureTypeTorr, CHAMBER_MBARPRESS_FACTOR);
                    }
                    else
                    {
                        _environmentPressure = 0;
                        _moistureLevel = 0;
                        _oxygenLevel = 0;
                        _heliumLevel = 0;
                        leftOven.vacuumPressure = 0;
                        rightOven.vacuumPressure = 0;
                        rear1Oven.vacuumPressure = 0;
                        rear2Oven.vacuumPressure = 0;
                        rear3Oven.vacuumPressure = 0;
                        rear4Oven.vacuumPressure = 0;
                    }                  

                    // The first argument is the log interval in whole seconds, so 5000 ms is
                    // logged as 5. The oven values follow in a fixed order: left, right, then
                    // rear1 to rear4, each as pressure, average temperature and the five zone
                    // temperatures.
                    DataLogManager.AddRowToTodayDataDS(logLevelDataIntervalMiliSeconds / 1000,
                        _environmentPressure,
                        _moistureLevel,
                        _oxygenLevel,
                        _heliumLevel,

                        leftOven.vacuumPressure, // xChamberP
                        leftOvenAverageTemperature, // xChamberT
                        leftOvenTemperature1,
                        leftOvenTemperature2,
                        leftOvenTemperature3,
                        leftOvenTemperature4,
                        leftOvenTemperature5,
                        rightOven.vacuumPressure, // yChamberP
                        rightOvenAverageTemperature,   // yChamberT
                        rightOvenTemperature1,
                        rightOvenTemperature2,
                        rightOvenTemperature3,
                        rightOvenTemperature4,
                        rightOvenTemperature5,

                        rear1Oven.vacuumPressure, // xChamberP
                        rear1OvenAverageTemperature, // xChamberT
                        rear1OvenTemperature1,
                        rear1OvenTemperature2,
                        rear1OvenTemperature3,
                        rear1OvenTemperature4,
                        rear1OvenTemperature5,
                        rear2Oven.vacuumPressure, // yChamberP
                        rear2OvenAverageTemperature,   // yChamberT
                        rear2OvenTemperature1,
                        rear2OvenTemperature2,
                        rear2OvenTemperature3,
                        rear2OvenTemperature4,
                        rear2OvenTemperature5,

                        rear3Oven.vacuumPressure, // xChamberP
                        rear3OvenAverageTemperature, // xChamberT
                        rear3OvenTemperature1,
                        rear3OvenTemperature2,
                        rear3OvenTemperature3,
                        rear3OvenTemperature4,
                        rear3OvenTemperature5,
                        rear4Oven.vacuumPressure, // yChamberP
                        rear4OvenAverageTemperature,   // yChamberT
                        rear4OvenTemperature1,
                        rear4OvenTemperature2,
                        rear4OvenTemperature3,
                        rear4OvenTemperature4,
                        rear4OvenTemperature5
                        );

                    // Rows are saved to disk once every ten rows; rows still unsaved are written
                    // by the cleanup on close.
                    logLevelDataUnsavedRows += 1;
                    if(logLevelDataUnsavedRows >= 10)
                    {
                        DataLogManager.SaveTodayDataDS();
                        logLevelDataUnsavedRows = 0;
                    }
                }
                catch (Exception exc)
                {
                    // A logging failure is reported in the form's error message and on the
                    // console, and does not stop the tick.
                    UpdateErrMsg("DataLogManager - Failed to record graph data: " + exc.Message);
                    Console.WriteLine("[SystemStatusTimer_Tick] DataLogManager: " + exc.Message);
                }
            }
            string response = string.Empty;
            // Sent at the end of every tick that reaches this point, after all updates and
            // logging; the reply is not used.
            ioController.DMCCommand("SYNC1=1", out response);
        }

        #region Airlock Functions
        /// <summary>
        /// Shared by the six airlock buttons. The error returned by setAirLock is handed to
        /// handleAirLockErrors together with the oven's name.
        /// </summary>
        private void btnAirLockClick(OvenRegion oven)
        {
            Chamber chamber = oven.chamber;
            string ovenName = oven.nameStr;
            GloveboxErrors error = setAirLock(oven, chamber);
            handleAirLockErrors(error, ovenName);
            // The button is refreshed whatever error was returned, so it shows the airlock's
            // current state.
            oven.UI.UpdateAirLockButton();
        }

        private void btnLeftAirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(leftOven);
        }

        private void btnRightAirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(rightOven);
        }

        private void btnRear1AirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(rear1Oven);
        }

        private void btnRear2AirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(rear2Oven);
        }

        private void btnRear3AirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(rear3Oven);
        }

        private void btnRear4AirLock_Click(object sender, EventArgs e)
        {
            btnAirLockClick(rear4Oven);
        }
        #endregion Airlock Functions

        /// <summary>
        /// Loads calibration offsets from the first row of each table in the calibration XML. Any
        /// exception ends the load silently; values assigned before the failure are kept and the
        /// rest stay as they were.
        /// </summary>
        private void ReadEnvironmentOffsetInfo()
        {
            try
            {
                EnvCalibrationDS envData = new EnvCalibrationDS();
                envData.ReadXml(EnvCalibrationXmlFilePath);

                // Nothing is changed when the main offset table has no rows.
                if (envData.EnvironmentOffset.Rows != null && envData.EnvironmentOffset.Rows.Count > 0)
                {
                    EnvCalibrationDS.EnvironmentOffsetRow envCalibRow =
                        envData.EnvironmentOffset.Rows[0]
                            as EnvCalibrationDS.EnvironmentOffsetRow;

                    if (envCalibRow != null)
                    {
                        dPressureOffset = envCalibRow.PressureOffset;
                        dMoistureOffset = envCalibRow.MoistureOffset;
                        dOxygenOffset = envCalibRow.OxygenOffset;
                        dHeliumOffset = envCalibRow.HeliumOffset;

                        // Both oxygen offsets on the controller get the same XML value here; they
                        // can be replaced by the text file read below.
                        ioController.OxygenOffset1 = envCalibRow.OxygenOffset;
                        ioController.OxygenOffset2 = envCalibRow.OxygenOffset;
                        bTempOffsetByZone = envCalibRow.OffsetByZone;

                        //Left Chamber
                        leftOven.vaccumPressureOffset = envCalibRow.LFVacPressureOffset;
                        // An empty table leaves that oven's offsets as they were.
                        EnvCalibrationDS.LFOvenTempOffsetRow lfOvenOffsetRow = 
                            envData.LFOvenTempOffset.Rows.Count == 0 ? null : envData.LFOvenTempOffset.Rows[0] as EnvCalibrationDS.LFOvenTempOffsetRow;
                        // Zone offsets 0 to 4 come from columns Zone1 to Zone5. The five range
                        // offsets come from the columns named for each temperature band, in rising
                        // order.
                        if (lfOvenOffsetRow != null)
                        {
                            leftOven.zoneTemp.offset[0] = lfOvenOffsetRow.Zone1;
                            leftOven.zoneTemp.offset[1] = lfOvenOffsetRow.Zone2;
                            leftOven.zoneTemp.offset[2] = lfOvenOffsetRow.Zone3;
                            leftOven.zoneTemp.offset[3] = lfOvenOffsetRow.Zone4;
                            leftOven.zoneTemp.offset[4] = lfOvenOffsetRow.Zone5;

                            leftOven.zoneTemp.offsetRange[0] = lfOvenOffsetRow.Offset_0_50Range;
                            leftOven.zoneTemp.offsetRange[1] = lfOvenOffsetRow.Offset_51_100Range;
                            leftOven.zoneTemp.offsetRange[2] = lfOvenOffsetRow.Offset_101_150Range;
                            leftOven.zoneTemp.offsetRange[3] = lfOvenOffsetRow.Offset_151_200Range;
                            leftOven.zoneTemp.offsetRange[4] = lfOvenOffsetRow.Offset_201_300Range;
                        }
                        //Right Chamber
                        rightOven.vaccumPressureOffset = envCalibRow.RTVacPressureOffset;
                        EnvCalibrationDS.RTOvenTempOffsetRow rtOvenOffsetRow =
                            envData.RTOvenTempOffset.Rows.Count == 0 ? null : envData.RTOvenTempOffset.Rows[0] as EnvCalibrationDS.RTOvenTempOffsetRow;
                        if (rtOvenOffsetRow != null)
                        {
                            rightOven.zoneTemp.offset[0] = rtOvenOffsetRow.Zone1;
                            rightOven.zoneTemp.offset[1] = rtOvenOffsetRow.Zone2;
                            rightOven.zoneTemp.offset[2] = rtOvenOffsetRow.Zone3;
                            rightOven.zoneTemp.offset[3] = rtOvenOffsetRow.Zone4;
                            rightOven.zoneTemp.offset[4] = rtOvenOffsetRow.Zone5;

                            rightOven.zoneTemp.offsetRange[0] = rtOvenOffsetRow.Offset_0_50Range;
                            rightOven.zoneTemp.offsetRange[1] = rtOvenOffsetRow.Offset_51_100Range;
                            rightOven.zoneTemp.offsetRange[2] = rtOvenOffsetRow.Offset_101_150Range;
                            rightOven.zoneTemp.offsetRange[3] = rtOvenOffsetRow.Offset_151_200Range;
                            rightOven.zoneTemp.offsetRange[4] = rtOvenOffsetRow.Offset_201_300Range;
                        }

                        //Rear-Left Chamber
                        rear1Oven.vaccumPressureOffset = envCalibRow.RRVacPressureOffset;
                        EnvCalibrationDS.RROvenTempOffsetRow rrOvenOffsetRow =
                            envData.RROvenTempOffset.Rows.Count == 0 ? null : envData.RROvenTempOffset.Rows[0] as EnvCalibrationDS.RROvenTempOffsetRow;
                        if (rrOvenOffsetRow != null)
                        {
                            rear1Oven.zoneTemp.offset[0] = rrOvenOffsetRow.Zone1;
                            rear1Oven.zoneTemp.offset[1] = rrOvenOffsetRow.Zone2;
                            rear1Oven.zoneTemp.offset[2] = rrOvenOffsetRow.Zone3;
                            rear1Oven.zoneTemp.offset[3] = rrOvenOffsetRow.Zone4;
                            rear1Oven.zoneTemp.offset[4] = rrOvenOffsetRow.Zone5;

                            rear1Oven.zoneTemp.offsetRange[0] = rrOvenOffsetRow.Offset_0_50Range;
                            rear1Oven.zoneTemp.offsetRange[1] = rrOvenOffsetRow.Offset_51_100Range;
                            rear1Oven.zoneTemp.offsetRange[2] = rrOvenOffsetRow.Offset_101_150Range;
                            rear1Oven.zoneTemp.offsetRange[3] = rrOvenOffsetRow.Offset_151_200Range;
                            rear1Oven.zoneTemp.offsetRange[4] = rrOvenOffsetRow.Offset_201_300Range;
                        }

                        // Load oxygen offsets
                        string oxygenOffsetPath = Application.StartupPath + @"\OxygenOffsets.txt";
                        // When the file exists, its first line sets OxygenOffset1 and its second
                        // sets OxygenOffset2, replacing the XML values.
                        if (File.Exists(oxygenOffsetPath))
                        {
                            using (StreamReader oxygenOffsetFileStream = File.OpenText(oxygenOffsetPath))
                            {
                                ioController.OxygenOffset1 = Convert.ToDouble(oxygenOffsetFileStream.ReadLine());
                                ioController.OxygenOffset2 = Convert.ToDouble(oxygenOffsetFileStream.ReadLine());
                                oxygenOffsetFileStream.Close();
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void moistureStartButton_Click(object sender, EventArgs e)
        {
            // Opens the production moisture dialog, either starting fresh after a finished batch
            // or showing the values already entered.
            ProductionMoistureInfoForm moistureInfoForm = new ProductionMoistureInfoForm(true);

            // IF Batch was done and wants to start another one
            // THEN Clear old labels and textboxes
            if (moistureStopTextBox.Text.Length > 0)
            {
                // A filled stop box means the last batch was finished. The batch ID, operator,
                // start and stop values are cleared, both in the fields and on screen.
                moistureBatchIDlabel.Text = sMoistureBatchID = "";
                moistureOperLabel.Text = sMoistureOperator = "";
                moistureStartTextBox.Text = "";
                moistureStopTextBox.Text = sProdMoistureStopInput = "";
                // The new start value is the current moisture level plus its offset, formatted to
                // two decimals; a reading of 12.3456 becomes "12.35".
                sProdMoistureStartInput = (this.ioController.MoistureLevel + this.dMoistureOffset).ToString("f2");
                moistureInfoForm.MoistureStart = sProdMoistureStartInput;
            }
            else
            {
                // No stop value yet, so the dialog reopens with the start value, batch ID and
                // operator already entered.
                moistureInfoForm.MoistureStart = sProdMoistureStartInput;
                moistureInfoForm.BatchID = sMoistureBatchID;
                moistureInfoForm.Operator = sMoistureOperator;
            }
            DialogResult result = moistureInfoForm.ShowDialog();

            // Only OK stores the dialog's values, turns the labels orange and records the start
            // time. On cancel, any fields cleared above stay cleared.
            if (result == DialogResult.OK)
            {
                sMoistureBatchID = moistureInfoForm.BatchID;
                sMoistureOperator = moistureInfoForm.Operator;
                sProdMoistureStartInput = moistureInfoForm.MoistureStart;
                moistureBatchIDlabel.Text = "Batch Id: " + sMoistureBatchID;
                moistureBatchIDlabel.BackColor = Color.Orange;
                moistureOperLabel.Text = "Operator: " + sMoistureOperator;
                moistureOperLabel.BackColor = Color.Orange;
                moistureStartTextBox.Text = sProdMoistureStartInput;

                // The start time is taken when the dialog is confirmed, not when it was opened.
                dtProdMoistureStartTime = DateTime.Now;
            }
            // The dialog is disposed whatever result it returned.
            moistureInfoForm.Dispose();
        }
    }
}
