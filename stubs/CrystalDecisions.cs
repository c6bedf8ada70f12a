// Stand-in for SAP Crystal Reports for .NET (namespaces CrystalDecisions.CrystalReports.Engine and
// CrystalDecisions.Windows.Forms): the report document that holds a report's data set, and the viewer
// control of BatchReportsForm, which shows that data set as tables.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// A report: the data set given to SetDataSource, shown by a CrystalReportViewer whose ReportSource it is.
    /// </summary>
    public class ReportDocument
    {
        private DataSet dataSource;

        public virtual void SetDataSource(DataSet dataSet)
        {
            dataSource = dataSet;
        }

        internal DataSet DataSource
        {
            get
            {
                return dataSource;
            }
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public enum ToolPanelViewType
    {
        None
    }

    /// <summary>
    /// Shows the report set as ReportSource: its name, then for each table of its data set a heading and
    /// the rows under their column captions, drawn as a grid that scrolls. The viewer has no tool bar and no
    /// tool panel, so the Show*Button, ToolPanelView and ToolPanelWidth settings are only kept; the
    /// selection formulas are kept too, and every record is shown.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private const int PageMargin = 10;
        private const int CellPadding = 3;

        private object reportSource;
        private int activeViewIndex = -1;
        private string selectionFormula = string.Empty;
        private string viewTimeSelectionFormula = string.Empty;
        private bool showCloseButton = true;
        private bool showGroupTreeButton = true;
        private bool showRefreshButton = true;
        private bool showTextSearchButton = true;
        private ToolPanelViewType toolPanelView = ToolPanelViewType.None;
        private int toolPanelWidth = 200;
        // 1 fits the report to the width of the viewer (never enlarging it); other values are percent.
        private int zoomLevel = 100;
        private float scale = 1;

        public CrystalReportViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            BackColor = Color.White;
        }

        public int ActiveViewIndex
        {
            get
            {
                return activeViewIndex;
            }
            set
            {
                activeViewIndex = value;
            }
        }

        public object ReportSource
        {
            get
            {
                return reportSource;
            }
            set
            {
                reportSource = value;
                AutoScrollPosition = Point.Empty;
                UpdateLayout();
            }
        }

        public string SelectionFormula
        {
            get
            {
                return selectionFormula;
            }
            set
            {
                selectionFormula = value;
            }
        }

        public string ViewTimeSelectionFormula
        {
            get
            {
                return viewTimeSelectionFormula;
            }
            set
            {
                viewTimeSelectionFormula = value;
            }
        }

        public bool ShowCloseButton
        {
            get
            {
                return showCloseButton;
            }
            set
            {
                showCloseButton = value;
            }
        }

        public bool ShowGroupTreeButton
        {
            get
            {
                return showGroupTreeButton;
            }
            set
            {
                showGroupTreeButton = value;
            }
        }

        public bool ShowRefreshButton
        {
            get
            {
                return showRefreshButton;
            }
            set
            {
                showRefreshButton = value;
            }
        }

        public bool ShowTextSearchButton
        {
            get
            {
                return showTextSearchButton;
            }
            set
            {
                showTextSearchButton = value;
            }
        }

        public ToolPanelViewType ToolPanelView
        {
            get
            {
                return toolPanelView;
            }
            set
            {
                toolPanelView = value;
            }
        }

        public int ToolPanelWidth
        {
            get
            {
                return toolPanelWidth;
            }
            set
            {
                toolPanelWidth = value;
            }
        }

        /// <summary>
        /// 1 fits the report to the viewer's width (shrinking only); any other value is a size in percent.
        /// </summary>
        public void Zoom(int zoomLevel)
        {
            this.zoomLevel = zoomLevel;
            UpdateLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (zoomLevel == 1)
            {
                UpdateLayout();
            }
        }

        private DataSet ReportData
        {
            get
            {
                ReportDocument report = reportSource as ReportDocument;
                return report != null ? report.DataSource : null;
            }
        }

        // Works out the scale and the scrollable size of the drawn report.
        private void UpdateLayout()
        {
            Size natural;
            using (Graphics g = CreateGraphics())
            {
                natural = DrawReport(g, 1, false, Rectangle.Empty);
            }
            if (zoomLevel == 1)
            {
                // Leaves room for the vertical scroll bar, so that fitting never needs a horizontal one.
                int width = ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                scale = Math.Min(1, Math.Max(1, width) / (float)Math.Max(1, natural.Width));
            }
            else
            {
                scale = zoomLevel / 100f;
            }
            AutoScrollMinSize = new Size((int)(natural.Width * scale), (int)(natural.Height * scale));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Rectangle visible = e.ClipRectangle;
            visible.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            DrawReport(e.Graphics, scale, true, visible);
        }

        // Lays out (and when draw is set, draws) the report; returns its size. Rows outside visible are
        // only counted.
        private Size DrawReport(Graphics g, float scaleFactor, bool draw, Rectangle visible)
        {
            DataSet dataSet = ReportData;
            if (reportSource == null)
            {
                return Size.Empty;
            }
            using (Font titleFont = new Font(Font.FontFamily, 14 * scaleFactor, FontStyle.Bold))
            using (Font headingFont = new Font(Font.FontFamily, 11 * scaleFactor, FontStyle.Bold))
            using (Font columnFont = new Font(Font.FontFamily, 8.25f * scaleFactor, FontStyle.Bold))
            using (Font cellFont = new Font(Font.FontFamily, 8.25f * scaleFactor))
            using (Brush textBrush = new SolidBrush(Color.Black))
            using (Brush headerBrush = new SolidBrush(Color.Gainsboro))
            using (Pen gridPen = new Pen(Color.Silver))
            {
                float margin = PageMargin * scaleFactor;
                float padding = CellPadding * scaleFactor;
                float y = margin;
                float right = 0;

                string title = reportSource.GetType().Name;
                SizeF titleSize = g.MeasureString(title, titleFont);
                if (draw)
                {
                    g.DrawString(title, titleFont, textBrush, margin, y);
                }
                right = Math.Max(right, margin + titleSize.Width);
                y += titleSize.Height + margin;

                if (dataSet != null)
                {
                    foreach (DataTable table in dataSet.Tables)
                    {
                        SizeF headingSize = g.MeasureString(table.TableName, headingFont);
                        if (draw)
                        {
                            g.DrawString(table.TableName, headingFont, textBrush, margin, y);
                        }
                        right = Math.Max(right, margin + headingSize.Width);
                        y += headingSize.Height + padding;

                        // Column widths from the widest text of each column.
                        float[] widths = new float[table.Columns.Count];
                        for (int c = 0; c < table.Columns.Count; ++c)
                        {
                            widths[c] = g.MeasureString(table.Columns[c].Caption, columnFont).Width;
                            foreach (DataRow row in table.Rows)
                            {
                                widths[c] = Math.Max(widths[c], g.MeasureString(CellText(row, c), cellFont).Width);
                            }
                            widths[c] += 2 * padding;
                        }
                        float rowHeight = Math.Max(columnFont.GetHeight(g), cellFont.GetHeight(g)) + 2 * padding;
                        float tableWidth = 0;
                        foreach (float width in widths)
                        {
                            tableWidth += width;
                        }

                        // Column captions, then one line per row.
                        for (int r = -1; r < table.Rows.Count; ++r)
                        {
                            if (draw && y + rowHeight >= visible.Top && y <= visible.Bottom)
                            {
                                float x = margin;
                                if (r < 0)
                                {
                                    g.FillRectangle(headerBrush, x, y, tableWidth, rowHeight);
                                }
                                for (int c = 0; c < table.Columns.Count; ++c)
                                {
                                    string text = r < 0 ? table.Columns[c].Caption : CellText(table.Rows[r], c);
                                    g.DrawString(text, r < 0 ? columnFont : cellFont, textBrush, x + padding, y + padding);
                                    g.DrawRectangle(gridPen, x, y, widths[c], rowHeight);
                                    x += widths[c];
                                }
                            }
                            y += rowHeight;
                        }
                        right = Math.Max(right, margin + tableWidth);
                        y += margin;
                    }
                }
                return new Size((int)Math.Ceiling(right + margin), (int)Math.Ceiling(y + margin));
            }
        }

        private static string CellText(DataRow row, int column)
        {
            return Convert.ToString(row[column]);
        }
    }
}
