/*
 * File Name: ITreeEncoderInterface.cs
 * 
 * Description: schedule tree encoder interface
 */

namespace WelnoRel
{
	/// <summary>
	/// Turns a Tree into the bytes of one request packet.
	/// </summary>
	public interface ITreeEncoderInterface
	{
		byte[] encode(Tree item);
	}
}
