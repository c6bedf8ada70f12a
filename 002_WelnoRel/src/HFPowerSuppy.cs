/*
 * Holds numeric settings for pulses, slopes, times, feedback, density lengths, multipliers and
 * spot spacing, grouped by the suffixes X, Y, R and, in the T_AXIS regions, T, behind
 * IHFPowerSupply properties. Most setters clamp out-of-range input to fixed inclusive bounds
 * instead of throwing, so a value read back can differ from the one written. Cool, hold and
 * squeeze times and current feedback are stored unchecked. The constructor writes fields directly,
 * bypassing the setters, and its defaults lie inside the clamp ranges. The abstract class holds no
 * logic beyond storage and clamping.
 */
namespace WelnoRel
{
    public abstract class HFPowerSuppy : IHFPowerSupply
    {
        #region Field Members
        /// <summary>
        /// Cool, hold and squeeze times for X, Y and R have no bounds in their setters, so any
        /// double is stored, negatives included.
        /// </summary>
        private double m_dCoolTimeX;
        private double m_dCoolTimeY;
        private double m_dCoolTimeR;

        private double m_dHoldTimeX;
        private double m_dHoldTimeY;
        private double m_dHoldTimeR;

        private double m_dSqueezeTimeX;
        private double m_dSqueezeTimeY;
        private double m_dSqueezeTimeR;

        /// <summary>
        /// Up and down slopes for two pulses; their setters clamp to 0 through 99 inclusive.
        /// </summary>
        private double m_dPulse1UpSlopeX;
        private double m_dPulse2UpSlopeX;
        private double m_dPulse1DownSlopeX;
        private double m_dPulse2DownSlopeX;

        private double m_dPulse1UpSlopeY;
        private double m_dPulse2UpSlopeY;
        private double m_dPulse1DownSlopeY;
        private double m_dPulse2DownSlopeY;

        private double m_dPulse1UpSlopeR;
        private double m_dPulse2UpSlopeR;
        private double m_dPulse1DownSlopeR;
        private double m_dPulse2DownSlopeR;

        /// <summary>
        /// Pulse times share the 0 to 99 clamp used for the slopes.
        /// </summary>
        private double m_dPulse1TimeX;
        private double m_dPulse2TimeX;

        private double m_dPulse1TimeY;
        private double m_dPulse2TimeY;

        private double m_dPulse1TimeR;
        private double m_dPulse2TimeR;

        /// <summary>
        /// Pulse feedback is clamped to 0.1 through 2.4, so no setter can store a value below 0.1.
        /// </summary>
        private double m_dPulse1FeedbackX;
        private double m_dPulse2FeedbackX;

        private double m_dPulse1FeedbackY;
        private double m_dPulse2FeedbackY;

        private double m_dPulse1FeedbackR;
        private double m_dPulse2FeedbackR;

        /// <summary>
        /// Current feedback has no clamp in its setters.
        /// </summary>
        private double m_dCurrent1FeedbackX;
        private double m_dCurrent2FeedbackX;

        private double m_dCurrent1FeedbackY;
        private double m_dCurrent2FeedbackY;

        private double m_dCurrent1FeedbackR;
        private double m_dCurrent2FeedbackR;

        /// <summary>
        /// Density lengths have a floor of 0 and no upper limit.
        /// </summary>
        private double m_dDensityLengthX1;
        private double m_dDensityLengthX2;

        private double m_dDensityLengthY1;
        private double m_dDensityLengthY2;

        /// <summary>
        /// Multipliers are clamped to 0.1 through 5.0.
        /// </summary>
        private double m_dMultiplierX1;
        private double m_dMultiplierX2;

        private double m_dMultiplierY1;
        private double m_dMultiplierY2;

        /// <summary>
        /// Spot spacing is clamped to 0.001 through 1.0.
        /// </summary>
        private double m_dSpotSpacingX;
        private double m_dSpotSpacingY;
        private double m_dSpotSpacingR;

        /// <summary>
        /// An integer option that the setter limits to 1, 2 or 3.
        /// </summary>
        private int m_iHFWeldOption;

        #region T_AXIS
        /// <summary>
        /// The T-suffix fields mirror the X/Y/R pulse fields and use the same bounds. There are no
        /// T versions of cool, hold, squeeze, density, multiplier or spacing.
        /// </summary>
        private double m_dPulse1UpSlopeT;
        private double m_dPulse2UpSlopeT;
        private double m_dPulse1DownSlopeT;
        private double m_dPulse2DownSlopeT;
        private double m_dPulse1TimeT;
        private double m_dPulse2TimeT;
        private double m_dPulse1FeedbackT;
        private double m_dPulse2FeedbackT;
        private double m_dCurrent1FeedbackT;
        private double m_dCurrent2FeedbackT;

