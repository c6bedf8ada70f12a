/**  FILE: UserInfo.cs
 *
 *   Provides abstraction for a user access privilege.
 *   The access privilege determine the allowed functions that the user can do.
 */

namespace WelnoRel
{
	/// <summary>
	/// This interface defines the properties of a user.  
	/// </summary>
	internal interface IUserInfo
	{
		#region Properties
		
		string UserName {set; get;}

		/// <summary>
		/// Each flag grants one action; user rights and schedule rights are separate.
		/// </summary>
		bool AddUser {set; get;} 
		bool EditUser { set; get;}
		bool DeleteUser { set; get;}
		bool ChangeUser { set; get; }
		bool AddSched { set; get; }
		bool EditSched { set; get; }
		bool DeleteSched { set; get; }

		string Creater { set; get; }
		string DateCreated { set; get; }
		string ScheduleName { set; get; }

		#endregion Properties
	}
}
