/*
 * File Name: TreeDecoder.cs
 * 
 * Description: Decodes a schedule tree packet
 */

using System.IO;
using System.Text;

namespace WelnoRel
{
	public class TreeDecoder: ITreeDecoderInterface
	{
		public Encoding encoding;

		public TreeDecoder()
		{
			encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC);
		}

		#region ITreeDecoderInterface Members

		public Tree decode(Stream wire)
		{
			string itemName = string.Empty;
			string itemData = string.Empty;

			// The newline is built from the same encoding as the text, so the separator bytes
			// match what the encoder wrote.
			byte[] separator = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC).GetBytes("\n");

			// Receive the item name string
			itemName = encoding.GetString(Framer.nextToken(wire, separator));
			
			// Receive the item data string
			itemData = encoding.GetString(Framer.nextToken(wire, separator));


			return new Tree(itemName, itemData);
		}

		public Tree decode(byte[] data)
		{
			// Read-only view over the caller's array; the bytes are not modified.
			Stream wire = new MemoryStream(data, 0, data.Length, false);
			return decode(wire);
		}

		#endregion
	}
}
