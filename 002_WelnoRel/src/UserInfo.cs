/*
 * Carries one complete user record: the inherited ID, password and access level, plus a message
 * string, a user name, eight flags, a creator, a creation date and a schedule name.
 * AccessPrivilegeDecoder builds it through the sixteen-argument constructor, and
 * AccessPrivilegeEncoder reads it back through the properties, so those two decide which field
 * sits at which wire position. Every property is a plain field accessor with no validation, so
 * nulls and any access level are accepted.
 */
namespace WelnoRel
{
    public class UserInfo : AccessPrivilege, IUserInfo
    {
        #region Field Members
        /// <summary>
        /// Sent as the first wire token. The encoder writes it without OneLine, so it must not
        /// contain a newline.
        /// </summary>
        private string m_sMessage;
        /// <summary>
        /// Passed through OneLine by the encoder, so any line breaks come back as spaces after a
        /// round trip.
        /// </summary>
        private string m_sUserName;
        /// <summary>
        /// The flags travel as "True"/"False" text and all default to false.
        /// </summary>
        private bool m_bAddUser;
        private bool m_bEditUser;
        private bool m_bDeleteUser;
        private bool m_bChangeUser;
        private bool m_bAddSched;
        private bool m_bEditSched;
        private bool m_bDeleteSched;
        private bool m_bFirstUser;
        private string m_sCreater;
        /// <summary>
        /// Kept as text. Nothing here parses or checks the date, and the encoder writes it without
        /// removing newlines.
        /// </summary>
        private string m_sDateCreated;
        private string m_sScheduleName;
        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public UserInfo()
        {
            // The base constructor has already run and set these same empty values with level 1.
            // These assignments repeat them and change the level to 3, so new UserInfo() reports
            // 3, not 1.
            this.UserId = string.Empty;
            this.UserPass = string.Empty;
            this.AccessLevel = 3;
            m_sMessage = string.Empty;
            m_sUserName = string.Empty;
            m_bAddUser = false;
            m_bEditUser = false;
            m_bDeleteUser = false;
            m_bChangeUser = false;
            m_bAddSched = false;
            m_bEditSched = false;
            m_bDeleteSched = false;
            m_bFirstUser = false;
            m_sCreater = string.Empty;
            m_sDateCreated = string.Empty;
            m_sScheduleName = string.Empty;
        }

        /// <summary>
        /// Overload Constructor
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="sUserId"></param>
        /// <param name="sUserPassword"></param>
        /// <param name="iAccessLevel"></param>
        /// <param name="bAddUser"></param>
        /// <param name="bEditUser"></param>
        /// <param name="bDeleteUser"></param>
        /// <param name="bChangeUser"></param>
        /// <param name="bAddSched"></param>
        /// <param name="bEditSched"></param>
        /// <param name="bDeleteSched"></param>
        /// <param name="bFirstUser"></param>
        public UserInfo(string sMessage,
                        string sUserId,
                        string sUserPassword,
                        int iAccessLevel,
                        string sUserName,
                        bool bAddUser,
                        bool bEditUser,
                        bool bDeleteUser,
                        bool bChangeUser,
                        bool bAddSched,
                        bool bEditSched,
                        bool bDeleteSched,
                        bool bFirstUser,
                        string sCreater,
                        string sDateCreated,
                        string sScheduleName)
        {
            // Stores each argument as given, with no null or range checks. The parameter order
            // mirrors the decoder's token order: sMessage is the first token and sScheduleName the
            // sixteenth.
            UserId = sUserId;
            UserPass = sUserPassword;
            AccessLevel = iAccessLevel;
            m_sMessage = sMessage;
            m_sUserName = sUserName;
            m_bAddUser = bAddUser;
            m_bEditUser = bEditUser;
            m_bDeleteUser = bDeleteUser;
            m_bChangeUser = bChangeUser;
            m_bAddSched = bAddSched;
            m_bEditSched = bEditSched;
            m_bDeleteSched = bDeleteSched;
            m_bFirstUser = bFirstUser;
            m_sCreater = sCreater;
            m_sDateCreated = sDateCreated;
            m_sScheduleName = sScheduleName;
        }

        #endregion

        #region IUserInfo Members

        /// <summary>
        /// First token on the wire; it is free text with no meaning checked here.
        /// </summary>
        public string Message
        {
            get
            {
                return m_sMessage;
            }
            set
            {
                m_sMessage = value;
            }
        }

        /// <summary>
        /// Fifth token on the wire, after the access level.
        /// </summary>
        public string UserName
        {
            get
            {
                return m_sUserName;
            }
            set
            {
                m_sUserName = value;
            }
        }

        /// <summary>
        /// Sixth token. The flags follow in this order through FirstUser, and the decoder depends
        /// on that order.
        /// </summary>
        public bool AddUser
        {
            get
            {
                return m_bAddUser;
            }
            set
            {
                m_bAddUser = value;
            }
        }

        public bool EditUser
        {
            get
            {
                return m_bEditUser;
            }
            set
            {
                m_bEditUser = value;
            }
        }

        public bool DeleteUser
        {
            get
            {
                return m_bDeleteUser;
            }
            set
            {
                m_bDeleteUser = value;
            }
        }

        public bool ChangeUser
        {
            get
            {
                return m_bChangeUser;
            }
            set
            {
                m_bChangeUser = value;
            }
        }

        public bool AddSched
        {
            get
            {
                return m_bAddSched;
            }
            set
            {
                m_bAddSched = value;
            }
        }

        public bool EditSched
        {
            get
            {
                return m_bEditSched;
            }
            set
            {
                m_bEditSched = value;
            }
        }

        public bool DeleteSched
        {
            get
            {
                return m_bDeleteSched;
            }
            set
            {
                m_bDeleteSched = value;
            }
        }

        /// <summary>
        /// Thirteenth token, the last of the eight flags.
        /// </summary>
        public bool FirstUser
        {
            get
            {
                return m_bFirstUser;
            }
            set
            {
                m_bFirstUser = value;
            }
        }

        /// <summary>
        /// Fourteenth token; OneLine flattens its line breaks when encoding.
        /// </summary>
        public string Creater
        {
            get
            {
                return m_sCreater;
            }
            set
            {
                m_sCreater = value;
            }
        }

        /// <summary>
        /// Fifteenth token, written and read as raw text.
        /// </summary>
        public string DateCreated
        {
            get
            {
                return m_sDateCreated;
            }
            set
            {
                m_sDateCreated = value;
            }
        }

        /// <summary>
        /// Sixteenth and last data token. The &lt;[END]&gt; marker follows it on the wire and is
        /// not consumed by the decoder.
        /// </summary>
        public string ScheduleName
        {
            get
            {
                return m_sScheduleName;
            }
            set
            {
                m_sScheduleName = value;
            }
        }
        
        #endregion
    }
}