        #endregion
        #endregion

        #region Constructors
        public HFPowerSuppy()
        {
            // Fields are assigned directly rather than through the properties, so these defaults
            // are never clamped. Each value chosen already lies within its property's range.
            m_dCoolTimeX = 0.0;
            m_dCoolTimeY = 0.0;
            m_dCoolTimeR = 0.0;

            m_dHoldTimeX = 0.0;
            m_dHoldTimeY = 0.0;
            m_dHoldTimeR = 0.0;

            m_dSqueezeTimeX = 0.0;
            m_dSqueezeTimeY = 0.0;
            m_dSqueezeTimeR = 0.0;

            m_dPulse1UpSlopeX = 0.0;
            m_dPulse2UpSlopeX = 0.0;
            m_dPulse1DownSlopeX = 0.0;
            m_dPulse2DownSlopeX = 0.0;

            m_dPulse1UpSlopeY = 0.0;
            m_dPulse2UpSlopeY = 0.0;
            m_dPulse1DownSlopeY = 0.0;
            m_dPulse2DownSlopeY = 0.0;

            m_dPulse1UpSlopeR = 0.0;
            m_dPulse2UpSlopeR = 0.0;
            m_dPulse1DownSlopeR = 0.0;
            m_dPulse2DownSlopeR = 0.0;

            m_dPulse1TimeX = 0.0;
            m_dPulse2TimeX = 0.0;

            m_dPulse1TimeY = 0.0;
            m_dPulse2TimeY = 0.0;

            m_dPulse1TimeR = 0.0;
            m_dPulse2TimeR = 0.0;

            // The feedback setters never store less than 0.1, so the default sits on that floor
            // instead of at 0.0.
            m_dPulse1FeedbackX = 0.1;
            m_dPulse2FeedbackX = 0.1;

            m_dPulse1FeedbackY = 0.1;
            m_dPulse2FeedbackY = 0.1;

            m_dPulse1FeedbackR = 0.1;
            m_dPulse2FeedbackR = 0.1;

            m_dCurrent1FeedbackX = 0.0;
            m_dCurrent2FeedbackX = 0.0;

            m_dCurrent1FeedbackY = 0.0;
            m_dCurrent2FeedbackY = 0.0;

            m_dCurrent1FeedbackR = 0.0;
            m_dCurrent2FeedbackR = 0.0;

            m_dDensityLengthX1 = 0.0;
            m_dDensityLengthX2 = 0.0;

            m_dDensityLengthY1 = 0.0;
            m_dDensityLengthY2 = 0.0;

            // Multiplier defaults sit on the 0.1 floor that the setters enforce.
            m_dMultiplierX1 = 0.1;
            m_dMultiplierX2 = 0.1;

            m_dMultiplierY1 = 0.1;
            m_dMultiplierY2 = 0.1;

            // 0.01 lies between the 0.001 floor and the 1.0 ceiling of the spacing setters.
            m_dSpotSpacingX = 0.01;
            m_dSpotSpacingY = 0.01;
            m_dSpotSpacingR = 0.01;

            // 1 is the lowest HFWeldOption the setter allows.
            m_iHFWeldOption = 1;

            #region T_AXIS
            // m_dCurrent1FeedbackT and m_dCurrent2FeedbackT are not assigned here. They keep the
            // language default of 0.0, the same value the other current feedback fields receive
            // explicitly.
            m_dPulse1UpSlopeT = 0.0;
            m_dPulse2UpSlopeT = 0.0;
            m_dPulse1DownSlopeT = 0.0;
            m_dPulse2DownSlopeT = 0.0;

            m_dPulse1TimeT = 0.0;
            m_dPulse2TimeT = 0.0;

            m_dPulse1FeedbackT = 0.1;
            m_dPulse2FeedbackT = 0.1;

            #endregion
        }

        #endregion
        
        #region IHFPowerSupply Members

        /// <summary>
        /// No clamp: -5 or NaN is stored as given, unlike the pulse settings below.
        /// </summary>
        public double CoolTimeX
        {
            set
            {
                m_dCoolTimeX = value;
            }
            get
            {
                return m_dCoolTimeX;
            }
        }

