/*
 * The fixture points DatabaseCentre at a temporary user file with three users of levels 3, 2 and
 * 1, and the same DatabaseCentre instance is used to check what each handler stored. LogOn makes a
 * user current by setting the main form's fields directly, without the logon dialog. Stored gives
 * a user's record as "ID password level", or null when the user is not found. Dialogs are answered
 * inside DialogCloser.Show, and the message texts it gathers are compared in the order they were
 * raised. Dispose puts the static file path back and deletes the temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELDERIX_Database;
using RalraRo;
using SELLALIX;
using Xunit;
using static Tests.DialogCloser;

namespace Tests
{
    // The Logon menu's jobs through SM8000's handlers, on users of the test's own in a temporary user file.
    public class UserTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor, so this captures the path in use before
        /// the test's file replaces it.
        /// </summary>
        private readonly string oldUsers = DatabaseCentre.UsersFile;
        private readonly string users = Path.Combine(Path.GetTempPath(), "users-" + Guid.NewGuid() + ".xml");
        private readonly DatabaseCentre db = new DatabaseCentre();
        private readonly SM8000 main = new SM8000();

        public UserTests()
        {
            DatabaseCentre.UsersFile = users;
            // Levels 3, 2 and 1 match the administrator, high level and operator checks tried
            // below.
            db.AddUser("boss", "B1", "bosspw", 3);
            db.AddUser("tech", "T1", "techpw", 2);
            db.AddUser("op", "O1", "oppw", 1);
        }

        public void Dispose()
        {
            DatabaseCentre.UsersFile = oldUsers;
            File.Delete(users);
        }

        /// <summary>
        /// Sets only the four fields of the main form, with no check against the user file.
        /// </summary>
        private void LogOn(string userName, string userID, string password, int accessLevel)
        {
            main.UserName = userName;
            main.UserID = userID;
            main.Password = password;
            main.AccessLevel = accessLevel;
        }

        private string Stored(string userName)
        {
            string userID = null, password = null;
            int accessLevel = 0;
            // FindUser fills the ref values only for a user it finds. For "op" the result is "O1
            // oppw 1".
            return db.FindUser(userName, ref userID, ref password, ref accessLevel) ? userID + " " + password + " " + accessLevel : null;
        }

        [Fact]
        public void ChangeUserLogsTheChosenUserOn()
        {
            LogOn("boss", "B1", "bosspw", 3);
            DialogCloser.Show(() => FormDriver.Click(main, "menu_Logon_Change_Click"), On<ListOfUser>(list =>
            {
                ListBox names = FormDriver.Get<ListBox>(list, "lstUsers");
                // The list shows the names in the order the users were added.
                Assert.Equal(new object[] { "boss", "tech", "op" }, names.Items.Cast<object>());
                names.SelectedItem = "op";
                FormDriver.Get<TextBox>(list, "txtPassword").Text = "oppw";
                FormDriver.Click(list, "btnOK_Click");
            }));

            Assert.Equal("op", main.UserName);
            Assert.Equal("O1", main.UserID);
            Assert.Equal("oppw", main.Password);
            Assert.Equal(1, main.AccessLevel);
            // Level 1 leaves isTechAccessOK false after the change.
            Assert.False(main.isTechAccessOK);
        }

        [Fact]
        public void AddUserRefusesAnExistingNameAndSavesANewUser()
        {
            LogOn("tech", "T1", "techpw", 2);
            List<string> texts = DialogCloser.Show(() => FormDriver.Click(main, "menu_Logon_Add_Click"), On<UserInfo>(dialog =>
            {
                FormDriver.Get<TextBox>(dialog, "txtUserName").Text = "op";
                FormDriver.Get<TextBox>(dialog, "txtUserID").Text = "N1";
                FormDriver.Get<TextBox>(dialog, "txtPassword").Text = "newpw";
                FormDriver.Get<RadioButton>(dialog, "rbnHighLevelAccess").Checked = true;
                // The first save uses an existing name and is refused with one message. The dialog
                // stays open, so the second save under a new name goes ahead.
                FormDriver.Click(dialog, "btnSave_Click");
                FormDriver.Get<TextBox>(dialog, "txtUserName").Text = "newbie";
                FormDriver.Click(dialog, "btnSave_Click");
            }));

            Assert.Equal(new[] { "User op already exists" }, texts);
            // The high level radio button is stored as level 2, and the refused save left "op"
            // unchanged.
            Assert.Equal("N1 newpw 2", Stored("newbie"));
            Assert.Equal("O1 oppw 1", Stored("op"));
            Assert.Equal("tech", main.UserName);
        }

        [Fact]
        public void EditUserOpensFilledWithTheCurrentUserAndSavesTheChange()
        {
            LogOn("tech", "T1", "techpw", 2);
            string filled = null;
            DialogCloser.Show(() => FormDriver.Click(main, "menu_Logon_Edit_Click"), On<UserInfo>(dialog =>
            {
                // Joins the dialog's fields and three radio states into one string, so the
                // prefilled form is checked in one assertion.
                filled = string.Join(" ", FormDriver.Get<TextBox>(dialog, "txtUserName").Text,
                    FormDriver.Get<TextBox>(dialog, "txtUserID").Text, FormDriver.Get<TextBox>(dialog, "txtPassword").Text,
                    FormDriver.Get<RadioButton>(dialog, "rbnOperator").Checked,
                    FormDriver.Get<RadioButton>(dialog, "rbnHighLevelAccess").Checked,
                    FormDriver.Get<RadioButton>(dialog, "rbnAdmin").Checked);
                FormDriver.Get<TextBox>(dialog, "txtPassword").Text = "changed";
                FormDriver.Click(dialog, "btnSave_Click");
            }));

            Assert.Equal("tech T1 techpw False True False", filled);
            Assert.Equal("T1 changed 2", Stored("tech"));
            // Saving also updates the current user's password in the main form, and the level is
            // kept.
            Assert.Equal("changed", main.Password);
            Assert.Equal(2, main.AccessLevel);
        }

        [Fact]
        public void DeleteUserRemovesTheChosenUserAfterConfirmation()
        {
            LogOn("boss", "B1", "bosspw", 3);
            List<string> texts = DialogCloser.Show(() => FormDriver.Click(main, "menu_Logon_Delete_Click"), On<ListOfUser>(list =>
            {
                FormDriver.Get<ListBox>(list, "lstUsers").SelectedItem = "op";
                FormDriver.Click(list, "btnOK_Click");
            }));

            // The confirmation is the only message, and the deletion that follows shows it was
            // accepted.
            Assert.Equal(new[] { "Delete user op?" }, texts);
            Assert.Equal(new[] { "boss", "tech" }, db.GetUserNames());
        }

        [Fact]
        public void EachMenuRefusesALevelBelowItsOwn()
        {
            using (DialogCloser closer = new DialogCloser())
            {
                // Nobody is logged on: even the environment settings, open to operators, are refused.
                FormDriver.Click(main, "menu_Glovebox_Environment_Click");

                LogOn("op", "O1", "oppw", 1);
                // Each of these eight handlers refuses level 1 with one message.
                foreach (string handler in new[] { "menu_Logon_Add_Click", "menu_Logon_Edit_Click", "menu_Logon_Delete_Click",
                    "graphDataMenuItem_Click", "menu_Glovebox_PumpDownAndOven_Click", "menu_Batch_Reports_Click",
                    "menu_Batch_Setting_Click", "menu_Glovebox_Calibration_Click" })
                {
                    FormDriver.Click(main, handler);
                }

                // A high level user gets the user dialogs, but not Delete.
                LogOn("tech", "T1", "techpw", 2);
                // Level 2 is allowed to open both the Add and the Edit dialogs.
                Assert.True(main.Start_Logon_Component("Add"));
                Assert.True(main.Start_Logon_Component("Edit"));
                FormDriver.Click(main, "menu_Logon_Delete_Click");

                string onlyHigh = "Only Administrator and High Level User can view this item";
                // The ten texts, in order: the refusal with nobody logged on, the eight operator
                // refusals, then the Delete refusal for level 2.
                Assert.Equal(new[] { onlyHigh, "Only Administrator/Techicians can add new user",
                    "Only Administrator/Techicians can add edit user", "Only Administrator can delete user",
                    onlyHigh, onlyHigh, onlyHigh, onlyHigh, onlyHigh, "Only Administrator can delete user" }, closer.Texts);
            }
        }
    }
}
