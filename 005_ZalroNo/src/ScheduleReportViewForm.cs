/*
 * Shows one oven schedule from an OvenProfileDS and prints it. The constructor sets zoneCount from
 * the oven type and fills the header labels from the first Row row. It also titles the zone
 * columns, drops unused ones and adds one list item per Segment row through GetSegmentLine. The
 * header texts, column titles and the dataset are kept in fields so printing can redraw the same
 * content. Print opens a PrintDialog. BeginPrint then resets printLineIndex, and each PrintPage
 * call draws one page, continuing from that index until every segment row is out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// Shows the printout of one oven schedule that PumpDownAndOvenSettingsForm builds in an
    /// OvenProfileDS: the schedule header from the Row table and one line per Segment row under
    /// the zone headings. Print sends the same page to a printer.
    /// </summary>
    public class ScheduleReportViewForm : Form
    {
        private IContainer components;
        private GroupBox scheduleGroupBox;
        private Label nameLabel;
        private Label nameValueLabel;
        private Label ovenTypeLabel;
        private Label ovenTypeValueLabel;
        private Label controlMethodLabel;
        private Label controlMethodValueLabel;
        private Label overTempAbortLabel;
        private Label overTempAbortValueLabel;
        private Label batchLogLabel;
        private Label batchLogValueLabel;
        private Label assignmentLabel;
        private Label assignmentValueLabel;
        private ListView segmentListView;
        private ColumnHeader segNumColHeader;
        private ColumnHeader durationColHeader;
        private ColumnHeader conditionColHeader;
        private ColumnHeader vacuumSPColHeader;
        private ColumnHeader zone1ColHeader;
        private ColumnHeader zone2ColHeader;
        private ColumnHeader zone3ColHeader;
        private ColumnHeader zone4ColHeader;
        private ColumnHeader zone5ColHeader;
        private Button printButton;
        private Button closeButton;
        private PrintDocument printDocument;
        /// <summary>
        /// PrintPage reads the Segment rows from here again on every page rather than from the list
        /// view.
        /// </summary>
        private OvenProfileDS reportDS;
        /// <summary>
        /// Between 3 and 5; both the list columns and the printed columns number 4 + zoneCount.
        /// </summary>
        private int zoneCount;
        /// <summary>
        /// Indexed in parallel with headerValues; the order matches the two-column layout PrintPage
        /// draws.
        /// </summary>
        private string[] headerCaptions = { "Schedule Name:", "Oven Type:", "Control Method:", "Over Temp Abort:", "Batch Log:", "Assignment:" };
        /// <summary>
        /// Stays all blank when the dataset has no Row row.
        /// </summary>
        private string[] headerValues = { "", "", "", "", "", "" };
        /// <summary>
        /// Built in the constructor; GetSegmentLine returns arrays of the same length, which
        /// DrawLine pairs with the widths.
        /// </summary>
        private string[] columnTitles;
        /// <summary>
        /// The next segment line to print; BeginPrint sets it back to 0.
        /// </summary>
        private int printLineIndex;

        /// <summary>
        /// The oven type sets the number of zone columns: 3 for 2 Shelf, 4 for 3 Shelf and End
        /// Load, 5 for the others, as in the schedule's TempSP lists.
        /// </summary>
        public ScheduleReportViewForm(OvenProfileDS ds, string ovenType)
        {
            this.InitializeComponent();

            this.reportDS = ds;
            // An unknown or null oven type falls to the default of 5 zones; for example "End Load"
            // gives 4, so columnTitles has 8 entries.
            switch (ovenType)
            {
                case "2 Shelf":
                    this.zoneCount = 3;
                    break;
                case "3 Shelf":
                case "End Load":
                    this.zoneCount = 4;
                    break;
                default:
                    this.zoneCount = 5;
                    break;
            }

            // The Row table is empty when building the report failed before its header was
            // added; the header then stays blank and the segments added so far are shown.
            string[] headings = { "", "", "", "", "" };
            if (ds.Row.Rows.Count > 0)
            {
                // Only the first Row row supplies the header and zone headings.
                OvenProfileDS.RowRow row = ds.Row.Rows[0] as OvenProfileDS.RowRow;
                this.headerValues = new string[] { row.Name, row.OvenType, row.OvenControlMethod, row.OverTempAbort, row.BatchLog, row.Assignment };
                headings = new string[] { row.Heading1, row.Heading2, row.Heading3, row.Heading4, row.Heading5 };
            }
            this.nameValueLabel.Text = this.headerValues[0];
            this.ovenTypeValueLabel.Text = this.headerValues[1];
            this.controlMethodValueLabel.Text = this.headerValues[2];
            this.overTempAbortValueLabel.Text = this.headerValues[3];
            this.batchLogValueLabel.Text = this.headerValues[4];
            this.assignmentValueLabel.Text = this.headerValues[5];

            this.columnTitles = new string[4 + this.zoneCount];
            this.columnTitles[0] = this.segNumColHeader.Text;
            this.columnTitles[1] = this.durationColHeader.Text;
            this.columnTitles[2] = this.conditionColHeader.Text;
            this.columnTitles[3] = this.vacuumSPColHeader.Text;
            ColumnHeader[] zoneHeaders = { this.zone1ColHeader, this.zone2ColHeader, this.zone3ColHeader, this.zone4ColHeader, this.zone5ColHeader };
            // Every one of the five zone headers gets its heading, but those past zoneCount are
            // removed from the list; with zoneCount 3, zone4 and zone5 go and columnTitles[4..6]
            // take Heading1 to Heading3.
            for (int i = 0; i < 5; i++)
            {
                zoneHeaders[i].Text = headings[i];
                if (i < this.zoneCount)
                {
                    this.columnTitles[4 + i] = headings[i];
                }
                else
                {
                    this.segmentListView.Columns.Remove(zoneHeaders[i]);
                }
            }

            // Items follow the Segment table's row order, the same order PrintPage uses.
            foreach (OvenProfileDS.SegmentRow segmentRow in ds.Segment.Rows)
            {
                ListViewItem item = new ListViewItem(this.GetSegmentLine(segmentRow));
                this.segmentListView.Items.Add(item);
            }
        }

        /// <summary>
        /// One segment as the texts of the report's columns.
        /// </summary>
        private string[] GetSegmentLine(OvenProfileDS.SegmentRow segmentRow)
        {
            // All five zone values are read, but only the first zoneCount are copied into the
            // line.
            string[] zones = { segmentRow.Zone1, segmentRow.Zone2, segmentRow.Zone3, segmentRow.Zone4, segmentRow.Zone5 };
            string[] line = new string[4 + this.zoneCount];
            line[0] = segmentRow.SegIndex;
            line[1] = segmentRow.Duration;
            line[2] = segmentRow.Condition;
            line[3] = segmentRow.VacuumSP;
            for (int i = 0; i < this.zoneCount; i++)
            {
                line[4 + i] = zones[i];
            }
            return line;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameValueLabel = new System.Windows.Forms.Label();
            this.ovenTypeLabel = new System.Windows.Forms.Label();
            this.ovenTypeValueLabel = new System.Windows.Forms.Label();
            this.controlMethodLabel = new System.Windows.Forms.Label();
            this.controlMethodValueLabel = new System.Windows.Forms.Label();
            this.overTempAbortLabel = new System.Windows.Forms.Label();
            this.overTempAbortValueLabel = new System.Windows.Forms.Label();
            this.batchLogLabel = new System.Windows.Forms.Label();
            this.batchLogValueLabel = new System.Windows.Forms.Label();
            this.assignmentLabel = new System.Windows.Forms.Label();
            this.assignmentValueLabel = new System.Windows.Forms.Label();
            this.segmentListView = new System.Windows.Forms.ListView();
            this.segNumColHeader = new System.Windows.Forms.ColumnHeader();
            this.durationColHeader = new System.Windows.Forms.ColumnHeader();
            this.conditionColHeader = new System.Windows.Forms.ColumnHeader();
            this.vacuumSPColHeader = new System.Windows.Forms.ColumnHeader();
            this.zone1ColHeader = new System.Windows.Forms.ColumnHeader();
            this.zone2ColHeader = new System.Windows.Forms.ColumnHeader();
            this.zone3ColHeader = new System.Windows.Forms.ColumnHeader();
            this.zone4ColHeader = new System.Windows.Forms.ColumnHeader();
            this.zone5ColHeader = new System.Windows.Forms.ColumnHeader();
            this.printButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.scheduleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scheduleGroupBox
            // 
            this.scheduleGroupBox.Controls.Add(this.nameLabel);
            this.scheduleGroupBox.Controls.Add(this.nameValueLabel);
            this.scheduleGroupBox.Controls.Add(this.ovenTypeLabel);
            this.scheduleGroupBox.Controls.Add(this.ovenTypeValueLabel);
            this.scheduleGroupBox.Controls.Add(this.controlMethodLabel);
            this.scheduleGroupBox.Controls.Add(this.controlMethodValueLabel);
            this.scheduleGroupBox.Controls.Add(this.overTempAbortLabel);
            this.scheduleGroupBox.Controls.Add(this.overTempAbortValueLabel);
            this.scheduleGroupBox.Controls.Add(this.batchLogLabel);
            this.scheduleGroupBox.Controls.Add(this.batchLogValueLabel);
            this.scheduleGroupBox.Controls.Add(this.assignmentLabel);
            this.scheduleGroupBox.Controls.Add(this.assignmentValueLabel);
            this.scheduleGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleGroupBox.Location = new System.Drawing.Point(12, 8);
            this.scheduleGroupBox.Name = "scheduleGroupBox";
            this.scheduleGroupBox.Size = new System.Drawing.Size(736, 100);
            this.scheduleGroupBox.TabIndex = 0;
            this.scheduleGroupBox.TabStop = false;
            this.scheduleGroupBox.Text = "Oven Schedule";
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 22);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(130, 20);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Schedule Name:";
            // 
            // nameValueLabel
            // 
            this.nameValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameValueLabel.Location = new System.Drawing.Point(146, 22);
            this.nameValueLabel.Name = "nameValueLabel";
            this.nameValueLabel.Size = new System.Drawing.Size(210, 20);
            this.nameValueLabel.TabIndex = 1;
            // 
            // ovenTypeLabel
            // 
            this.ovenTypeLabel.Location = new System.Drawing.Point(12, 46);
            this.ovenTypeLabel.Name = "ovenTypeLabel";
            this.ovenTypeLabel.Size = new System.Drawing.Size(130, 20);
            this.ovenTypeLabel.TabIndex = 2;
            this.ovenTypeLabel.Text = "Oven Type:";
            // 
            // ovenTypeValueLabel
            // 
            this.ovenTypeValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenTypeValueLabel.Location = new System.Drawing.Point(146, 46);
            this.ovenTypeValueLabel.Name = "ovenTypeValueLabel";
            this.ovenTypeValueLabel.Size = new System.Drawing.Size(210, 20);
            this.ovenTypeValueLabel.TabIndex = 3;
            // 
            // controlMethodLabel
            // 
            this.controlMethodLabel.Location = new System.Drawing.Point(12, 70);
            this.controlMethodLabel.Name = "controlMethodLabel";
            this.controlMethodLabel.Size = new System.Drawing.Size(130, 20);
            this.controlMethodLabel.TabIndex = 4;
            this.controlMethodLabel.Text = "Control Method:";
            // 
            // controlMethodValueLabel
            // 
            this.controlMethodValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlMethodValueLabel.Location = new System.Drawing.Point(146, 70);
            this.controlMethodValueLabel.Name = "controlMethodValueLabel";
            this.controlMethodValueLabel.Size = new System.Drawing.Size(210, 20);
            this.controlMethodValueLabel.TabIndex = 5;
            // 
            // overTempAbortLabel
            // 
            this.overTempAbortLabel.Location = new System.Drawing.Point(380, 22);
            this.overTempAbortLabel.Name = "overTempAbortLabel";
            this.overTempAbortLabel.Size = new System.Drawing.Size(130, 20);
            this.overTempAbortLabel.TabIndex = 6;
            this.overTempAbortLabel.Text = "Over Temp Abort:";
            // 
            // overTempAbortValueLabel
            // 
            this.overTempAbortValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overTempAbortValueLabel.Location = new System.Drawing.Point(514, 22);
            this.overTempAbortValueLabel.Name = "overTempAbortValueLabel";
            this.overTempAbortValueLabel.Size = new System.Drawing.Size(210, 20);
            this.overTempAbortValueLabel.TabIndex = 7;
            // 
            // batchLogLabel
            // 
            this.batchLogLabel.Location = new System.Drawing.Point(380, 46);
            this.batchLogLabel.Name = "batchLogLabel";
            this.batchLogLabel.Size = new System.Drawing.Size(130, 20);
            this.batchLogLabel.TabIndex = 8;
            this.batchLogLabel.Text = "Batch Log:";
            // 
            // batchLogValueLabel
            // 
            this.batchLogValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.batchLogValueLabel.Location = new System.Drawing.Point(514, 46);
            this.batchLogValueLabel.Name = "batchLogValueLabel";
            this.batchLogValueLabel.Size = new System.Drawing.Size(210, 20);
            this.batchLogValueLabel.TabIndex = 9;
            // 
            // assignmentLabel
            // 
            this.assignmentLabel.Location = new System.Drawing.Point(380, 70);
            this.assignmentLabel.Name = "assignmentLabel";
            this.assignmentLabel.Size = new System.Drawing.Size(130, 20);
            this.assignmentLabel.TabIndex = 10;
            this.assignmentLabel.Text = "Assignment:";
            // 
            // assignmentValueLabel
            // 
            this.assignmentValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.assignmentValueLabel.Location = new System.Drawing.Point(514, 70);
            this.assignmentValueLabel.Name = "assignmentValueLabel";
            this.assignmentValueLabel.Size = new System.Drawing.Size(210, 20);
            this.assignmentValueLabel.TabIndex = 11;
            // 
            // segmentListView
            // 
            this.segmentListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.segNumColHeader,
            this.durationColHeader,
            this.conditionColHeader,
            this.vacuumSPColHeader,
            this.zone1ColHeader,
            this.zone2ColHeader,
            this.zone3ColHeader,
            this.zone4ColHeader,
            this.zone5ColHeader});
            this.segmentListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segmentListView.FullRowSelect = true;
            this.segmentListView.GridLines = true;
            this.segmentListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.segmentListView.Location = new System.Drawing.Point(12, 118);
            this.segmentListView.MultiSelect = false;
            this.segmentListView.Name = "segmentListView";
            this.segmentListView.Size = new System.Drawing.Size(736, 300);
            this.segmentListView.TabIndex = 1;
            this.segmentListView.View = System.Windows.Forms.View.Details;
            // 
            // segNumColHeader
            // 
            this.segNumColHeader.Text = "Segment";
            this.segNumColHeader.Width = 70;
            // 
            // durationColHeader
            // 
            this.durationColHeader.Text = "Duration (hh:mm)";
            this.durationColHeader.Width = 130;
            // 
            // conditionColHeader
            // 
            this.conditionColHeader.Text = "Condition";
            this.conditionColHeader.Width = 80;
            // 
            // vacuumSPColHeader
            // 
            this.vacuumSPColHeader.Text = "Vacuum SP";
            this.vacuumSPColHeader.Width = 90;
            // 
            // zone1ColHeader
            // 
            this.zone1ColHeader.Width = 76;
            // 
            // zone2ColHeader
            // 
            this.zone2ColHeader.Width = 76;
            // 
            // zone3ColHeader
            // 
            this.zone3ColHeader.Width = 76;
            // 
            // zone4ColHeader
            // 
            this.zone4ColHeader.Width = 76;
            // 
            // zone5ColHeader
            // 
            this.zone5ColHeader.Width = 76;
            // 
            // printButton
            // 
            this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printButton.Location = new System.Drawing.Point(584, 430);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(77, 26);
            this.printButton.TabIndex = 2;
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(671, 430);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(77, 26);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Oven Schedule";
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // ScheduleReportViewForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(760, 468);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.segmentListView);
            this.Controls.Add(this.scheduleGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleReportViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Oven Schedule Report";
            this.scheduleGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The print dialog chooses the printer; OK prints every page.
        /// </summary>
        private void printButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = this.printDocument;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // Print raises BeginPrint, then PrintPage repeatedly while the handler sets
                    // HasMorePages.
                    this.printDocument.Print();
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the printer appear in a message box and the form stays
                // open.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "ERROR");
            }
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second Print would start past the last row and produce a page
            // with headers only.
            this.printLineIndex = 0;
        }

        /// <summary>
        /// Each page has the title and the schedule header, then the column headings and as many
        /// segment lines as fit inside the margins; the rest go on the next pages.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            float y = bounds.Top;

            using (Font titleFont = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold))
            using (Font boldFont = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold))
            using (Font textFont = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular))
            {
                // One text line plus 4 units of spacing; it is used for both the header rows and
                // the segment rows.
                float lineHeight = textFont.GetHeight(g) + 4;

                g.DrawString(this.Text, titleFont, Brushes.Black, bounds.Left, y);
                y += titleFont.GetHeight(g) + 10;

                // The header is printed in two columns of three lines, as on the form.
                float halfWidth = bounds.Width / 2;
                for (int i = 0; i < this.headerCaptions.Length; i++)
                {
                    // i / 3 picks the column and i % 3 the row; for example, i = 4 (Batch Log)
                    // lands in the right half on the second line, and its value starts 130 units
                    // right of the caption.
                    float x = bounds.Left + (i / 3) * halfWidth;
                    float lineY = y + (i % 3) * lineHeight;
                    g.DrawString(this.headerCaptions[i], boldFont, Brushes.Black, x, lineY);
                    g.DrawString(this.headerValues[i], textFont, Brushes.Black, x + 130, lineY);
                }
                // Skips the three header rows plus a 10-unit gap.
                y += 3 * lineHeight + 10;

                // The first four columns get fixed shares of the width and the zones split the
                // rest.
                float[] widths = new float[this.columnTitles.Length];
                // The four fixed shares add to 0.50, and the zones split the other half, so all
                // columns together span the margin width; for example, with a width of 650 and 4
                // zones, each zone column is 81.25.
                widths[0] = bounds.Width * 0.10f;
                widths[1] = bounds.Width * 0.15f;
                widths[2] = bounds.Width * 0.12f;
                widths[3] = bounds.Width * 0.13f;
                for (int i = 4; i < widths.Length; i++)
                {
                    widths[i] = bounds.Width * 0.50f / this.zoneCount;
                }

                // Column headings may wrap onto a second line.
                this.DrawLine(g, boldFont, this.columnTitles, widths, bounds.Left, y, 2 * lineHeight);
                // The headings row always takes two line heights, even when no title wraps.
                y += 2 * lineHeight;
                g.DrawLine(Pens.Black, bounds.Left, y, bounds.Right, y);
                y += 4;

                // Stops when the next row would cross the bottom margin; printLineIndex keeps its
                // value between PrintPage calls, so the next page resumes at the first unprinted
                // row.
                while (this.printLineIndex < this.reportDS.Segment.Rows.Count && y + lineHeight <= bounds.Bottom)
                {
                    OvenProfileDS.SegmentRow segmentRow = this.reportDS.Segment.Rows[this.printLineIndex] as OvenProfileDS.SegmentRow;
                    this.DrawLine(g, textFont, this.GetSegmentLine(segmentRow), widths, bounds.Left, y, lineHeight);
                    y += lineHeight;
                    this.printLineIndex++;
                }
            }

            // An empty Segment table gives a single page with the title, header and column
            // headings only.
            e.HasMorePages = this.printLineIndex < this.reportDS.Segment.Rows.Count;
        }

        /// <summary>
        /// Draws texts[i] in a rectangle widths[i] wide and height tall, moving x right by that
        /// width each time; text wraps within its cell, and widths needs at least as many entries
        /// as texts.
        /// </summary>
        private void DrawLine(Graphics g, Font font, string[] texts, float[] widths, float x, float y, float height)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                g.DrawString(texts[i], font, Brushes.Black, new RectangleF(x, y, widths[i], height));
                x += widths[i];
            }
        }
    }
}
