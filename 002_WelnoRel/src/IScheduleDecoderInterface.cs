/*
 * File Name: IScheduleDecoderInterface.cs
 * 
 * Description: schedule decoder interface
 */
using System.IO;

namespace WelnoRel
{
	/// <summary>
	/// Builds a Schedule from a packet, read either from a stream or from a byte array.
	/// </summary>
	public interface IScheduleDecoderInterface
	{
		Schedule decode(Stream source);
		Schedule decode(byte[] packet);
	}
}
