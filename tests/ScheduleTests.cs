using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalroNo;
using static Tests.DialogCloser;

namespace Tests
{
    public class ScheduleTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void PumpDownScheduleCreatedChangedAndDeletedEndsAsExpectedInTheXml()
        {
            string path = Path.Combine(Folder, "PumpDownScheduleDS.xml");
            // The forms write straight to this file. Its bytes are kept so that the finally block
            // can put the file back exactly as it was, even after a failed assert.
            byte[] shipped = File.ReadAllBytes(path);
            try
            {
                PumpDownAndOvenSettingsForm form = NewSettingsForm();
                ListBox list = FormDriver.Get<ListBox>(form, "pumpDownSchedulesListBox");
                using (DialogCloser closer = new DialogCloser())
                {
                    closer.Answer(() => FormDriver.Click(form, "newPumpDownScheduleButton_Click"), On<NewPumpDownScheduleForm>(dialog =>
                    {
                        FormDriver.Get<TextBox>(dialog, "scheduleNameTextBox").Text = "Leak Check";
                        FormDriver.Get<NumericUpDown>(dialog, "cyclesUpDown").Value = 5;
                        FormDriver.Get<NumericUpDown>(dialog, "backfillHoldTimeUpDown").Value = 20;
                        FormDriver.Get<NumericUpDown>(dialog, "vacuumSPUpDown").Value = 0.2m;
                        FormDriver.Get<NumericUpDown>(dialog, "vacuumHoldTimeUpDown").Value = 60;
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    Assert.Equal("Leak Check", list.SelectedItem);
                    PumpDownScheduleDS.ScheduleRow created = ReadPumpDown(path).Schedule.FindByName("Leak Check");
                    Assert.Equal(new double[] { 5, 20, 0.2, 60 }, new double[] { created.Cycles, created.BackfillHoldTime, created.VacuumSP, created.VacuumHoldTime });

                    // These are the settings form's own controls, with "Leak Check" still
                    // selected. Backfill hold time and vacuum SP are left as they were, so they
                    // must come back unchanged.
                    FormDriver.Get<NumericUpDown>(form, "cyclesNumericUpDown").Value = 7;
                    FormDriver.Get<NumericUpDown>(form, "vacuumHoldTimeUpDown").Value = 90;
                    FormDriver.Click(form, "savePumpDownScheduleButton_Click");
                    PumpDownScheduleDS.ScheduleRow changed = ReadPumpDown(path).Schedule.FindByName("Leak Check");
                    Assert.Equal(new double[] { 7, 20, 0.2, 90 }, new double[] { changed.Cycles, changed.BackfillHoldTime, changed.VacuumSP, changed.VacuumHoldTime });

                    FormDriver.Click(form, "deletePumpDownScheduleButton_Click");
                    // The delete confirmation is the only message in the whole block. The schedule
                    // is gone afterwards, so the answer given was yes.
                    Assert.Equal(new[] { "Are you sure you want to delete Pump Down schedule 'Leak Check'?" }, closer.Texts);
                }
                PumpDownScheduleDS left = ReadPumpDown(path);
                Assert.Null(left.Schedule.FindByName("Leak Check"));
                // The file as shipped holds just Quick and Standard, and Standard has 3 cycles.
                // Both must come through untouched.
                Assert.Equal(2, left.Schedule.Rows.Count);
                Assert.Equal(3, left.Schedule.FindByName("Standard").Cycles);
                Assert.Equal(new object[] { "Quick", "Standard" }, new List<object>(list.Items.Cast<object>()));
                form.Dispose();
            }
            finally
            {
                // Restored in finally so that later tests read the shipped schedules.
                File.WriteAllBytes(path, shipped);
            }
        }

        [Fact]
        public void OvenScheduleSavedExportedImportedUnderANewNameAndViewedKeepsItsTwoSegments()
        {
            // The status screen, if a test made it, reads this file again on its tick: it is paused until the file is
            // back, so that it never reads the file half written (and keeps no empty schedule list).
            System.Timers.Timer statusTimer = ReportTests.PauseStatusLogging();
            string path = Path.Combine(Folder, "OvenScheduleDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            // A unique name in the temp folder keeps runs from clashing over the exported file,
            // and the finally block deletes it.
            string export = Path.Combine(Path.GetTempPath(), "anneal-" + Guid.NewGuid() + ".TXT");
            try
            {
                PumpDownAndOvenSettingsForm form = NewSettingsForm();
                List<string[]> report = new List<string[]>();
                using (DialogCloser closer = new DialogCloser())
                {
                    closer.Answer(() => FormDriver.Click(form, "newOvenScheduleButton_Click"), On<OvenScheduleForm>(dialog =>
                    {
                        FormDriver.Get<TextBox>(dialog, "scheduleNameTextBox").Text = "Anneal";
                        FormDriver.Get<ComboBox>(dialog, "ovenTypecomboBox").SelectedItem = "3 Shelf";
                        FormDriver.Get<NumericUpDown>(dialog, "zone1SPUpDown").Value = 120;
                        FormDriver.Get<NumericUpDown>(dialog, "zone2SPUpDown").Value = 130;
                        FormDriver.Get<NumericUpDown>(dialog, "zone3SPUpDown").Value = 140;
                        FormDriver.Get<NumericUpDown>(dialog, "zone4SPUpDown").Value = 150;
                        FormDriver.Get<NumericUpDown>(dialog, "durationUpDown").Value = 1;
                        FormDriver.Get<NumericUpDown>(dialog, "durationMUpDown").Value = 30;
                        FormDriver.Get<ComboBox>(dialog, "conditionComboBox").SelectedItem = "Vacuum";
                        FormDriver.Get<NumericUpDown>(dialog, "vacuumSPUpDown").Value = 0.5m;
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    closer.Answer(() => FormDriver.Click(form, "addSegmentButton_Click"), On<OvenScheduleForm>(dialog =>
                    {
                        FormDriver.Get<NumericUpDown>(dialog, "zone1SPUpDown").Value = 200;
                        FormDriver.Get<NumericUpDown>(dialog, "durationUpDown").Value = 2;
                        FormDriver.Get<ComboBox>(dialog, "conditionComboBox").SelectedItem = "Backfill";
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    // The schedule with its added segment is saved before export, so that the
                    // export, and the copy imported from it, hold both segments.
                    FormDriver.Click(form, "saveOvenScheduleButton_Click");
                    closer.Answer(() => FormDriver.Click(form, "exportButton_Click"), OnFileDialog(export));
                    // Import opens the file dialog and then asks for a name. "Anneal Copy" lets
                    // the imported schedule sit beside the original.
                    closer.Answer(() => FormDriver.Click(form, "importButton_Click"), OnFileDialog(export), On<NewScheduleNameForm>(dialog =>
                    {
                        FormDriver.Get<TextBox>(dialog, "scheduleNameTextBox").Text = "Anneal Copy";
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    Assert.Equal("Anneal Copy", FormDriver.Get<ListBox>(form, "ovenSchedulesListBox").SelectedItem);
                    closer.Answer(() => FormDriver.Click(form, "printButton_Click"), On<ScheduleReportViewForm>(viewer =>
                    {
                        Assert.Equal("Anneal Copy", FormDriver.Get<Label>(viewer, "nameValueLabel").Text);
                        foreach (ListViewItem item in FormDriver.Get<ListView>(viewer, "segmentListView").Items)
                        {
                            List<string> line = new List<string>();
                            foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                                line.Add(sub.Text);
                            report.Add(line.ToArray());
                        }
                        FormDriver.Click(viewer, "closeButton_Click");
                    }));
                    // No message box may appear anywhere in the save, export, import and print
                    // sequence.
                    Assert.Empty(closer.Texts);
                    // The program's dialogs are disposed once read, not left to the finalizer thread, where Mono's
                    // Form.Dispose ends the process.
                    Assert.All(closer.Answered.FindAll(dialog => dialog.GetType().Namespace == "ZalroNo"), dialog => Assert.True(dialog.IsDisposed));
                }

                // Each entry is SegIndex;TempSP;Duration;Condition;VacuumSP. Duration is in hours,
                // so 1 h + 30 min = 1.5. The added segment set only zone 1 to 200, yet all four
                // zones are expected to hold 200. Its minutes were left at 0, giving 2, and
                // Backfill stores a vacuum set point of 0.
                string[] expected = { "1;120,130,140,150;1.5;Vacuum;0.5", "2;200,200,200,200;2;Backfill;0" };
                OvenScheduleDS saved = ReadOven(path);
                Assert.Equal(expected, Segments(saved.Schedule.FindByName("Anneal")));
                Assert.Equal(expected, Segments(saved.Schedule.FindByName("Anneal Copy")));
                Assert.Equal("3 Shelf", saved.Schedule.FindByName("Anneal Copy").OvenType);
                // Viewer columns are index, hh:mm, condition, vacuum SP, then the four zones. 1.5
                // h shows as "01:30". For a Backfill segment the vacuum column shows "Backfill"
                // and no number.
                Assert.Equal(new[] { "1", "01:30", "Vacuum", "0.5", "120", "130", "140", "150" }, report[0]);
                Assert.Equal(new[] { "2", "02:00", "Backfill", "Backfill", "200", "200", "200", "200" }, report[1]);
                Assert.Equal(2, report.Count);

                // Deleting the original takes its segments along; the copy keeps its own.
                FormDriver.Get<ListBox>(form, "ovenSchedulesListBox").SelectedItem = "Anneal";
                using (DialogCloser closer = new DialogCloser())
                {
                    FormDriver.Click(form, "deleteOvenScheduleButton_Click");
                }
                // Checking the raw XML rather than FindByName shows that no row at all, schedule
                // or segment, still carries the deleted name.
                Assert.DoesNotContain("<ScheduleName>Anneal</ScheduleName>", File.ReadAllText(path));
                // The copy must still have both segments, so the delete removed only the rows of
                // the original.
                Assert.Equal(expected, Segments(ReadOven(path).Schedule.FindByName("Anneal Copy")));
                form.Dispose();
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
                File.Delete(export);
                if (statusTimer != null)
                {
                    statusTimer.Enabled = true;
                }
            }
        }

        [Fact]
        public void FirstOvenScheduleIsCreatedAfterChoosingItsOvenTypeAndTheEmptyListCloses()
        {
            // The status screen, if a test made it, reads this file again on its tick: it is paused until the file is
            // back, so that it never reads the file half written (and keeps no empty schedule list).
            System.Timers.Timer statusTimer = ReportTests.PauseStatusLogging();
            string path = Path.Combine(Folder, "OvenScheduleDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            // An empty data set leaves the form with no oven schedules. The oven type then has to
            // be chosen and saved on the form before the first schedule can be made.
            new OvenScheduleDS().WriteXml(path);
            try
            {
                PumpDownAndOvenSettingsForm form = NewSettingsForm();
                using (DialogCloser closer = new DialogCloser())
                {
                    FormDriver.Get<ComboBox>(form, "ovenTypeComboBox").SelectedItem = "3 Shelf";
                    FormDriver.Click(form, "saveOvenScheduleButton_Click");
                    closer.Answer(() => FormDriver.Click(form, "newOvenScheduleButton_Click"), On<OvenScheduleForm>(dialog =>
                    {
                        FormDriver.Get<TextBox>(dialog, "scheduleNameTextBox").Text = "First";
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    Assert.Empty(closer.Texts);
                }
                Assert.NotNull(ReadOven(path).Schedule.FindByName("First"));
                form.Dispose();

                // The file is emptied again after "First" was saved, so that a form which opens
                // with an empty list can still close without a message or an exception.
                new OvenScheduleDS().WriteXml(path);
                form = NewSettingsForm();
                FormDriver.Click(form, "closeButton_Click");
                form.Dispose();
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
                if (statusTimer != null)
                {
                    statusTimer.Enabled = true;
                }
            }
        }

        [Fact]
        public void TypedOverTemperatureLimitIsHeldToItsRange()
        {
            PumpDownAndOvenSettingsForm form = NewSettingsForm();
            NumericUpDown limit = FormDriver.Get<NumericUpDown>(form, "OverTempAbortUpDown");
            System.Timers.Timer timer = FormDriver.Get<System.Timers.Timer>(form, "SystemPumpDownTimer");
            // 150 is typed past the limit's maximum and does not go through Value. The elapsed
            // handler has to pull it back to 100 and stop the timer that was started just before.
            limit.Text = "150";
            timer.Start();
            // The handler is called directly with a null sender and null args, so it must use
            // neither.
            FormDriver.Call(form, "SystemPumpDownTimer_Elapsed", null, null);
            Assert.Equal(100, limit.Value);
            Assert.False(timer.Enabled);
            // Text that is not a number must leave the last valid value, 100, in place.
            limit.Text = "1x";
            timer.Start();
            FormDriver.Call(form, "SystemPumpDownTimer_Elapsed", null, null);
            Assert.Equal(100, limit.Value);
            Assert.False(timer.Enabled);
            form.Dispose();
        }

        [Fact]
        public void NewOvenScheduleDialogOpensWithoutTheGloveboxSettingsFile()
        {
            string path = Path.Combine(Folder, "GloveboxSettingsDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            // The file is removed so that the dialog is built without it. The oven assignment list
            // must then be empty, not throw.
            File.Delete(path);
            try
            {
                using (DialogCloser closer = new DialogCloser())
                {
                    OvenScheduleForm dialog = new OvenScheduleForm();
                    Assert.Equal(0, FormDriver.Get<ComboBox>(dialog, "ovenAssignmentComboBox").Items.Count);
                    dialog.Dispose();
                }
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
            }
        }

        [Fact]
        public void OvenScheduleDialogRefusesAZeroDurationForATimeSchedule()
        {
            string path = Path.Combine(Folder, "OvenScheduleDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            try
            {
                PumpDownAndOvenSettingsForm form = NewSettingsForm();
                using (DialogCloser closer = new DialogCloser())
                {
                    closer.Answer(() => FormDriver.Click(form, "newOvenScheduleButton_Click"), On<OvenScheduleForm>(dialog =>
                    {
                        FormDriver.Get<TextBox>(dialog, "scheduleNameTextBox").Text = "No Time";
                        // Hours and minutes are both zero here. The dialog must refuse this, and
                        // DialogResult None shows that it stayed open.
                        FormDriver.Get<NumericUpDown>(dialog, "durationUpDown").Value = 0;
                        FormDriver.Get<NumericUpDown>(dialog, "durationMUpDown").Value = 0;
                        FormDriver.Click(dialog, "okButton_Click");
                        Assert.Equal(DialogResult.None, dialog.DialogResult);
                        FormDriver.Get<NumericUpDown>(dialog, "durationUpDown").Value = 1;
                        // With the duration now valid, an empty segment number is the only thing
                        // left to refuse.
                        FormDriver.Get<TextBox>(dialog, "txbSegNum").Text = "";
                        FormDriver.Click(dialog, "okButton_Click");
                        Assert.Equal(DialogResult.None, dialog.DialogResult);
                        FormDriver.Click(dialog, "cancelButton_Click");
                    }));
                    Assert.Equal(new[] { "Segment duration cannot be zero!", "Please enter a segment number." }, closer.Texts);
                }
                Assert.DoesNotContain("No Time", FormDriver.Get<ListBox>(form, "ovenSchedulesListBox").Items.Cast<object>());
                // A cancelled dialog must not write the file, not even the same content.
                Assert.Equal(shipped, File.ReadAllBytes(path));
                form.Dispose();
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
            }
        }

        // A new settings form on the current files, built by GetInstace as the Glovebox menu does.
        private static PumpDownAndOvenSettingsForm NewSettingsForm()
        {
            // GetInstace hands back the form kept in this private static field, which an earlier
            // test may already have disposed; clearing it makes every test build a fresh form that
            // reads the files as they are now.
            typeof(PumpDownAndOvenSettingsForm).GetField("SingletonForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return PumpDownAndOvenSettingsForm.GetInstace();
        }

        private static PumpDownScheduleDS ReadPumpDown(string path)
        {
            PumpDownScheduleDS ds = new PumpDownScheduleDS();
            ds.ReadXml(path);
            return ds;
        }

        private static OvenScheduleDS ReadOven(string path)
        {
            OvenScheduleDS ds = new OvenScheduleDS();
            ds.ReadXml(path);
            return ds;
        }

        private static string[] Segments(OvenScheduleDS.ScheduleRow schedule)
        {
            List<string> segments = new List<string>();
            foreach (OvenScheduleDS.SegmentRow row in schedule.GetSegmentRows())
                segments.Add(string.Join(";", row.SegIndex, row.TempSP, row.Duration, row.Condition, row.VacuumSP));
            return segments.ToArray();
        }
    }
}
