/*
 * File Name: Tree.cs
 * 
 * Description: To send a packet that asks for the schedule tree
 */
using System;

namespace WelnoRel
{
	/// <summary>
	/// Payload for a schedule-tree request or reply: two strings that go on the wire as two
	/// newline-terminated lines.
	/// </summary>
	public class Tree: ITree
	{
		#region Local Variables
		private string _itemName;
		private string _itemData;
		#endregion

		#region Constructor
		//constructors
		public Tree() 
		{
			_itemName = String.Empty;
			_itemData = String.Empty;
		}
		/// <summary>
		/// Values are stored as given, so null is kept here; the encoder then writes it as an empty
		/// line.
		/// </summary>
		public Tree(string itemName, string itemData) 
		{
			_itemName = itemName;
			_itemData = itemData;
		}
		#endregion
		#region		Properties
		#region ITree Members

		public string ITEMNAME
		{
			get
			{
				return _itemName;
			}
			set
			{
				_itemName = value;
			}
		}

		public string ITEMDATA
		{
			get
			{
				return _itemData;
			}
			set
			{
				_itemData = value;
			}
		}
	
		#endregion
		#endregion

	}
}
