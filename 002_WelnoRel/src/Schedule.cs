/*
 * Holds one weld schedule as a set of range-checked properties layered on the HFPowerSuppy base:
 * bookkeeping strings, part geometry, electrode tracking, forces, speeds, roll-back values and
 * mode flags. The constructor writes starting values straight into the fields. After that, most
 * numeric setters clamp out-of-range input to the nearest limit instead of rejecting it. Several
 * limits depend on other properties at the moment of assignment: RollBackX and RollBackY are
 * capped at half of PartSizeX and PartSizeY, RollBackR at AngleRotation, and the four
 * DensityLength properties at half the part size. The size and angle values therefore have to be
 * set before the values they cap.
 */
using System;
using System.Collections.Generic;

namespace WelnoRel
{
    /// <summary>
    /// Class representing a Schedule Data and attributes which will be passed along to HF
    /// </summary>
    public class Schedule : HFPowerSuppy, IScheduleInterface
    {
        //Private helper variables
        private string m_sScheduleName;
        private string m_sScheduleType;
        private string m_sUserName;
        private string m_sDateCreated;
        private string m_sDateModified;
        private string m_sModifiedBy;
        private string m_sNotes;
        private string m_sScheduleHelper;

        

        /**
	 * List of weld sequence options
	 */

        private enum EnumWELDSEQUENCE
        {
            /// <summary>
            /// Numbering starts at 1, so TACKWELD is 1, TACK is 2 and WELD is 3, which lines up
            /// with the 1 to 3 range that the WeldSequence setter clamps to.
            /// </summary>
            TACKWELD = 1,
            TACK,
            WELD
        };

        /**
	 * Shape options
	 */
        private enum EnumSHAPE
        {
            /// <summary>
            /// Numbering starts at 1, so QUAD through LARGEFOURPASS run from 1 to 5, the same range
            /// the Shape setter clamps to.
            /// </summary>
            QUAD = 1,
            LARGEQUAD,
            FOURPASS,
            SINGLEPASS,
            LARGEFOURPASS
        };

        // all the variables need to be private and then wrapped in public for data integrity; make valid data must fall within the checks the device is enforcing as well.
        private double m_dPartSizeX;
        private double m_dPartSizeY;
        private double m_dPartDiameter;
        private double m_dWeldOverTravelX;
        private double m_dWeldOverTravelY;
        private double m_dTrackIncrement;
        private double m_dElectrodeMaxTrack;
        private double m_dElectrodeMinTrack;
        /// <summary>
        /// Kept as a plain int rather than EnumWELDSEQUENCE; only the WeldSequence setter keeps it
        /// within the enum's 1 to 3 range.
        /// </summary>
        private int m_iWeldSequence;
        private int m_iTackForce;
        private int m_iWeldForce;
        private int m_iWeldForceXVolt;
        private int m_iWeldForceYVolt;
        private int m_iWeldForceRVolt;
        private double m_dWeldSpeedX;
        private double m_dWeldSpeedY;
        private double m_dWeldSpeedR;
        private double m_dRollBackX;
        private double m_dRollBackY;
        private double m_dRollBackR;
        /// <summary>
        /// Kept as a plain int; the Shape setter holds it to 1 to 5, matching EnumSHAPE.
        /// </summary>
        private int m_iShape;
        private int m_iAngleRotation;
        private int m_iTackHold;
        private bool m_bActualSize;
        /// <summary>
        /// The six mode flags from here down are ints whose setters store any value without a range
        /// check.
        /// </summary>
        private int m_iSideTwoFirst;
        private int m_iSingleSideWeld;
        private int m_iDoubleSideTack;
        private int m_iTackOnly;
        private int m_iWeldOnly;
        private int m_iTackAndWeld;

