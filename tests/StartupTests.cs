using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MELDERIX_Database;
using RalraRo;
using SELLALIX;
using Xunit;

namespace Tests
{
    public class StartupTests
    {
        [Fact]
        public void LogonAcceptsTheShippedAdministratorAndRefusesAWrongPassword()
        {
            string users = Path.Combine(Path.GetTempPath(), "users-" + Guid.NewGuid() + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users.xml"), users);
            DatabaseCentre.UsersFile = users;
            try
            {
                SM8000 main = new SM8000();
                main.InitLoginScreen();
                Logon logon = FormDriver.Get<Logon>(main, "_logOnDlg");
                FormDriver.Get<TextBox>(logon, "txtUserName").Text = "admin";
                FormDriver.Get<TextBox>(logon, "txtPassword").Text = "admin";
                using (DialogCloser closer = new DialogCloser())
                {
                    FormDriver.Click(logon, "btnOK_Click");
                    Assert.Single(closer.Texts);
                }
                Assert.True(main.IsCancel);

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
            SM8000 main = new SM8000();
            main.IsSM8500WelderPresent();
            GloveboxStatusForm status;
            using (DialogCloser closer = new DialogCloser())
            {
                FormDriver.Click(main, "SM8000_Load");
                status = GloveboxStatusForm.GetInstance();
                if (first)
                    Assert.Contains("Warning: Application is in Controller Disabled mode.", closer.Texts);

                // The oxygen analyser's range settles after five polls of the simulated controller, one a second.
                Thread.Sleep(6000);
                FormDriver.Call(status, "SystemStatusTimer_Elapsed", null, null);
            }

            Assert.Equal("1.50", FormDriver.Get<TextBox>(status, "envPressureCurrTextBox").Text);
            Assert.Equal("-59.95", FormDriver.Get<TextBox>(status, "moistureLeveCurrlTextBox").Text);
            Assert.Equal("12.50", FormDriver.Get<TextBox>(status, "oxygenLevelCurrTextBox").Text);
            Assert.Equal("5.0", FormDriver.Get<TextBox>(status, "heliumLevelCurrTextBox").Text);
            Assert.Equal("50mT", FormDriver.Get<TextBox>(status, "leftVacPressureCurrTextBox").Text);
            Assert.Equal("758T", FormDriver.Get<TextBox>(status, "rightVacPressureCurrTextBox").Text);
            Assert.Equal("33", FormDriver.Get<TextBox>(status, "leftOvenTemp1TextBox").Text);
            Assert.Equal("Clean", FormDriver.Get<TextBox>(status, "leftChamberStatusTextBox").Text);
        }
    }
}
