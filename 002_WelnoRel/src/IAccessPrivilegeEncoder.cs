/**  FILE:  IAccessPrivilegeEncoder.cs
 *
 *	 provides polymorphic behavior for encoding.
 */

namespace WelnoRel
{
	/// <summary>
	/// This interface provides the definition for an encoder object.
	/// </summary>
	public interface IAccessPrivilegeEncoder
	{
		/// <summary>
		/// Turns UserInfo into the bytes of one packet.
		/// </summary>
		byte[] encode(UserInfo item);
	}
}
