/*
 * The text encoding name shared by the encoder and decoder, and the encoder's length limit.
 */
using System;

namespace WelnoRel
{
    public class AccessPrivilegeConst
    {
        public static readonly String DEFAULT_CHAR_ENC = "ascii";
        public static readonly int MAX_WIRE_LENGTH = 1024;
    }
}
