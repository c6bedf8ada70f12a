/*
 * Runs the main MDI window of a glovebox control application and holds its entry point. Main first
 * makes sure only one copy runs, by killing other processes with the same name and taking a named
 * mutex, and then shows the logon dialog. The window opens only if the logon leaves a true Tag on
 * this form, which IsCancel reads. Before showing the window, IsSM8500WelderPresent copies
 * glovebox settings from XML into static flags and oven types. On load the window opens the status
 * form as an MDI child, and closing that form ends the application. Menu handlers gate each
 * feature by access level, some through a database lookup and some through the cached AccessLevel.
 */
#region using

using RalraRo;
using ZalroNo;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using MELDERIX_Database;
using System.Diagnostics;
using System.IO;

#endregion using

namespace SELLALIX
{
    /// <summary>
    /// The main MDI window. The session's user name, ID, password and access level are kept on it,
    /// and the settings read at startup are kept in its static fields.
    /// </summary>
    public class SM8000: System.Windows.Forms.Form
    {
        #region Instance fields

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menu_File;
        private System.Windows.Forms.MenuItem menu_File_Exit;
        private System.Windows.Forms.MenuItem menu_Logon;
        private System.Windows.Forms.MenuItem menu_Logon_Open;
        private System.Windows.Forms.MenuItem menu_Logon_Add;
        private System.Windows.Forms.MenuItem menu_Logon_Edit;
        private System.Windows.Forms.MenuItem menu_Logon_Delete;
        private System.Windows.Forms.MenuItem menu_Glovebox;
        private System.Windows.Forms.MenuItem menu_Glovebox_Environment;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menu_Glovebox_PumpDownAndOven;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem gloveboxStatusMenuItem;
        private System.Windows.Forms.MenuItem graphDataMenuItem;
        private GloveboxStatusForm gloveboxStatusForm;
        private System.Windows.Forms.MenuItem menuItem1;
        private GraphDataForm graphDataForm;
        private System.Windows.Forms.MenuItem menu_Help;
        private System.Windows.Forms.MenuItem menu_Help_About;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menu_Batch_Reports;
        private System.Windows.Forms.MenuItem menu_Batch_Setting;
        private System.Windows.Forms.MenuItem menu_Glovebox_Calibration;
        private static bool _fCancel;
        /// <summary>
        /// Static, so the mutex taken in IsFirstInstance stays owned for the whole run of Main and
        /// can be released in its finally block.
        /// </summary>
        private static Mutex InstanceMutex;

        /// <summary>
        /// Database gateway. The settings menu handlers ask it for the current user's privilege
        /// code on every click.
        /// </summary>
        private DatabaseCentre _db = new DatabaseCentre();

        string _sUserName = string.Empty;
        string _sUserID = string.Empty;
        string _sPassword = string.Empty;
        /// <summary>
        /// -1 means no level has been set. The three is...AccessOK properties compare against this
        /// value, so at the default every check is false.
        /// </summary>
        int _iAccessLevel = -1;

        /// <summary>
        /// Filled by the settings reader before the window is shown. They are static, so they can
        /// be read through the type without an instance. If the settings file can't be read they
        /// stay false.
        /// </summary>
        public static bool oxygenAnalyzerPresentInXml = false;
        public static bool heliumAnalyzerPresentInXml = false;
        public static bool VacuumDurationPresentInXml = false;
        public static bool leftTempControllerPresentInXml = false;
        public static bool rightTempControllerPresentInXml = false;
        public static bool rear1TempControllerPresentInXml = false;
        public static bool rear2TempControllerPresentInXml = false;
        public static bool rear3TempControllerPresentInXml = false;
        public static bool rear4TempControllerPresentInXml = false;
        /// <summary>
        /// Defaults that are kept when no oven chamber matches the position. Otherwise each one is
        /// overwritten with that chamber's oven type.
        /// </summary>
        public static string leftOvenType = "Front Load";
        public static string rightOvenType = "Front Load";
        public static string rearOvenType = "Front Load";
        public static string rear2OvenType = "Front Load";
        public static string rear3OvenType = "Front Load";
        public static string rear4OvenType = "Front Load";

