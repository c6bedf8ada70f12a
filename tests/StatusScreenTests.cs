/*
 * The tests change what the simulated controller reports by rewriting its CSV data files, wait
 * until the polled value shows up, and then run the screen's handler directly. Each file a test
 * changes is written back in finally, and where a flag depends on the file, the test waits for it
 * to clear. The nested Startup class builds another screen in a new application domain. That
 * screen's statics and singleton start fresh there, so a changed or missing settings file can be
 * tried without touching the shared screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SELLALIX;
using Xunit;
using ZalroNo;
using static Tests.DialogCloser;

namespace Tests
{
    // The Glovebox Status screen's controls, driven through the form's own handlers on the simulated controller. The
    // screen is the program's singleton, built as SM8000_Load builds it; its 1-s timer is paused while a test runs and
    // each tick is made by calling its handler.
    public class StatusScreenTests : IDisposable
    {
        /// <summary>
        /// Holds the schedules last chosen. The constructor removes it, and Dispose brings it back.
        /// </summary>
        private static readonly string IniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Glovebox.ini");

        private readonly GloveboxStatusForm status;
        private readonly OvenRegion left;
        /// <summary>
        /// Null when no ini file existed, and Dispose then deletes the one the tests created.
        /// </summary>
        private readonly string savedIni;
        private readonly bool timerWasEnabled;

        public StatusScreenTests()
        {
            // Reads the private static singleton. It is null until some test in this process has
            // built the screen.
            status = FormDriver.Get<GloveboxStatusForm>(typeof(GloveboxStatusForm), "SingletonForm");
            if (status == null)
            {
                SM8000 main = new SM8000();
                main.IsSM8500WelderPresent();
                using (new DialogCloser())
                {
                    FormDriver.Click(main, "SM8000_Load");
                }
                status = GloveboxStatusForm.GetInstance();
            }
            // The timer's state is recorded before it is switched off, so Dispose can restore it.
            timerWasEnabled = FormDriver.Get<System.Timers.Timer>(status, "SystemStatusTimer").Enabled;
            FormDriver.Get<System.Timers.Timer>(status, "SystemStatusTimer").Enabled = false;
            left = FormDriver.Get<OvenRegion>(status, "leftOven");
            // The chamber's readings come with the simulated controller's first poll, a second after it starts.
            for (int i = 0; i < 50 && left.chamber.InnerDoorStatus == DoorStatus.Busy; i++)
                Thread.Sleep(100);
            savedIni = File.Exists(IniFile) ? File.ReadAllText(IniFile) : null;
            // Removing the ini means no schedule is remembered when Load runs below.
            File.Delete(IniFile);
            // The schedule lists are filled as the screen's Load does it; a message box of Load is answered.
            left.cmdReloadOvenSchedule = left.cmdReloadPumpDownSchedule = true;
            using (new DialogCloser())
            {
                // Load is run through its handler so the schedule lists are filled with the flags
                // set above.
                FormDriver.Click(status, "GloveboxStatusForm_Load");
            }
        }

        public void Dispose()
        {
            // Runs after each test, since xUnit builds a new instance, and so a new fixture, for
            // every test.
            if (savedIni == null)
                File.Delete(IniFile);
            else
                File.WriteAllText(IniFile, savedIni);
            FormDriver.Get<System.Timers.Timer>(status, "SystemStatusTimer").Enabled = timerWasEnabled;
        }

        [Fact]
        public void StartOvenIsRefusedByTheCodesFirstCheckInControllerDisabledMode()
        {
            using (DialogCloser closer = new DialogCloser())
            {
                // The refusal message is the only one, and the oven is not started.
                FormDriver.Click(status, "leftOvenStartButton_Click");
                Assert.Equal(new[] { "Controller is Disabled." }, closer.Texts);
            }
            Assert.False(left.ovenStatus.Started);
            Assert.Equal("Start Oven", FormDriver.Get<Button>(status, "leftOvenStartButton").Text);
        }

        [Fact]
        public void AirLockButtonSwitchesThePumpDownOn()
        {
            Button airLock = FormDriver.Get<Button>(status, "btnLeftAirLock");
            using (DialogCloser closer = new DialogCloser())
            {
                // The first click raises no message box, turns the button lime and clears
                // isAirLockOff.
                FormDriver.Click(status, "btnLeftAirLock_Click");
                Assert.Empty(closer.Texts);
            }
            Assert.Equal(Color.Lime, airLock.BackColor);
            Assert.False(left.isAirLockOff);

            // Switching off follows a pump-down output read back as on; the simulated controller reads it as 0, so a
            // second click switches the air lock on again.
            FormDriver.Click(status, "btnLeftAirLock_Click");
            Assert.Equal(Color.Lime, airLock.BackColor);
        }

        [Fact]
        public void VacuumTimeoutReportsThePumpSwitchedOffAndClickingTheErrorClearsIt()
        {
            // The simulated controller's STATUS data says the right chamber's vacuum sequence timed out (STATUS[30 + 10]).
            string fake = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FakeSTATUSData.csv");
            string saved = File.ReadAllText(fake);
            OvenRegion right = FormDriver.Get<OvenRegion>(status, "rightOven");
            Label error = FormDriver.Get<Label>(status, "errorMessage");
            try
            {
                // Entry 40 is the vacuum timeout flag named in the comment above, and the file is
                // rewritten with a trailing newline.
                string[] values = saved.Trim().Split(',');
                values[40] = "1";
                File.WriteAllText(fake, string.Join(",", values) + "\n");
                // Waits up to 3 s for the controller's next poll to set the timeout flag.
                for (int i = 0; i < 30 && !right.chamber.VacuumSequenceTimeout; i++)
                    Thread.Sleep(100);
                // The right vacuum timer's handler is called once by hand, and it puts the message
                // into the error label.
                FormDriver.Call(status, "rightVacTimer_Elapsed", null, null);
                Assert.Equal("RightChamber Vacuum not reached in 10mins, turning off pump", error.Text);
            }
            finally
            {
                // The data is restored and the test waits for the flag to clear, so the timeout
                // does not carry over into later tests.
                File.WriteAllText(fake, saved);
                for (int i = 0; i < 30 && right.chamber.VacuumSequenceTimeout; i++)
                    Thread.Sleep(100);
            }

            // Clicking the label empties its text.
            FormDriver.Click(status, "errorMessage_Click");
            Assert.Equal("", error.Text);
        }

        [Fact]
        public void ProductionMoistureStartAndStopWriteTheBatchCsv()
        {
            // Ticks make each run's batch id, and so its CSV file name, new.
            string batch = "T" + DateTime.Now.Ticks;
            string csv = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "Batch", "Moist_" + batch + ".CSV");
            // One tick fills the moisture box with the current reading, and that reading is what
            // the stop form is expected to show.
            FormDriver.Call(status, "SystemStatusTimer_Elapsed", null, null);
            string reading = FormDriver.Get<TextBox>(status, "moistureLevelCurrTextBox").Text;
            string shownStop = null;
            try
            {
                // Show runs the click and hands the ProductionMoistureInfoForm that appears to the
                // lambda, which fills it and presses OK.
                DialogCloser.Show(() => FormDriver.Click(status, "moistureStartButton_Click"), On<ProductionMoistureInfoForm>(form =>
                {
                    form.BatchID = batch;
                    form.Operator = "op1";
                    form.MoistureStart = "-61.00";
                    FormDriver.Click(form, "okButton_Click");
                }));
                Assert.Equal("Batch Id: " + batch, FormDriver.Get<Label>(status, "moistureBatchIDlabel").Text);
                Assert.Equal("-61.00", FormDriver.Get<TextBox>(status, "moistureStartTextBox").Text);

                DialogCloser.Show(() => FormDriver.Click(status, "moistureStopButton_Click"), On<ProductionMoistureInfoForm>(form =>
                {
                    // Captures the stop value the form opens with before OK is pressed.
                    shownStop = form.MoistureStop;
                    FormDriver.Click(form, "okButton_Click");
                }));
                Assert.Equal(reading, shownStop);

                // The file holds six key=value lines, start then stop. The operator is written
                // upper-cased, so "op1" is stored as "OP1".
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(6, lines.Length);
                Assert.Equal("BATCHID=" + batch, lines[0]);
                Assert.Equal("OPERATOR=OP1", lines[1]);
                Assert.Equal("STARTMOISTURE=-61.00", lines[2]);
                Assert.StartsWith("STARTDATE=", lines[3]);
                Assert.Equal("STOPMOISTURE=" + reading, lines[4]);
                Assert.StartsWith("STOPDATE=", lines[5]);
            }
            finally
            {
                // The batch file is removed even when an assertion fails.
                File.Delete(csv);
            }
        }

        [Fact]
        public void EachOvensScheduleListHoldsItsOwnAndAllSchedules()
        {
            // One shipped schedule assigned to the left oven, one to the rear oven; the others stay "All".
            OvenScheduleDS.ScheduleDataTable schedules = FormDriver.Get<OvenScheduleDS>(status, "ovenScheduleDS").Schedule;
            OvenRegion right = FormDriver.Get<OvenRegion>(status, "rightOven");
            // The assignment is changed in the screen's schedule table in memory. Nothing is
            // written to the schedule file.
            schedules.FindByName("Temp Ramp").Assignment = "Left";
            schedules.FindByName("Vacuum Bake").Assignment = "Rear";
            try
            {
                // The reload flags are set as the constructor sets them before Load fills the
                // lists.
                left.cmdReloadOvenSchedule = right.cmdReloadOvenSchedule = true;
                FormDriver.Call(status, "reloadOvenListBox", left);
                FormDriver.Call(status, "reloadOvenListBox", right);
                ComboBox.ObjectCollection leftList = left.UI.ovenScheduleCombobox.Items, rightList = right.UI.ovenScheduleCombobox.Items;
                // The left list has the "All" schedule and its own "Left" one. The right list has
                // only "All", and the "Rear" schedule is in neither.
                Assert.Equal(new[] { true, true, false },
                    new[] { leftList.Contains("Standard Bake"), leftList.Contains("Temp Ramp"), leftList.Contains("Vacuum Bake") });
                Assert.Equal(new[] { true, false, false },
                    new[] { rightList.Contains("Standard Bake"), rightList.Contains("Temp Ramp"), rightList.Contains("Vacuum Bake") });
            }
            finally
            {
                // Both assignments go back to "All" and the lists are reloaded, so later tests see
                // the shipped schedules.
                schedules.FindByName("Temp Ramp").Assignment = schedules.FindByName("Vacuum Bake").Assignment = "All";
                left.cmdReloadOvenSchedule = right.cmdReloadOvenSchedule = true;
                FormDriver.Call(status, "reloadOvenListBox", left);
                FormDriver.Call(status, "reloadOvenListBox", right);
            }
        }

        [Fact]
        public void OvenPressureInBarIsScaledToMbarOnce()
        {
            // A reading of 1 Torr is 1330 uBar on the 2600 uBar range; in Torr, 1000 mT on the 2000 mT range.
            FieldInfo unit = typeof(GloveboxStatusForm).GetField("pressureTypeName", BindingFlags.Instance | BindingFlags.NonPublic);
            string saved = (string)unit.GetValue(status);
            try
            {
                foreach (string type in new[] { "Bar", "Torr" })
                {
                    unit.SetValue(status, type);
                    // Positions 2 to 4 are read back from the same array after the call, where
                    // reflection writes the method's out values.
                    object[] args = { left, 1.0, null, 0, 0 };
                    FormDriver.Call(status, "CalculateOvenPressure", args);
                    Assert.Equal(type == "Bar" ? new object[] { "uBar", 2600, 1330 } : new object[] { "mT", 2000, 1000 }, new[] { args[2], args[3], args[4] });
                }
            }
            finally
            {
                unit.SetValue(status, saved);
            }
        }

        [Fact]
        public void HeliumGaugeFollowsAReadingFromBelowOneToAboveTenPercent()
        {
            // Helium is (10 / 4) * (ANA[3] - 1) percent: 1.2 gives 0.5 %, 6 gives 12.5 %.
            string fake = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FakeANAData.csv");
            string saved = File.ReadAllText(fake);
            // The enclosure's IO controller is read directly so the test can tell when the new
            // reading has been polled.
            IOController io = FormDriver.Get<IOController>(status, "ioController");
            NineRays.Win.Widgets.AdvancedThermometer gauge = FormDriver.Get<NineRays.Win.Widgets.AdvancedThermometer>(status, "heliumLevel");
            try
            {
                foreach (string reading in new[] { "1.2", "6" })
                {
                    string[] values = saved.Trim().Split(',');
                    values[3] = reading;
                    File.WriteAllText(fake, string.Join(",", values) + "\n");
                    // Waits up to 3 s, until the polled level is within 0.01 of the formula's
                    // value for this reading.
                    for (int i = 0; i < 30 && Math.Abs(io.HeliumLevel - (10 / 4.0) * (double.Parse(reading) - 1)) > 0.01; i++)
                        Thread.Sleep(100);
                    FormDriver.Call(status, "UpdateEnclosureOnTimer");
                }
                // Only the final state is checked. After the 12.5 % reading the gauge's maximum is
                // 25 and its value 12.
                Assert.Equal(new[] { 25, 12 }, new[] { gauge.Maximum, gauge.Value });
            }
            finally
            {
                File.WriteAllText(fake, saved);
            }
        }

        // A second status screen, built in an application domain of its own, on a changed settings file.
        public class Startup : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the new domain and returns the left chamber's position, null when it has
            /// no chamberInfo, and the screen's title. The string array is copied back across the
            /// domain boundary.
            /// </summary>
            public string[] Build()
            {
                using (new DialogCloser())
                {
                    GloveboxStatusForm screen = GloveboxStatusForm.GetInstance();
                    // The new screen's status timer is switched off as soon as the screen is
                    // built.
                    FormDriver.Get<System.Timers.Timer>(screen, "SystemStatusTimer").Enabled = false;
                    // Its file watchers are stopped too: they would read the shared settings files after each write of
                    // the other tests, which then find the files busy.
                    foreach (string watch in new[] { "envSettingsFileWatch", "ovenScheduleFileWatch", "pumpDownScheduleFileWatch", "batchLogIntervalFileWatch" })
                    {
                        FileChangeWatcher watcher = FormDriver.Get<FileChangeWatcher>(screen, watch);
                        // A watcher field that is null is skipped.
                        if (watcher != null)
                            FormDriver.Get<FileSystemWatcher>(watcher, "watcher").EnableRaisingEvents = false;
                    }
                    OvenRegion leftOven = FormDriver.Get<OvenRegion>(screen, "leftOven");
                    return new[] { leftOven.chamberInfo == null ? null : leftOven.chamberInfo.Position, screen.Text };
                }
            }
        }

        /// <summary>
        /// Writes the given settings, or deletes the file when settings is null, then builds a
        /// screen in a new domain and puts the shipped file back whatever happens.
        /// </summary>
        private static string[] StartOn(string settings)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GloveboxSettingsDS.xml");
            string saved = File.ReadAllText(file);
            try
            {
                if (settings == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, settings);
                // Ticks give each domain its own name. Reusing this domain's setup gives the new
                // one the same base directory, so it reads the same files.
                AppDomain domain = AppDomain.CreateDomain("status " + DateTime.Now.Ticks, null, AppDomain.CurrentDomain.SetupInformation);
                // The call returns a proxy, so Build runs in the new domain, where GetInstance
                // makes a singleton of that domain's own.
                return ((Startup)domain.CreateInstanceAndUnwrap(typeof(Startup).Assembly.FullName, typeof(Startup).FullName)).Build();
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void TheScreenStartsWithoutItsSettingsFileOrWithAChamberOfAnUnknownPosition()
        {
            // Without settings no chamber is configured; a row of an unknown position is passed over, the others kept.
            Assert.Null(StartOn(null)[0]);
            string settings = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GloveboxSettingsDS.xml"));
            // The first Chamber element is copied whole and its position changed. The Replace only
            // has an effect if that first row is the Left one.
            int first = settings.IndexOf("<Chamber>");
            string unknown = settings.Substring(first, settings.IndexOf("</Chamber>") + "</Chamber>".Length - first)
                .Replace("<Position>Left</Position>", "<Position>Optional 9</Position>");
            // The copy is inserted before the original row, so the unknown position comes first,
            // and the Left row after it is still configured.
            Assert.Equal("Left", StartOn(settings.Insert(first, unknown + "\n  "))[0]);
        }

        [Fact]
        public void ChosenSchedulesAreRestoredFromTheIniFile()
        {
            // Setting the selection alone writes the ini file, as the assertions below check.
            left.UI.ovenScheduleCombobox.SelectedItem = "Standard Bake";
            left.UI.pumpScheduleCombobox.SelectedItem = "Quick";
            string ini = File.ReadAllText(IniFile);
            Assert.Contains("OvenSchedule = Standard Bake", ini);
            Assert.Contains("PumpDownSchedule = Quick", ini);

            // The next start: nothing remembered in memory, the lists filled again.
            left.lastUsedOvenSchedule = left.lastUsedPumpdownSchedule = "";
            left.cmdReloadOvenSchedule = left.cmdReloadPumpDownSchedule = true;
            // Load, with the memory cleared, takes the choices back from the ini file.
            FormDriver.Click(status, "GloveboxStatusForm_Load");
            Assert.Equal("Standard Bake", left.UI.ovenScheduleCombobox.SelectedItem);
            Assert.Equal("Quick", left.UI.pumpScheduleCombobox.SelectedItem);
        }
    }
}
