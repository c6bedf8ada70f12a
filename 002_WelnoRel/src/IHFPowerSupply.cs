/*
 * File Name: IHFPowerSupply.cs
 * 
 * Description: Interface for high frequency power supply data. Holds all parameters that make up a
 *  high frequency schedule.
 */


namespace WelnoRel
{
	/// <summary>
	/// Holds the high-frequency weld parameters for each axis. ScheduleEncoder writes each one as a
	/// "\n"-terminated text line, grouped by parameter across X, Y and R (CoolTimeX, CoolTimeY,
	/// CoolTimeR, then HoldTimeX and so on), not in the order declared here. A new member here also
	/// needs its own place in that sequence.
	/// </summary>
	interface IHFPowerSupply
	{
		#region properties

		#region X-Axis Properties
		//X axis properties
		double CoolTimeX {set; get;}
		double HoldTimeX {set; get;}
		double SqueezeTimeX {set; get;}

		double Pulse1UpSlopeX {set; get;}
		double Pulse1DownSlopeX {set; get;}

		double Pulse2UpSlopeX {set; get;}
		double Pulse2DownSlopeX {set; get;}

		double Pulse1TimeX {set; get;}
		double Pulse2TimeX {set; get;}

		double Pulse1FeedbackX {set; get;}
		double Pulse2FeedbackX {set; get;}

		double Current1FeedbackX {set; get;}
		double Current2FeedbackX {set; get;}

		/// <summary>
		/// Density lengths and multipliers exist only for X and Y, so the encoder writes four lines
		/// for each (X1, X2, Y1, Y2) and no angular value.
		/// </summary>
		double DensityLengthX1 {set; get;}
		double DensityLengthX2 {set; get;}

		double MultiplierX1 {set; get;}
		double MultiplierX2 {set; get;}

		double SpotSpacingX {set; get;}
		#endregion


		#region Y-Axis properties
		//Y axis properties
		double CoolTimeY {set; get;}
		double HoldTimeY {set; get;}
		double SqueezeTimeY {set; get;}

		double Pulse1UpSlopeY {set; get;}
		double Pulse1DownSlopeY {set; get;}

		double Pulse2UpSlopeY {set; get;}
		double Pulse2DownSlopeY {set; get;}

		double Pulse1TimeY {set; get;}
		double Pulse2TimeY {set; get;}

		double Pulse1FeedbackY {set; get;}
		double Pulse2FeedbackY {set; get;}

		double Current1FeedbackY {set; get;}
		double Current2FeedbackY {set; get;}

		double DensityLengthY1 {set; get;}
		double DensityLengthY2 {set; get;}

		double MultiplierY1 {set; get;}
		double MultiplierY2 {set; get;}

		double SpotSpacingY {set; get;}
		#endregion


		#region Angular Axis properties
		//Angular Axis properties
		double CoolTimeR {set; get;}
		double HoldTimeR {set; get;}
		double SqueezeTimeR {set; get;}

		double Pulse1UpSlopeR {set; get;}
		double Pulse1DownSlopeR {set; get;}

		double Pulse2UpSlopeR {set; get;}
		double Pulse2DownSlopeR {set; get;}

		double Pulse1TimeR {set; get;}
		double Pulse2TimeR {set; get;}

		double Pulse1FeedbackR {set; get;}
		double Pulse2FeedbackR {set; get;}

		double Current1FeedbackR {set; get;}
		double Current2FeedbackR {set; get;}

		/// <summary>
		/// The encoder writes HFWeldOption right after this value, between the spot spacings and
		/// the timed-mode block.
		/// </summary>
		double SpotSpacingR {set; get;}
		#endregion

		#region Miscellaneous Properties
		//miscelaneous properties
		int HFWeldOption{set; get;}
		#endregion

		#region Timed Mode Properties
		// Timed Mode Properties
		double Pulse1UpSlopeT {set; get;}
		/// <summary>
		/// Timed-mode values carry no axis letter. The encoder writes them last in the power supply
		/// block: up slopes for pulse 1 then 2, down slopes for pulse 1 then 2, then times, pulse
		/// feedbacks and current feedbacks.
		/// </summary>
		double Pulse1DownSlopeT {set; get;}

		double Pulse2UpSlopeT {set; get;}
		double Pulse2DownSlopeT {set; get;}

		double Pulse1TimeT {set; get;}
		double Pulse2TimeT {set; get;}

		double Pulse1FeedbackT {set; get;}
		double Pulse2FeedbackT {set; get;}

		double Current1FeedbackT {set; get;}
		double Current2FeedbackT {set; get;}
		#endregion

		#endregion
	}
}
