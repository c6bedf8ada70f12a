// Stand-in for the 9Rays.Net Win Widgets gauge controls (namespace NineRays.Win.Widgets): the thermometer
// gauges of GloveboxStatusForm (pressure, moisture, oxygen, helium) and of each OvenRegion (vacuum).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NineRays.Win.Widgets
{
    public enum SliderElementsPosition
    {
        Left
    }

    /// <summary>
    /// A control that shows an int Value between Minimum and Maximum. Setting a Value outside that range
    /// throws. Moving Minimum above Maximum (or Maximum below Minimum) moves the other bound along, and the
    /// Value is kept inside the new range. Every change repaints.
    /// </summary>
    public class ValuePresenter : Control
    {
        private int minimum;
        private int maximum = 100;
        private int value;

        public ValuePresenter()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                if (value < minimum || value > maximum)
                {
                    throw new ArgumentOutOfRangeException("Value", value,
                        string.Format("Value must be between {0} and {1}.", minimum, maximum));
                }
                this.value = value;
                Invalidate();
            }
        }

        public int Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
                if (maximum < minimum)
                {
                    maximum = minimum;
                }
                this.value = Math.Max(minimum, Math.Min(maximum, this.value));
                Invalidate();
            }
        }

        public int Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
                if (minimum > maximum)
                {
                    minimum = maximum;
                }
                this.value = Math.Max(minimum, Math.Min(maximum, this.value));
                Invalidate();
            }
        }
    }

    /// <summary>
    /// A vertical thermometer: a bulb at the bottom and a tube above it, filled with LiquidColor from the
    /// bulb up to the height of Value on the scale from Minimum (just above the bulb) to Maximum (near the
    /// top of the tube). Right of the tube are TicksCount major divisions, ticks TicksLenght long, each cut
    /// in TicksSubDivisionsCount parts by shorter ticks. Left of the tube are LabelsCount label places,
    /// spread evenly from Minimum to Maximum, showing Labels from the bottom up.
    /// </summary>
    public class AdvancedThermometer : ValuePresenter
    {
        private string[] labels = new string[0];
        private int labelsCount = 5;
        private SliderElementsPosition labelsPosition = SliderElementsPosition.Left;
        private Color liquidColor = Color.Red;
        private int ticksCount = 10;
        private int ticksLenght = 8;
        private int ticksSubDivisionsCount = 2;

        public string[] Labels
        {
            get
            {
                return labels;
            }
            set
            {
                labels = value;
                Invalidate();
            }
        }

        public int LabelsCount
        {
            get
            {
                return labelsCount;
            }
            set
            {
                labelsCount = value;
                Invalidate();
            }
        }

        public SliderElementsPosition LabelsPosition
        {
            get
            {
                return labelsPosition;
            }
            set
            {
                labelsPosition = value;
                Invalidate();
            }
        }

        public Color LiquidColor
        {
            get
            {
                return liquidColor;
            }
            set
            {
                liquidColor = value;
                Invalidate();
            }
        }

        public int TicksCount
        {
            get
            {
                return ticksCount;
            }
            set
            {
                ticksCount = value;
                Invalidate();
            }
        }

        public int TicksLenght
        {
            get
            {
                return ticksLenght;
            }
            set
            {
                ticksLenght = value;
                Invalidate();
            }
        }

        public int TicksSubDivisionsCount
        {
            get
            {
                return ticksSubDivisionsCount;
            }
            set
            {
                ticksSubDivisionsCount = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Room for the labels on their side.
            float labelsWidth = 0;
            if (labels != null)
            {
                for (int i = 0; i < labels.Length && i < labelsCount; ++i)
                {
                    labelsWidth = Math.Max(labelsWidth, g.MeasureString(labels[i], Font).Width);
                }
            }

            float available = Width - labelsWidth - ticksLenght - 6;
            float bulbSize = Math.Max(8, Math.Min(available, Height / 5f));
            float tubeWidth = Math.Max(4, bulbSize / 2);
            float bulbLeft = labelsPosition == SliderElementsPosition.Left ? labelsWidth + 2 : 2;
            float centerX = bulbLeft + bulbSize / 2;
            RectangleF bulb = new RectangleF(bulbLeft, Height - bulbSize - 2, bulbSize, bulbSize);
            RectangleF tube = new RectangleF(centerX - tubeWidth / 2, 2, tubeWidth, bulb.Top + bulbSize / 2 - 2);

            // The scale runs from just above the bulb to just below the rounded top of the tube.
            float scaleBottom = bulb.Top - 2;
            float scaleTop = tube.Top + tubeWidth;
            float scaleHeight = scaleBottom - scaleTop;
            double fraction = Maximum > Minimum ? (double)(Value - Minimum) / (Maximum - Minimum) : 0;
            float liquidTop = scaleBottom - (float)(fraction * scaleHeight);

            using (GraphicsPath glass = new GraphicsPath())
            {
                glass.AddArc(tube.Left, tube.Top, tubeWidth, tubeWidth, 180, 180);
                glass.AddLine(tube.Right, tube.Top + tubeWidth / 2, tube.Right, bulb.Top);
                glass.AddArc(bulb, -90 + AngleOfTube(tubeWidth, bulbSize), 360 - 2 * AngleOfTube(tubeWidth, bulbSize));
                glass.AddLine(tube.Left, bulb.Top, tube.Left, tube.Top + tubeWidth / 2);
                glass.CloseFigure();

                g.FillPath(Brushes.White, glass);
                using (Brush liquid = new SolidBrush(liquidColor))
                {
                    GraphicsState state = g.Save();
                    g.SetClip(glass);
                    g.FillRectangle(liquid, tube.Left, liquidTop, tubeWidth, Height - liquidTop);
                    g.FillEllipse(liquid, bulb);
                    g.Restore(state);
                }
                using (Pen outline = new Pen(Color.DimGray))
                {
                    g.DrawPath(outline, glass);
                }
            }

            // Ticks on the other side of the tube.
            float tickLeft = tube.Right + 2;
            using (Pen tickPen = new Pen(ForeColor))
            {
                int majors = Math.Max(1, ticksCount);
                int parts = Math.Max(1, ticksSubDivisionsCount);
                for (int i = 0; i <= majors * parts; ++i)
                {
                    float y = scaleBottom - scaleHeight * i / (majors * parts);
                    float length = i % parts == 0 ? ticksLenght : ticksLenght / 2f;
                    g.DrawLine(tickPen, tickLeft, y, tickLeft + length, y);
                }
            }

            // Labels, bottom up.
            if (labels != null && labelsCount > 0)
            {
                using (Brush textBrush = new SolidBrush(ForeColor))
                {
                    for (int i = 0; i < labelsCount && i < labels.Length; ++i)
                    {
                        float y = labelsCount > 1 ? scaleBottom - scaleHeight * i / (labelsCount - 1) : scaleBottom;
                        SizeF size = g.MeasureString(labels[i], Font);
                        g.DrawString(labels[i], Font, textBrush, bulbLeft - 2 - size.Width, y - size.Height / 2);
                    }
                }
            }
        }

        // Half the angle, seen from the bulb's centre, that the tube cuts out of the bulb's outline.
        private static float AngleOfTube(float tubeWidth, float bulbSize)
        {
            return (float)(Math.Asin(Math.Min(1, tubeWidth / bulbSize)) * 180 / Math.PI);
        }
    }
}
