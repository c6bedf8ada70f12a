/*
 * File Name: ITree.cs
 * 
 * Description: To send a packet that asks for the schedule tree
 */

namespace WelnoRel
{
	/// <summary>
	/// Two strings that make up a schedule-tree packet: a name and its data.
	/// </summary>
	interface ITree
	{
		string ITEMNAME 
		{
			set;
			get;
		}
		string ITEMDATA 
		{
			set;
			get;
		}
	}
}
