/*
 * Covers SM8000's start-up paths: logon against a temporary copy of the shipped user file, the
 * status screen's readings from the simulated controller, oven types taken from the settings rows,
 * and a start that meets a link failure. Form handlers are private, so FormDriver reads fields and
 * calls handlers by name, while a DialogCloser gathers the text of each message box raised inside
 * its block. Each test puts back the static state it changes, such as the settings file, the oven
 * types, the failure flag and the status timer, in a finally block, so that later tests in the
 * same process see the shipped setup.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MELDERIX_Database;
using RalraRo;
using SELLALIX;
using Xunit;
using ZalroNo;

namespace Tests
{
    public class StartupTests
    {
        [Fact]
        public void LogonAcceptsTheShippedAdministratorAndRefusesAWrongPassword()
        {
            // A fresh name for each run lets the logon work on its own copy and leaves the shipped
            // Users.xml untouched.
            string users = Path.Combine(Path.GetTempPath(), "users-" + Guid.NewGuid() + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users.xml"), users);
            // UsersFile is static, so it is pointed at the copy before the main form is built.
            DatabaseCentre.UsersFile = users;
            try
            {
                SM8000 main = new SM8000();
                // Called before the private _logOnDlg field is read on the next line.
                main.InitLoginScreen();
                Logon logon = FormDriver.Get<Logon>(main, "_logOnDlg");
                FormDriver.Get<TextBox>(logon, "txtUserName").Text = "admin";
                FormDriver.Get<TextBox>(logon, "txtPassword").Text = "admin";
                using (DialogCloser closer = new DialogCloser())
                {
                    // The wrong password raises exactly one message box, and IsCancel then stays
                    // true.
                    FormDriver.Click(logon, "btnOK_Click");
                    Assert.Single(closer.Texts);
                }
                Assert.True(main.IsCancel);

                // The shipped administrator's password logs on, clears IsCancel and sets the name
                // and access level 3.
                FormDriver.Get<TextBox>(logon, "txtPassword").Text = "admin123";
                FormDriver.Click(logon, "btnOK_Click");
                Assert.False(main.IsCancel);
                Assert.Equal("admin", main.UserName);
                Assert.Equal(3, main.AccessLevel);
            }
            finally
            {
                File.Delete(users);
            }
        }

        [Fact]
        public void StatusScreenShowsTheSimulatedReadings()
        {
            // The screen is a singleton: another test may have built it already.
            bool first = FormDriver.Get<GloveboxStatusForm>(typeof(GloveboxStatusForm), "SingletonForm") == null;
            // IsSM8500WelderPresent is called before the Load handler, in the same order the other
            // tests use.
            SM8000 main = new SM8000();
            main.IsSM8500WelderPresent();
            GloveboxStatusForm status;
            using (DialogCloser closer = new DialogCloser())
            {
                FormDriver.Click(main, "SM8000_Load");
                status = GloveboxStatusForm.GetInstance();
                // The Controller Disabled warning is checked only when this test built the
                // singleton, because it comes with that first build.
                if (first)
                    Assert.Contains("Warning: Application is in Controller Disabled mode.", closer.Texts);

                // The oxygen analyser's range settles after five polls of the simulated controller, one a second.
                Thread.Sleep(6000);
                // The timer's handler is run once by hand, with null sender and arguments, after
                // the wait.
                FormDriver.Call(status, "SystemStatusTimer_Elapsed", null, null);
            }

            // Each box shows a value taken from the simulated controller's data, in the format the
            // screen gives it, for example "50mT" for the left vacuum.
            Assert.Equal("1.50", FormDriver.Get<TextBox>(status, "envPressureCurrTextBox").Text);
            Assert.Equal("-59.95", FormDriver.Get<TextBox>(status, "moistureLevelCurrTextBox").Text);
            Assert.Equal("12.50", FormDriver.Get<TextBox>(status, "oxygenLevelCurrTextBox").Text);
            Assert.Equal("5.0", FormDriver.Get<TextBox>(status, "heliumLevelCurrTextBox").Text);
            Assert.Equal("50mT", FormDriver.Get<TextBox>(status, "leftVacPressureCurrTextBox").Text);
            Assert.Equal("758T", FormDriver.Get<TextBox>(status, "rightVacPressureCurrTextBox").Text);
            Assert.Equal("33", FormDriver.Get<TextBox>(status, "leftOvenTemp1TextBox").Text);
            Assert.Equal("Clean", FormDriver.Get<TextBox>(status, "leftChamberStatusTextBox").Text);
        }

        [Fact]
        public void EachOvenTakesTheTypeOfItsOwnSettingsRow()
        {
            // The shipped settings list the left, right and rear (Optional 1) ovens in that order, all "3 Shelf".
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GloveboxSettingsDS.xml");
            string shipped = File.ReadAllText(path);
            // The three static types are saved here because IsSM8500WelderPresent overwrites them.
            string[] types = { SM8000.leftOvenType, SM8000.rightOvenType, SM8000.rearOvenType };
            try
            {
                // Replace with a count of 1 changes only the first match. The inner call turns the
                // first "3 Shelf" into "2 Shelf", so the outer call's first match is the second
                // row, which becomes "4 Shelf", and the third row stays "3 Shelf".
                Regex shelves = new Regex("3 Shelf");
                File.WriteAllText(path, shelves.Replace(shelves.Replace(shipped, "2 Shelf", 1), "4 Shelf", 1));
                // Reading the rewritten settings sets the static type of each oven from its own
                // row.
                new SM8000().IsSM8500WelderPresent();
                Assert.Equal(new[] { "2 Shelf", "4 Shelf", "3 Shelf" }, new[] { SM8000.leftOvenType, SM8000.rightOvenType, SM8000.rearOvenType });
            }
            finally
            {
                // The shipped file and the static types are put back even if an assertion fails.
                File.WriteAllText(path, shipped);
                SM8000.leftOvenType = types[0];
                SM8000.rightOvenType = types[1];
                SM8000.rearOvenType = types[2];
            }
        }

        [Fact]
        public void ALinkFailureBeforeTheStatusScreenShutsTheStartDown()
        {
            // Its timer would shut a status screen made by another test down on the failure.
            System.Timers.Timer statusTimer = ReportTests.PauseStatusLogging();
            // The static failure flag is saved before it is forced, and restored in finally.
            bool failure = TemperatureController.CommOpenFailure;
            TemperatureController.CommOpenFailure = true;
            try
            {
                SM8000 main = new SM8000();
                using (DialogCloser closer = new DialogCloser())
                {
                    FormDriver.Click(main, "SM8000_Load");
                    // The failure gives exactly this one message and no other.
                    Assert.Equal(new[] { "Application Error Detected, shutting down" }, closer.Texts);
                }
                CancelEventArgs closing = new CancelEventArgs();
                // The closing handler is given a fresh CancelEventArgs. Cancel staying false means
                // the main form is allowed to close.
                FormDriver.Call(main, "SM8000_Closing", main, closing);
                Assert.False(closing.Cancel);
            }
            finally
            {
                TemperatureController.CommOpenFailure = failure;
                // The timer can be null, so it is only re-enabled when one was returned.
                if (statusTimer != null)
                {
                    statusTimer.Enabled = true;
                }
            }
        }
    }
}
