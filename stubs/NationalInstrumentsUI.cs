// Stand-in for the National Instruments Measurement Studio user interface library (namespaces
// NationalInstruments.UI and NationalInstruments.UI.WindowsForms): the waveform graph with its axes and
// plots, and the legend, as GraphDataForm uses them to draw the logged levels against time.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    /// <summary>
    /// Only two modes exist in this stub. Measurement Studio's AxisMode has more, among them
    /// AutoScaleExact and StripChart.
    /// </summary>
    public enum AxisMode
    {
        Fixed,
        AutoScaleLoose
    }

    public enum LineStyle
    {
        Dot,
        DashDotDot
    }

    public enum FormatStringMode
    {
        DateTime,
        Numeric
    }

    public enum DataOrientation
    {
        AlongRows
    }

    /// <summary>
    /// An axis range. A range made of two times is a time range; a range made of two numbers on an X axis
    /// counts data increments from the start time of the plotted data (0 is the first point).
    /// </summary>
    public class Range
    {
        private readonly double minimum;
        private readonly double maximum;
        private readonly bool isTime;

        public Range(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public Range(DateTime minimum, DateTime maximum)
        {
            this.minimum = minimum.Ticks;
            this.maximum = maximum.Ticks;
            isTime = true;
        }

        // For a time range these are DateTime ticks.
        internal double Minimum
        {
            get
            {
                return minimum;
            }
        }

        internal double Maximum
        {
            get
            {
                return maximum;
            }
        }

        internal bool IsTime
        {
            get
            {
                return isTime;
            }
        }
    }

    /// <summary>
    /// How axis labels are written: a DateTime format applied to the time at the label, or a numeric format
    /// applied to the value at the label.
    /// </summary>
    public class FormatString
    {
        private readonly FormatStringMode mode;
        private readonly string format;

        public FormatString(FormatStringMode mode, string format)
        {
            this.mode = mode;
            this.format = format;
        }

        internal string Format(double value, DateTime time)
        {
            if (mode == FormatStringMode.DateTime)
            {
                return time.ToString(format);
            }
            return value.ToString(format);
        }
    }

    /// <summary>
    /// The labels and grid lines of an axis.
    /// </summary>
    public class AxisMajorDivisions
    {
        private readonly Axis axis;
        private FormatString labelFormat = new FormatString(FormatStringMode.Numeric, "G5");
        private bool gridVisible;
        private Color gridColor = Color.Gray;
        private LineStyle gridLineStyle = LineStyle.Dot;
        private Font labelFont;

        internal AxisMajorDivisions(Axis axis)
        {
            this.axis = axis;
        }

        public FormatString LabelFormat
        {
            get
            {
                return labelFormat;
            }
            set
            {
                labelFormat = value;
                axis.Changed();
            }
        }

        public bool GridVisible
        {
            get
            {
                return gridVisible;
            }
            set
            {
                gridVisible = value;
                axis.Changed();
            }
        }

        public Color GridColor
        {
            get
            {
                return gridColor;
            }
            set
            {
                gridColor = value;
                axis.Changed();
            }
        }

        public LineStyle GridLineStyle
        {
            get
            {
                return gridLineStyle;
            }
            set
            {
                gridLineStyle = value;
                axis.Changed();
            }
        }

        // Null means the graph's font.
        public Font LabelFont
        {
            get
            {
                return labelFont;
            }
            set
            {
                labelFont = value;
                axis.Changed();
            }
        }
    }

    /// <summary>
    /// What X and Y axes share. AutoScaleLoose takes the range from the plotted data, widened to whole
    /// divisions; Fixed uses Range.
    /// </summary>
    public abstract class Axis
    {
        private readonly AxisMajorDivisions majorDivisions;
        private AxisMode mode = AxisMode.AutoScaleLoose;
        private Range range;

        // The graph the axis belongs to, repainted when the axis changes.
        internal Control Owner;

        protected Axis()
        {
            majorDivisions = new AxisMajorDivisions(this);
        }

        public AxisMajorDivisions MajorDivisions
        {
            get
            {
                return majorDivisions;
            }
        }

        public AxisMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                Changed();
            }
        }

        public Range Range
        {
            get
            {
                return range;
            }
            set
            {
                range = value;
                Changed();
            }
        }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
        private string caption = string.Empty;
        private Color captionForeColor = Color.Black;
        private Font captionFont;

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
                Changed();
            }
        }

        public Color CaptionForeColor
        {
            get
            {
                return captionForeColor;
            }
            set
            {
                captionForeColor = value;
                Changed();
            }
        }

        // Null means the graph's font.
        public Font CaptionFont
        {
            get
            {
                return captionFont;
            }
            set
            {
                captionFont = value;
                Changed();
            }
        }
    }

    /// <summary>
    /// One line of the graph, drawn against its X and Y axes. An empty LineColor takes a color from the
    /// graph's color generator when UseColorGenerator is on, otherwise the graph's ForeColor.
    /// </summary>
    public class WaveformPlot
    {
        private XAxis xAxis;
        private YAxis yAxis;
        private Color lineColor = Color.Empty;

        internal Control Owner;

        public XAxis XAxis
        {
            get
            {
                return xAxis;
            }
            set
            {
                xAxis = value;
                Changed();
            }
        }

        public YAxis YAxis
        {
            get
            {
                return yAxis;
            }
            set
            {
                yAxis = value;
                Changed();
            }
        }

        public Color LineColor
        {
            get
            {
                return lineColor;
            }
            set
            {
                lineColor = value;
                Changed();
            }
        }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// One line of a legend: a sample of its Source plot's line, and Text.
    /// </summary>
    public class LegendItem
    {
        private object source;
        private string text = string.Empty;

        internal Control Owner;

        public object Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
                Changed();
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                Changed();
            }
        }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// The plots, axes and legend items of a graph or legend. Adding or removing an item repaints the owner.
    /// </summary>
    public class ItemCollection<T> : Collection<T>
    {
        private readonly Control owner;
        private readonly Action<T, Control> setOwner;

        internal ItemCollection(Control owner, Action<T, Control> setOwner)
        {
            this.owner = owner;
            this.setOwner = setOwner;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            setOwner(item, owner);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            setOwner(this[index], null);
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                setOwner(item, null);
            }
            base.ClearItems();
            owner.Invalidate();
        }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>
    /// A graph of waveforms: PlotYMultiple stores rows of values with the time of the first value and the
    /// time between values; row i is drawn as Plots[i] against that plot's axes. Y axes stand side by side
    /// left of the plot area, the first one nearest to it; X axes lie below it.
    /// </summary>
    public class WaveformGraph : Control, ISupportInitialize
    {
        // Line colors handed out by the color generator, by plot index.
        private static readonly Color[] GeneratedColors = new Color[]
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Magenta,
            Color.Teal, Color.Brown, Color.Olive, Color.Purple, Color.DeepSkyBlue
        };

        // Wanted space between X axis labels, in pixels.
        private const int XLabelSpacing = 110;
        // Wanted number of divisions on a Y axis.
        private const int YDivisions = 5;

        private readonly ItemCollection<WaveformPlot> plots;
        private readonly ItemCollection<XAxis> xAxes;
        private readonly ItemCollection<YAxis> yAxes;
        private string caption = string.Empty;
        private Color plotAreaColor = Color.White;
        private bool useColorGenerator;
        private bool initializing;

        private double[,] data;
        private DateTime dataStart;
        private TimeSpan dataIncrement;

        public WaveformGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Control;
            plots = new ItemCollection<WaveformPlot>(this, delegate(WaveformPlot p, Control o) { p.Owner = o; });
            xAxes = new ItemCollection<XAxis>(this, delegate(XAxis a, Control o) { a.Owner = o; });
            yAxes = new ItemCollection<YAxis>(this, delegate(YAxis a, Control o) { a.Owner = o; });
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
                Invalidate();
            }
        }

        public Color PlotAreaColor
        {
            get
            {
                return plotAreaColor;
            }
            set
            {
                plotAreaColor = value;
                Invalidate();
            }
        }

        public bool UseColorGenerator
        {
            get
            {
                return useColorGenerator;
            }
            set
            {
                useColorGenerator = value;
                Invalidate();
            }
        }

        public ItemCollection<WaveformPlot> Plots
        {
            get
            {
                return plots;
            }
        }

        public ItemCollection<XAxis> XAxes
        {
            get
            {
                return xAxes;
            }
        }

        public ItemCollection<YAxis> YAxes
        {
            get
            {
                return yAxes;
            }
        }

        /// <summary>
        /// Keeps the data: with AlongRows each row of yData is one plot, its first value at start and each
        /// next one increment later.
        /// </summary>
        public void PlotYMultiple(double[,] yData, DataOrientation orientation, DateTime start, TimeSpan increment)
        {
            // The orientation argument is ignored here, and every row is one plot. Measurement
            // Studio also offers AlongColumns, where each column is a plot.
            data = yData;
            dataStart = start;
            dataIncrement = increment;
            Invalidate();
        }

        /// <summary>
        /// Drops the data; the axes and plots stay.
        /// </summary>
        public void ClearData()
        {
            data = null;
            Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (initializing)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Caption on top.
            int top = 4;
            if (caption.Length > 0)
            {
                using (Font captionFont = new Font(Font, FontStyle.Bold))
                {
                    SizeF size = g.MeasureString(caption, captionFont);
                    using (Brush brush = new SolidBrush(ForeColor))
                    {
                        g.DrawString(caption, captionFont, brush, (Width - size.Width) / 2, top);
                    }
                    top += (int)size.Height + 4;
                }
            }

            // Y axis ranges, and the width of each axis strip (caption plus labels).
            double[] yMinimum = new double[yAxes.Count];
            double[] yMaximum = new double[yAxes.Count];
            double[] yStep = new double[yAxes.Count];
            int[] stripWidth = new int[yAxes.Count];
            int stripsWidth = 0;
            for (int k = 0; k < yAxes.Count; ++k)
            {
                YAxis axis = yAxes[k];
                GetYRange(axis, out yMinimum[k], out yMaximum[k], out yStep[k]);
                Font labelFont = axis.MajorDivisions.LabelFont ?? Font;
                Font captionFont = axis.CaptionFont ?? Font;
                float labelWidth = 0;
                foreach (double value in YLabelValues(yMinimum[k], yMaximum[k], yStep[k]))
                {
                    labelWidth = Math.Max(labelWidth, g.MeasureString(axis.MajorDivisions.LabelFormat.Format(value, DateTime.MinValue), labelFont).Width);
                }
                stripWidth[k] = (int)labelWidth + 6 + (axis.Caption.Length > 0 ? captionFont.Height + 4 : 0);
                stripsWidth += stripWidth[k];
            }

            // X axes below: one label row each. The last label is centred on the right edge of the plot area,
            // so half of it must fit right of it.
            int xAxesHeight = 0;
            int rightMargin = 16;
            foreach (XAxis axis in xAxes)
            {
                double minimum, maximum;
                GetXRange(axis, out minimum, out maximum);
                Font labelFont = axis.MajorDivisions.LabelFont ?? Font;
                string label = axis.MajorDivisions.LabelFormat.Format(TicksToIncrements(maximum), TicksToTime(maximum));
                rightMargin = Math.Max(rightMargin, (int)g.MeasureString(label, labelFont).Width / 2 + 4);
                xAxesHeight += labelFont.Height + 6;
            }

            Rectangle plotArea = new Rectangle(4 + stripsWidth, top + 6, Width - stripsWidth - 4 - rightMargin, Height - top - 6 - xAxesHeight - 8);
            if (plotArea.Width <= 0 || plotArea.Height <= 0)
            {
                return;
            }
            using (Brush brush = new SolidBrush(plotAreaColor))
            {
                g.FillRectangle(brush, plotArea);
            }

            // Y axes: labels, ticks, grid and caption.
            int stripRight = plotArea.Left;
            for (int k = 0; k < yAxes.Count; ++k)
            {
                YAxis axis = yAxes[k];
                Font labelFont = axis.MajorDivisions.LabelFont ?? Font;
                Font captionFont = axis.CaptionFont ?? Font;
                using (Pen axisPen = new Pen(ForeColor))
                using (Brush labelBrush = new SolidBrush(ForeColor))
                using (Pen gridPen = new Pen(axis.MajorDivisions.GridColor))
                {
                    gridPen.DashStyle = ToDashStyle(axis.MajorDivisions.GridLineStyle);
                    g.DrawLine(axisPen, stripRight - 1, plotArea.Top, stripRight - 1, plotArea.Bottom);
                    foreach (double value in YLabelValues(yMinimum[k], yMaximum[k], yStep[k]))
                    {
                        float y = YToPixel(value, yMinimum[k], yMaximum[k], plotArea);
                        string label = axis.MajorDivisions.LabelFormat.Format(value, DateTime.MinValue);
                        SizeF size = g.MeasureString(label, labelFont);
                        g.DrawLine(axisPen, stripRight - 4, y, stripRight - 1, y);
                        g.DrawString(label, labelFont, labelBrush, stripRight - 4 - size.Width, y - size.Height / 2);
                        if (axis.MajorDivisions.GridVisible)
                        {
                            g.DrawLine(gridPen, plotArea.Left, y, plotArea.Right, y);
                        }
                    }
                }
                if (axis.Caption.Length > 0)
                {
                    SizeF size = g.MeasureString(axis.Caption, captionFont);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(stripRight - stripWidth[k] + 2, plotArea.Top + (plotArea.Height + size.Width) / 2);
                    g.RotateTransform(-90);
                    using (Brush brush = new SolidBrush(axis.CaptionForeColor))
                    {
                        g.DrawString(axis.Caption, captionFont, brush, 0, 0);
                    }
                    g.Restore(state);
                }
                stripRight -= stripWidth[k];
            }

            // X axes: time labels, ticks and grid.
            int labelTop = plotArea.Bottom + 4;
            foreach (XAxis axis in xAxes)
            {
                double minimum, maximum;
                GetXRange(axis, out minimum, out maximum);
                Font labelFont = axis.MajorDivisions.LabelFont ?? Font;
                int divisions = Math.Max(1, plotArea.Width / XLabelSpacing);
                using (Pen axisPen = new Pen(ForeColor))
                using (Brush labelBrush = new SolidBrush(ForeColor))
                using (Pen gridPen = new Pen(axis.MajorDivisions.GridColor))
                {
                    gridPen.DashStyle = ToDashStyle(axis.MajorDivisions.GridLineStyle);
                    g.DrawLine(axisPen, plotArea.Left, labelTop - 4, plotArea.Right, labelTop - 4);
                    for (int i = 0; i <= divisions; ++i)
                    {
                        double ticks = minimum + (maximum - minimum) * i / divisions;
                        float x = plotArea.Left + (float)plotArea.Width * i / divisions;
                        string label = axis.MajorDivisions.LabelFormat.Format(TicksToIncrements(ticks), TicksToTime(ticks));
                        SizeF size = g.MeasureString(label, labelFont);
                        g.DrawLine(axisPen, x, labelTop - 4, x, labelTop - 1);
                        g.DrawString(label, labelFont, labelBrush, x - size.Width / 2, labelTop);
                        if (axis.MajorDivisions.GridVisible && i > 0 && i < divisions)
                        {
                            g.DrawLine(gridPen, x, plotArea.Top, x, plotArea.Bottom);
                        }
                    }
                }
                labelTop += labelFont.Height + 6;
            }

            // Plots: row i of the data as Plots[i].
            if (data != null)
            {
                GraphicsState state = g.Save();
                g.SetClip(plotArea);
                for (int i = 0; i < plots.Count && i < data.GetLength(0); ++i)
                {
                    DrawPlot(g, i, plotArea);
                }
                g.Restore(state);
            }
            using (Pen borderPen = new Pen(ForeColor))
            {
                g.DrawRectangle(borderPen, plotArea);
            }
        }

        private void DrawPlot(Graphics g, int row, Rectangle plotArea)
        {
            WaveformPlot plot = plots[row];
            double xMinimum, xMaximum, yMinimum, yMaximum, yStep;
            if (plot.XAxis != null)
            {
                GetXRange(plot.XAxis, out xMinimum, out xMaximum);
            }
            else
            {
                xMinimum = dataStart.Ticks;
                xMaximum = dataStart.Ticks + (double)dataIncrement.Ticks * (data.GetLength(1) - 1);
            }
            if (plot.YAxis != null)
            {
                GetYRange(plot.YAxis, out yMinimum, out yMaximum, out yStep);
            }
            else
            {
                DataRange(new int[] { row }, out yMinimum, out yMaximum);
                LoosenRange(ref yMinimum, ref yMaximum, out yStep);
            }

            Color color = plot.LineColor;
            if (color.IsEmpty)
            {
                color = useColorGenerator ? GeneratedColors[row % GeneratedColors.Length] : ForeColor;
            }
            using (Pen pen = new Pen(color, 1.5f))
            {
                PointF? last = null;
                for (int j = 0; j < data.GetLength(1); ++j)
                {
                    double value = data[row, j];
                    if (double.IsNaN(value) || double.IsInfinity(value))
                    {
                        last = null;
                        continue;
                    }
                    double ticks = dataStart.Ticks + (double)dataIncrement.Ticks * j;
                    PointF point = new PointF(
                        (float)(plotArea.Left + (ticks - xMinimum) / (xMaximum - xMinimum) * plotArea.Width),
                        YToPixel(value, yMinimum, yMaximum, plotArea));
                    if (last.HasValue)
                    {
                        g.DrawLine(pen, last.Value, point);
                    }
                    last = point;
                }
            }
        }

        // The time range of an X axis, in DateTime ticks.
        private void GetXRange(XAxis axis, out double minimum, out double maximum)
        {
            if (axis.Mode == AxisMode.Fixed && axis.Range != null)
            {
                if (axis.Range.IsTime)
                {
                    minimum = axis.Range.Minimum;
                    maximum = axis.Range.Maximum;
                }
                else
                {
                    minimum = dataStart.Ticks + axis.Range.Minimum * dataIncrement.Ticks;
                    maximum = dataStart.Ticks + axis.Range.Maximum * dataIncrement.Ticks;
                }
            }
            else
            {
                int points = data != null ? data.GetLength(1) : 0;
                minimum = dataStart.Ticks;
                maximum = dataStart.Ticks + (double)dataIncrement.Ticks * (points - 1);
            }
            if (maximum <= minimum)
            {
                maximum = minimum + Math.Max(1, dataIncrement.Ticks);
            }
        }

        // The value range of a Y axis and the step between its labels.
        private void GetYRange(YAxis axis, out double minimum, out double maximum, out double step)
        {
            if (axis.Mode == AxisMode.Fixed && axis.Range != null)
            {
                minimum = axis.Range.Minimum;
                maximum = axis.Range.Maximum;
                step = NiceStep((maximum - minimum) / YDivisions);
                return;
            }
            int[] rows = new int[plots.Count];
            int count = 0;
            for (int i = 0; i < plots.Count; ++i)
            {
                if (plots[i].YAxis == axis)
                {
                    rows[count++] = i;
                }
            }
            Array.Resize(ref rows, count);
            DataRange(rows, out minimum, out maximum);
            LoosenRange(ref minimum, ref maximum, out step);
        }

        // Lowest and highest value of the given data rows; 0 and 10 without data.
        private void DataRange(int[] rows, out double minimum, out double maximum)
        {
            minimum = double.MaxValue;
            maximum = double.MinValue;
            if (data != null)
            {
                foreach (int row in rows)
                {
                    if (row >= data.GetLength(0))
                    {
                        continue;
                    }
                    for (int j = 0; j < data.GetLength(1); ++j)
                    {
                        double value = data[row, j];
                        if (double.IsNaN(value) || double.IsInfinity(value))
                        {
                            continue;
                        }
                        minimum = Math.Min(minimum, value);
                        maximum = Math.Max(maximum, value);
                    }
                }
            }
            if (minimum > maximum)
            {
                minimum = 0;
                maximum = 10;
            }
        }

        // Widens a range outward to whole label steps.
        private static void LoosenRange(ref double minimum, ref double maximum, out double step)
        {
            if (maximum == minimum)
            {
                double half = minimum == 0 ? 1 : Math.Abs(minimum) / 10;
                minimum -= half;
                maximum += half;
            }
            step = NiceStep((maximum - minimum) / YDivisions);
            minimum = Math.Floor(minimum / step) * step;
            maximum = Math.Ceiling(maximum / step) * step;
        }

        // 1, 2 or 5 times a power of ten, at least the given size.
        private static double NiceStep(double rough)
        {
            if (rough <= 0 || double.IsNaN(rough) || double.IsInfinity(rough))
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double fraction = rough / power;
            if (fraction <= 1)
            {
                return power;
            }
            if (fraction <= 2)
            {
                return 2 * power;
            }
            if (fraction <= 5)
            {
                return 5 * power;
            }
            return 10 * power;
        }

        // The multiples of step within the range.
        private static double[] YLabelValues(double minimum, double maximum, double step)
        {
            int first = (int)Math.Ceiling(minimum / step - 1e-9);
            int last = (int)Math.Floor(maximum / step + 1e-9);
            double[] values = new double[Math.Max(0, last - first + 1)];
            for (int i = 0; i < values.Length; ++i)
            {
                values[i] = (first + i) * step;
            }
            return values;
        }

        private static float YToPixel(double value, double minimum, double maximum, Rectangle plotArea)
        {
            return (float)(plotArea.Bottom - (value - minimum) / (maximum - minimum) * plotArea.Height);
        }

        // A time in ticks as the number of data increments since the data start.
        private double TicksToIncrements(double ticks)
        {
            if (dataIncrement.Ticks == 0)
            {
                return 0;
            }
            return (ticks - dataStart.Ticks) / dataIncrement.Ticks;
        }

        private static DateTime TicksToTime(double ticks)
        {
            return new DateTime((long)Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, ticks)));
        }

        private static DashStyle ToDashStyle(LineStyle style)
        {
            return style == LineStyle.DashDotDot ? DashStyle.DashDotDot : DashStyle.Dot;
        }
    }

    /// <summary>
    /// Lists its items, each as a short line in the LineColor of its Source plot followed by its Text.
    /// </summary>
    public class Legend : Control, ISupportInitialize
    {
        private readonly ItemCollection<LegendItem> items;
        private bool initializing;

        public Legend()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            items = new ItemCollection<LegendItem>(this, delegate(LegendItem item, Control o) { item.Owner = o; });
        }

        public ItemCollection<LegendItem> Items
        {
            get
            {
                return items;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (initializing)
            {
                return;
            }
            Graphics g = e.Graphics;
            int rowHeight = Font.Height + 6;
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < items.Count; ++i)
                {
                    LegendItem item = items[i];
                    int y = 4 + i * rowHeight + rowHeight / 2;
                    WaveformPlot plot = item.Source as WaveformPlot;
                    Color color = plot != null && !plot.LineColor.IsEmpty ? plot.LineColor : ForeColor;
                    using (Pen pen = new Pen(color, 2))
                    {
                        g.DrawLine(pen, 4, y, 24, y);
                    }
                    g.DrawString(item.Text, Font, textBrush, 30, y - Font.Height / 2);
                }
            }
        }
    }
}
