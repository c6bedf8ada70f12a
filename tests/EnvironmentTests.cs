/*
 * Drives the glovebox environment and calibration dialogs through FormDriver and DialogCloser and
 * checks what they save and what the status screen shows. Each test keeps the bytes of a shipped
 * settings file and writes them back in finally, because the dialogs write those files in the base
 * directory. The main form SM8000 is built with an admin user and the users file from the same
 * folder; DialogCloser's On handlers answer the dialogs by setting controls and clicking OK by
 * handler name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MELDERIX_Database;
using SELLALIX;
using Xunit;
using ZalroNo;
using static Tests.DialogCloser;

namespace Tests
{
    public class EnvironmentTests
    {
        /// <summary>
        /// The shipped XML files are read and restored here, next to the test assembly.
        /// </summary>
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void SettingsDialogOkWritesWhatWasEnteredAndALowLimitRaisedPastTheHighOnePushesItUp()
        {
            string path = Path.Combine(Folder, "EnvironmentSettings.xml");
            // Kept as bytes so finally restores the file exactly.
            byte[] shipped = File.ReadAllBytes(path);
            // Points the user database at the copy beside the tests before the main form is built.
            DatabaseCentre.UsersFile = Path.Combine(Folder, "Users.xml");
            SM8000 main = new SM8000();
            main.UserName = "admin";
            try
            {
                using (DialogCloser closer = new DialogCloser())
                {
                    // Answer runs the menu click and handles the EnvironmentSettingsForm that it
                    // opens with the given action.
                    closer.Answer(() => FormDriver.Click(main, "menu_Glovebox_Environment_Click"), On<EnvironmentSettingsForm>(dialog =>
                    {
                        // The shipped limits are 1.0 and 2.0; raising the low one to 2.5 pushes the high one to 3.0.
                        FormDriver.Get<NumericUpDown>(dialog, "envLowLimitUpDown").Value = 2.5m;
                        FormDriver.Get<NumericUpDown>(dialog, "oxygenAlarmLevelUpDown").Value = 850;
                        FormDriver.Click(dialog, "okButton_Click");
                    }));
                    // No message box was shown, and the dialog was disposed after OK.
                    Assert.Empty(closer.Texts);
                    Assert.True(closer.Answered[0].IsDisposed);
                }

                // Reads the file back, so what was written to disk is checked, not only the form's
                // object.
                EnvironmentSettings saved = EnvironmentSettings.Deserialize(path);
                Assert.Equal(2.5, saved.EnvPressureLowLimit);
                Assert.Equal(3.0, saved.EnvPressureHighLimit);
                Assert.Equal(850, saved.OxygenAlarmLevel);
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
            }
        }

        [Fact]
        public void PercentOxygenGroupIsSavedOnOkAndHiddenBelowTheOlisLevel()
        {
            string path = Path.Combine(Folder, "GloveboxSettingsDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            // An oxygen analyser of the percent type, and a welder, so the percent group shows its alarm and inhibit.
            File.WriteAllText(path, File.ReadAllText(path).Replace("Teledyne (PPM)", "Teledyne (%)").Replace("<WelderPresent>false", "<WelderPresent>true"));
            try
            {
                EnvironmentSettings settings = EnvironmentSettings.Deserialize(Path.Combine(Folder, "EnvironmentSettings.xml"));
                // At SERVICE level the percent group is shown; the dialog is shown before its
                // controls are set.
                using (EnvironmentSettingsForm dialog = new EnvironmentSettingsForm(settings, (int)GloveboxAccessLevel.SERVICE))
                {
                    dialog.Show();
                    FormDriver.Get<NumericUpDown>(dialog, "oxygenAlarmLevel2UpDown").Value = 12.5m;
                    FormDriver.Get<NumericUpDown>(dialog, "oxygenInhibit2UpDown").Value = 3.5m;
                    FormDriver.Get<CheckBox>(dialog, "ckbIgnoreO2WI2").Checked = true;
                    FormDriver.Click(dialog, "okButton_Click");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
                // OK writes into the settings object passed in; the three values are compared as
                // one array, so one failure shows all three.
                Assert.Equal(new object[] { 12.5, 3.5, true }, new object[] { settings.OxygenAlarmLevel2, settings.OxygenWeldInhibit2, settings.OxygenWeldInhibitIgnore2 });

                // An operator sees only the pressure limits.
                using (EnvironmentSettingsForm dialog = new EnvironmentSettingsForm(settings, 1))
                {
                    dialog.Show();
                    // At level 1 the second oxygen group is hidden.
                    Assert.False(FormDriver.Get<GroupBox>(dialog, "oxygenGroupBox2").Visible);
                }
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
            }
        }

        [Fact]
        public void CalibrationDialogWritesOffsetsThatTheStatusScreenAppliesOnItsThirdTick()
        {
            string path = Path.Combine(Folder, "EnvCalibrationDS.xml");
            byte[] shipped = File.ReadAllBytes(path);
            DatabaseCentre.UsersFile = Path.Combine(Folder, "Users.xml");
            SM8000 main = new SM8000();
            main.UserName = "admin";
            main.IsSM8500WelderPresent();
            GloveboxStatusForm status;
            // The closer answers any box that Load shows; the status screen is then taken from
            // GloveboxStatusForm.GetInstance.
            using (DialogCloser closer = new DialogCloser())
            {
                FormDriver.Click(main, "SM8000_Load");
                status = GloveboxStatusForm.GetInstance();
            }
            try
            {
                using (DialogCloser closer = new DialogCloser())
                {
                    closer.Answer(() => FormDriver.Click(main, "menu_Glovebox_Calibration_Click"), On<EnvironmentCalibrationForm>(dialog =>
                    {
                        FormDriver.Get<NumericUpDown>(dialog, "pressureOffsetUpDown").Value = 0.25m;
                        // The shipped offsets are not by zone, so the ovens show their band offsets; the first is 0-50 °C.
                        FormDriver.Get<NumericUpDown>(dialog, "lfOffset1UpDown").Value = 3;
                        FormDriver.Get<NumericUpDown>(dialog, "rrOffset1UpDown").Value = -2;
                        FormDriver.Click(dialog, "okButton_Click");
                    }));

                    // The status timer's handler is called directly three times with null sender
                    // and arguments; per the test name, the offsets take effect on the third tick.
                    for (int tick = 0; tick < 3; tick++)
                    {
                        FormDriver.Call(status, "SystemStatusTimer_Elapsed", null, null);
                    }
                }

                // The shown pressure and left oven temperature include the offsets just entered,
                // and the rear oven's first offset range holds -2.
                Assert.Equal("1.75", FormDriver.Get<TextBox>(status, "envPressureCurrTextBox").Text);
                Assert.Equal("36", FormDriver.Get<TextBox>(status, "leftOvenTemp1TextBox").Text);
                Assert.Equal(-2, FormDriver.Get<OvenRegion>(status, "rear1Oven").zoneTemp.offsetRange[0]);
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
                // Reloads the offsets from the restored file, so the shared status screen drops
                // the test's offsets.
                FormDriver.Call(status, "ReadEnvironmentOffsetInfo");
            }
        }
    }
}
