// Stand-in for the outside logon dialogs that SM8000.cs uses (namespace RalraRo): Logon (the logon at start),
// UserInfo (add and edit a user) and ListOfUser (change and delete users). They keep the users in
// MELDERIX_Database.DatabaseCentre (DatabaseCentre.cs) and hand the logged-on user to the parent form's public
// UserName, UserID, Password and AccessLevel properties.

#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using MELDERIX_Database;

#endregion using

namespace RalraRo
{
    /// <summary>
    /// Sets the logged-on user on the parent form. The parent (SM8000) lives in the exe, so its
    /// UserName, UserID, Password and AccessLevel properties are reached by reflection.
    /// </summary>
    internal class ParentUser
    {
        public static void Set(Form parent, string userName, string userID, string password, int accessLevel)
        {
            Type parentType = parent.GetType();
            parentType.GetProperty("UserName").SetValue(parent, userName, null);
            parentType.GetProperty("UserID").SetValue(parent, userID, null);
            parentType.GetProperty("Password").SetValue(parent, password, null);
            parentType.GetProperty("AccessLevel").SetValue(parent, accessLevel, null);
        }

        /// <summary>
        /// Reads the user from the store and sets it on the parent.
        /// </summary>
        public static void LogOn(Form parent, DatabaseCentre db, string userName)
        {
            string sUserID = string.Empty;
            string sPassword = string.Empty;
            int iAccessLevel = 0;
            db.FindUser(userName, ref sUserID, ref sPassword, ref iAccessLevel);
            Set(parent, userName, sUserID, sPassword, iAccessLevel);
        }
    }

    /// <summary>
    /// Logon dialog. A right user name and password log the user on: the parent gets the user and
    /// its Tag becomes true. Cancel leaves the Tag as it was.
    /// </summary>
    public class Logon : Form
    {
        #region Instance fields

        private System.ComponentModel.IContainer components = null;
        private Label lblUserName;
        private Label lblPassword;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        private Form _parent;
        private string _sMode = string.Empty;
        private DatabaseCentre _db = new DatabaseCentre();

        #endregion Instance fields

        #region Constructor

        public Logon()
        {
            InitializeComponent();
        }

