/*
IScheduleInterface.cs

Description: contains the interface that represents the information
in a data schedule
*/

namespace WelnoRel
{
	interface IScheduleInterface
	{
		#region Properties
		/// <summary>
		/// The encoder passes each string member through OneLine, which turns "\r\n" or "\n" into a
		/// space, so a multi-line value such as Notes still fills exactly one field. A null value
		/// adds only its terminating "\n".
		/// </summary>
		string ScheduleName {set; get;}
		string ScheduleType {set; get;}
		string UserName {set; get;}
		string DateCreated {set; get;}
		string DateModified {set; get;}
		string ModifiedBy {set; get;}
		string Notes {set; get;}
		string ScheduleHelper {set; get;}


		double PartSizeX {set; get;}
		double PartSizeY {set; get;}
		double PartDiameter {set; get;}
		double WeldOverTravelX {set; get;}
		double WeldOverTravelY {set; get;}
		double TrackIncrement {set; get;}
		double ElectrodeMaxTrack {set; get;}
		double ElectrodeMinTrack {set; get;}
		double WeldSpeedX {set; get;}
		double WeldSpeedY {set; get;}
		double WeldSpeedR {set; get;}
		double RollBackX {set; get;}
		double RollBackY {set; get;}
		double RollBackR {set; get;}
		int TackForce {set; get;}
		int WeldForce {set; get;}
		int WeldForceXVolt {set; get;}
		int WeldForceYVolt {set; get;}
		int WeldForceRVolt {set; get;}
		int Shape {set; get;}
		int WeldSequence {set; get;}
		int AngleRotation {set; get;}
		int TackHold {set; get;}
		/// <summary>
		/// The encoder writes this flag as bool's default text, "True" or "False", not as 0 or 1
		/// like the int options around it.
		/// </summary>
		bool ActualSize {set; get;}
		int SideTwoFirst {set; get;}
		int SingleSideWeld {set; get;}
		int DoubleSideTack {set; get;}
		int TackOnly {set; get;}
		int WeldOnly {set; get;}
		int TackAndWeld {set; get;}
		#endregion
	}
}
