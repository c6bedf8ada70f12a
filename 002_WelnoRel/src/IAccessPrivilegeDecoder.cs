/**  FILE:  IAccessPrivilegeDecoder.cs
 *
 *	 Provides decode behaviour
 */
using System.IO;

namespace WelnoRel
{
	/// <summary>
	/// This interface provides the definition for a decoder object.
	/// </summary>
	public interface IAccessPrivilegeDecoder
	{
		UserInfo decode(Stream source);
		UserInfo decode(byte[] packet);
	}
}
