/**  FILE:  IAccessPrivilege.cs
 *
 *   Interface for access privilege
 */

namespace WelnoRel
{
	/// <summary>
	/// Login identity and numeric access level; the range of levels is not set here.
	/// </summary>
	interface IAccessPrivilege
	{
		string UserId {set; get;}
		string UserPass {set; get;}
		int AccessLevel {set; get;}
	}
}
