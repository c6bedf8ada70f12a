/*
 * File Name: TreeEncoder.cs
 * 
 * Description: To send a packet that asks for the schedule tree
 *		This encodes it
 */

using System.Text;
using System.IO;

namespace WelnoRel
{
	public class TreeEncoder: ITreeEncoderInterface
	{
		public Encoding encoding;

		public TreeEncoder()
		{
			encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC);
		}

		#region ITreeEncoderInterface Members

		/// <summary>
		/// Packet layout: ITEMNAME, newline, ITEMDATA, newline, end marker. For example, "A" and
		/// "B" become "A\nB\n&lt;[END]&gt;".
		/// </summary>
		public byte[] encode(Tree tree)
		{
			string stringEnc = string.Empty;

			stringEnc = stringEnc + tree.ITEMNAME + "\n";
			stringEnc = stringEnc + tree.ITEMDATA + "\n";
			stringEnc = stringEnc + "<[END]>";

			// This compares the character count against the limit, not the encoded byte count.
			if (stringEnc.Length > AccessPrivilegeConst.MAX_WIRE_LENGTH)
				throw new IOException("Encoded length too long");

			return encoding.GetBytes(stringEnc);
		}
		#endregion
	}
}
