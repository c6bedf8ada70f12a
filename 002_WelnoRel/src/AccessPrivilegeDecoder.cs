/*
 * Turns one newline-separated user record, as built by AccessPrivilegeEncoder, back into a
 * UserInfo. decode reads exactly sixteen tokens from the stream with Framer.nextToken and converts
 * each one by its position, so the token order must match the encoder's field order. Anything
 * after the sixteenth token, such as the <[END]> marker, is left unread. The byte-array overload
 * wraps the data in a read-only MemoryStream and passes it to the stream version.
 */
using System;
using System.Text;
using System.IO;

namespace WelnoRel
{
    public class AccessPrivilegeDecoder : IAccessPrivilegeDecoder
    {
        /// <summary>
        /// Turns each token's bytes into text. The constructor sets it to ASCII, but it is public,
        /// so callers can replace it before decoding.
        /// </summary>
        public Encoding encoding;

        public AccessPrivilegeDecoder()
        {
            encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC);
        }

        #region IAccessPrivilegeDecoder Members
        /// <summary>
        /// decode user information
        /// </summary>
        /// <param name="wire"></param>
        /// <returns></returns>
        public UserInfo decode(System.IO.Stream wire)
        {
            String sMessage = String.Empty;
            String sUserId = String.Empty;
            String sUserPassword = String.Empty;
            String sCreater = String.Empty;
            String sDateCreated = String.Empty;
            String sScheduleName = String.Empty;
            String sUserName = String.Empty;
            int iAccessLevel = -1;
            bool bAddUser, 
                 bEditUser, 
                 bDeleteUser, 
                 bChangeUser, 
                 bAddSched, 
                 bEditSched, 
                 bDeleteSched,
                 bFirstUser;

            // The delimiter is always the ASCII newline byte, whatever the encoding field holds.
            // It matches the "\n" separators the encoder writes.
            byte[] delim = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC).GetBytes("\n");

            // Each call consumes one token and its newline. If the stream ends before all sixteen
            // tokens are read, nextToken returns null and Encoding.GetString throws
            // ArgumentNullException.
            sMessage = encoding.GetString(Framer.nextToken(wire, delim)); //message type
            sUserId = encoding.GetString(Framer.nextToken(wire, delim)); //User ID
            sUserPassword = encoding.GetString(Framer.nextToken(wire, delim)); //User password
            // Convert.ToInt32 needs a decimal integer here; an empty or non-numeric token throws
            // FormatException.
            iAccessLevel = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, delim))); //Access level
            sUserName = encoding.GetString(Framer.nextToken(wire, delim)); //User name
            // Flags arrive as the "True"/"False" text that Convert.ToString(bool) produces.
            // Convert.ToBoolean accepts that text case-insensitively and throws FormatException on
            // anything else, including an empty token.
            bAddUser = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bEditUser = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bDeleteUser = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bChangeUser = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bAddSched = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bEditSched = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bDeleteSched = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            bFirstUser = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, delim)));
            sCreater = encoding.GetString(Framer.nextToken(wire, delim)); //Creator
            sDateCreated = encoding.GetString(Framer.nextToken(wire, delim)); //Date Created
            sScheduleName = encoding.GetString(Framer.nextToken(wire, delim));

            return new UserInfo(sMessage, 
                                sUserId, 
                                sUserPassword,
                                iAccessLevel,
                                sUserName,
                                bAddUser,
                                bEditUser, 
                                bDeleteUser,  
                                bChangeUser, 
                                bAddSched, 
                                bEditSched, 
                                bDeleteSched, 
                                bFirstUser, 
                                sCreater, 
                                sDateCreated,
                                sScheduleName);
        }
        /// <summary>
        /// overload
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public UserInfo decode(byte[] data)
        {
            // Reads the whole array from offset 0. A null array throws NullReferenceException at
            // data.Length before any decoding starts.
            System.IO.Stream wire = new System.IO.MemoryStream(data, 0, data.Length, false);
            return decode(wire);
        }
        #endregion
    }
 }