        // Constructor
        /// <summary>
        /// Constructor for  a schedule object.  This is basically a super-Set of variables used for the various machine - types. Build this up to contain all parts you'll need to pass along
        /// later for device setup and state tracking (e.g. track increments, part size, electrode size, shape etc.)
        /// </summary>
        public Schedule()
        {
            // Every default is assigned to a field directly, so none of these starting values
            // passes through the property setters' clamps below.
            m_sScheduleName = String.Empty;
            m_sScheduleType = String.Empty;
            m_sUserName = String.Empty;
            m_sDateCreated = String.Empty;
            m_sDateModified = String.Empty;
            m_sModifiedBy = String.Empty;
            m_sNotes = String.Empty;
            m_sScheduleHelper = String.Empty;

            // Part sizes start at 1.0, inside the 0.1 to 8.0 range, which also gives RollBackX,
            // RollBackY and the DensityLength caps a starting limit of 0.5.
            m_dPartSizeX = 1.0;
            m_dPartSizeY = 1.0;
            m_dPartDiameter = 1.0;
            m_dElectrodeMaxTrack = 0.0;
            m_dElectrodeMinTrack = 0.0;
            m_dWeldOverTravelX = 0.0;
            m_dWeldOverTravelY = 0.0;
            m_dTrackIncrement = 0.0;

            // WeldSequence 1 and Shape 1 are the lowest values their setters accept, corresponding
            // to TACKWELD and QUAD.
            m_iWeldSequence = 1;
            // All five force values start at 4000, inside the 250 to 5000 range their setters
            // enforce.
            m_iTackForce = 4000;
            m_iWeldForce = 4000;
            m_iWeldForceXVolt = 4000;
            m_iWeldForceYVolt = 4000;
            m_iWeldForceRVolt = 4000;
            m_dWeldSpeedX = 1.0;
            m_dWeldSpeedY = 1.0;
            m_dWeldSpeedR = 1.0;
            m_dRollBackX = 0.0;
            m_dRollBackY = 0.0;
            m_dRollBackR = 0.0;
            m_iShape = 1;
            // This starting AngleRotation is also the ceiling RollBackR is clamped to until
            // AngleRotation is assigned a different value.
            m_iAngleRotation = 188;
            m_iTackHold = 1000;
            m_bActualSize = false;
            m_iSideTwoFirst = 0;
            m_iSingleSideWeld = 0;
            m_iDoubleSideTack = 0;
            m_iTackOnly = 0;
            // WeldOnly is the only mode flag that starts at 1; the other five start at 0.
            m_iWeldOnly = 1;
            m_iTackAndWeld = 0;

        } // constructor - basically there should be defaults in place to ensure that the program will never start with invalid data

        #region Wrapped getter setters for properties

        #region Helper flags common to the private variables within the HF class object

        /// <summary>
        /// The eight string properties store whatever they are given, with no trimming or null
        /// check, so assigning null replaces the String.Empty default.
        /// </summary>
        public string ScheduleName { get { return m_sScheduleName; } set { m_sScheduleName = value; } }

        public string ScheduleType { get { return m_sScheduleType; } set { m_sScheduleType = value; } }

        public string UserName { get { return m_sUserName; } set { m_sUserName = value; } }

        public string DateCreated { get { return m_sDateCreated; } set { m_sDateCreated = value; } }

        public string DateModified { get { return m_sDateModified; } set { m_sDateModified = value; } }

        public string ModifiedBy { get { return m_sModifiedBy; } set { m_sModifiedBy = value; } }

        public string Notes { get { return m_sNotes; } set { m_sNotes = value; } }

        public string ScheduleHelper { get { return m_sScheduleHelper; } set { m_sScheduleHelper = value; } }
        #endregion

        #region schedule class specific properties within the get/set functions

        public double PartSizeX
        {
            get
            {
                return m_dPartSizeX;
            }
            set
            {
                // Out-of-range input is clamped rather than rejected: 9.5 becomes 8.0 and 0.05
                // becomes 0.1. In-range values are not rounded to the 0.1 step, so 2.37 stays
                // 2.37, and a NaN fails both comparisons and is stored unchanged.
                if (value > 8.0)
                {
                    value = 8.0;
                }
                else if (value < .1)
                {
                    value = .1;
                }
                m_dPartSizeX = value;
            }
        } // 0.1 - 8.0 inches in 0.1 inch increments

