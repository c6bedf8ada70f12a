/*
 * Holds the user ID, password and access level that UserInfo inherits, and gives a text form that
 * hides the password. The abstract class only stores these values: every setter accepts any value,
 * null included, with no checks.
 */
namespace WelnoRel
{
    public abstract class AccessPrivilege : IAccessPrivilege
    {
        #region Constants
        private const string ENDOFLINE = "\n";
        private const string END = "<[END]>";
        #endregion

        #region Field Members
        private string m_sUserId;
        private string m_sUserPass;
        private int m_AccessLevel;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public AccessPrivilege()
        {
            // Starts with empty strings rather than null and with level 1; UserInfo's default
            // constructor runs after this and overwrites the level with 3.
            m_sUserId = string.Empty;
            m_sUserPass = string.Empty;
            m_AccessLevel = 1;
        }

        #endregion

        /// <summary>
        /// The password is always shown as eight asterisks, so its length is not revealed. The text
        /// ends with the same &lt;[END]&gt; marker that the encoder appends.
        /// </summary>
        public override string ToString()
        {
            return "User ID = " + m_sUserId + ENDOFLINE +
                   "User Password = ********" + ENDOFLINE + END;
        }

        #region IAccessPrivilege Members

        public string UserId
        {
            get
            {
                return m_sUserId;
            }
            set
            {
                m_sUserId = value;
            }
        }

        public string UserPass
        {
            get
            {
                return m_sUserPass;
            }
            set
            {
                m_sUserPass = value;
            }
        }

        public int AccessLevel
        {
            get
            {
                return m_AccessLevel;
            }
            set
            {
                m_AccessLevel = value;
            }
        }

        #endregion
    }
}
