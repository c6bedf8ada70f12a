/*
 * File Name: ScheduleEncoder.cs
 * 
 * Description: Implementation of IScheduleEncoderInterface
 * Encodes the stream to be sent to a bow when sending up
 * A schedule
 */
using System;
using System.Text;
using System.IO;
namespace WelnoRel
{
	/// <summary> 
	/// Implementation of IScheduleEncoderInterface
	/// Encodes the stream to be sent to a bow when sending up
	/// A schedule
	/// </summary>
	public class ScheduleEncoder: IScheduleEncoderInterface
	{
		/// <summary>
		/// Set by the constructor and used for the final byte conversion; it is public, so a caller
		/// can swap it before encoding.
		/// </summary>
		public Encoding encoding;

		public ScheduleEncoder()
		{
			encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC);
		}

		#region Encoder

		/// <summary> 
		/// This function encodes the schedule object into a byte[] that is
		/// appropriate for being sent to a bow 
		/// </summary>
		public byte[] encode(Schedule Sched)
		{
			// Fields go out one per line in a fixed order with no names, so the receiver can only
			// tell them apart by position. Inserting, removing or reordering a line shifts every
			// later field.
			String stringEnc = String.Empty;
			//Cooltime
			stringEnc = Sched.CoolTimeX + "\n";
			stringEnc = stringEnc + Sched.CoolTimeY + "\n";
			stringEnc = stringEnc + Sched.CoolTimeR + "\n";
			//Holdtime
			stringEnc = stringEnc + Sched.HoldTimeX + "\n";
			stringEnc = stringEnc + Sched.HoldTimeY + "\n";
			stringEnc = stringEnc + Sched.HoldTimeR + "\n";
			//SqueezeTime
			stringEnc = stringEnc + Sched.SqueezeTimeX + "\n";
			stringEnc = stringEnc + Sched.SqueezeTimeY + "\n";
			stringEnc = stringEnc + Sched.SqueezeTimeR + "\n";
			//PulseUpSlope
			stringEnc = stringEnc + Sched.Pulse1UpSlopeX + "\n";
			stringEnc = stringEnc + Sched.Pulse2UpSlopeX + "\n";
			//PulseDownSlope
			stringEnc = stringEnc + Sched.Pulse1DownSlopeX + "\n";
			stringEnc = stringEnc + Sched.Pulse2DownSlopeX + "\n";
			stringEnc = stringEnc + Sched.Pulse1UpSlopeY + "\n";
			stringEnc = stringEnc + Sched.Pulse2UpSlopeY + "\n";
			stringEnc = stringEnc + Sched.Pulse1DownSlopeY + "\n";
			stringEnc = stringEnc + Sched.Pulse2DownSlopeY + "\n";
			stringEnc = stringEnc + Sched.Pulse1UpSlopeR + "\n";
			stringEnc = stringEnc + Sched.Pulse2UpSlopeR + "\n";
			stringEnc = stringEnc + Sched.Pulse1DownSlopeR + "\n";
			stringEnc = stringEnc + Sched.Pulse2DownSlopeR + "\n";
			//PulseTime
			stringEnc = stringEnc + Sched.Pulse1TimeX + "\n";
			stringEnc = stringEnc + Sched.Pulse2TimeX + "\n";
			stringEnc = stringEnc + Sched.Pulse1TimeY + "\n";
			stringEnc = stringEnc + Sched.Pulse2TimeY + "\n";
			stringEnc = stringEnc + Sched.Pulse1TimeR + "\n";
			stringEnc = stringEnc + Sched.Pulse2TimeR + "\n";
			//PulseFeedback
			stringEnc = stringEnc + Sched.Pulse1FeedbackX + "\n";
			stringEnc = stringEnc + Sched.Pulse2FeedbackX + "\n";
			stringEnc = stringEnc + Sched.Pulse1FeedbackY + "\n";
			stringEnc = stringEnc + Sched.Pulse2FeedbackY + "\n";
			stringEnc = stringEnc + Sched.Pulse1FeedbackR + "\n";
			stringEnc = stringEnc + Sched.Pulse2FeedbackR + "\n";
			//CurrentFeedback
			stringEnc = stringEnc + Sched.Current1FeedbackX + "\n";
			stringEnc = stringEnc + Sched.Current2FeedbackX + "\n";
			stringEnc = stringEnc + Sched.Current1FeedbackY + "\n";
			stringEnc = stringEnc + Sched.Current2FeedbackY + "\n";
			stringEnc = stringEnc + Sched.Current1FeedbackR + "\n";
			stringEnc = stringEnc + Sched.Current2FeedbackR + "\n";
			//Density
			stringEnc = stringEnc + Sched.DensityLengthX1 + "\n";
			stringEnc = stringEnc + Sched.DensityLengthX2 + "\n";
			stringEnc = stringEnc + Sched.DensityLengthY1 + "\n";
			stringEnc = stringEnc + Sched.DensityLengthY2 + "\n";
			//Multiply
			stringEnc = stringEnc + Sched.MultiplierX1 + "\n";
			stringEnc = stringEnc + Sched.MultiplierX2 + "\n";
			stringEnc = stringEnc + Sched.MultiplierY1 + "\n";
			stringEnc = stringEnc + Sched.MultiplierY2 + "\n";
			//Spacing
			stringEnc = stringEnc + Sched.SpotSpacingX + "\n";
			stringEnc = stringEnc + Sched.SpotSpacingY + "\n";
			stringEnc = stringEnc + Sched.SpotSpacingR + "\n";
			// HFWeldOption is an int and is the only non-double value in this run of axis fields.
			stringEnc = stringEnc + Sched.HFWeldOption + "\n";
			//Timer Mode (Optional)
			stringEnc = stringEnc + Sched.Pulse1UpSlopeT + "\n";
			stringEnc = stringEnc + Sched.Pulse2UpSlopeT + "\n";
			stringEnc = stringEnc + Sched.Pulse1DownSlopeT + "\n";
			stringEnc = stringEnc + Sched.Pulse2DownSlopeT + "\n";
			stringEnc = stringEnc + Sched.Pulse1TimeT + "\n";
			stringEnc = stringEnc + Sched.Pulse2TimeT + "\n";
			stringEnc = stringEnc + Sched.Pulse1FeedbackT + "\n";
			stringEnc = stringEnc + Sched.Pulse2FeedbackT + "\n";
			stringEnc = stringEnc + Sched.Current1FeedbackT + "\n";
			stringEnc = stringEnc + Sched.Current2FeedbackT + "\n";
			//Additional Detail Parameters (optional)
			stringEnc = stringEnc + OneLine(Sched.ScheduleName) + "\n";
			stringEnc = stringEnc + OneLine(Sched.ScheduleType) + "\n";
			stringEnc = stringEnc + OneLine(Sched.UserName) + "\n";
			// Dates and names are written on one line each: a line break inside a value is written as
			// a space, so it cannot split into two fields and shift the rest.
			stringEnc = stringEnc + OneLine(Sched.DateCreated) + "\n";
			stringEnc = stringEnc + OneLine(Sched.DateModified) + "\n";
			stringEnc = stringEnc + OneLine(Sched.ModifiedBy) + "\n";
			stringEnc = stringEnc + OneLine(Sched.Notes) + "\n";
			stringEnc = stringEnc + OneLine(Sched.ScheduleHelper) + "\n";
			stringEnc = stringEnc + Sched.PartSizeX + "\n";
			stringEnc = stringEnc + Sched.PartSizeY + "\n";
			stringEnc = stringEnc + Sched.PartDiameter + "\n";
			stringEnc = stringEnc + Sched.ElectrodeMaxTrack + "\n";
			stringEnc = stringEnc + Sched.ElectrodeMinTrack + "\n";
			stringEnc = stringEnc + Sched.WeldOverTravelX + "\n";
			stringEnc = stringEnc + Sched.WeldOverTravelY + "\n";
			stringEnc = stringEnc + Sched.TrackIncrement + "\n";
			stringEnc = stringEnc + Sched.WeldSequence + "\n";
			stringEnc = stringEnc + Sched.TackForce + "\n";
			stringEnc = stringEnc + Sched.WeldForce + "\n";
			stringEnc = stringEnc + Sched.WeldForceXVolt + "\n";
			stringEnc = stringEnc + Sched.WeldForceYVolt + "\n";
			stringEnc = stringEnc + Sched.WeldForceRVolt + "\n";
			stringEnc = stringEnc + Sched.WeldSpeedX + "\n";
			stringEnc = stringEnc + Sched.WeldSpeedY + "\n";
			stringEnc = stringEnc + Sched.WeldSpeedR + "\n";
			stringEnc = stringEnc + Sched.RollBackX + "\n";
			stringEnc = stringEnc + Sched.RollBackY + "\n";
			stringEnc = stringEnc + Sched.RollBackR + "\n";
			stringEnc = stringEnc + Sched.Shape + "\n";
			stringEnc = stringEnc + Sched.AngleRotation + "\n";
			stringEnc = stringEnc + Sched.TackHold + "\n";
			// ActualSize is a bool, so it is written as "True" or "False" rather than as a number
			// like its neighbours.
			stringEnc = stringEnc + Sched.ActualSize + "\n";
			stringEnc = stringEnc + Sched.SideTwoFirst + "\n";
			stringEnc = stringEnc + Sched.SingleSideWeld + "\n";
			stringEnc = stringEnc + Sched.DoubleSideTack + "\n";
			stringEnc = stringEnc + Sched.TackOnly + "\n";
			stringEnc = stringEnc + Sched.WeldOnly + "\n";
			stringEnc = stringEnc + Sched.TackAndWeld + "\n";
			// The packet ends with this marker and has no newline after it.
			stringEnc = stringEnc + "<[END]>";

			
			// The limit is checked against the character count before encoding. With a multi-byte
			// encoding the byte array can be longer than this number.
			if (stringEnc.Length > AccessPrivilegeConst.MAX_WIRE_LENGTH)
				throw new IOException("Encoded length too long");

			return encoding.GetBytes(stringEnc);
		} //end encode

		/// <summary>
		/// Returns the text with each line break ("\r\n" or "\n") written as a space, as the fields
		/// are separated by "\n".
		/// </summary>
		private static string OneLine(string text)
		{
			return text == null ? text : text.Replace("\r\n", " ").Replace("\n", " ");
		}

		#endregion
	} //end class
} //end namespace
