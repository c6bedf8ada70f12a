// Stand-in for the outside MELDERIX_Database library: DatabaseCentre, the user store that SM8000.cs asks for a
// user's access privilege and that the logon dialogs (LogonDialogs.cs) use to check, add, change and delete users.
// The users are kept in Users.xml beside the exe: name, id, password and access level
// (1 operator, 2 high level access, 3 administrator).

#region using

using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

#endregion using

namespace MELDERIX_Database
{
    /// <summary>
    /// The user store. Every call reads the user file again (and a change writes it back), so all
    /// instances see the same users.
    /// </summary>
    public class DatabaseCentre
    {
        #region Constants

        private const string USERS = "Users";
        private const string USER = "User";
        private const string USER_NAME = "UserName";
        private const string USER_ID = "UserID";
        private const string PASSWORD = "Password";
        private const string ACCESS_LEVEL = "AccessLevel";

        #endregion Constants

        #region Static fields

        private static string _sUsersFile = Application.StartupPath + @"\Users.xml";

        #endregion Static fields

        #region Constructor

        public DatabaseCentre()
        {
        }

        #endregion Constructor

        #region Static properties

        /// <summary>
        /// The XML file that holds the users. Users.xml beside the exe unless set otherwise.
        /// </summary>
        public static string UsersFile
        {
            get
            {
                return _sUsersFile;
            }
            set
            {
                _sUsersFile = value;
            }
        }

        #endregion Static properties

        #region Public methods

        /// <summary>
        /// Returns the user's access level (1 operator, 2 high level access, 3 administrator) and
        /// fills the privilege's name and description. An unknown user gives 0 and empty strings.
        /// </summary>
        public int GetAccessPrivilege(string userName, ref string accessPrivilege, ref string description)
        {
            XmlElement user = FindUserElement(Load(), userName);
            if (user == null)
            {
                accessPrivilege = string.Empty;
                description = string.Empty;
                return 0;
            }

            int iAccessLevel = GetLevel(user);
            switch (iAccessLevel)
            {
                case 1:
                    accessPrivilege = "Operator";
                    description = "Runs the glovebox and its ovens and views the environment settings";
                    break;
                case 2:
                    accessPrivilege = "High Level Access";
                    description = "Operator access, and changes the settings, views graphs and batch reports, adds and edits users";
                    break;
                case 3:
                    accessPrivilege = "Administrator";
                    description = "High level access, and deletes users";
                    break;
                default:
                    accessPrivilege = string.Empty;
                    description = string.Empty;
                    break;
            }
            return iAccessLevel;
        }

        /// <summary>
        /// Fills the user's id, password and access level. False for an unknown user.
        /// </summary>
        public bool FindUser(string userName, ref string userID, ref string password, ref int accessLevel)
        {
            XmlElement user = FindUserElement(Load(), userName);
            if (user == null)
            {
                return false;
            }
            userID = GetText(user, USER_ID);
            password = GetText(user, PASSWORD);
            accessLevel = GetLevel(user);
            return true;
        }

        /// <summary>
        /// True when the user exists and the password is the user's.
        /// </summary>
        public bool CheckPassword(string userName, string password)
        {
            XmlElement user = FindUserElement(Load(), userName);
            return (user != null) && (GetText(user, PASSWORD) == password);
        }

        /// <summary>
        /// Adds a user. False when a user of that name exists already.
        /// </summary>
        public bool AddUser(string userName, string userID, string password, int accessLevel)
        {
            XmlDocument doc = Load();
            if (FindUserElement(doc, userName) != null)
            {
                return false;
            }

            XmlElement user = doc.CreateElement(USER);
            user.AppendChild(doc.CreateElement(USER_NAME));
            user.AppendChild(doc.CreateElement(USER_ID));
            user.AppendChild(doc.CreateElement(PASSWORD));
            user.AppendChild(doc.CreateElement(ACCESS_LEVEL));
            SetValues(user, userName, userID, password, accessLevel);
            doc.DocumentElement.AppendChild(user);
            Save(doc);
            return true;
        }

        /// <summary>
        /// Changes the user called oldUserName. False when that user does not exist, or when the
        /// new name belongs to another user.
        /// </summary>
        public bool UpdateUser(string oldUserName, string userName, string userID, string password, int accessLevel)
        {
            XmlDocument doc = Load();
            XmlElement user = FindUserElement(doc, oldUserName);
            if (user == null)
            {
                return false;
            }
            XmlElement other = FindUserElement(doc, userName);
            if (other != null && other != user)
            {
                return false;
            }

            SetValues(user, userName, userID, password, accessLevel);
            Save(doc);
            return true;
        }

        /// <summary>
        /// Removes the user. False for an unknown user.
        /// </summary>
        public bool DeleteUser(string userName)
        {
            XmlDocument doc = Load();
            XmlElement user = FindUserElement(doc, userName);
            if (user == null)
            {
                return false;
            }
            doc.DocumentElement.RemoveChild(user);
            Save(doc);
            return true;
        }

        /// <summary>
        /// The names of all users, in the file's order.
        /// </summary>
        public string[] GetUserNames()
        {
            ArrayList names = new ArrayList();
            foreach (XmlNode node in Load().DocumentElement.ChildNodes)
            {
                XmlElement user = node as XmlElement;
                if (user != null && user.Name == USER)
                {
                    names.Add(GetText(user, USER_NAME));
                }
            }
            return (string[])names.ToArray(typeof(string));
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Reads the user file. A missing file is an empty user list.
        /// </summary>
        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (System.IO.File.Exists(_sUsersFile))
            {
                doc.Load(_sUsersFile);
            }
            else
            {
                doc.AppendChild(doc.CreateElement(USERS));
            }
            return doc;
        }

        private void Save(XmlDocument doc)
        {
            doc.Save(_sUsersFile);
        }

        private XmlElement FindUserElement(XmlDocument doc, string userName)
        {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement user = node as XmlElement;
                if (user != null && user.Name == USER && GetText(user, USER_NAME) == userName)
                {
                    return user;
                }
            }
            return null;
        }

        private string GetText(XmlElement user, string name)
        {
            XmlElement value = user[name];
            return (value == null) ? string.Empty : value.InnerText;
        }

        private int GetLevel(XmlElement user)
        {
            return Convert.ToInt32(GetText(user, ACCESS_LEVEL));
        }

        private void SetValues(XmlElement user, string userName, string userID, string password, int accessLevel)
        {
            user[USER_NAME].InnerText = userName;
            user[USER_ID].InnerText = userID;
            user[PASSWORD].InnerText = password;
            user[ACCESS_LEVEL].InnerText = accessLevel.ToString();
        }

        #endregion Private methods
    }
}
