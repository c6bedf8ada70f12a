/*
 * Serialises a UserInfo into the sixteen-field, newline-separated text that AccessPrivilegeDecoder
 * reads. It then appends an <[END]> marker, rejects a result over the length limit, and returns
 * the bytes in the encoder's encoding. Free-text fields go through OneLine so they cannot add
 * separators.
 */
using System;
using System.Text;

namespace WelnoRel
{
    public class AccessPrivilegeEncoder : IAccessPrivilegeEncoder
    {
        public Encoding encoding;
        #region Constructors
        public AccessPrivilegeEncoder()
        {
            encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC);
        }

        #endregion
        #region IAccessPrivilegeEncoder Members

        public byte[] encode(UserInfo userInfo)
        {
            String strtmp = String.Empty;
            // The order here defines the wire format and must match the decoder's read order.
            // Message, UserId, UserPass and DateCreated are written unchanged, so they must not
            // contain "\n". Null strings concatenate as empty text.
            strtmp = strtmp + userInfo.Message + "\n" + 
                              userInfo.UserId + "\n" +
                              userInfo.UserPass + "\n" +
                              Convert.ToString(userInfo.AccessLevel) + "\n" +
                              OneLine(userInfo.UserName) + "\n" +
                              Convert.ToString(userInfo.AddUser) + "\n" +
                              Convert.ToString(userInfo.EditUser) + "\n" +
                              Convert.ToString(userInfo.DeleteUser) + "\n" +
                              Convert.ToString(userInfo.ChangeUser) + "\n" +
                              Convert.ToString(userInfo.AddSched) + "\n" +
                              Convert.ToString(userInfo.EditSched) + "\n" +
                              Convert.ToString(userInfo.DeleteSched) + "\n" +
                              Convert.ToString(userInfo.FirstUser) + "\n" +
                              OneLine(userInfo.Creater) + "\n" +
                              userInfo.DateCreated + "\n" +
                              OneLine(userInfo.ScheduleName) + "\n";
            strtmp = strtmp + "<[END]>";

            // Counts characters, not bytes. With ASCII each character becomes one byte, so 1024
            // characters pass and 1025 throw.
            if(strtmp.Length > AccessPrivilegeConst.MAX_WIRE_LENGTH)
                throw new System.IO.IOException("Encoded length too long");

            return encoding.GetBytes(strtmp);
        }

        /// <summary>
        /// Returns the text with each line break ("\r\n" or "\n") written as a space, as the fields
        /// are separated by "\n".
        /// </summary>
        private static string OneLine(string text)
        {
            // Replacing "\r\n" before "\n" turns a Windows line break into one space rather than
            // two, e.g. "a\r\nb" gives "a b". A null stays null, and a lone "\r" is kept.
            return text == null ? text : text.Replace("\r\n", " ").Replace("\n", " ");
        }

        #endregion
    }
}
