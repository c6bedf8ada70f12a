using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using SELLALIX;
using WatlowServer;
using Xunit;
using ZalroNo;
using static Tests.DialogCloser;

namespace Tests
{
    // Oven runs with the controller enabled, on the stand-ins of the Galil IO controller (libgclib.so beside the tests)
    // and of the WATLOW temperature controllers (WatlowServer), with the settings of stubs/registry. The status screen
    // is built as SM8000_Load builds it, in an application domain whose registry is that folder, and is driven there
    // through its own handlers; its 1-s timer is paused and each tick is made by calling its handler.
    public class OvenRunTests : IClassFixture<OvenRunTests.Glovebox>
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private readonly Glovebox glovebox;

        public OvenRunTests(Glovebox glovebox)
        {
            this.glovebox = glovebox;
        }

        // The fixture: the WATLOW stand-in at the settings' port, and the program in its own application domain.
        public class Glovebox : IDisposable
        {
            private readonly WatlowModbusServer server = new WatlowModbusServer(5020);
            public readonly Screen Screen;

            public Glovebox()
            {
                server.Start();
                string registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "..", "..", "..", "..", "stubs", "registry"));
                try
                {
                    AppDomain domain = AppDomain.CreateDomain("oven run", null, AppDomain.CurrentDomain.SetupInformation);
                    Screen = (Screen)domain.CreateInstanceAndUnwrap(typeof(Screen).Assembly.FullName, typeof(Screen).FullName);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
                }
            }

            public void Dispose()
            {
                server.Stop();
            }
        }

        public class Screen : MarshalByRefObject
        {
            private readonly GloveboxStatusForm status;
            private readonly OvenRegion left;

            public Screen()
            {
                SM8000 main = new SM8000();
                main.IsSM8500WelderPresent();
                using (new DialogCloser())
                {
                    FormDriver.Click(main, "SM8000_Load");
                }
                status = GloveboxStatusForm.GetInstance();
                FormDriver.Get<System.Timers.Timer>(status, "SystemStatusTimer").Enabled = false;
                left = FormDriver.Get<OvenRegion>(status, "leftOven");
                // The schedule lists are filled as the screen's Load does it.
                left.cmdReloadOvenSchedule = true;
                FormDriver.Click(status, "GloveboxStatusForm_Load");
            }

            // Start Oven on the left oven with the input image's value of input n set; returns the messages shown.
            public string[] StartWithInput(int n, string value)
            {
                string inputs = Path.Combine(Dir, "FakeINData.csv");
                string saved = File.ReadAllText(inputs);
                string[] values = saved.Trim().Split(',');
                values[n] = value;
                File.WriteAllText(inputs, string.Join(",", values) + "\n");
                try
                {
                    return DialogCloser.Show(() => FormDriver.Click(status, "leftOvenStartButton_Click")).ToArray();
                }
                finally
                {
                    File.WriteAllText(inputs, saved);
                }
            }

            // The values of the controller's ARRS elements.
            public double[] Arrs(params int[] indices)
            {
                return Values(indices.Select(i => "ARRS[" + i + "]").ToArray());
            }

            // The values of the controller's variables and array elements.
            private double[] Values(params string[] names)
            {
                IOController io = FormDriver.Get<IOController>(status, "ioController");
                return names.Select(name =>
                {
                    string reply;
                    io.DMCCommand("MG " + name, out reply);
                    return double.Parse(reply.Split('\r')[0].Trim(), CultureInfo.InvariantCulture);
                }).ToArray();
            }

            // Start Oven on the left oven with a batch id too long for a file name, so its batch log cannot be opened;
            // returns the messages shown, the start button's text and whether the oven runs.
            public List<string> StartWithBatchId(string batch)
            {
                left.UI.ovenScheduleCombobox.SelectedItem = "Quick Time Test";
                List<string> shown = DialogCloser.Show(() => FormDriver.Click(status, "leftOvenStartButton_Click"), On<OvenRunInfoForm>(form =>
                {
                    FormDriver.Get<TextBox>(form, "batchIDTextBox").Text = batch;
                    FormDriver.Get<TextBox>(form, "operatorTextBox").Text = "op1";
                    FormDriver.Click(form, "okButton_Click");
                }));
                shown.Add(FormDriver.Get<Button>(status, "leftOvenStartButton").Text);
                shown.Add(left.ovenStatus.Started.ToString());
                return shown;
            }

            // Switches the left dry pump on and off over several ticks, then on; returns the number of handlers on the
            // pump's timeout timer then and after the pump is switched off again.
            public int[] PumpTimerHandlers()
            {
                int[] counts = new int[2];
                foreach (bool on in new[] { true, false, true, false, true, false })
                {
                    left.setDryVacuumPump(on);
                    FormDriver.Call(status, "UpdatePumpDownOnTimer", left);
                    ElapsedEventHandler handlers = FormDriver.Get<ElapsedEventHandler>(left.vacTimer, "onIntervalElapsed");
                    counts[on ? 0 : 1] = handlers == null ? 0 : handlers.GetInvocationList().Length;
                }
                return counts;
            }

            // Under the culture, sends the environment settings and the left oven's pump-down set points 0.5 and 2.25 to
            // the controller; returns its pressure bounds, moisture alarm level (ARRS[0]) and those set points.
            public double[] SettingsSentUnder(string culture)
            {
                CultureInfo saved = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                try
                {
                    typeof(GloveboxStatusForm).GetField("envSettingsFileChanged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(status, true);
                    FormDriver.Call(status, "ReloadEnvSettings", FormDriver.Get<string>(typeof(GloveboxStatusForm), "EnvSettingsFilePath"));
                    FormDriver.Call(status, "startOvenPumpDown", left, 0.5, 2.25);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = saved;
                }
                // The controller's thread sends the queued ARRS values 200 ms apart.
                IOController io = FormDriver.Get<IOController>(status, "ioController");
                for (int i = 0; i < 100 && FormDriver.Get<System.Collections.Queue>(io, "syncedSetArrsValueQueue").Count > 0; i++)
                    Thread.Sleep(100);
                Thread.Sleep(500);
                return Values("UPRBND", "LWRBND", "ARRS[0]", "LVACSP", "LLWR").Select(value => Math.Round(value, 3)).ToArray();
            }

            // Sets a segment's temperature and vacuum set points.
            public void SetSegment(string schedule, int index, string tempSP, double vacuumSP)
            {
                OvenScheduleDS.SegmentRow segment = FormDriver.Get<OvenScheduleDS>(status, "ovenScheduleDS").Schedule.FindByName(schedule).GetSegmentRows()[index];
                segment.TempSP = tempSP;
                segment.VacuumSP = vacuumSP;
            }

            // Starts the left oven on the schedule, its segments made hours long each, with the batch id; ticks the
            // screen until the run ends. Returns the messages and segment texts shown, then the batch CSV's lines.
            public List<string> Run(string schedule, double hours, string batch)
            {
                foreach (OvenScheduleDS.SegmentRow segment in FormDriver.Get<OvenScheduleDS>(status, "ovenScheduleDS").Schedule.FindByName(schedule).GetSegmentRows())
                    segment.Duration = hours;
                left.UI.ovenScheduleCombobox.SelectedItem = schedule;
                List<string> shown = DialogCloser.Show(() => FormDriver.Click(status, "leftOvenStartButton_Click"), On<OvenRunInfoForm>(form =>
                {
                    FormDriver.Get<TextBox>(form, "batchIDTextBox").Text = batch;
                    FormDriver.Get<TextBox>(form, "operatorTextBox").Text = "op1";
                    FormDriver.Click(form, "okButton_Click");
                }));
                for (int i = 0; i < 120 && left.ovenStatus.Started; i++)
                {
                    FormDriver.Call(status, "SystemStatusTimer_Elapsed", null, null);
                    string segment = FormDriver.Get<TextBox>(status, "leftSegmentTextBox").Text;
                    if (left.ovenStatus.Started && !shown.Contains(segment))
                        shown.Add(segment);
                    Thread.Sleep(500);
                }
                shown.Add(FormDriver.Get<TextBox>(status, "leftOvenStatusTextBox").Text);
                string csv = Path.Combine(Dir, "Logs", "Batch", batch + ".CSV");
                shown.AddRange(File.ReadAllLines(csv));
                File.Delete(csv);
                return shown;
            }
        }

        [Fact]
        public void ATimeScheduleWithBatchLogRunsToItsEndAndWritesItsCsv()
        {
            // Two segments of 7.2 s: 50 and 60 degrees, which the WATLOW stand-in reads back as the ovens' temperatures.
            List<string> run = glovebox.Screen.Run("Quick Time Test", 0.002, "RUN" + DateTime.Now.Ticks);
            Assert.Equal(new[] { "1 of 2", "2 of 2", "Ready", "TYPE=TIME", "OPERATOR=OP1", "OVEN=LEFT", "PROFILE=QUICK TIME TEST" }, run.GetRange(0, 7));
            Assert.StartsWith("STARTED=", run[7]);
            Assert.Equal("SEGMENT,DATE,PRESSURE,TEMPERATURE", run[8]);
            Assert.Matches("^1,.*,50$", run[9]);
            Assert.Matches("^2,.*,60$", run[run.Count - 3]);
            Assert.Equal(new[] { "END", "CYCLE COMPLETED" }, run.GetRange(run.Count - 2, 2));
        }

        [Fact]
        public void TheLeftOvensPumpDownSettingsGoToItsOwnArrayElements()
        {
            // Left 22, 23, 25; right 32, 33, 35: vacuum timeout 10 min, door-open pressure log10(700) + 6, backfill 5 min.
            double[] arrs = glovebox.Screen.Arrs(22, 23, 25, 32, 33, 35);
            Assert.Equal(new[] { 600000, 8.845, 300000, 600000, 8.845, 300000 }, arrs.Select(a => Math.Round(a, 3)).ToArray());
        }

        [Fact]
        public void AStartThatFailsLeavesTheOvenStopped()
        {
            Assert.Equal(new[] { "Start Oven", "False" }, glovebox.Screen.StartWithBatchId(new string('B', 300)));
        }

        [Fact]
        public void ThePumpTimeoutTimerKeepsOneHandlerWhileThePumpIsOn()
        {
            Assert.Equal(new[] { 1, 0 }, glovebox.Screen.PumpTimerHandlers());
        }

        [Fact]
        public void AVacuumSegmentThatCoolsDownGetsItsSetPointsBackOnceReached()
        {
            // Vacuum Bake: 125, then 100 under vacuum (a cooldown), then 40, one set point for every zone; the pressure
            // set points are met at once. Each cooldown runs on zero set points until the zones are cool enough.
            for (int i = 0; i < 3; i++)
                glovebox.Screen.SetSegment("Vacuum Bake", i, new[] { "125", "100", "40" }[i], 1000);
            List<string> run = glovebox.Screen.Run("Vacuum Bake", 0.002, "VAC" + DateTime.Now.Ticks);
            Assert.Equal(new[] { "1 of 3", "2 of 3", "3 of 3", "Ready" }, run.GetRange(0, 4));
            Assert.Contains(run, line => Regex.IsMatch(line, "^2,.*,100$"));
        }

        [Fact]
        public void NumbersSentToTheControllerDoNotFollowACommaCulture()
        {
            double[] sent = glovebox.Screen.SettingsSentUnder("en-US");
            Assert.Equal(new[] { 0.5, 2.25 }, sent.Skip(3));
            Assert.Equal(sent, glovebox.Screen.SettingsSentUnder("de-DE"));
        }

        [Fact]
        public void StartOvenIsRefusedWithADoorOpenOrTheOverTemperatureInputActive()
        {
            // The left oven's inner door input (IN[1]) reads 1 when open; its over-temperature input (IN[5]) is active low.
            Assert.Equal(new[] { "Left inner door is open! Please close it.", "Failed to start: Not all doors are closed." }, glovebox.Screen.StartWithInput(1, "1"));
            Assert.Equal(new[] { "Oven Overtemp still active. Reset all alarms before starting oven." }, glovebox.Screen.StartWithInput(5, "0"));
        }
    }
}