        /// <summary>
        /// Set when any chamber of any type sits at the matching optional position. The
        /// TempController flags differ: they also need Type "Oven".
        /// </summary>
        public static bool rear1ChamberPresentInXml = false;
        public static bool rear2ChamberPresentInXml = false;
        public static bool rear3ChamberPresentInXml = false;
        public static bool rear4ChamberPresentInXml = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls. InitLoginScreen and ShowLoginScreenToUser must follow before
        /// IsCancel can be read.
        /// </summary>
        public SM8000()
        {
            //Instance constructor, which calls the base
            //class constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Logon the system
        /// </summary>
        public void InitLoginScreen()
        {
            // Kept in a static field so that IsCancel can later reach this form through the
            // dialog's GetParent.
            _logOnDlg = new Logon();
            _logOnDlg.SetParent(this);
            _logOnDlg.SetMode("START");
        }

        /// <summary>
        /// Display login screen to the user
        /// </summary>
        public bool ShowLoginScreenToUser()
        {
            // Modal. The logon dialog is expected to record success in this form's Tag, which
            // IsCancel then reads.
            _logOnDlg.ShowDialog();
            return this.IsCancel;
        }
        #endregion

        #region Application Decleration
        /// <summary>
        /// Standard disposal pattern. components owns the main menu built in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menu_File = new System.Windows.Forms.MenuItem();
            this.gloveboxStatusMenuItem = new System.Windows.Forms.MenuItem();
            this.graphDataMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menu_File_Exit = new System.Windows.Forms.MenuItem();
            this.menu_Logon = new System.Windows.Forms.MenuItem();
            this.menu_Logon_Open = new System.Windows.Forms.MenuItem();
            this.menu_Logon_Add = new System.Windows.Forms.MenuItem();
            this.menu_Logon_Edit = new System.Windows.Forms.MenuItem();
            this.menu_Logon_Delete = new System.Windows.Forms.MenuItem();
            this.menu_Glovebox = new System.Windows.Forms.MenuItem();
            this.menu_Glovebox_Environment = new System.Windows.Forms.MenuItem();
            this.menu_Glovebox_Calibration = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menu_Glovebox_PumpDownAndOven = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menu_Batch_Reports = new System.Windows.Forms.MenuItem();
            this.menu_Batch_Setting = new System.Windows.Forms.MenuItem();
            this.menu_Help = new System.Windows.Forms.MenuItem();
            this.menu_Help_About = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_File,
            this.menu_Logon,
            this.menu_Glovebox,
            this.menuItem3,
            this.menu_Help});
            // 
            // menu_File
            // 
            this.menu_File.Index = 0;
            this.menu_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.gloveboxStatusMenuItem,
            this.graphDataMenuItem,
            this.menuItem1,
            this.menu_File_Exit});
            this.menu_File.Text = "File";
            // 
            // gloveboxStatusMenuItem
            // 
            this.gloveboxStatusMenuItem.Index = 0;
            this.gloveboxStatusMenuItem.Text = "Glovebox Status";
            this.gloveboxStatusMenuItem.Click += new System.EventHandler(this.gloveboxStatusMenuItem_Click);
            // 
            // graphDataMenuItem
            // 
            this.graphDataMenuItem.Index = 1;
            this.graphDataMenuItem.Text = "Graph Data";
            this.graphDataMenuItem.Click += new System.EventHandler(this.graphDataMenuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // menu_File_Exit
            // 
            this.menu_File_Exit.Index = 3;
            this.menu_File_Exit.Text = "Exit";
            this.menu_File_Exit.Click += new System.EventHandler(this.menu_File_Exit_Click);
            // 
            // menu_Logon
            // 
            this.menu_Logon.Index = 1;
            this.menu_Logon.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_Logon_Open,
            this.menu_Logon_Add,
            this.menu_Logon_Edit,
            this.menu_Logon_Delete});
            this.menu_Logon.Text = "Logon";
            // 
            // menu_Logon_Open
            // 
            this.menu_Logon_Open.Index = 0;
            this.menu_Logon_Open.Text = "Change User";
            this.menu_Logon_Open.Click += new System.EventHandler(this.menu_Logon_Change_Click);
            // 
            // menu_Logon_Add
            // 
            this.menu_Logon_Add.Index = 1;
            this.menu_Logon_Add.Text = "Add User";
            this.menu_Logon_Add.Click += new System.EventHandler(this.menu_Logon_Add_Click);
            // 
            // menu_Logon_Edit
            // 
            this.menu_Logon_Edit.Index = 2;
            this.menu_Logon_Edit.Text = "Edit User";
            this.menu_Logon_Edit.Click += new System.EventHandler(this.menu_Logon_Edit_Click);
            // 
            // menu_Logon_Delete
            // 
            this.menu_Logon_Delete.Index = 3;
            this.menu_Logon_Delete.Text = "Delete User";
            this.menu_Logon_Delete.Click += new System.EventHandler(this.menu_Logon_Delete_Click);
            // 
            // menu_Glovebox
            // 
            this.menu_Glovebox.Index = 2;
            this.menu_Glovebox.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_Glovebox_Environment,
            this.menu_Glovebox_Calibration,
            this.menuItem4,
            this.menu_Glovebox_PumpDownAndOven});
            this.menu_Glovebox.Text = "Glovebox";
            // 
            // menu_Glovebox_Environment
            // 
            this.menu_Glovebox_Environment.Index = 0;
            this.menu_Glovebox_Environment.Text = "Environment Settings";
            this.menu_Glovebox_Environment.Click += new System.EventHandler(this.menu_Glovebox_Environment_Click);
            // 
            // menu_Glovebox_Calibration
            // 
            this.menu_Glovebox_Calibration.Index = 1;
            this.menu_Glovebox_Calibration.Text = "Environment Calibration";
            this.menu_Glovebox_Calibration.Click += new System.EventHandler(this.menu_Glovebox_Calibration_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // menu_Glovebox_PumpDownAndOven
            // 
            this.menu_Glovebox_PumpDownAndOven.Index = 3;
            this.menu_Glovebox_PumpDownAndOven.Text = "Pump Down And Oven Settings";
            this.menu_Glovebox_PumpDownAndOven.Click += new System.EventHandler(this.menu_Glovebox_PumpDownAndOven_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_Batch_Reports,
            this.menu_Batch_Setting});
            this.menuItem3.Text = "Batch";
            // 
            // menu_Batch_Reports
            // 
            this.menu_Batch_Reports.Index = 0;
            this.menu_Batch_Reports.Text = "Reports";
            this.menu_Batch_Reports.Click += new System.EventHandler(this.menu_Batch_Reports_Click);
            // 
            // menu_Batch_Setting
            // 
            this.menu_Batch_Setting.Index = 1;
            this.menu_Batch_Setting.Text = "Settings";
            this.menu_Batch_Setting.Click += new System.EventHandler(this.menu_Batch_Setting_Click);
            // 
            // menu_Help
            // 
            this.menu_Help.Index = 4;
            this.menu_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_Help_About});
            this.menu_Help.Text = "Help";
            // 
            // menu_Help_About
            // 
            this.menu_Help_About.Index = 0;
            this.menu_Help_About.Text = "About AX5000 GloveBox";
            this.menu_Help_About.Click += new System.EventHandler(this.menu_Help_About_Click);
            // 
            // SM8000
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1200, 900);
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "SM8000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvolia Syvoto";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SM8000_Closing);
            this.Load += new System.EventHandler(this.SM8000_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Process/Event Functions

        //////////////////////////////////////////////////////////////////
        private static bool IsFirstInstance()
        {
            // create instance mutex
            InstanceMutex = new Mutex(false, "GloveBoxSoftware");

            // check if first instance
            bool fResult = InstanceMutex.WaitOne(TimeSpan.Zero, false);

            // WaitOne with a zero timeout does not block. It returns true and takes ownership only
            // when no other holder has the mutex, so a second instance gets false at once.
            return fResult;
        }
        //////////////////////////////////////////////////////////////////

        private void menu_Sch_Open_Click(object sender, System.EventArgs e)
        {
            // All four schedule handlers end in Start_Schedule_Component, which launches one
            // external program.
            Start_Schedule_Component("Change");
        }

        private void menu_Sch_Add_Click(object sender, System.EventArgs e)
        {
            Start_Schedule_Component("Add");
        }

        private void menu_Sch_Edit_Click(object sender, System.EventArgs e)
        {
            Start_Schedule_Component("Edit");
        }

        private void menu_Sch_Delete_Click(object sender, System.EventArgs e)
        {
            Start_Schedule_Component("Delete");
        }

        private void menu_Logon_Change_Click(object sender, System.EventArgs e)
        {
            // "Change" falls to the default branch of Start_Logon_Component. That opens the user
            // list in change mode with no access check.
            Start_Logon_Component("Change");
        }

        private void menu_Logon_Add_Click(object sender, System.EventArgs e)
        {
            // For Add, Start_Logon_Component only prepares the dialog. Showing it is left to this
            // handler, once the access check has passed.
            bool fResult = Start_Logon_Component("Add");
            if (!fResult)
            {
                MessageBox.Show("Only Administrator/Techicians can add new user", "ERROR CREATE NEW USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Shows the static UserInfo dialog that SetupUserDialog has just built new for Add.
            _userInfoDlg.ShowDialog();
        }

        private void menu_Logon_Edit_Click(object sender, System.EventArgs e)
        {
            bool fResult = Start_Logon_Component("Edit");
            if (!fResult)
            {
                MessageBox.Show("Only Administrator/Techicians can add edit user", "ERROR EDIT USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For Edit the same dialog instance can be reused across clicks. It is prefilled with
            // the current user's values.
            _userInfoDlg.ShowDialog();
        }

        private void menu_Logon_Delete_Click(object sender, System.EventArgs e)
        {
            // For Delete, the list dialog is shown and closed inside Start_Logon_Component, so
            // only the refusal is handled here.
            bool fResult = Start_Logon_Component("Delete");
            if (!fResult)
            {
                MessageBox.Show("Only Administrator can delete user", "ERROR DELETE USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Returns false only when the cached access level is too low. Add and Edit need
        /// isTechAccessOK (level 2 or more), and Delete needs isAdminAccessOK (level 3 or more).
        /// Any other mode string, "Change" included, opens the user list unchecked and returns
        /// true. Example: with AccessLevel 2, Add returns true and Delete returns false.
        /// </summary>
        public bool Start_Logon_Component(string sMode)
        {

            switch (sMode)
            {
                case "Add":
                    if (!isTechAccessOK)
                    {
                        return false;
                    }
                    SetupUserDialog("<[ADD]>", this);
                    break;

                case "Edit":
                    // Administrator or Technician
                    if (!isTechAccessOK)
                    {
                        return false;
                    }
                    SetupUserDialog("<[EDIT]>", this);
                    break;

                case "Delete": // Admin only
                    if (!isAdminAccessOK)
                    {
                        return false;
                    }
                    // ShowListOfUser blocks until the list dialog closes, then disposes it.
                    ShowListOfUser("<[DELETE]>", this);
                    break;

                default:
                    ShowListOfUser("<[CHANGE]>", this);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Prepares the static user dialog without showing it. Add always gets a new UserInfo, so
        /// no values from an earlier use carry over. Edit and other modes reuse the existing dialog
        /// if there is one.
        /// </summary>
        private void SetupUserDialog(string sMode, SM8000 parent)
        {
            if (sMode == "<[ADD]>" && _userInfoDlg != null)
            {
                _userInfoDlg = null;
            }

            if (_userInfoDlg == null)
            {
                _userInfoDlg = new UserInfo();
            }

            _userInfoDlg.SetParent(parent);

            // SET CURRENT USER
            _userInfoDlg.SetCurrentUser(UserName);

            switch (sMode)
            {
                case "<[ADD]>":
                    _userInfoDlg.SetMode(sMode);
                    break;

                case "<[EDIT]>":

                    _userInfoDlg.SetMode(sMode);

                    // Only the dialog's direct child controls are visited, so a control nested
                    // inside a container is not reached. Matching uses the runtime type name and
                    // the control name, so renaming either in the dialog quietly stops the
                    // prefill.
                    for (int iTextBox = 0; iTextBox < _userInfoDlg.Controls.Count; iTextBox++)
                    {
                        if (_userInfoDlg.Controls[iTextBox].GetType().Name.Equals("TextBox"))
                        {
                            switch (_userInfoDlg.Controls[iTextBox].Name)
                            {
                                case "txtUserName":
                                    _userInfoDlg.Controls[iTextBox].Text = UserName;
                                    break;
                                case "txtPassword":
                                    _userInfoDlg.Controls[iTextBox].Text = Password;
                                    break;
                                case "txtUserID":
                                    _userInfoDlg.Controls[iTextBox].Text = UserID;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (_userInfoDlg.Controls[iTextBox].GetType().Name.Equals("RadioButton"))
                        {
                            switch (_userInfoDlg.Controls[iTextBox].Name)
                            {
                                case "rbnAdmin":
                                    ((RadioButton)_userInfoDlg.Controls[iTextBox]).Checked = isAdminAccessOK;
                                    break;
                                case "rbnHighLevelAccess":
                                    ((RadioButton)_userInfoDlg.Controls[iTextBox]).Checked = isTechAccessOK;
                                    break;
                                case "rbnOperator":
                                    ((RadioButton)_userInfoDlg.Controls[iTextBox]).Checked = isOpsAccessOK;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }// EN Textbox for
                    break;
                default:
                    break;
            }
        }

        public static Logon _logOnDlg;
        /// <summary>
        /// True unless the logon dialog's parent has a Tag that converts to true. A null Tag
        /// converts to false, so a dialog closed without setting Tag counts as a cancel. A Tag that
        /// can't be converted raises an exception.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                return !Convert.ToBoolean(_logOnDlg.GetParent().Tag).Equals(true);
            }
        }
        /// <summary>
        /// Static, so every instance shares this one field. ShowListOfUser holds a dialog in it
        /// only while that dialog is open.
        /// </summary>
        private static ListOfUser _listOfUserDlg;

        /// <summary>
        /// Static. Reused between Edit clicks and replaced on each Add.
        /// </summary>
        private static UserInfo _userInfoDlg;

        /// <summary>
        /// Show List of User
        /// </summary>
        private void ShowListOfUser(string sMode, SM8000 parent)
        {
            // A new list dialog is made on each call and disposed once ShowDialog returns, so no
            // state from one mode reaches the next.
            _listOfUserDlg = new ListOfUser();
            _listOfUserDlg.SetParent(parent);
            _listOfUserDlg.SetMode(sMode);
            _listOfUserDlg.ShowDialog();
            _listOfUserDlg.Dispose();
            _listOfUserDlg = null;
        }

        #region Additional processes
        private void Start_Schedule_Component(string sMode)
        {
            // Launches the program at a fixed absolute path and returns without waiting for it.
            ProcessStartInfo psiStartSchedule = new ProcessStartInfo(@"C:\Program Files\SM8000\Schedule.exe");
            Process.Start(psiStartSchedule);
        }
        #endregion

        #region File Menu event handers

        private void menu_File_Exit_Click(object sender, EventArgs e)
        {
            // Closing the status form fires gloveboxStatusForm_Closed, which calls
            // Application.Exit. Closing this window follows.
            gloveboxStatusForm.Close();
            Close();
        }

        #endregion File Menu event handers

        #region MainForm event handlers

        //---------------------------------------------------------------------
        private void SM8000_Load(object sender, EventArgs e)
        {
            // Repeats the designer setting so the status form can be attached as an MDI child just
            // below.
            this.IsMdiContainer = true;
            // Opens the status form at startup. After a communication open failure that handler
            // returns early and leaves gloveboxStatusForm null, which is why the cleanup below
            // checks for null.
            gloveboxStatusMenuItem_Click(this, EventArgs.Empty);

            // If the temperature controller's port failed to open, the user is told, the status
            // form's closing cleanup runs when that form exists, and the window closes.
            if (TemperatureController.CommOpenFailure)
            {
                MessageBox.Show("Application Error Detected, shutting down", "Critical Application Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (gloveboxStatusForm != null)
                {
                    gloveboxStatusForm.GloveBoxStatusForm_Cleanup_OnClosing();
                }
                Close();
            }

            // Close the Splash window when the parent window is loaded.
            SplashForm.CloseForm();
        }

        private void menu_Glovebox_Environment_Click(object sender, EventArgs e)
        {
            // The settings file sits next to the executable.
            string sPath = Application.StartupPath + @"\EnvironmentSettings.xml";
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = 0;
            // The privilege code returned here decides access, not the cached AccessLevel. It is
            // compared with three enumAccessPrivilege values and also passed to the settings
            // dialog.
            nRet = _db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription);
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel) || nRet.Equals((int)enumAccessPrivilege.Operator))
            {
                try
                {
                    ZalroNo.EnvironmentSettings settings = ZalroNo.EnvironmentSettings.Deserialize(sPath);
                    ZalroNo.EnvironmentSettingsForm dialog = new ZalroNo.EnvironmentSettingsForm(settings, nRet);
                    DialogResult result = dialog.ShowDialog();
                    dialog.Dispose();
                    // Only OK writes anything back: the settings object that was handed to the
                    // dialog is serialized to the same path. Cancel leaves the file as it was. Any
                    // exception from loading, the dialog or saving ends in the message box below.
                    if (result == DialogResult.OK)
                    {
                        ZalroNo.EnvironmentSettings.Serialize(sPath, settings);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Exception: {0}", ex.Message), "ERROR");
                }
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN ENVIRONMENT SETTINGS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Set from PumpDownAndOvenSettingsForm.GetInstace on each permitted click and shown
        /// modelessly as an MDI child.
        /// </summary>
        private PumpDownAndOvenSettingsForm pumpDownAndOvenSettingsForm;

        private void menu_Glovebox_PumpDownAndOven_Click(object sender, EventArgs e)
        {
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = _db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription);
            // Admin and HighAccessLevel only. Operator is refused here, unlike in the environment
            // settings handler.
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel))
            {
                pumpDownAndOvenSettingsForm = PumpDownAndOvenSettingsForm.GetInstace();
                pumpDownAndOvenSettingsForm.MdiParent = this;
                pumpDownAndOvenSettingsForm.Show();
                pumpDownAndOvenSettingsForm.BringToFront();
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN PUMP DOWN AND OVEN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //---------------------------------------------------------------------
        private void gloveboxStatusMenuItem_Click(object sender, System.EventArgs e)
        {
            // Nothing opens while the controller port is failed, so gloveboxStatusForm keeps its
            // previous value, which is null at startup.
            if (TemperatureController.CommOpenFailure)
            {
                return;
            }
            gloveboxStatusForm = GloveboxStatusForm.GetInstance();
            gloveboxStatusForm.MdiParent = this;
            // Pins the child to the top-left corner of the MDI client area.
            gloveboxStatusForm.StartPosition = FormStartPosition.Manual;
            gloveboxStatusForm.Location = new Point(0, 0);
            // Sizes the main window to the child plus 22 pixels of width and 64 of height. A 1000
            // by 700 child gives a 1022 by 764 window.
            this.Size = new Size(gloveboxStatusForm.Size.Width + 22, gloveboxStatusForm.Size.Height + 64);
            // Closing the status form ends the whole application through
            // gloveboxStatusForm_Closed. A handler is added on every click of this menu item.
            gloveboxStatusForm.Closed += new EventHandler(gloveboxStatusForm_Closed);
            gloveboxStatusForm.Show();
            gloveboxStatusForm.BringToFront();
        }


        //---------------------------------------------------------------------
        private void graphDataMenuItem_Click(object sender, System.EventArgs e)
        {
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = _db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription);
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel))
            {
                // Admin and HighAccessLevel only. The graph form is placed at the top-left corner
                // as an MDI child.
                graphDataForm = GraphDataForm.GetInstace();
                graphDataForm.MdiParent = this;
                graphDataForm.StartPosition = FormStartPosition.Manual;
                graphDataForm.Location = new Point(0, 0);
                // Width follows the graph form but height follows the status form, so this line
                // needs gloveboxStatusForm to be set.
                this.Size = new Size(graphDataForm.Size.Width + 22, gloveboxStatusForm.Size.Height + 64);
                graphDataForm.Show();
                graphDataForm.BringToFront();
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN GRAPH DATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Set from the settings row's WelderPresent column. Unlike the other settings flags, it is
        /// a private instance field.
        /// </summary>
        private bool welderPresentInXml = false;

        /// <summary>
        /// verify whether SM8500 exists
        /// </summary>
        public void IsSM8500WelderPresent()
        {
            // The empty catch swallows any failure to read or parse the settings file. Every flag
            // then keeps its current value, which on a first run is false, or "Front Load" for the
            // oven types.
            try
            {
                GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();
                gloveboxSettingsDS.ReadXml(GloveboxStatusForm.GloveboxSettigsXmlFilePath);
                // The progress text appears only after ReadXml succeeds, so a read failure skips
                // it.
                SplashForm.UpdateProgress("Retreiving Glovebox Settings...", true);
                // Only the first Setting row is used. An empty table leaves every flag untouched.
                if(gloveboxSettingsDS.Setting.Rows != null && gloveboxSettingsDS.Setting.Rows.Count > 0)
                { 
                    GloveboxSettingsDS.SettingRow settingsRow = gloveboxSettingsDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
                    if(settingsRow != null)
                    {
                        oxygenAnalyzerPresentInXml = settingsRow.OxygenAnaPresent;
                        heliumAnalyzerPresentInXml = settingsRow.HeliumAnaPresent;
                        welderPresentInXml = settingsRow.WelderPresent;
                        VacuumDurationPresentInXml = settingsRow.VacuumDurationPresent;
                        GloveboxSettingsDS.ChamberRow[] chambers = settingsRow.GetChamberRows();

                        ChamberConfigInfo chamberConfigInfo = null;
                        foreach (GloveboxSettingsDS.ChamberRow chamberRow in chambers)
                        {
                            // Each chamber row is copied into a ChamberConfigInfo, and its
                            // Position, Type and OvenType are then tested against the fixed
                            // position names.
                            chamberConfigInfo = new ChamberConfigInfo(chamberRow.Name, chamberRow.Type, chamberRow.Position, chamberRow.OvenType, chamberRow.InnerDoorType, chamberRow.OvenID,
                                                                      chamberRow.COMPort, chamberRow.BackfillTimeout, chamberRow.VacuumTimeout, chamberRow.VacuumHighRes, chamberRow.DoorOpenPressure, chamberRow.MaxTempSP,
                                                                      chamberRow.MaxHeliumPercent, chamberRow.VacuumDuration, chamberRow.MaxOpeningTemp, chamberRow.IOPosition, chamberRow.VoltageAdj);
                            // Each presence flag latches: once a row sets it true, the guard stops
                            // later rows from resetting it to false. Oven types have no guard, so
                            // the last matching row wins. Example: rows (Left, Oven, type A) then
                            // (Left, Oven, type B) leave leftTempControllerPresentInXml true and
                            // leftOvenType equal to B.
                            if (!leftTempControllerPresentInXml)
                            {
                                leftTempControllerPresentInXml = (chamberConfigInfo.Position == "Left") & (chamberConfigInfo.Type == "Oven");
                            }
                            if((chamberConfigInfo.Position == "Left") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.leftOvenType = chamberConfigInfo.OvenType;
                            }
                            if(!rightTempControllerPresentInXml)
                            {
                                rightTempControllerPresentInXml = (chamberConfigInfo.Position == "Right") & (chamberConfigInfo.Type == "Oven");
                            }
                            if((chamberConfigInfo.Position == "Right") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.rightOvenType = chamberConfigInfo.OvenType;
                            }
                            if (!rear1TempControllerPresentInXml)
                            {
                                rear1TempControllerPresentInXml = (chamberConfigInfo.Position == "Optional 1") & (chamberConfigInfo.Type == "Oven");
                            }
                            if ((chamberConfigInfo.Position == "Optional 1") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.rearOvenType = chamberConfigInfo.OvenType;
                            }

                            if (!rear2TempControllerPresentInXml)
                            {
                                rear2TempControllerPresentInXml = (chamberConfigInfo.Position == "Optional 2") & (chamberConfigInfo.Type == "Oven");
                            }
                            if ((chamberConfigInfo.Position == "Optional 2") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.rear2OvenType = chamberConfigInfo.OvenType;
                            }

                            if(!rear3TempControllerPresentInXml)
                            {
                                rear3TempControllerPresentInXml = (chamberConfigInfo.Position == "Optional 3") & (chamberConfigInfo.Type == "Oven");
                            }
                            if((chamberConfigInfo.Position == "Optional 3") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.rear3OvenType = chamberConfigInfo.OvenType;
                            }

                            if(!rear4TempControllerPresentInXml)
                            {
                                rear4TempControllerPresentInXml = (chamberConfigInfo.Position == "Optional 4") & (chamberConfigInfo.Type == "Oven");
                            }
                            if((chamberConfigInfo.Position == "Optional 4") & (chamberConfigInfo.Type == "Oven"))
                            {
                                SM8000.rear4OvenType = chamberConfigInfo.OvenType;
                            }
                            
                            // Chamber presence needs only the position. A non-oven chamber at
                            // "Optional 1" sets rear1ChamberPresentInXml but not
                            // rear1TempControllerPresentInXml.
                            if(!rear1ChamberPresentInXml)
                            {
                                rear1ChamberPresentInXml = (chamberConfigInfo.Position == "Optional 1");
                            }

                            if(!rear2ChamberPresentInXml)
                            {
                                rear2ChamberPresentInXml = (chamberConfigInfo.Position == "Optional 2");
                            }

                            if(!rear3ChamberPresentInXml)
                            {
                                rear3ChamberPresentInXml = (chamberConfigInfo.Position == "Optional 3");
                            }

                            if(!rear4ChamberPresentInXml)
                            {
                                rear4ChamberPresentInXml = (chamberConfigInfo.Position == "Optional 4");
                            }
                        }
                    }   
                }
            }
            catch
            {
            }
        }

        #endregion MainForm event handlers

        #region Instance properties
        /// <summary>
        /// The settings menu handlers pass this name to GetAccessPrivilege, and SetupUserDialog
        /// copies it into the Edit dialog.
        /// </summary>
        public string UserName
        {
            get
            {
                return _sUserName;
            }
            set
            {
                _sUserName = value;
            }
        }

        /// <summary>
        /// Copied into the txtPassword box when the Edit dialog is prepared.
        /// </summary>
        public string Password
        {
            set
            {
                _sPassword = value;
            }
            get
            {
                return _sPassword;
            }
        }

        /// <summary>
        /// Copied into the txtUserID box when the Edit dialog is prepared.
        /// </summary>
        public string UserID
        {
            get
            {
                return _sUserID;
            }
            set
            {
                _sUserID = value;
            }
        }

        /// <summary>
        /// The levels stack. Level 1 passes only this check, 2 also passes isTechAccessOK, and 3 or
        /// more passes all three. The starting -1, or 0, passes none.
        /// </summary>
        public bool isOpsAccessOK
        {
            get
            {
                return (_iAccessLevel > 0);
            }
        }

        public bool isTechAccessOK
        {
            get
            {
                return (_iAccessLevel > 1);
            }
        }

        public bool isAdminAccessOK
        {
            get
            {
                return (_iAccessLevel > 2);
            }
        }

        /// <summary>
        /// Feeds only the three is...AccessOK checks, which the user-management menus and the Edit
        /// prefill use. The settings menus ask the database instead.
        /// </summary>
        public int AccessLevel
        {
            set
            {
                _iAccessLevel = value;
            }
            get
            {
                return _iAccessLevel;
            }
        }
        #endregion Instances properites

        /// <summary>
        /// Windows Forms dialogs and message boxes need a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Process currentproc = Process.GetCurrentProcess();

            Process[] processcoll = Process.GetProcessesByName(currentproc.ProcessName);

            // Repeats until no other process with this name is listed. Each pass asks the user,
            // kills every other match and lists again. Answering No returns before the mutex is
            // touched.
            while (processcoll.Length > 1)
            {
                if (MessageBox.Show("There are other instances of GloveBox Software running, Terminate instances?", "Terminate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                foreach (Process p in processcoll)
                {
                    if (p.Id != currentproc.Id)
                    {
                        p.Kill();
                        Logger.WriteAsWarning(string.Format("Starting GloveBox id={0}, terminating previous GloveBox instance id={1}", currentproc.Id, p.Id));
                    }
                }
                processcoll = Process.GetProcessesByName(currentproc.ProcessName);
            }

            // After the kill loop, the named mutex is checked too. Any running process that holds
            // it stops this start, whatever that process is named.
            if (!IsFirstInstance())
            {
                // quit, another instance is already running
                MessageBox.Show("Trying to start up second instance of GloveBox Software", "Only one instance is allowed to run!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Write("Trying to start up second instance of Evvolia Syvoto.  Only one instance is allowed to run.");
                return;
            }

            // This try is entered only once the mutex has been acquired on this thread, so
            // ReleaseMutex in the finally is called by the owning thread.
            try
            {

                if (Thread.CurrentThread.Name == null)
                {
                    Thread.CurrentThread.Name = "Main Thread";
                }
                
                Logger.Write("Starting up Evvolia Syvoto");

                // Raises the priority class of the whole process, which covers every thread in it.
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.RealTime;

                SM8000 toEvvoliaMainWindow = new SM8000();
                // Order matters: InitLoginScreen creates the static logon dialog that
                // ShowLoginScreenToUser and IsCancel both use.
                toEvvoliaMainWindow.InitLoginScreen();
                toEvvoliaMainWindow.ShowLoginScreenToUser();
                // A cancelled logon disposes the window and returns. The finally still releases
                // the mutex.
                if (toEvvoliaMainWindow.IsCancel)
                {
                    toEvvoliaMainWindow.Dispose();
                    toEvvoliaMainWindow = null;
                    return;
                }

                // The splash appears only after a successful logon. SM8000_Load closes it.
                SplashForm.ShowSplashScreen();
                SplashForm.UpdateProgress("Starting Application...", true);

                // Settings are read before ShowDialog so that the static flags are set before the
                // Load handler opens the status form.
                toEvvoliaMainWindow.IsSM8500WelderPresent();
                // Shown modally, so Main continues to the finally only after this window closes.
                toEvvoliaMainWindow.ShowDialog();
            }
            finally
            {
                // Releases ownership first, then closes the handle.
                InstanceMutex.ReleaseMutex();
                InstanceMutex.Close();
                // Kills each process in processcoll, as the last query of the loop above listed
                // them.
                foreach (Process p in processcoll)
                {
                    p.Kill();
                }
            }
        }

        //---------------------------------------------------------------------
        private void menu_Help_About_Click(object sender, EventArgs e)
        {
            // Modal About box, disposed once it closes.
            AboutForm dlg = new AboutForm();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        //---------------------------------------------------------------------
        private void menu_Batch_Reports_Click(object sender, EventArgs e)
        {
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = _db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription);
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel))
            {
                try
                {
                    // Modal and centred, disposed once closed. Exceptions raised while it is
                    // created or shown are reported in a message box.
                    BatchReportsForm batchMonitorForm = new BatchReportsForm();
                    batchMonitorForm.StartPosition = FormStartPosition.CenterScreen;
                    batchMonitorForm.ShowDialog();
                    batchMonitorForm.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Exception: {0}", ex.Message), "ERROR");                   
                }  
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN ENVIRONMENT SETTINGS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void menu_Batch_Setting_Click(object sender, EventArgs e)
        {
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = _db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription);
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel))
            {
                try
                {
                    // Same pattern as the reports handler: modal, centred, disposed afterwards,
                    // and any exception is shown to the user.
                    BatchLogIntervalForm batchLogIntervalForm = new BatchLogIntervalForm();
                    batchLogIntervalForm.StartPosition = FormStartPosition.CenterScreen;
                    batchLogIntervalForm.ShowDialog();
                    batchLogIntervalForm.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("Exception: {0}", ex.Message), "ERROR");
                }
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN ENVIRONMENT SETTINGS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //---------------------------------------------------------------------
        private void SM8000_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the status window was never created or its DialogResult is Abort it is left
            // alone. Otherwise it is closed first, and a Cancel result on it keeps the main window
            // open.
            if(gloveboxStatusForm != null && gloveboxStatusForm.DialogResult != DialogResult.Abort)
            {
                // The wait cursor covers the status form's own closing work, which runs inside
                // Close.
                Cursor.Current = Cursors.WaitCursor;
                gloveboxStatusForm.Close();
                if (gloveboxStatusForm.DialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        //---------------------------------------------------------------------
        private void gloveboxStatusForm_Closed(object sender, EventArgs e)
        {
            // Every close of the status form ends the application, whether it comes from its own
            // close box, from Exit or from this window's Closing handler.
            Cursor.Current = Cursors.WaitCursor;
            Application.Exit();
        }

        private void menu_Glovebox_Calibration_Click(object sender, EventArgs e)
        {
            string sAccessPrivilege = string.Empty;
            string sDescription = string.Empty;
            int nRet = (_db.GetAccessPrivilege(UserName, ref sAccessPrivilege, ref sDescription));
            if (nRet.Equals((int)enumAccessPrivilege.Admin) || nRet.Equals((int)enumAccessPrivilege.HighAccessLevel))
            {
                // Passes the oven temperature range offsets from the status form's glovebox and
                // the names of the first three entries in OvenRegion.ovens. It needs
                // gloveboxStatusForm to be set and at least three ovens in that list.
                ZalroNo.EnvironmentCalibrationForm environmentCalibrationForm = new ZalroNo.EnvironmentCalibrationForm(gloveboxStatusForm.glovebox.bOvenTempRangeOffsets,
                                                                                                                                                    OvenRegion.ovens[0].nameStr,
                                                                                                                                                    OvenRegion.ovens[1].nameStr,
                                                                                                                                                    OvenRegion.ovens[2].nameStr);
                environmentCalibrationForm.ShowDialog();
                environmentCalibrationForm.Dispose();
            }
            else
            {
                MessageBox.Show("Only Administrator and High Level User can view this item", "ERROR OPEN ENVIRONMENT CALIBRATION", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