        /// <summary>
        /// Unbounded like CoolTimeX; whatever is assigned is read back unchanged.
        /// </summary>
        public double CoolTimeY
        {
            set
            {
                m_dCoolTimeY = value;
            }
            get
            {
                return m_dCoolTimeY;
            }
        }

        /// <summary>
        /// Unbounded store for the R suffix.
        /// </summary>
        public double CoolTimeR
        {
            set
            {
                m_dCoolTimeR = value;
            }
            get
            {
                return m_dCoolTimeR;
            }
        }

        /// <summary>
        /// Hold times are stored without a range check; for example, 1000.0 stays 1000.0.
        /// </summary>
        public double HoldTimeX
        {
            set
            {
                m_dHoldTimeX = value;
            }
            get
            {
                return m_dHoldTimeX;
            }
        }

        /// <summary>
        /// Unbounded, as for HoldTimeX.
        /// </summary>
        public double HoldTimeY
        {
            set
            {
                m_dHoldTimeY = value;
            }
            get
            {
                return m_dHoldTimeY;
            }
        }

        /// <summary>
        /// Unbounded, as for the other hold times.
        /// </summary>
        public double HoldTimeR
        {
            set
            {
                m_dHoldTimeR = value;
            }
            get
            {
                return m_dHoldTimeR;
            }
        }

        /// <summary>
        /// Squeeze times are also stored without a range check.
        /// </summary>
        public double SqueezeTimeX
        {
            set
            {
                m_dSqueezeTimeX = value;
            }
            get
            {
                return m_dSqueezeTimeX;
            }
        }

        public double SqueezeTimeY
        {
            set
            {
                m_dSqueezeTimeY = value;
            }
            get
            {
                return m_dSqueezeTimeY;
            }
        }

        public double SqueezeTimeR
        {
            set
            {
                m_dSqueezeTimeR = value;
            }
            get
            {
                return m_dSqueezeTimeR;
            }
        }