        public double PartSizeY
        {
            get
            {
                return m_dPartSizeY;
            }
            set
            {
                // Same clamp as PartSizeX. Changing PartSizeY later does not re-clamp a RollBackY
                // or Y density length that is already stored.
                if (value > 8.0)
                {
                    value = 8.0;
                }
                else if (value < .1)
                {
                    value = .1;
                }
                m_dPartSizeY = value;
            }
        } // 0.1 - 8.0 inches in 0.1 inch increments

        public double PartDiameter
        {
            get
            {
                return m_dPartDiameter;
            }
            set
            {
                // The floor here is 0.2 rather than 0.1, so 0.15 is stored as 0.2 and 12.0 as 8.0.
                if (value > 8.0)
                {
                    value = 8.0;
                }
                else if (value < .2)
                {
                    value = .2;
                }
                m_dPartDiameter = value;
            }
        } //0.2 -8.0  inches


        public double ElectrodeMaxTrack
        {
            get
            {
                return m_dElectrodeMaxTrack;
            }
            set
            {
                // Clamped to 0 to 0.25, for example 0.3 becomes 0.25 and -0.1 becomes 0.0.
                if (value > .25)
                {
                    value = .25;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dElectrodeMaxTrack = value;
            }
        }

        public double ElectrodeMinTrack
        {
            get
            {
                return m_dElectrodeMinTrack;
            }
            set
            {
                // The ceiling is 0.24, one hundredth below ElectrodeMaxTrack's ceiling. The two
                // values are clamped independently, and neither setter reads the other property.
                if (value > .24)
                {
                    value = .24;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dElectrodeMinTrack = value;
            }
        }

        public double WeldOverTravelX
        {
            get
            {
                return m_dWeldOverTravelX;
            }
            set
            {
                // Clamped to 0 to 0.2, for example -0.05 becomes 0.0 and 0.25 becomes 0.2.
                if (value > .2)
                {
                    value = .2;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dWeldOverTravelX = value;
            }
        }

        public double WeldOverTravelY
        {
            get
            {
                return m_dWeldOverTravelY;
            }
            set
            {
                // Same 0 to 0.2 clamp as WeldOverTravelX, applied to the Y axis.
                if (value > .2)
                {
                    value = .2;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dWeldOverTravelY = value;
            }
        }

        public double TrackIncrement
        {
            get
            {
                return m_dTrackIncrement;
            }
            set
            {
                // Clamped to 0.001 to 0.02, so 0.0 becomes 0.001 and 0.05 becomes 0.02.
                if (value > .02)
                {
                    value = .02;
                }
                else if (value < .001)
                {
                    value = .001;
                }
                m_dTrackIncrement = value;
            }
        }

        public double WeldSpeedX
        {
            get
            {
                return m_dWeldSpeedX;
            }
            set
            {
                // All three weld speeds share the 0.1 to 1.5 range, for example 2.0 becomes 1.5
                // and 0.05 becomes 0.1.
                if (value > 1.5)
                {
                    value = 1.5;
                }
                else if (value < .1)
                {
                    value = .1;
                }
                m_dWeldSpeedX = value;
            }
        }

        public double WeldSpeedY
        {
            get
            {
                return m_dWeldSpeedY;
            }
            set
            {
                if (value > 1.5)
                {
                    value = 1.5;
                }
                else if (value < .1)
                {
                    value = .1;
                }
                m_dWeldSpeedY = value;
            }
        }

        public double WeldSpeedR
        {
            get
            {
                return m_dWeldSpeedR;
            }
            set
            {
                if (value > 1.5)
                {
                    value = 1.5;
                }
                else if (value < .1)
                {
                    value = .1;
                }
                m_dWeldSpeedR = value;
            }
        }

        public double RollBackX
        {
            get
            {
                return m_dRollBackX;
            }
            set
            {
                // The cap reads PartSizeX at the moment of the call. With PartSizeX at 3.0, a
                // value of 2.0 is stored as 1.5; with the default 1.0, the cap is 0.5. Later
                // PartSizeX changes leave the stored value as it is.
                if (value > this.PartSizeX / 2.0)
                {
                    value = this.PartSizeX / 2.0;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dRollBackX = value;
            }
        }

        public double RollBackY
        {
            get
            {
                return m_dRollBackY;
            }
            set
            {
                // Same rule on the Y axis using PartSizeY: with PartSizeY at 4.0, a value of 2.5
                // is stored as 2.0.
                if (value > this.PartSizeY / 2.0)
                {
                    value = this.PartSizeY / 2.0;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dRollBackY = value;
            }
        }

        public double RollBackR
        {
            get
            {
                return m_dRollBackR;
            }
            set
            {
                // AngleRotation is an int that is widened to double for this comparison. With the
                // default 188, setting 200 stores 188.0, and any negative value becomes 0.0.
                if (value > this.AngleRotation)
                {
                    value = this.AngleRotation;
                }
                else if (value < .0)
                {
                    value = .0;
                }
                m_dRollBackR = value;
            }
        }

        public int TackForce
        {
            get
            {
                return m_iTackForce;
            }
            set
            {
                // For example 6000 becomes 5000 and 100 becomes 250. The 25-pound step is not
                // enforced, so 1010 is stored as 1010.
                if (value > 5000)
                {
                    value = 5000;
                }
                else if (value < 250)
                {
                    value = 250;
                }
                m_iTackForce = value;
            }
        } // 250 to 5000 pounds in 25 pound increments

        public int WeldForce
        {
            get
            {
                return m_iWeldForce;
            }
            set
            {
                if (value > 5000)
                {
                    value = 5000;
                }
                else if (value < 250)
                {
                    value = 250;
                }
                m_iWeldForce = value;
            }
        } // 250 to 5000 pounds in 25 pound increments

        public int WeldForceXVolt
        {
            get
            {
                return m_iWeldForceXVolt;
            }
            set
            {
                // Same 250 to 5000 clamp as WeldForce, applied separately to each axis.
                if (value > 5000)
                {
                    value = 5000;
                }
                else if (value < 250)
                {
                    value = 250;
                }
                m_iWeldForceXVolt = value;
            }
        } // 250 to 5000 pounds in 25 pound increments

        public int WeldForceYVolt
        {
            get
            {
                return m_iWeldForceYVolt;
            }
            set
            {
                if (value > 5000)
                {
                    value = 5000;
                }
                else if (value < 250)
                {
                    value = 250;
                }
                m_iWeldForceYVolt = value;
            }
        } // 250 to 5000 pounds in 25 pound increments

        public int WeldForceRVolt
        {
            get
            {
                return m_iWeldForceRVolt;
            }
            set
            {
                if (value > 5000)
                {
                    value = 5000;
                }
                else if (value < 250)
                {
                    value = 250;
                }
                m_iWeldForceRVolt = value;
            }
        } // 250 to 5000 pounds in 25 pound increments

        public int Shape
        {
            get
            {
                return m_iShape;
            }
            set
            {
                // For example 7 becomes 5, and 0 or any negative value becomes 1.
                if (value > 5)
                {
                    value = 5;
                }
                else if (value < 1)
                {
                    value = 1;
                }
                m_iShape = value;
            }
        } // 1 - 5 enumerated - Quad, Large Quad, 4-Pass, single pass, large 4 pass

        public int WeldSequence
        {
            get
            {
                return m_iWeldSequence;
            }
            set
            {
                // For example 4 becomes 3 and 0 becomes 1.
                if (value > 3)
                {
                    value = 3;
                }
                else if (value < 1)
                {
                    value = 1;
                }
                m_iWeldSequence = value;
            }
        } // 1 - 3 enumerated - Tack/Weld, Tack, Weld

        public int AngleRotation
        {
            get
            {
                return m_iAngleRotation;
            }
            set
            {
                // No range check: any int, negative ones included, is stored, and it becomes
                // RollBackR's cap for later assignments.
                m_iAngleRotation = value;

            }
        } // Different for each unit

        public int TackHold
        {
            get
            {
                return m_iTackHold;
            }
            set
            {
                // Stored without a range check.
                m_iTackHold = value;
            }
        }

        public bool ActualSize
        {
            get
            {
                return m_bActualSize;
            }
            set
            {
                m_bActualSize = value;
            }
        }

        public int SideTwoFirst
        {
            get
            {
                return m_iSideTwoFirst;
            }
            set
            {
                // Stored as given. Nothing in this class ties the mode flags to each other or to
                // WeldSequence.
                m_iSideTwoFirst = value;
            }
        }

        public int SingleSideWeld
        {
            get
            {
                return m_iSingleSideWeld;
            }
            set
            {
                m_iSingleSideWeld = value;
            }
        }

        public int DoubleSideTack
        {
            get
            {
                return m_iDoubleSideTack;
            }
            set
            {
                m_iDoubleSideTack = value;
            }
        }

        public int TackOnly
        {
            get
            {
                return m_iTackOnly;
            }
            set
            {
                m_iTackOnly = value;
            }
        }

        public int WeldOnly
        {
            get
            {
                return m_iWeldOnly;
            }
            set
            {
                m_iWeldOnly = value;
            }
        }

        public int TackAndWeld
        {
            get
            {
                return m_iTackAndWeld;
            }
            set
            {
                m_iTackAndWeld = value;
            }
        }

        #endregion Schedule class specific properties within the get/set functions

        //For HF Derived class properties

        /**
     * Adds in error checking on the value set for the adjusted density for X corner.
     * 
     * @param m_dDensityLengthX1
     */
        public new double DensityLengthX1
        {
            // Declared with new, this hides the base property instead of overriding it. The cap
            // therefore applies only when the object is used through a Schedule-typed reference; a
            // HFPowerSuppy-typed reference reaches the base setter directly.
            get => base.DensityLengthX1;
            set
            {
                // The cap is half the current PartSizeX. With PartSizeX at 2.0, a value of 1.3 is
                // stored as 1.0 and -0.2 as 0.0.
                if (value > 0.5 * (this.PartSizeX > 0.0 ? this.PartSizeX : 1.0))
                {
                    value = 0.5 * this.PartSizeX;
                }
                else if (value < 0.0)
                {
                    value = 0.0;
                }
                // The clamped value is stored in the base class, so this getter and base-class
                // code both see the same number.
                base.DensityLengthX1 = value;
            }
        }
        /**
     * Adds in error checking on the value set for the adjusted density for X corner.
     * 
     * @param m_dDensityLengthX2
     */
        public new double DensityLengthX2
        {
            get => base.DensityLengthX2;
            set
            {
                // Same half-of-PartSizeX cap as DensityLengthX1, for the second X corner.
                if (value > 0.5 * (this.PartSizeX > 0.0 ? this.PartSizeX : 1.0))
                {
                    value = 0.5 * this.PartSizeX;
                }
                else if (value < 0.0)
                {
                    value = 0.0;
                }
                base.DensityLengthX2 = value;
            }
        }

        /**
     * 
     * @param DensityLengthY1
     *            the adjustedDensityY1 to set
     */
        public new double DensityLengthY1
        {
            get => base.DensityLengthY1;
            set
            {
                // The cap is half the current PartSizeY. With PartSizeY at 4.0, a value of 2.5 is
                // stored as 2.0.
                if (value > 0.5 * (this.PartSizeY > 0.0 ? this.PartSizeY : 1.0))
                {
                    value = 0.5 * this.PartSizeY;
                }
                else if (value < 0.0)
                {
                    value = 0.0;
                }
                base.DensityLengthY1 = value;
            }
        }

        /**
     * Adds in error checking on the value set for the adjusted density for Y2
     * corner.
     * 
     * @param m_dDensityLengthY2
     */
        public new double DensityLengthY2
        {
            get => base.DensityLengthY2;
            set
            {
                // Same half-of-PartSizeY cap as DensityLengthY1, for the second Y corner.
                if (value > 0.5 * (this.PartSizeY > 0.0 ? this.PartSizeY : 1.0))
                {
                    value = 0.5 * this.PartSizeY;
                }
                else if (value < 0.0)
                {
                    value = 0.0;
                }
                base.DensityLengthY2 = value;
            }
        }




        #endregion
    }
}
