using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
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
        public void StartOvenIsRefusedWithADoorOpenOrTheOverTemperatureInputActive()
        {
            // The left oven's inner door input (IN[1]) reads 1 when open; its over-temperature input (IN[5]) is active low.
            Assert.Equal(new[] { "Left inner door is open! Please close it.", "Failed to start: Not all doors are closed." }, glovebox.Screen.StartWithInput(1, "1"));
            Assert.Equal(new[] { "Oven Overtemp still active. Reset all alarms before starting oven." }, glovebox.Screen.StartWithInput(5, "0"));
        }
    }
}