        /// <summary>
        /// Clamps to the inclusive range 0 to 99 before storing: 120 becomes 99.0, -3 becomes 0,
        /// and 99 or 0 pass unchanged. NaN fails both comparisons and is stored as it is. No
        /// exception is raised, so callers must read the property back to see the stored value.
        /// </summary>
        public double Pulse1UpSlopeX
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1UpSlopeX = value;
            }
            get
            {
                return m_dPulse1UpSlopeX;
            }
        }

        /// <summary>
        /// Same 0–99 clamp: 55.5 is kept and 100.1 becomes 99.0.
        /// </summary>
        public double Pulse2UpSlopeX
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2UpSlopeX = value;
            }
            get
            {
                return m_dPulse2UpSlopeX;
            }
        }

        /// <summary>
        /// Down slopes clamp like up slopes, so -0.5 is stored as 0.
        /// </summary>
        public double Pulse1DownSlopeX
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1DownSlopeX = value;
            }
            get
            {
                return m_dPulse1DownSlopeX;
            }
        }

        /// <summary>
        /// 0–99 clamp. 99.0001 is cut to 99.0, because only values strictly above 99 are changed.
        /// </summary>
        public double Pulse2DownSlopeX
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2DownSlopeX = value;
            }
            get
            {
                return m_dPulse2DownSlopeX;
            }
        }

        /// <summary>
        /// The Y up slope uses the X bounds, so 250 is stored as 99.0.
        /// </summary>
        public double Pulse1UpSlopeY
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1UpSlopeY = value;
            }
            get
            {
                return m_dPulse1UpSlopeY;
            }
        }

        /// <summary>
        /// 0–99 clamp. 0 itself is kept, because only values below 0 are raised.
        /// </summary>
        public double Pulse2UpSlopeY
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2UpSlopeY = value;
            }
            get
            {
                return m_dPulse2UpSlopeY;
            }
        }

        /// <summary>
        /// 0–99 clamp: -12 becomes 0 and 12 stays 12.
        /// </summary>
        public double Pulse1DownSlopeY
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1DownSlopeY = value;
            }
            get
            {
                return m_dPulse1DownSlopeY;
            }
        }

        /// <summary>
        /// Same bounds as the other down slopes; 98.6 is stored unchanged.
        /// </summary>
        public double Pulse2DownSlopeY
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2DownSlopeY = value;
            }
            get
            {
                return m_dPulse2DownSlopeY;
            }
        }

        /// <summary>
        /// R slopes reuse the 0–99 clamp, so 300 is stored as 99.0.
        /// </summary>
        public double Pulse1UpSlopeR
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1UpSlopeR = value;
            }
            get
            {
                return m_dPulse1UpSlopeR;
            }
        }

        /// <summary>
        /// 0–99 clamp; -1 becomes 0.
        /// </summary>
        public double Pulse2UpSlopeR
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2UpSlopeR = value;
            }
            get
            {
                return m_dPulse2UpSlopeR;
            }
        }

        /// <summary>
        /// 0–99 clamp that adjusts the value silently instead of throwing.
        /// </summary>
        public double Pulse1DownSlopeR
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1DownSlopeR = value;
            }
            get
            {
                return m_dPulse1DownSlopeR;
            }
        }

        /// <summary>
        /// 0–99 clamp; 45 is stored unchanged.
        /// </summary>
        public double Pulse2DownSlopeR
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2DownSlopeR = value;
            }
            get
            {
                return m_dPulse2DownSlopeR;
            }
        }


        /// <summary>
        /// Pulse times use the slope bounds, compared against 99.0: 150 is stored as 99.0 and -2 as
        /// 0.
        /// </summary>
        public double Pulse1TimeX
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1TimeX = value;
            }
            get
            {
                return m_dPulse1TimeX;
            }
        }

        /// <summary>
        /// 0–99 clamp; 10.25 stays 10.25.
        /// </summary>
        public double Pulse2TimeX
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2TimeX = value;
            }
            get
            {
                return m_dPulse2TimeX;
            }
        }

        /// <summary>
        /// 0–99 clamp for the Y pulse time; 99.5 becomes 99.0.
        /// </summary>
        public double Pulse1TimeY
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1TimeY = value;
            }
            get
            {
                return m_dPulse1TimeY;
            }
        }

        /// <summary>
        /// 0–99 clamp; -0.1 is raised to 0.
        /// </summary>
        public double Pulse2TimeY
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2TimeY = value;
            }
            get
            {
                return m_dPulse2TimeY;
            }
        }

        /// <summary>
        /// 0–99 clamp for R. Both 0 and 99 pass because the bounds are inclusive.
        /// </summary>
        public double Pulse1TimeR
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1TimeR = value;
            }
            get
            {
                return m_dPulse1TimeR;
            }
        }

        /// <summary>
        /// 0–99 clamp; 123.4 is stored as 99.0.
        /// </summary>
        public double Pulse2TimeR
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2TimeR = value;
            }
            get
            {
                return m_dPulse2TimeR;
            }
        }

        /// <summary>
        /// Clamped to 0.1 through 2.4: 3.0 is stored as 2.4, and 0 and 0.05 are both stored as 0.1.
        /// Zero can therefore never be stored through this setter.
        /// </summary>
        public double Pulse1FeedbackX
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse1FeedbackX = value;
            }
            get
            {
                return m_dPulse1FeedbackX;
            }
        }

        /// <summary>
        /// 0.1–2.4 clamp: 2.5 becomes 2.4 and 1.2 is kept.
        /// </summary>
        public double Pulse2FeedbackX
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse2FeedbackX = value;
            }
            get
            {
                return m_dPulse2FeedbackX;
            }
        }

        /// <summary>
        /// Y feedback shares the 0.1–2.4 bounds, so 0.01 becomes 0.1.
        /// </summary>
        public double Pulse1FeedbackY
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse1FeedbackY = value;
            }
            get
            {
                return m_dPulse1FeedbackY;
            }
        }

        /// <summary>
        /// 0.1–2.4 clamp; -3 is raised to 0.1, not 0.
        /// </summary>
        public double Pulse2FeedbackY
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse2FeedbackY = value;
            }
            get
            {
                return m_dPulse2FeedbackY;
            }
        }

        /// <summary>
        /// R feedback clamp of 0.1–2.4; 10 is stored as 2.4.
        /// </summary>
        public double Pulse1FeedbackR
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse1FeedbackR = value;
            }
            get
            {
                return m_dPulse1FeedbackR;
            }
        }

        /// <summary>
        /// 0.1–2.4 clamp; 2.4 itself is kept.
        /// </summary>
        public double Pulse2FeedbackR
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse2FeedbackR = value;
            }
            get
            {
                return m_dPulse2FeedbackR;
            }
        }

        /// <summary>
        /// Unlike pulse feedback, current feedback accepts any double, so 0 and negative values are
        /// stored as given.
        /// </summary>
        public double Current1FeedbackX
        {
            set
            {
                m_dCurrent1FeedbackX = value;
            }
            get
            {
                return m_dCurrent1FeedbackX;
            }
        }

        public double Current2FeedbackX
        {
            set
            {
                m_dCurrent2FeedbackX = value;
            }
            get
            {
                return m_dCurrent2FeedbackX;
            }
        }

        /// <summary>
        /// Unchecked store, like the X current feedback.
        /// </summary>
        public double Current1FeedbackY
        {
            set
            {
                m_dCurrent1FeedbackY = value;
            }
            get
            {
                return m_dCurrent1FeedbackY;
            }
        }

        public double Current2FeedbackY
        {
            set
            {
                m_dCurrent2FeedbackY = value;
            }
            get
            {
                return m_dCurrent2FeedbackY;
            }
        }

        /// <summary>
        /// Unchecked store; no bounds apply to any current feedback property.
        /// </summary>
        public double Current1FeedbackR
        {
            set
            {
                m_dCurrent1FeedbackR = value;
            }
            get
            {
                return m_dCurrent1FeedbackR;
            }
        }

        public double Current2FeedbackR
        {
            set
            {
                m_dCurrent2FeedbackR = value;
            }
            get
            {
                return m_dCurrent2FeedbackR;
            }
        }

        /// <summary>
        /// Only negative values are corrected, to 0: -2 becomes 0, while 1000 is kept because there
        /// is no upper bound.
        /// </summary>
        public double DensityLengthX1
        {
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                m_dDensityLengthX1 = value;
            }
            get
            {
                return m_dDensityLengthX1;
            }
        }

        /// <summary>
        /// Floor of 0 only: -0.25 becomes 0 and 500 stays 500.
        /// </summary>
        public double DensityLengthX2
        {
            set
            {
                if (value < 0)
                    value = 0;
                m_dDensityLengthX2 = value;
            }
            get
            {
                return m_dDensityLengthX2;
            }
        }

        /// <summary>
        /// Same floor-only rule for Y.
        /// </summary>
        public double DensityLengthY1
        {
            set
            {
                if (value < 0)
                    value = 0;
                m_dDensityLengthY1 = value;
            }
            get
            {
                return m_dDensityLengthY1;
            }
        }

        /// <summary>
        /// Floor of 0 and no ceiling.
        /// </summary>
        public double DensityLengthY2
        {
            set
            {
                if (value < 0)
                    value = 0;
                m_dDensityLengthY2 = value;
            }
            
            get
            {
                return m_dDensityLengthY2;
            }
        }

        /// <summary>
        /// Clamped to 0.1 through 5.0: 7.5 is stored as 5.0 and 0 as 0.1.
        /// </summary>
        public double MultiplierX1
        {
            set
            {
                if (value > 5.0)
                {
                    value = 5.0;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dMultiplierX1 = value;
            }
            get
            {
                return m_dMultiplierX1;
            }
        }

        /// <summary>
        /// 0.1–5.0 clamp; 5.01 becomes 5.0.
        /// </summary>
        public double MultiplierX2
        {
            set
            {
                if (value > 5.0)
                {
                    value = 5.0;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dMultiplierX2 = value;
            }
            get
            {
                return m_dMultiplierX2;
            }
        }

        /// <summary>
        /// 0.1–5.0 clamp for Y; 0.05 becomes 0.1.
        /// </summary>
        public double MultiplierY1
        {
            set
            {
                if (value > 5.0)
                {
                    value = 5.0;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dMultiplierY1 = value;
            }
            get
            {
                return m_dMultiplierY1;
            }
        }

        /// <summary>
        /// 0.1–5.0 clamp; 2.5 is kept.
        /// </summary>
        public double MultiplierY2
        {
            set
            {
                if (value > 5.0)
                {
                    value = 5.0;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dMultiplierY2 = value;
            }
            get
            {
                return m_dMultiplierY2;
            }
        }

        /// <summary>
        /// Clamped to 0.001 through 1.0: 2 is stored as 1.0 and 0.0005 as 0.001.
        /// </summary>
        public double SpotSpacingX
        {
            set
            {
                if (value > 1.0)
                {
                    value = 1.0;
                }
                else if (value < 0.001)
                {
                    value = 0.001;
                }
                m_dSpotSpacingX = value;
            }
            get
            {
                return m_dSpotSpacingX;
            }
        }

        /// <summary>
        /// 0.001–1.0 clamp; 0 becomes 0.001, so spacing can never be stored as zero through the
        /// setter.
        /// </summary>
        public double SpotSpacingY
        {
            set
            {
                if (value > 1.0)
                {
                    value = 1.0;
                }
                else if (value < 0.001)
                {
                    value = 0.001;
                }
                m_dSpotSpacingY = value;
            }
            get
            {
                return m_dSpotSpacingY;
            }
        }

        /// <summary>
        /// 0.001–1.0 clamp; 1.5 becomes 1.0.
        /// </summary>
        public double SpotSpacingR
        {
            set
            {
                if (value > 1.0)
                {
                    value = 1.0;
                }
                else if (value < 0.001)
                {
                    value = 0.001;
                }
                m_dSpotSpacingR = value;
            }
            get
            {
                return m_dSpotSpacingR;
            }
        }

        /// <summary>
        /// Integer clamp to 1–3: 0 or any negative becomes 1, and 4 or more becomes 3. Only 1, 2 or
        /// 3 can be stored.
        /// </summary>
        public int HFWeldOption
        {
            set
            {
                if (value > 3)
                {
                    value = 3;
                }
                else if (value < 1)
                {
                    value = 1;
                }
                m_iHFWeldOption = value;
            }
            get
            {
                return m_iHFWeldOption;
            }
        }

        #region T-AXIS Properties
        /// <summary>
        /// T properties reuse the X/Y/R bounds; this slope clamps to 0–99 like Pulse1UpSlopeX.
        /// </summary>
        public double Pulse1UpSlopeT
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1UpSlopeT = value;
            }
            get
            {
                return m_dPulse1UpSlopeT;
            }
        }

        /// <summary>
        /// 0–99 clamp; 99.9 is stored as 99.0.
        /// </summary>
        public double Pulse2UpSlopeT
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2UpSlopeT = value;
            }
            get
            {
                return m_dPulse2UpSlopeT;
            }
        }

        /// <summary>
        /// 0–99 clamp; -7 becomes 0.
        /// </summary>
        public double Pulse1DownSlopeT
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1DownSlopeT = value;
            }
            get
            {
                return m_dPulse1DownSlopeT;
            }
        }

        /// <summary>
        /// 0–99 clamp, the same as Pulse2DownSlopeX.
        /// </summary>
        public double Pulse2DownSlopeT
        {
            set
            {
                if (value > 99)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2DownSlopeT = value;
            }
            get
            {
                return m_dPulse2DownSlopeT;
            }
        }
        
        /// <summary>
        /// T pulse time with a 0–99 clamp; 200 becomes 99.0.
        /// </summary>
        public double Pulse1TimeT
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse1TimeT = value;
            }
            get
            {
                return m_dPulse1TimeT;
            }
        }
        /// <summary>
        /// 0–99 clamp; 33 is stored as given.
        /// </summary>
        public double Pulse2TimeT
        {
            set
            {
                if (value > 99.0)
                {
                    value = 99.0;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                m_dPulse2TimeT = value;
            }
            get
            {
                return m_dPulse2TimeT;
            }
        }

        /// <summary>
        /// 0.1–2.4 clamp, which matches the 0.1 default the constructor sets for the T feedback
        /// fields.
        /// </summary>
        public double Pulse1FeedbackT
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse1FeedbackT = value;
            }
            get
            {
                return m_dPulse1FeedbackT;
            }
        }

        /// <summary>
        /// 0.1–2.4 clamp; 4.8 becomes 2.4.
        /// </summary>
        public double Pulse2FeedbackT
        {
            set
            {
                if (value > 2.4)
                {
                    value = 2.4;
                }
                else if (value < 0.1)
                {
                    value = 0.1;
                }
                m_dPulse2FeedbackT = value;
            }
            get
            {
                return m_dPulse2FeedbackT;
            }
        }

        /// <summary>
        /// No clamp. It reads 0.0 until first set, because the constructor does not assign this
        /// field.
        /// </summary>
        public double Current1FeedbackT
        {
            set
            {
                m_dCurrent1FeedbackT = value;
            }
            get
            {
                return m_dCurrent1FeedbackT;
            }
        }

        /// <summary>
        /// Unchecked store, the same as Current1FeedbackT.
        /// </summary>
        public double Current2FeedbackT
        {
            set
            {
                m_dCurrent2FeedbackT = value;
            }
            get
            {
                return m_dCurrent2FeedbackT;
            }
        }

        #endregion

        #endregion
    }

}
