/*
 * Round-trip tests for the WelnoRel encoders and decoders: a Schedule, a UserInfo and a Tree are
 * encoded to bytes, decoded, and compared field by field. Other tests check that RollBackR is
 * clamped, that line breaks in text fields become spaces without moving the later fields, and that
 * UserInfo's text form leaves out the password. The rest check the Tree's newline-separated wire
 * form with its end marker, the IOException for an over-long encoding, and Framer.nextToken
 * reading a stream token by token.
 */
using System.IO;
using System.Text;
using WelnoRel;
using Xunit;

namespace Tests
{
    public class WelnoRelTests
    {
        [Fact]
        public void ScheduleDecodesToWhatWasEncoded()
        {
            Schedule s = new Schedule();
            s.PartSizeX = 4;
            s.PartSizeY = 6;
            s.DensityLengthX1 = 1.5;
            s.DensityLengthX2 = 1.75;
            s.DensityLengthY1 = 2.5;
            s.DensityLengthY2 = 2.75;
            s.AngleRotation = 90;
            s.RollBackR = 45;
            s.Current1FeedbackR = 105;
            s.Current2FeedbackR = 106;
            s.Current1FeedbackT = 201;
            s.Current2FeedbackT = 202;
            s.TrackIncrement = 0.005;
            s.ScheduleName = "Lid 12";
            s.Notes = "two passes";

            // Only the decoded copy is compared, so each value has to survive the encoding and
            // decoding both.
            Schedule d = new ScheduleDecoder().decode(new ScheduleEncoder().encode(s));

            Assert.Equal(new[] { 1.5, 1.75, 2.5, 2.75 }, new[] { d.DensityLengthX1, d.DensityLengthX2, d.DensityLengthY1, d.DensityLengthY2 });
            Assert.Equal(45, d.RollBackR);
            Assert.Equal(90, d.AngleRotation);
            // The 105.0 makes the expected array double, matching the type of the feedback fields.
            Assert.Equal(new[] { 105.0, 106, 201, 202 }, new[] { d.Current1FeedbackR, d.Current2FeedbackR, d.Current1FeedbackT, d.Current2FeedbackT });
            Assert.Equal(0.005, d.TrackIncrement);
            Assert.Equal("Lid 12", d.ScheduleName);
            Assert.Equal("two passes", d.Notes);
        }

        [Fact]
        public void RollBackRIsClampedToAngleRotationAndZero()
        {
            Schedule s = new Schedule();
            s.AngleRotation = 90;
            s.RollBackR = 200;
            // A roll-back above AngleRotation is cut to the angle, 200 becomes 90, and a negative
            // one becomes 0.
            Assert.Equal(90, s.RollBackR);
            s.RollBackR = -3;
            Assert.Equal(0, s.RollBackR);

            // Decoded, the roll-back is capped at the schedule's own angle, not the default of 188.
            s.AngleRotation = 270;
            s.RollBackR = 200;
            Schedule d = new ScheduleDecoder().decode(new ScheduleEncoder().encode(s));
            Assert.Equal(270, d.AngleRotation);
            // With an angle of 270, a roll-back of 200 is within range and is decoded as set.
            Assert.Equal(200, d.RollBackR);
        }

        [Fact]
        public void LineBreaksInTextFieldsKeepEveryFieldInPlace()
        {
            Schedule s = new Schedule();
            s.ScheduleName = "Lid\n12";
            s.Notes = "first pass\r\nsecond pass";
            s.ScheduleHelper = "helper";
            s.PartSizeX = 4;
            Schedule d = new ScheduleDecoder().decode(new ScheduleEncoder().encode(s));
            // A "\n" and a "\r\n" each come back as a single space.
            Assert.Equal("Lid 12", d.ScheduleName);
            Assert.Equal("first pass second pass", d.Notes);
            // The fields after the text ones decode unchanged, which shows the line breaks did not
            // shift them.
            Assert.Equal("helper", d.ScheduleHelper);
            Assert.Equal(4, d.PartSizeX);

            UserInfo u = new UserInfo();
            u.UserName = "John\nDoe";
            u.AddUser = true;
            u.Creater = "admin";
            UserInfo du = new AccessPrivilegeDecoder().decode(new AccessPrivilegeEncoder().encode(u));
            Assert.Equal("John Doe", du.UserName);
            Assert.True(du.AddUser);
            Assert.Equal("admin", du.Creater);
        }

        [Fact]
        public void PrivilegeTextHidesThePassword()
        {
            UserInfo u = new UserInfo();
            u.UserId = "jdoe";
            u.UserPass = "s3cret";
            // ToString shows the user id but leaves the password out.
            Assert.Contains("jdoe", u.ToString());
            Assert.DoesNotContain("s3cret", u.ToString());
        }

        [Fact]
        public void UserInfoDecodesToWhatWasEncoded()
        {
            UserInfo u = new UserInfo();
            u.Message = "LOGON";
            u.UserId = "jdoe";
            u.UserPass = "s3cret";
            u.AccessLevel = 2;
            u.UserName = "John Doe";
            u.AddUser = true;
            u.DeleteSched = true;
            u.Creater = "admin";
            u.DateCreated = "2024-01-02";
            u.ScheduleName = "Sched1";

            UserInfo d = new AccessPrivilegeDecoder().decode(new AccessPrivilegeEncoder().encode(u));

            Assert.Equal("LOGON", d.Message);
            Assert.Equal("jdoe", d.UserId);
            Assert.Equal("s3cret", d.UserPass);
            Assert.Equal(2, d.AccessLevel);
            Assert.Equal("John Doe", d.UserName);
            Assert.True(d.AddUser);
            // EditUser was never set and decodes as false, while the flags that were set come back
            // true.
            Assert.False(d.EditUser);
            Assert.True(d.DeleteSched);
            Assert.Equal("admin", d.Creater);
            Assert.Equal("2024-01-02", d.DateCreated);
            Assert.Equal("Sched1", d.ScheduleName);
        }

        [Fact]
        public void TreeDecodesToWhatWasEncoded()
        {
            byte[] wire = new TreeEncoder().encode(new Tree("LIDS", "Lid 12"));
            // The encoded wire is the item name and data, each followed by a newline, then the
            // "<[END]>" marker, all in ASCII.
            Assert.Equal("LIDS\nLid 12\n<[END]>", Encoding.ASCII.GetString(wire));
            Tree d = new TreeDecoder().decode(wire);
            Assert.Equal("LIDS", d.ITEMNAME);
            Assert.Equal("Lid 12", d.ITEMDATA);
        }

        [Fact]
        public void EncodingPastTheWireLengthIsRefused()
        {
            // A name of 1100 characters is longer than the encoder accepts, and it throws an
            // IOException.
            Assert.Throws<IOException>(() => new TreeEncoder().encode(new Tree(new string('x', 1100), "")));
        }

        [Fact]
        public void FramerSplitsTokensAtTheDelimiter()
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("<[END]>");
            // The last token has no delimiter after it.
            Stream wire = new MemoryStream(Encoding.ASCII.GetBytes("one<[END]>two<[END]>tail"));
            Assert.Equal("one", Encoding.ASCII.GetString(Framer.nextToken(wire, delimiter)));
            Assert.Equal("two", Encoding.ASCII.GetString(Framer.nextToken(wire, delimiter)));
            // The text left at the end of the stream comes back as a token, and the next call
            // returns null.
            Assert.Equal("tail", Encoding.ASCII.GetString(Framer.nextToken(wire, delimiter)));
            Assert.Null(Framer.nextToken(wire, delimiter));
        }
    }
}
