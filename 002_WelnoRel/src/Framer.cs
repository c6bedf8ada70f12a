/*
 * Splits a byte stream into tokens, each ending at a multi-byte delimiter, one token per nextToken
 * call. This lets the decoder read fields one after another from the same stream position.
 */
using System;
using System.IO;

namespace WelnoRel
{
    public class Framer
    {
        public static byte[] nextToken(Stream input, Byte[] delimiter)
        {
            /* Read a byte, if at EOS return null */
            int b;
            // Null comes back only at end of stream. An immediate delimiter returns an empty array
            // instead, so "\n\n" yields two empty tokens and then null.
            if ((b = input.ReadByte()) == -1)
            {
                return null;
            }
            /* Data structure for accumulating response */
            MemoryStream memStream = new MemoryStream();
            do
            {
                memStream.WriteByte((byte)b);

                byte[] curData = memStream.ToArray();
                // The whole buffer is checked after every byte, and the delimiter is cut off
                // before the token is returned.
                if (endsWith(curData, delimiter))
                {
                    int outlen = curData.Length - delimiter.Length;
                    byte[] retData = new byte[outlen];
                    Array.Copy(curData, 0, retData, 0, outlen);
                    return retData;
                }
            }
            while ((b = input.ReadByte()) != -1);
            // The stream ended without a delimiter, so the partial token is returned as it is,
            // e.g. "cd" from the input "ab\ncd".
            return memStream.ToArray();
        }
        private static bool endsWith(byte[] value, byte[] suffix)
        {
            if (value.Length < suffix.Length)
                return false;
            for (int i = 1; i <= suffix.Length; i++)
                if (value[value.Length - i] != suffix[suffix.Length - i])
                    return false;
            return true;
        }
    }
}
