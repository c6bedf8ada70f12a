/*
 * File Name: IScheduleEncoderInterface.cs
 * 
 * Description: schedule encoder interface
 */

namespace WelnoRel
{
	/// <summary>
	/// Turns a Schedule into the bytes of one packet.
	/// </summary>
	public interface IScheduleEncoderInterface
	{
		byte[] encode(Schedule item);
	}
}
