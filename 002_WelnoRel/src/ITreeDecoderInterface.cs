/*
 * File Name: ITreeDecoderInterface.cs
 * 
 * Description: schedule tree decoder interface
 */
using System.IO;

namespace WelnoRel
{
	/// <summary>
	/// Reads a Tree back, either from a stream or from a byte array.
	/// </summary>
	public interface ITreeDecoderInterface
	{
		Tree decode(Stream source);
		Tree decode(byte[] packet);
	}
}