        #endregion Constructor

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
        private void InitializeComponent()
        {
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(16, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(80, 20);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(104, 18);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(16, 52);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(104, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(189, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // Logon
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 128);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Logon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logon";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Public methods

        public void SetParent(Form parent)
        {
            _parent = parent;
        }

        public Form GetParent()
        {
            return _parent;
        }

        /// <summary>
        /// "START": the logon at program start; the parent is not logged on until a right
        /// password is given.
        /// </summary>
        public void SetMode(string mode)
        {
            _sMode = mode;
            if (_sMode == "START")
            {
                _parent.Tag = false;
            }
        }

        #endregion Public methods

        #region Event handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!_db.CheckPassword(txtUserName.Text, txtPassword.Text))
            {
                MessageBox.Show("Invalid user name or password", "LOGON ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
                return;
            }

            ParentUser.LogOn(_parent, _db, txtUserName.Text);
            _parent.Tag = true;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Event handlers
    }

    /// <summary>
    /// User dialog. "<[ADD]>" saves a new user; "<[EDIT]>" opens with the current user and saves
    /// its changes (the parent then holds the changed user).
    /// </summary>
    public class UserInfo : Form
    {
        #region Constants

        private const string MODE_ADD = "<[ADD]>";
        private const string MODE_EDIT = "<[EDIT]>";

        #endregion Constants

        #region Instance fields

        private System.ComponentModel.IContainer components = null;
        private Label lblUserName;
        private Label lblUserID;
        private Label lblPassword;
        private Label lblAccessLevel;
        private TextBox txtUserName;
        private TextBox txtUserID;
        private TextBox txtPassword;
        private RadioButton rbnAdmin;
        private RadioButton rbnHighLevelAccess;
        private RadioButton rbnOperator;
        private Button btnSave;
        private Button btnCancel;

        private Form _parent;
        private string _sMode = string.Empty;
        private string _sCurrentUser = string.Empty;
        private DatabaseCentre _db = new DatabaseCentre();

        #endregion Instance fields

        #region Constructor

        public UserInfo()
        {
            InitializeComponent();
        }

        #endregion Constructor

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
        private void InitializeComponent()
        {
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblAccessLevel = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.rbnAdmin = new System.Windows.Forms.RadioButton();
            this.rbnHighLevelAccess = new System.Windows.Forms.RadioButton();
            this.rbnOperator = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(16, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(80, 20);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(104, 18);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(176, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblUserID
            // 
            this.lblUserID.Location = new System.Drawing.Point(16, 52);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(80, 20);
            this.lblUserID.TabIndex = 2;
            this.lblUserID.Text = "User ID";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(104, 50);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(176, 20);
            this.txtUserID.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(16, 84);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(104, 82);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(176, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // lblAccessLevel
            // 
            this.lblAccessLevel.Location = new System.Drawing.Point(16, 116);
            this.lblAccessLevel.Name = "lblAccessLevel";
            this.lblAccessLevel.Size = new System.Drawing.Size(80, 20);
            this.lblAccessLevel.TabIndex = 6;
            this.lblAccessLevel.Text = "Access Level";
            // 
            // rbnOperator
            // 
            this.rbnOperator.Checked = true;
            this.rbnOperator.Location = new System.Drawing.Point(104, 114);
            this.rbnOperator.Name = "rbnOperator";
            this.rbnOperator.Size = new System.Drawing.Size(176, 20);
            this.rbnOperator.TabIndex = 7;
            this.rbnOperator.TabStop = true;
            this.rbnOperator.Text = "Operator";
            // 
            // rbnHighLevelAccess
            // 
            this.rbnHighLevelAccess.Location = new System.Drawing.Point(104, 138);
            this.rbnHighLevelAccess.Name = "rbnHighLevelAccess";
            this.rbnHighLevelAccess.Size = new System.Drawing.Size(176, 20);
            this.rbnHighLevelAccess.TabIndex = 8;
            this.rbnHighLevelAccess.Text = "High Level Access";
            // 
            // rbnAdmin
            // 
            this.rbnAdmin.Location = new System.Drawing.Point(104, 162);
            this.rbnAdmin.Name = "rbnAdmin";
            this.rbnAdmin.Size = new System.Drawing.Size(176, 20);
            this.rbnAdmin.TabIndex = 9;
            this.rbnAdmin.Text = "Administrator";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(124, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 24);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            // 
            // UserInfo
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblAccessLevel);
            this.Controls.Add(this.rbnOperator);
            this.Controls.Add(this.rbnHighLevelAccess);
            this.Controls.Add(this.rbnAdmin);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Public methods

        public void SetParent(Form parent)
        {
            _parent = parent;
        }

        public void SetCurrentUser(string userName)
        {
            _sCurrentUser = userName;
        }

        /// <summary>
        /// "<[ADD]>" opens empty; in "<[EDIT]>" the parent fills the controls with the current user
        /// (SM8000.SetupUserDialog, by the controls' names). It sets the level buttons in their order in
        /// Controls (Operator, High Level Access, Administrator), so the user's highest level stays checked.
        /// </summary>
        public void SetMode(string mode)
        {
            _sMode = mode;
            switch (_sMode)
            {
                case MODE_ADD:
                    this.Text = "Add User";
                    txtUserName.Text = string.Empty;
                    txtUserID.Text = string.Empty;
                    txtPassword.Text = string.Empty;
                    rbnOperator.Checked = true;
                    break;

                case MODE_EDIT:
                    this.Text = "Edit User";
                    break;

                default:
                    break;
            }
        }

        #endregion Public methods

        #region Event handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Length == 0 || txtUserID.Text.Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("User name, user ID and password must all be filled in", "ERROR SAVE USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int iAccessLevel = 1;
            if (rbnAdmin.Checked)
            {
                iAccessLevel = 3;
            }
            else if (rbnHighLevelAccess.Checked)
            {
                iAccessLevel = 2;
            }

            switch (_sMode)
            {
                case MODE_ADD:
                    if (!_db.AddUser(txtUserName.Text, txtUserID.Text, txtPassword.Text, iAccessLevel))
                    {
                        MessageBox.Show("User " + txtUserName.Text + " already exists", "ERROR CREATE NEW USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;

                case MODE_EDIT:
                    if (!_db.UpdateUser(_sCurrentUser, txtUserName.Text, txtUserID.Text, txtPassword.Text, iAccessLevel))
                    {
                        MessageBox.Show("User " + txtUserName.Text + " already exists", "ERROR EDIT USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The edited user is the logged-on one.
                    _sCurrentUser = txtUserName.Text;
                    ParentUser.Set(_parent, txtUserName.Text, txtUserID.Text, txtPassword.Text, iAccessLevel);
                    break;

                default:
                    return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Event handlers
    }

    /// <summary>
    /// List of the users. "<[CHANGE]>" logs the chosen user on when its password is given;
    /// "<[DELETE]>" removes the chosen user after a confirmation.
    /// </summary>
    public class ListOfUser : Form
    {
        #region Constants

        private const string MODE_CHANGE = "<[CHANGE]>";
        private const string MODE_DELETE = "<[DELETE]>";

        #endregion Constants

        #region Instance fields

        private System.ComponentModel.IContainer components = null;
        private Label lblUsers;
        private ListBox lstUsers;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        private Form _parent;
        private string _sMode = string.Empty;
        private DatabaseCentre _db = new DatabaseCentre();

        #endregion Instance fields

        #region Constructor

        public ListOfUser()
        {
            InitializeComponent();
        }

        #endregion Constructor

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
        private void InitializeComponent()
        {
            this.lblUsers = new System.Windows.Forms.Label();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUsers
            // 
            this.lblUsers.Location = new System.Drawing.Point(16, 12);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(248, 20);
            this.lblUsers.TabIndex = 0;
            this.lblUsers.Text = "Users";
            // 
            // lstUsers
            // 
            this.lstUsers.Location = new System.Drawing.Point(16, 34);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(248, 134);
            this.lstUsers.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(16, 182);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(104, 180);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(108, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(189, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // ListOfUser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 256);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListOfUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "List Of Users";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Public methods

        public void SetParent(Form parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// "<[CHANGE]>" asks for the chosen user's password; "<[DELETE]>" needs none.
        /// </summary>
        public void SetMode(string mode)
        {
            _sMode = mode;
            switch (_sMode)
            {
                case MODE_CHANGE:
                    this.Text = "Change User";
                    lblUsers.Text = "Choose the user to log on";
                    btnOK.Text = "Logon";
                    break;

                case MODE_DELETE:
                    this.Text = "Delete User";
                    lblUsers.Text = "Choose the user to delete";
                    btnOK.Text = "Delete";
                    lblPassword.Visible = false;
                    txtPassword.Visible = false;
                    break;

                default:
                    break;
            }

            lstUsers.Items.Clear();
            lstUsers.Items.AddRange(_db.GetUserNames());
        }

        #endregion Public methods

        #region Event handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstUsers.SelectedItem == null)
            {
                MessageBox.Show("Please choose a user", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sUserName = lstUsers.SelectedItem.ToString();

            switch (_sMode)
            {
                case MODE_CHANGE:
                    if (!_db.CheckPassword(sUserName, txtPassword.Text))
                    {
                        MessageBox.Show("Invalid password", "ERROR CHANGE USER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPassword.Text = string.Empty;
                        txtPassword.Focus();
                        return;
                    }
                    ParentUser.LogOn(_parent, _db, sUserName);
                    break;

                case MODE_DELETE:
                    if (MessageBox.Show("Delete user " + sUserName + "?", "DELETE USER", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    _db.DeleteUser(sUserName);
                    break;

                default:
                    return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        #endregion Event handlers
    }
}
