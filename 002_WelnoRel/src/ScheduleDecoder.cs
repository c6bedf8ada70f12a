/*
 * Rebuilds a Schedule from newline-delimited text. Each of 99 tokens is pulled from the stream
 * with Framer.nextToken and turned into text with the configured encoding. Numeric and boolean
 * tokens are then parsed with Convert, and string tokens are kept as text, each going into one
 * property. The byte-array overload wraps the data in a read-only MemoryStream and hands it to the
 * stream overload. Because every assignment goes through Schedule's setters, out-of-range numbers
 * are clamped on the way in. Values whose caps depend on part size or rotation angle are held in
 * locals until those properties have been assigned.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace WelnoRel
{
    /// <summary>
    /// Decoder class to deserialize a schedule from a stream of newline 'token' delimited values
    /// </summary>
    public class ScheduleDecoder : IScheduleDecoderInterface
    {
        /// <summary>
        /// Public and mutable: replacing this after construction changes how both the delimiter and
        /// the tokens are decoded on every later call.
        /// </summary>
        public Encoding encoding;

        public ScheduleDecoder()
        {
            // Encoding.GetEncoding throws if the configured encoding is not available, so
            // construction fails rather than producing a decoder without an encoding.
            encoding = Encoding.GetEncoding(AccessPrivilegeConst.DEFAULT_CHAR_ENC); // Need this to make sure characters are being encoded and decoded the same way 
        }

        /// <summary>
        /// Reads in a data stream and returns as Schedule object
        /// </summary>
        /// <param name="wire">Stream object to be read-in (from port)</param>
        /// <returns>An instance of a Schedule object</returns>

        public Schedule decode(Stream wire)
        {
            // Starts from the constructor defaults, so any property not read below keeps its
            // Schedule default.
            Schedule schedule = new Schedule();
            // The delimiter is encoded with the same encoding as the tokens; for a two-byte
            // encoding such as UTF-16 this is two bytes rather than one.
            byte[] newLine = encoding.GetBytes("\n");

            schedule.CoolTimeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.CoolTimeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.CoolTimeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.HoldTimeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.HoldTimeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.HoldTimeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SqueezeTimeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SqueezeTimeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SqueezeTimeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1UpSlopeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2UpSlopeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1DownSlopeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2DownSlopeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1UpSlopeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2UpSlopeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1DownSlopeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2DownSlopeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1UpSlopeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2UpSlopeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1DownSlopeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2DownSlopeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1TimeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2TimeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1TimeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2TimeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1TimeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2TimeR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            // The six pulse feedback values are read X, Y, R with pulse 1 before pulse 2 on each
            // axis, unlike the slope group above, which lists both up slopes before both down
            // slopes.
            schedule.Pulse1FeedbackX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2FeedbackX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1FeedbackY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2FeedbackY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1FeedbackR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2FeedbackR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            schedule.Current1FeedbackX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current2FeedbackX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current1FeedbackY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current2FeedbackY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current1FeedbackR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current2FeedbackR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            //Special parameters added

            double densityLengthX1 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            // Assigning these now would cap them against the default PartSizeX and PartSizeY of
            // 1.0. A token of 1.2 for a 3.0-inch part would drop to 0.5 instead of staying 1.2
            // under the later 1.5 cap.
            double densityLengthX2 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            double densityLengthY1 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            double densityLengthY2 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            schedule.MultiplierX1 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.MultiplierX2 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.MultiplierY1 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.MultiplierY2 = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            
           
            schedule.SpotSpacingX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SpotSpacingY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SpotSpacingR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));

            // Parsed as an integer: Convert.ToInt32 throws FormatException on a token such as 2.0
            // rather than truncating it.
            schedule.HFWeldOption = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));

            // The T-axis pulse values come after the weld option here, not alongside the X, Y and
            // R pulse values at the top.
            schedule.Pulse1UpSlopeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2UpSlopeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1DownSlopeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2DownSlopeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1TimeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2TimeT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse1FeedbackT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Pulse2FeedbackT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current1FeedbackT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Current2FeedbackT = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            //HELPER stuff
            schedule.ScheduleName = encoding.GetString(Framer.nextToken(wire, newLine));
            // String tokens are decoded but not parsed or trimmed, so they go into the properties
            // exactly as decoded.
            schedule.ScheduleType = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.UserName = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.DateCreated = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.DateModified = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.ModifiedBy = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.Notes = encoding.GetString(Framer.nextToken(wire, newLine));
            schedule.ScheduleHelper = encoding.GetString(Framer.nextToken(wire, newLine));

            // The part sizes are clamped to 0.1 to 8.0 by their setters before the density lengths
            // below use them as caps.
            schedule.PartSizeX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.PartSizeY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            // The densities are capped at half of the part sizes, so they are set once those are read.
            schedule.DensityLengthX1 = densityLengthX1;
            schedule.DensityLengthX2 = densityLengthX2;
            schedule.DensityLengthY1 = densityLengthY1;
            schedule.DensityLengthY2 = densityLengthY2;
            // Each of the following numeric reads goes through its property's clamp; for example,
            // an electrode max track of 0.3 arrives as 0.25.
            schedule.PartDiameter = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.ElectrodeMaxTrack = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.ElectrodeMinTrack = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldOverTravelX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldOverTravelY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.TrackIncrement = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            // WeldSequence and the force tokens pass through their setters, so a wire value of
            // 6000 for WeldForce arrives as 5000 and a WeldSequence of 0 arrives as 1.
            schedule.WeldSequence = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.TackForce = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldForce = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldForceXVolt = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldForceYVolt = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldForceRVolt = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldSpeedX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldSpeedY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldSpeedR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            // RollBackX and RollBackY are assigned after the part sizes, so their half-size caps
            // use the decoded sizes rather than the 1.0 default.
            schedule.RollBackX = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.RollBackY = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            // RollBackR is capped at AngleRotation, which is read two lines later, so it is set
            // after that.
            double rollBackR = Convert.ToDouble(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.Shape = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.AngleRotation = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            // For example, with AngleRotation decoded as 360 and a roll-back token of 200,
            // assigning here keeps 200; assigning before the angle was read would have clipped it
            // to the default 188.
            schedule.RollBackR = rollBackR;
            schedule.TackHold = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            // Convert.ToBoolean accepts True or False in any letter case; a token such as 1 or 0
            // throws FormatException.
            schedule.ActualSize = Convert.ToBoolean(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SideTwoFirst = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.SingleSideWeld = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.DoubleSideTack = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.TackOnly = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.WeldOnly = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));
            schedule.TackAndWeld = Convert.ToInt32(encoding.GetString(Framer.nextToken(wire, newLine)));

            return schedule;
        }

        /**
	 * Reads in an array of bytes and returns the corresponding Schedule object
	 * 
	 * @param data
	 *            Array of bytes to convert to a Schedule object
	 * @return Schedule object
	 */
        public Schedule decode(byte[] data)
        {
            // Wraps the whole array in a non-writable stream; a null array throws at data.Length
            // before any stream is created.
            Stream wire = new MemoryStream(data, 0, data.Length, false);
            // Delegates to the stream overload, so both overloads share the same token order,
            // encoding and clamping.
            return this.decode(wire);
        }

    }
}
