/*
 * File Name: EnumHFSCHEDULE.cs
 * 
 * Description: Defines the different schedules that can be pulled from a HF power supply
 */


namespace WelnoRel
{
	/// <summary>
	/// Values start at 1, so a default (zero) value is not any of these schedules.
	/// </summary>
	enum EnumHFSCHEDULE
	{
		TACKSCHEDULE = 1,
		XWELDSCHEDULE = 2,
		YWELDSCHEDULE = 3
	}
}
