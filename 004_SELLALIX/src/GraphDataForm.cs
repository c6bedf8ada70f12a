/*
 * Plots glovebox level data, either from today's live log or from a history log file picked
 * through year, month and date lists built from the folders under Logs. Ticking the channels in
 * the multi-select list sets a flag and fires the timer at once. Each tick either hands the loaded
 * data set and the matching plot indexes to a background CalculationThread, or, once that thread
 * has a fresh result, rebuilds the X axis, the Y axes, the plots and the legend and draws every
 * selected channel. While a calculation runs, the buttons and the channel list are disabled, and
 * the draw branch turns them back on. GetInstace hands out a single form, which is released when
 * it closes. The form can also export the log to CSV, narrow the X axis to a time window and save
 * a JPEG snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Threading;
using ZalroNo;
using System.IO;
using System.Text;
using Range = NationalInstruments.UI.Range;

namespace SELLALIX
{
    /// <summary>
    /// Real-time mode (isDataLogToday true) re-reads the log returned by
    /// DataLogManager.GetTodayDataLogDS whenever it reports a change and keeps the timer running.
    /// History mode loads one file into graphDataDS and turns the timer off after the draw, so that
    /// graph is redrawn only when the selection changes or the filter is reset.
    /// </summary>
    public class GraphDataForm : Form
    {
        /// <summary>
        /// Reads the public static flag, so every instance and any outside reader sees the same
        /// value. The flag becomes true through the Real Time button, or when the month list entry
        /// equal to DataLogToday is chosen.
        /// </summary>
        public bool IsDataLogToday
        {
            get
            {
                return isDataLogToday;
            }
        }

        /// <summary>
        /// Month list entry that switches the form into today mode instead of listing files;
        /// monthListBox_SelectedIndexChanged compares the selected month against it.
        /// </summary>
        private const string DataLogToday = "DataLogToday";
        /// <summary>
        /// Width of the X axis, in points, for today's view. A history file with more points widens
        /// the axis in graphDataTimer_Tick.
        /// </summary>
        public const int maxPointPerPlot = 150;
        /// <summary>
        /// Draw count after which DrawGraph throws away the graph control and builds a new one in
        /// RecreateGraph.
        /// </summary>
        private const int RecreateGraphCount = 600;

        private static GraphDataForm SingletonForm = null;      // Pattern for single-instance dialog.

        /// <summary>
        /// Static and public, so the mode it records is shared across instances and survives a
        /// close. TREND_Click and monthListBox_SelectedIndexChanged set it; graphDataTimer_Tick and
        /// loadDataFileButton_Click read it.
        /// </summary>
        public static bool isDataLogToday = false;

        /// <summary>
        /// Folder name of the selected year. It is combined with month into the "Logs\year\month"
        /// path and into the key passed to DataLogManager.GetFileDataLogDS.
        /// </summary>
        private string year;
        /// <summary>
        /// Folder name of the selected month, stored by DisplayLogFilesInSelectedMonth before any
        /// file in that folder is loaded.
        /// </summary>
        private string month;

        private System.ComponentModel.IContainer components;
        private WaveformGraph graph;

        private System.Windows.Forms.Timer graphDataTimer;
        private System.Windows.Forms.ListBox levelDataListBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button exportToCvsButton;
        private System.Windows.Forms.Button HISTORY;
        private System.Windows.Forms.Button Realtime;
        private System.Windows.Forms.ListBox monthListBox;
        private System.Windows.Forms.ListBox dateListBox;
        private WaveformPlot waveformPlot1;
        private XAxis xAxis1;
        private YAxis yAxis1;
        private Legend legend;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox yearListBox;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Background worker that turns a data set and plot indexes into a GraphDataInfo. It is
        /// started in the constructor and stopped in GraphDataForm_Closed.
        /// </summary>
        private CalculationThread calculationThread;
        /// <summary>
        /// Data set now being plotted. In history mode loadDataFileButton_Click fills it from a
        /// file. In today mode graphDataTimer_Tick replaces it with the live log each time that log
        /// changes. The CSV export casts it to DataLogDS.
        /// </summary>
        private DateDataLogDS graphDataDS;
        /// <summary>
        /// One plot index per selected channel, in the order of levelDataListBox.SelectedItems.
        /// DrawGraph assumes the rows of the calculated data follow this same order.
        /// </summary>
        private int[] selectedLevelDataIndexes;
        /// <summary>
        /// Set by a selection change or a filter reset. It forces the next tick to rebuild
        /// selectedLevelDataIndexes and to recalculate even when the live log has not changed.
        /// </summary>
        private bool selectedLevelDataChanged;
        /// <summary>
        /// X axis span used by DrawGraph. graphDataTimer_Tick sets it just before each draw: 150
        /// for today, or the point count plus one for a longer history file.
        /// </summary>
        public static int pointsPerPlot;
        private Button helpButton;
        private RichTextBox richTextBox1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button FilterButton;
        private Button ResetFilterButton;
        private GroupBox groupBox1;
        private Label label6;
        private Label label5;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        /// <summary>
        /// Settings file next to the executable. SetWaveformsToDisplay reads the pressure and
        /// moisture unit names from it.
        /// </summary>
        public static readonly string GloveboxSettigsXmlFilePath = Application.StartupPath + "\\GloveboxSettingsDS.xml";
        /// <summary>
        /// Unit name taken from the first settings row. It stays empty when the file cannot be
        /// read, and DrawGraph then labels vacuum axes in Torr.
        /// </summary>
        private string pressureTypeName = string.Empty;
        /// <summary>
        /// Unit name taken from the first settings row. It stays empty if the file is missing, and
        /// DrawGraph then labels moisture in DPC.
        /// </summary>
        private string moistureTypeName = string.Empty;
        /// <summary>
        /// Starts above RecreateGraphCount (601 &gt;= 600), so the first DrawGraph rebuilds the
        /// graph and resets the counter to 0. After that, 600 draws pass before the next rebuild.
        /// </summary>
        private int drawGraphCount = 601;
        private Panel panel1;
        private Button graphsnapshotButton;

        /// <summary>
        /// InitializeComponent must run first, because RecreateGraph sizes the new graph from
        /// groupBox4.Left and the form Height. Every control that needs a loaded log starts
        /// disabled until Real Time or History is chosen.
        /// </summary>
        public GraphDataForm()
        {
            InitializeComponent();
            RecreateGraph();
            SetWaveformsToDisplay();
            // Makes sure the Logs folder exists, so DisplayYearsAvailable can list it without a
            // missing-path error.
            Common.CreateDirectoryInPath("\\Logs");
            graph.Caption = "No Data File";
            graphDataTimer.Enabled = false;
            legend.Visible = false;
            exportToCvsButton.Enabled = false;
            FilterButton.Enabled = false;
            ResetFilterButton.Enabled = false;
            graphsnapshotButton.Enabled = false;
            levelDataListBox.Enabled = false;
            yearListBox.Enabled = false;
            monthListBox.Enabled = false;
            dateListBox.Enabled = false;   

            // The worker thread lives as long as the form and is stopped in GraphDataForm_Closed.
            calculationThread = new CalculationThread();
            calculationThread.StartThread();

            // Replaces the designer's 1280x900 maximum with the primary screen size, so the
            // anchored graph can grow to full screen.
            this.MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        }

        /// <summary>
        /// Creates the form on first call and then keeps returning it. GraphDataForm_Closed sets
        /// the field back to null, so the next call after a close builds a new form.
        /// </summary>
        public static GraphDataForm GetInstace()
        {
            if (SingletonForm == null)
            {
                SingletonForm = new GraphDataForm();
            }
            return SingletonForm;
        }

        /// <summary>
        /// Removes the current graph control from the form, disposes it and adds a freshly
        /// configured WaveformGraph in its place. DrawGraph calls it periodically to drop plots and
        /// axes that pile up inside the control over many redraws.
        /// </summary>
        private void RecreateGraph()
        {
            Console.WriteLine(string.Format("[RecreateGraph] Date/Time: {0}", DateTime.Now.ToString()));
         
            try
            {
                if (graph != null)
                {
                    // The first call finds the designer's graph, which InitializeComponent already
                    // added to Controls; it is removed before being disposed.
                    if (true == this.Controls.Contains(graph))
                    {
                        this.Controls.Remove(graph);
                    }
                    graph.Dispose();
                }
                graph = new WaveformGraph();
                graph.Caption = "Graph Data By Time";
                graph.Location = new System.Drawing.Point(10, 10);
                graph.Name = "graph";
                graph.Size = new System.Drawing.Size(1048, 434);
                // Overrides the size set on the line above. The width stops 20 px short of the
                // legend group box; with the designer layout that gives 945 - 20 = 925 px. The
                // height leaves 220 px of the form for the controls below the graph.
                graph.Size = new System.Drawing.Size(groupBox4.Left - 20, Height - 220);
                graph.TabIndex = 0;
                graph.PlotAreaColor = Color.WhiteSmoke;
                graph.Visible = true;
                // Anchored on all four sides, so the graph stretches with the form while the group
                // boxes stay pinned to the bottom and the right.
                graph.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
            | AnchorStyles.Right;
                this.Controls.Add(graph);
            }
            catch (Exception ex)
            {
                // Stops the timer so later ticks do not keep drawing into a graph that failed to
                // build.
                graphDataTimer.Enabled = false;
                MessageBox.Show(string.Format("[RecreateGraph] Exception: {0}\r\n{1}", ex.Message, ex.StackTrace), "Error");
            }
        }

        /// <summary>
        /// Picks the line and caption colour for a channel name, so a channel keeps the same colour
        /// on every redraw. Any name not listed returns Green, and that includes the RAD, MIDBT and
        /// MIDTP names of the 3 and 4 shelf layouts.
        /// </summary>
        private Color PlotColorFromName(string name)
        {
            Color returnVal = Color.Green;

            // The shelf-name table is used when any of the left, right or rear oven types is "2
            // Shelf". Only these three types are tested; the Rear2 to Rear4 types play no part
            // here.
            if (SM8000.leftOvenType == "2 Shelf" || SM8000.rightOvenType == "2 Shelf" || SM8000.rearOvenType == "2 Shelf")
            {
                switch (name)
                {
                    case "EnvPress":
                        returnVal = Color.DarkViolet;
                        break;
                    case "Moisture":
                        returnVal = Color.Blue;
                        break;
                    case "Oxygen":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Helium":
                        returnVal = Color.FromArgb(255, 128, 0);
                        break;
                    case "LeftChamberVac":
                        returnVal = Color.Gray;
                        break;
                    case "LeftOvenTemp":
                        returnVal = Color.Red;
                        break;
                    case "Left-BOT":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Left-MID":
                        returnVal = Color.Black;
                        break;
                    case "Left-TOP":
                        returnVal = Color.Purple;
                        break;
                    case "RightChamberVac":
                        returnVal = Color.GreenYellow;
                        break;
                    case "RightOvenTemp":
                        returnVal = Color.Purple;
                        break;
                    case "Right-BOT":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Right-MID":
                        returnVal = Color.Black;
                        break;
                    case "Right-TOP":
                        returnVal = Color.Purple;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = Color.Black;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear1-BOT":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear1-MID":
                        returnVal = Color.Black;
                        break;
                    case "Rear1-TOP":
                        returnVal = Color.Purple;
                        break;
                }
            }
            else
            {
                // TP/BT/RE/FT/SIDE naming, used for every case in which none of the three tested
                // ovens is "2 Shelf".
                switch (name)
                {
                    case "EnvPress":
                        returnVal = Color.DarkViolet;
                        break;
                    case "Moisture":
                        returnVal = Color.Blue;
                        break;
                    case "Oxygen":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Helium":
                        returnVal = Color.FromArgb(255, 128, 0);
                        break;
                    case "LeftChamberVac":
                        returnVal = Color.Gray;
                        break;
                    case "LeftOvenTemp":
                        returnVal = Color.Red;
                        break;
                    case "Left-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Left-BT":
                        returnVal = Color.Black;
                        break;
                    case "Left-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Left-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Left-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "RightChamberVac":
                        returnVal = Color.GreenYellow;
                        break;
                    case "RightOvenTemp":
                        returnVal = Color.Purple;
                        break;
                    case "Right-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Right-BT":
                        returnVal = Color.Black;
                        break;
                    case "Right-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Right-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Right-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = Color.Black;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear1-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear1-BT":
                        returnVal = Color.Black;
                        break;
                    case "Rear1-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Rear1-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Rear1-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Rear2ChamberVac":
                        returnVal = Color.Black;
                        break;
                    case "Rear2OvenTemp":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear2-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear2-BT":
                        returnVal = Color.Black;
                        break;
                    case "Rear2-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Rear2-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Rear2-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Rear3ChamberVac":
                        returnVal = Color.Black;
                        break;
                    case "Rear3OvenTemp":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear3-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear3-BT":
                        returnVal = Color.Black;
                        break;
                    case "Rear3-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Rear3-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Rear3-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                    case "Rear4ChamberVac":
                        returnVal = Color.Black;
                        break;
                    case "Rear4OvenTemp":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear4-TP":
                        returnVal = Color.PowderBlue;
                        break;
                    case "Rear4-BT":
                        returnVal = Color.Black;
                        break;
                    case "Rear4-RE":
                        returnVal = Color.Purple;
                        break;
                    case "Rear4-FT":
                        returnVal = Color.GreenYellow;
                        break;
                    case "Rear4-SIDE/MidTC":
                        returnVal = Color.DeepSkyBlue;
                        break;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Maps a channel name to the plot index sent to CalculationThread.StartNewCalculation.
        /// Indexes 0 to 3 are the shared channels, the left oven block starts at 4, the right at 11
        /// and Rear1 at 18, so each block has seven slots. For example, under "4 Shelf", Left-RAD
        /// is 10 and RightChamberVac is 11. A name missing from the chosen table returns 0, the
        /// index of EnvPress.
        /// </summary>
        private int PlotIndexFromName(string name)
        {
            int returnVal = 0;

            // The table is chosen by checking "2 Shelf" first, then "3 Shelf", then "4 Shelf", in
            // each case against the left, right and rear oven types. A machine with one 2 shelf
            // and one 4 shelf oven therefore uses the 2 shelf table for every channel.
            if (SM8000.leftOvenType == "2 Shelf" || SM8000.rightOvenType == "2 Shelf" || SM8000.rearOvenType == "2 Shelf")
            {
                // 2 shelf layout: BOT, MID and TOP take offsets 2 to 4 of each block, and slots 9,
                // 10, 16, 17, 23 and 24 go unused.
                switch (name)
                {
                    case "EnvPress":
                        returnVal = 0;
                        break;
                    case "Moisture":
                        returnVal = 1;
                        break;
                    case "Oxygen":
                        returnVal = 2;
                        break;
                    case "Helium":
                        returnVal = 3;
                        break;
                    case "LeftChamberVac":
                        returnVal = 4;
                        break;
                    case "LeftOvenTemp":
                        returnVal = 5;
                        break;
                    case "Left-BOT":
                        returnVal = 6;
                        break;
                    case "Left-MID":
                        returnVal = 7;
                        break;
                    case "Left-TOP":
                        returnVal = 8;
                        break;
                    case "RightChamberVac":
                        returnVal = 11;
                        break;
                    case "RightOvenTemp":
                        returnVal = 12;
                        break;
                    case "Right-BOT":
                        returnVal = 13;
                        break;
                    case "Right-MID":
                        returnVal = 14;
                        break;
                    case "Right-TOP":
                        returnVal = 15;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = 18;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = 19;
                        break;
                    case "Rear1-BOT":
                        returnVal = 20;
                        break;
                    case "Rear1-MID":
                        returnVal = 21;
                        break;
                    case "Rear1-TOP":
                        returnVal = 22;
                        break;
                }
            }
            else if (SM8000.leftOvenType == "3 Shelf" || SM8000.rightOvenType == "3 Shelf" || SM8000.rearOvenType == "3 Shelf")
            {
                // 3 shelf layout: the same as 2 shelf, plus a RAD channel at offset 5 of each
                // block (9, 16, 23).
                switch (name)
                {
                    case "EnvPress":
                        returnVal = 0;
                        break;
                    case "Moisture":
                        returnVal = 1;
                        break;
                    case "Oxygen":
                        returnVal = 2;
                        break;
                    case "Helium":
                        returnVal = 3;
                        break;
                    case "LeftChamberVac":
                        returnVal = 4;
                        break;
                    case "LeftOvenTemp":
                        returnVal = 5;
                        break;
                    case "Left-BOT":
                        returnVal = 6;
                        break;
                    case "Left-MID":
                        returnVal = 7;
                        break;
                    case "Left-TOP":
                        returnVal = 8;
                        break;
                    case "Left-RAD":
                        returnVal = 9;
                        break;
                    case "RightChamberVac":
                        returnVal = 11;
                        break;
                    case "RightOvenTemp":
                        returnVal = 12;
                        break;
                    case "Right-BOT":
                        returnVal = 13;
                        break;
                    case "Right-MID":
                        returnVal = 14;
                        break;
                    case "Right-TOP":
                        returnVal = 15;
                        break;
                    case "Right-RAD":
                        returnVal = 16;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = 18;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = 19;
                        break;
                    case "Rear1-BOT":
                        returnVal = 20;
                        break;
                    case "Rear1-MID":
                        returnVal = 21;
                        break;
                    case "Rear1-TOP":
                        returnVal = 22;
                        break;
                    case "Rear1-RAD":
                        returnVal = 23;
                        break;
                }
            }
            else if (SM8000.leftOvenType == "4 Shelf" || SM8000.rightOvenType == "4 Shelf" || SM8000.rearOvenType == "4 Shelf")
            {
                // 4 shelf layout: MID splits into MIDBT and MIDTP, so TOP moves to offset 5 and
                // RAD to offset 6, which fills all seven slots of each block.
                switch (name)
                {
                    case "EnvPress":
                        returnVal = 0;
                        break;
                    case "Moisture":
                        returnVal = 1;
                        break;
                    case "Oxygen":
                        returnVal = 2;
                        break;
                    case "Helium":
                        returnVal = 3;
                        break;
                    case "LeftChamberVac":
                        returnVal = 4;
                        break;
                    case "LeftOvenTemp":
                        returnVal = 5;
                        break;
                    case "Left-BOT":
                        returnVal = 6;
                        break;
                    case "Left-MIDBT":
                        returnVal = 7;
                        break;
                    case "Left-MIDTP":
                        returnVal = 8;
                        break;
                    case "Left-TOP":
                        returnVal = 9;
                        break;
                    case "Left-RAD":
                        returnVal = 10;
                        break;
                    case "RightChamberVac":
                        returnVal = 11;
                        break;
                    case "RightOvenTemp":
                        returnVal = 12;
                        break;
                    case "Right-BOT":
                        returnVal = 13;
                        break;
                    case "Right-MIDBT":
                        returnVal = 14;
                        break;
                    case "Right-MIDTP":
                        returnVal = 15;
                        break;
                    case "Right-TOP":
                        returnVal = 16;
                        break;
                    case "Right-RAD":
                        returnVal = 17;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = 18;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = 19;
                        break;
                    case "Rear1-BOT":
                        returnVal = 20;
                        break;
                    case "Rear1-MIDBT":
                        returnVal = 21;
                        break;
                    case "Rear1-MIDTP":
                        returnVal = 22;
                        break;
                    case "Rear1-TOP":
                        returnVal = 23;
                        break;
                    case "Rear1-RAD":
                        returnVal = 24;
                        break;
                }
            }
            else
            {
                // Default layout, and the only one that indexes Rear2 to Rear4 (26 to 43). Here
                // SIDE/MidTC sits at offset 5 and FT at offset 6 in the left, right and Rear1
                // blocks. The Rear2 to Rear4 blocks have no SIDE/MidTC entry, so those names
                // return 0.
                switch (name)
                {
                    case "EnvPress":
                        returnVal = 0;
                        break;
                    case "Moisture":
                        returnVal = 1;
                        break;
                    case "Oxygen":
                        returnVal = 2;
                        break;
                    case "Helium":
                        returnVal = 3;
                        break;
                    case "LeftChamberVac":
                        returnVal = 4;
                        break;
                    case "LeftOvenTemp":
                        returnVal = 5;
                        break;
                    case "Left-TP":
                        returnVal = 6;
                        break;
                    case "Left-BT":
                        returnVal = 7;
                        break;
                    case "Left-RE":
                        returnVal = 8;
                        break;
                    case "Left-SIDE/MidTC":
                        returnVal = 9;
                        break;
                    case "Left-FT":
                        returnVal = 10;
                        break;
                    case "RightChamberVac":
                        returnVal = 11;
                        break;
                    case "RightOvenTemp":
                        returnVal = 12;
                        break;
                    case "Right-TP":
                        returnVal = 13;
                        break;
                    case "Right-BT":
                        returnVal = 14;
                        break;
                    case "Right-RE":
                        returnVal = 15;
                        break;
                    case "Right-SIDE/MidTC":
                        returnVal = 16;
                        break;
                    case "Right-FT":
                        returnVal = 17;
                        break;
                    case "Rear1ChamberVac":
                        returnVal = 18;
                        break;
                    case "Rear1OvenTemp":
                        returnVal = 19;
                        break;
                    case "Rear1-TP":
                        returnVal = 20;
                        break;
                    case "Rear1-BT":
                        returnVal = 21;
                        break;
                    case "Rear1-RE":
                        returnVal = 22;
                        break;
                    case "Rear1-SIDE/MidTC":
                        returnVal = 23;
                        break;
                    case "Rear1-FT":
                        returnVal = 24;
                        break;
                    case "Rear2ChamberVac":
                        returnVal = 26;
                        break;
                    case "Rear2OvenTemp":
                        returnVal = 27;
                        break;
                    case "Rear2-TP":
                        returnVal = 28;
                        break;
                    case "Rear2-BT":
                        returnVal = 29;
                        break;
                    case "Rear2-RE":
                        returnVal = 30;
                        break;
                    case "Rear2-FT":
                        returnVal = 31;
                        break;
                    case "Rear3ChamberVac":
                        returnVal = 32;
                        break;
                    case "Rear3OvenTemp":
                        returnVal = 33;
                        break;
                    case "Rear3-TP":
                        returnVal = 34;
                        break;
                    case "Rear3-BT":
                        returnVal = 35;
                        break;
                    case "Rear3-RE":
                        returnVal = 36;
                        break;
                    case "Rear3-FT":
                        returnVal = 37;
                        break;
                    case "Rear4ChamberVac":
                        returnVal = 38;
                        break;
                    case "Rear4OvenTemp":
                        returnVal = 39;
                        break;
                    case "Rear4-TP":
                        returnVal = 40;
                        break;
                    case "Rear4-BT":
                        returnVal = 41;
                        break;
                    case "Rear4-RE":
                        returnVal = 42;
                        break;
                    case "Rear4-FT":
                        returnVal = 43;
                        break;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Turns a month number given as text ("1" to "12") into its English name. Anything else,
        /// including "01" or an empty string, returns "January". Month folders must carry these
        /// English names for today's month to be preselected.
        /// </summary>
        private string ConvertToMonthName(string month)
        {
            switch (month)
            {
                case "1":
                    return "January";
                case "2":
                    return "February";
                case "3":
                    return "March";
                case "4":
                    return "April";
                case "5":
                    return "May";
                case "6":
                    return "June";
                case "7":
                    return "July";
                case "8":
                    return "August";
                case "9":
                    return "September";
                case "10":
                    return "October";
                case "11":
                    return "November";
                case "12":
                    return "December";
                default:
                    return "January";
            }
        }

        /// <summary>
        /// Fills the year list from the Logs subfolders whose names start with "20". Selecting the
        /// current year here raises yearListBox_SelectedIndexChanged, which cascades into the month
        /// list, the date list and the loading of a file.
        /// </summary>
        private void DisplayYearsAvailable()
        {
            string path = Application.StartupPath + "\\Logs";
            yearListBox.Items.Clear();
            // GetDirectories returns full paths, so the year is cut out after the last separator
            // below.
            string[] list = System.IO.Directory.GetDirectories(path, "20*");
            int i = 0;
            foreach (string item in list)
            {
                try
                {
                    int index = item.LastIndexOf(Path.DirectorySeparatorChar);

                    // Keeps the first four characters of the folder name, so a folder with extra
                    // text after the year still shows only the year. A name shorter than four
                    // characters makes Substring throw, and the empty catch skips that folder.
                    yearListBox.Items.Add(item.Substring(index + 1, 4));
                    if (item.Substring(index + 1, 4) == DateTime.Today.Year.ToString())
                    {
                        // i counts only the folders added so far, so it matches that folder's
                        // position in the list. A failed folder does not advance i.
                        yearListBox.SelectedIndex = i;
                    }
                    i++;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lists every subfolder of the selected year as a month entry, whole name kept. If a
        /// folder matches the current month's English name, selecting it raises
        /// monthListBox_SelectedIndexChanged and loads that month's files. GetDirectories sits
        /// outside the try, so a missing year folder throws to the caller.
        /// </summary>
        private void DisplayMonthsAvailable()
        {
            string path = Application.StartupPath + "\\Logs\\" + year;
            monthListBox.Items.Clear();
            string[] list = System.IO.Directory.GetDirectories(path, "*");
            int i = 0;
            foreach (string item in list)
            {
                try
                {
                    int index = item.LastIndexOf(Path.DirectorySeparatorChar);

                    // Takes everything after the last separator. For a folder named like the
                    // DataLogToday entry, this is the route into today mode.
                    monthListBox.Items.Add(item.Substring(index + 1, item.Length - index - 1));
                    if (item.Substring(index + 1, item.Length - index - 1) == ConvertToMonthName(DateTime.Today.Month.ToString()))
                    {
                        monthListBox.SelectedIndex = i;
                    }
                    i++;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Remembers the month, lists the month folder's .xml files without their extension,
        /// preselects today's day or else the first file, then resets the graph state and loads the
        /// selected file. Each SelectedIndex change inside the loop also loads a file through
        /// dateListBox_SelectedIndexChanged; the final call at the end loads the last selection
        /// once more.
        /// </summary>
        private void DisplayLogFilesInSelectedMonth(string month)
        {
            this.month = month;
            Common.CreateDirectoryInPath("\\Logs\\" + year + "\\" + month);//For creating path made by month name! 
            // The folder was created just above, so GetFiles cannot fail on a missing month
            // folder; it returns an empty array, and nothing is selected in that case.
            string path = Application.StartupPath + "\\Logs\\" + year + "\\" + month;
            string[] list = System.IO.Directory.GetFiles(path, "*.xml");
            dateListBox.Items.Clear();
            int i = 0;
            foreach (string item in list)
            {
                try
                {
                    int index = item.LastIndexOf(Path.DirectorySeparatorChar);
                    // The cut drops the backslash and the four characters of ".xml". For
                    // "March 05.xml", the 12 characters after the backslash become 8.
                    string date = item.Substring(index + 1, item.Length - index - 5); // date = March 05

                    dateListBox.Items.Add(date);
                    // Log names end with the day in two digits.
                    if (date.EndsWith(DateTime.Today.Date.Day.ToString("00")))
                    {
                        // With today as the 5th, the two-digit day is "05", and any entry ending
                        // in "05" is selected.
                        dateListBox.SelectedIndex = i;
                    }
                    i++;

                    // Runs inside the loop, so the first file is selected as soon as it is added
                    // if nothing has matched yet. A later match still moves the selection to
                    // today's file.
                    if (dateListBox.SelectedIndex == -1)
                    {
                        dateListBox.SelectedIndex = 0;
                    }
                }
                catch
                {
                }
            }
            // Graph and export go back to their no-data state before loading, so a failure in
            // loadDataFileButton_Click leaves nothing from the previous file enabled.
            graph.Caption = "No Data File";
            graphDataTimer.Enabled = false;
            legend.Visible = false;
            exportToCvsButton.Enabled = false;
            levelDataListBox.Enabled = true;
            // Raises levelDataListBox_SelectedIndexChanged, which sets the change flag and starts
            // the timer.
            levelDataListBox.SelectedItem = "EnvPress";
            loadDataFileButton_Click();
        }

        /// <summary>
        /// Reads the pressure and moisture unit names from the settings file, then rebuilds the
        /// channel list from the SM8000 presence flags and oven types. The order is the shared
        /// channels, then left, right and Rear1 to Rear4. Any error while reading the settings is
        /// swallowed and leaves the unit names empty.
        /// </summary>
        private void SetWaveformsToDisplay()
        {
            try
            {
                GloveboxSettingsDS gloveboxSettings = new GloveboxSettingsDS();

                gloveboxSettings.ReadXml(GloveboxSettigsXmlFilePath);

                // Only the first Setting row is used. An empty table leaves both unit names empty.
                if (gloveboxSettings.Setting.Rows != null && gloveboxSettings.Setting.Rows.Count > 0)
                {
                    GloveboxSettingsDS.SettingRow row = gloveboxSettings.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;

                    if(row != null)
                    {
                        pressureTypeName = row.PressureType.Trim();
                        moistureTypeName = row.MoistureType.Trim();
                    }
                }
            }
            catch
            {
            }

            // Drops the fixed channel list set by the designer, so only channels of installed
            // hardware can be picked.
            levelDataListBox.Items.Clear();
            // EnvPress and Moisture are always offered, whatever the SM8000 flags say.
            levelDataListBox.Items.AddRange(new object[] { "EnvPress" });
            levelDataListBox.Items.AddRange(new object[] { "Moisture" });

            if (SM8000.oxygenAnalyzerPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Oxygen" });
            }

            if (SM8000.heliumAnalyzerPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Helium" });
            }

            // LeftChamberVac and RightChamberVac are always listed, while each rear chamber is
            // listed only when its present flag is set.
            levelDataListBox.Items.AddRange(new object[] { "LeftChamberVac" });

            // Oven channels appear only with a temperature controller. "2 Shelf" and "3 Shelf" add
            // BOT/MID/TOP, "3 Shelf" also adds RAD, "4 Shelf" adds BOT/MIDBT/MIDTP/TOP/RAD, and
            // any other type adds TP/BT/RE/FT/SIDE. These names must match those in
            // PlotIndexFromName and PlotColorFromName.
            if (SM8000.leftTempControllerPresentInXml == true)
            {
                if (SM8000.leftOvenType == "2 Shelf" || SM8000.leftOvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "LeftOvenTemp",
                        "Left-BOT",
                        "Left-MID",
                        "Left-TOP"
                    });
                    if (SM8000.leftOvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Left-RAD" });
                    }
                }
                else if (SM8000.leftOvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "LeftOvenTemp",
                        "Left-BOT",
                        "Left-MIDBT",
                        "Left-MIDTP",
                        "Left-TOP",
                        "Left-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "LeftOvenTemp",
                        "Left-TP",
                        "Left-BT",
                        "Left-RE",
                        "Left-FT",
                        "Left-SIDE/MidTC"
                    });
                }
            }

            levelDataListBox.Items.AddRange(new object[] { "RightChamberVac" });

            if (SM8000.rightTempControllerPresentInXml == true)
            {
                if (SM8000.rightOvenType == "2 Shelf" || SM8000.rightOvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "RightOvenTemp",
                        "Right-BOT",
                        "Right-MID",
                        "Right-TOP"
                    });

                    if (SM8000.rightOvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Right-RAD" });
                    }
                }
                else if (SM8000.rightOvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "RightOvenTemp",
                        "Right-BOT",
                        "Right-MIDBT",
                        "Right-MIDTP",
                        "Right-TOP",
                        "Right-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "RightOvenTemp",
                        "Right-TP",
                        "Right-BT",
                        "Right-RE",
                        "Right-FT",
                        "Right-SIDE/MidTC"
                    });
                }
            }

            if (SM8000.rear1ChamberPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Rear1ChamberVac"});
            }

            // Rear1 follows rearOvenType, the same field that PlotIndexFromName and
            // PlotColorFromName read. Rear2 to Rear4 each follow their own oven type fields below.
            if (SM8000.rear1TempControllerPresentInXml == true)
            {
                if (SM8000.rearOvenType == "2 Shelf" || SM8000.rearOvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear1OvenTemp",
                        "Rear1-BOT",
                        "Rear1-MID",
                        "Rear1-TOP"
                    });

                    if (SM8000.rearOvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Rear1-RAD" });
                    }
                }
                else if (SM8000.rearOvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear1OvenTemp",
                        "Rear1-BOT",
                        "Rear1-MIDBT",
                        "Rear1-MIDTP",
                        "Rear1-TOP",
                        "Rear1-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear1OvenTemp",
                        "Rear1-TP",
                        "Rear1-BT",
                        "Rear1-RE",
                        "Rear1-FT",
                        "Rear1-SIDE/MidTC"
                    });
                }
            }

            if (SM8000.rear2ChamberPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Rear2ChamberVac" });
            }

            if (SM8000.rear2TempControllerPresentInXml == true)
            {
                if (SM8000.rear2OvenType == "2 Shelf" || SM8000.rear2OvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear2OvenTemp",
                        "Rear2-BOT",
                        "Rear2-MID",
                        "Rear2-TOP"
                    });

                    if (SM8000.rear2OvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Rear2-RAD" });
                    }
                }
                else if (SM8000.rear2OvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear2OvenTemp",
                        "Rear2-BOT",
                        "Rear2-MIDBT",
                        "Rear2-MIDTP",
                        "Rear2-TOP",
                        "Rear2-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear2OvenTemp",
                        "Rear2-TP",
                        "Rear2-BT",
                        "Rear2-RE",
                        "Rear2-FT",
                        "Rear2-SIDE/MidTC"
                    });
                }
            }

            if (SM8000.rear3ChamberPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Rear3ChamberVac" });
            }

            if (SM8000.rear3TempControllerPresentInXml == true)
            {
                if (SM8000.rear3OvenType == "2 Shelf" || SM8000.rear3OvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear3OvenTemp",
                        "Rear3-BOT",
                        "Rear3-MID",
                        "Rear3-TOP"
                    });

                    if (SM8000.rear3OvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Rear3-RAD" });
                    }
                }
                else if (SM8000.rear3OvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear3OvenTemp",
                        "Rear3-BOT",
                        "Rear3-MIDBT",
                        "Rear3-MIDTP",
                        "Rear3-TOP",
                        "Rear3-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear3OvenTemp",
                        "Rear3-TP",
                        "Rear3-BT",
                        "Rear3-RE",
                        "Rear3-FT",
                        "Rear3-SIDE/MidTC"
                    });
                }
            }

            if (SM8000.rear4ChamberPresentInXml == true)
            {
                levelDataListBox.Items.AddRange(new object[] { "Rear4ChamberVac" });
            }

            if (SM8000.rear4TempControllerPresentInXml == true)
            {
                if (SM8000.rear4OvenType == "2 Shelf" || SM8000.rear4OvenType == "3 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear4OvenTemp",
                        "Rear4-BOT",
                        "Rear4-MID",
                        "Rear4-TOP"
                    });

                    if (SM8000.rear4OvenType == "3 Shelf")
                    {
                        levelDataListBox.Items.AddRange(new object[] { "Rear4-RAD" });
                    }
                }
                else if (SM8000.rear4OvenType == "4 Shelf")
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear4OvenTemp",
                        "Rear4-BOT",
                        "Rear4-MIDBT",
                        "Rear4-MIDTP",
                        "Rear4-TOP",
                        "Rear4-RAD"
                    });
                }
                else
                {
                    levelDataListBox.Items.AddRange(new object[] 
                    {
                        "Rear4OvenTemp",
                        "Rear4-TP",
                        "Rear4-BT",
                        "Rear4-RE",
                        "Rear4-FT",
                        "Rear4-SIDE/MidTC"
                    });
                }
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the designer layout. The constructor then replaces the graph, axis and plot
        /// created here through RecreateGraph, and replaces the channel list through
        /// SetWaveformsToDisplay. The timer starts at a 1000 ms interval, and the channel list
        /// allows several items to be ticked at once (MultiSimple).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphDataForm));
            this.graphDataTimer = new System.Windows.Forms.Timer(this.components);
            this.levelDataListBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.monthListBox = new System.Windows.Forms.ListBox();
            this.exportToCvsButton = new System.Windows.Forms.Button();
            this.dateListBox = new System.Windows.Forms.ListBox();
            this.Realtime = new System.Windows.Forms.Button();
            this.HISTORY = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.yearListBox = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.helpButton = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.FilterButton = new System.Windows.Forms.Button();
            this.ResetFilterButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.legend = new NationalInstruments.UI.WindowsForms.Legend();
            this.panel1 = new System.Windows.Forms.Panel();
            this.graphsnapshotButton = new System.Windows.Forms.Button();
            this.graph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legend)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
            this.SuspendLayout();
            // 
            // graphDataTimer
            // 
            this.graphDataTimer.Interval = 1000;
            this.graphDataTimer.Tick += new System.EventHandler(this.graphDataTimer_Tick);
            // 
            // levelDataListBox
            // 
            this.levelDataListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.levelDataListBox.BackColor = System.Drawing.SystemColors.Info;
            this.levelDataListBox.CausesValidation = false;
            this.levelDataListBox.ColumnWidth = 75;
            this.levelDataListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.levelDataListBox.Items.AddRange(new object[] {
            "EnvPress",
            "Moisture",
            "Oxygen",
            "Helium",
            "LeftChamberVac",
            "LeftOvenTemp",
            "RightChamberVac",
            "RightOvenTemp",
            "Rear1ChamberVac",
            "Rear1OvenTemp"});
            this.levelDataListBox.Location = new System.Drawing.Point(10, 22);
            this.levelDataListBox.Name = "levelDataListBox";
            this.levelDataListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.levelDataListBox.Size = new System.Drawing.Size(139, 134);
            this.levelDataListBox.TabIndex = 7;
            this.levelDataListBox.SelectedIndexChanged += new System.EventHandler(this.levelDataListBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(96, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Month";
            // 
            // monthListBox
            // 
            this.monthListBox.BackColor = System.Drawing.SystemColors.Info;
            this.monthListBox.ColumnWidth = 75;
            this.monthListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.monthListBox.Location = new System.Drawing.Point(96, 37);
            this.monthListBox.MultiColumn = true;
            this.monthListBox.Name = "monthListBox";
            this.monthListBox.Size = new System.Drawing.Size(162, 121);
            this.monthListBox.TabIndex = 4;
            this.monthListBox.SelectedIndexChanged += new System.EventHandler(this.monthListBox_SelectedIndexChanged);
            // 
            // exportToCvsButton
            // 
            this.exportToCvsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.exportToCvsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportToCvsButton.Location = new System.Drawing.Point(109, 99);
            this.exportToCvsButton.Name = "exportToCvsButton";
            this.exportToCvsButton.Size = new System.Drawing.Size(71, 43);
            this.exportToCvsButton.TabIndex = 6;
            this.exportToCvsButton.Text = "Export To CSV";
            this.exportToCvsButton.Click += new System.EventHandler(this.exportToCvsButton_Click);
            // 
            // dateListBox
            // 
            this.dateListBox.BackColor = System.Drawing.SystemColors.Info;
            this.dateListBox.ColumnWidth = 100;
            this.dateListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateListBox.Location = new System.Drawing.Point(268, 37);
            this.dateListBox.MultiColumn = true;
            this.dateListBox.Name = "dateListBox";
            this.dateListBox.Size = new System.Drawing.Size(442, 121);
            this.dateListBox.TabIndex = 11;
            this.dateListBox.SelectedIndexChanged += new System.EventHandler(this.dateListBox_SelectedIndexChanged);
            // 
            // Realtime
            // 
            this.Realtime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Realtime.Location = new System.Drawing.Point(13, 13);
            this.Realtime.Name = "Realtime";
            this.Realtime.Size = new System.Drawing.Size(167, 32);
            this.Realtime.TabIndex = 12;
            this.Realtime.Text = "Real Time";
            this.Realtime.Click += new System.EventHandler(this.TREND_Click);
            // 
            // HISTORY
            // 
            this.HISTORY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HISTORY.Location = new System.Drawing.Point(13, 51);
            this.HISTORY.Name = "HISTORY";
            this.HISTORY.Size = new System.Drawing.Size(167, 32);
            this.HISTORY.TabIndex = 13;
            this.HISTORY.Text = "History";
            this.HISTORY.Click += new System.EventHandler(this.HISTORY_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(268, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "Date";
            // 
            // yearListBox
            // 
            this.yearListBox.BackColor = System.Drawing.SystemColors.Info;
            this.yearListBox.ColumnWidth = 75;
            this.yearListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.yearListBox.Location = new System.Drawing.Point(16, 37);
            this.yearListBox.Name = "yearListBox";
            this.yearListBox.Size = new System.Drawing.Size(71, 121);
            this.yearListBox.TabIndex = 17;
            this.yearListBox.SelectedIndexChanged += new System.EventHandler(this.yearListBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(16, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 16;
            this.label4.Text = "Year";
            // 
            // helpButton
            // 
            this.helpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpButton.Location = new System.Drawing.Point(13, 99);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(71, 43);
            this.helpButton.TabIndex = 20;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox1.BackColor = System.Drawing.Color.Yellow;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(35, 455);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(516, 69);
            this.richTextBox1.TabIndex = 22;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            this.richTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseDown);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(16, 50);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(103, 22);
            this.dateTimePicker1.TabIndex = 24;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(16, 110);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(103, 22);
            this.dateTimePicker2.TabIndex = 25;
            // 
            // FilterButton
            // 
            this.FilterButton.Location = new System.Drawing.Point(16, 138);
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Size = new System.Drawing.Size(101, 23);
            this.FilterButton.TabIndex = 26;
            this.FilterButton.Text = "Filter";
            this.FilterButton.UseVisualStyleBackColor = true;
            this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // ResetFilterButton
            // 
            this.ResetFilterButton.Location = new System.Drawing.Point(16, 167);
            this.ResetFilterButton.Name = "ResetFilterButton";
            this.ResetFilterButton.Size = new System.Drawing.Size(101, 23);
            this.ResetFilterButton.TabIndex = 27;
            this.ResetFilterButton.Text = "Reset Filter";
            this.ResetFilterButton.UseVisualStyleBackColor = true;
            this.ResetFilterButton.Click += new System.EventHandler(this.ResetFilterButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ResetFilterButton);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.FilterButton);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(945, 345);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(140, 209);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter Graph by Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "End Time:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Start Time:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.groupBox2.Controls.Add(this.yearListBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.monthListBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dateListBox);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(203, 557);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(716, 165);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Graph Date";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.levelDataListBox);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(925, 557);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 165);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Process";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.legend);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(945, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(140, 305);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Legend";
            // 
            // legend
            // 
            this.legend.Location = new System.Drawing.Point(7, 20);
            this.legend.Name = "legend";
            this.legend.Size = new System.Drawing.Size(122, 279);
            this.legend.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.Realtime);
            this.panel1.Controls.Add(this.exportToCvsButton);
            this.panel1.Controls.Add(this.HISTORY);
            this.panel1.Controls.Add(this.helpButton);
            this.panel1.Location = new System.Drawing.Point(5, 564);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 158);
            this.panel1.TabIndex = 32;
            // 
            // graphsnapshotButton
            // 
            this.graphsnapshotButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.graphsnapshotButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphsnapshotButton.Location = new System.Drawing.Point(945, 316);
            this.graphsnapshotButton.Name = "graphsnapshotButton";
            this.graphsnapshotButton.Size = new System.Drawing.Size(140, 23);
            this.graphsnapshotButton.TabIndex = 18;
            this.graphsnapshotButton.Text = "Snapshot from Graph";
            this.graphsnapshotButton.UseVisualStyleBackColor = true;
            this.graphsnapshotButton.Click += new System.EventHandler(this.graphsnapshotButton_Click);
            // 
            // graph
            // 
            this.graph.Location = new System.Drawing.Point(13, 7);
            this.graph.Name = "graph";
            this.graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1});
            this.graph.Size = new System.Drawing.Size(919, 437);
            this.graph.TabIndex = 33;
            this.graph.UseColorGenerator = true;
            this.graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // GraphDataForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1092, 726);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.graphsnapshotButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(1280, 900);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "GraphDataForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Glovebox Graph Data";
            this.Closed += new System.EventHandler(this.GraphDataForm_Closed);
            this.Load += new System.EventHandler(this.GraphDataForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.legend)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Disposes the designer container, which holds the timer. Child controls in Controls,
        /// including a graph rebuilt by RecreateGraph, are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Stops the worker thread and clears the singleton, so GetInstace builds a new form next
        /// time instead of returning a closed one.
        /// </summary>
        private void GraphDataForm_Closed(object sender, EventArgs e)
        {
            calculationThread.StopThread();
            SingletonForm = null; // Release handle to Singleton
        }

        /// <summary>
        /// Polling loop that drives all drawing. With no channel selected, the graph is cleared.
        /// While a calculation runs, the tick does nothing. With no finished result, it may start a
        /// new calculation. With a result, it draws and re-enables the UI. The next tick's interval
        /// then follows the log's own interval.
        /// </summary>
        private void graphDataTimer_Tick(object sender, EventArgs e)
        {
            // This also ends the 1 ms "ASAP" interval set by a selection change, so only the first
            // tick after that change runs almost at once.
            graphDataTimer.Interval = 2000; // reset to larger period so we don't slam the CPU

            ListBox.SelectedObjectCollection selectedItems = levelDataListBox.SelectedItems;
            // Clearing instead of leaving the old plots visible, so unticking every channel
            // empties the graph on the next tick.
            if (selectedItems.Count == 0)
            {
                ClearGraph();
                return;
            }

            // A result is never started or drawn while the worker is busy. The tick simply waits
            // for the next interval.
            if (true == calculationThread.CalculationInProgress)
            {
                Console.WriteLine("Busy calculating graph data...");
                return;
            }

            // A null result sends the tick down the path that may start a calculation. A non-null
            // result is drawn.
            GraphDataInfo gdi = calculationThread.GetFreshGraphDataInfo();
            if (null == gdi)
            {
                if(isDataLogToday == true)
                {
                    // Today's log is fetched on every tick, so data logged since the last draw is
                    // picked up.
                    DateDataLogDS dateDataLogDS = DataLogManager.GetTodayDataLogDS();

                    // A null log yields an empty tick. The timer stays on and tries again.
                    if (null == dateDataLogDS)
                    {
                        return;
                    }
                    else if(dateDataLogDS.ChangedSinceLastGet == false && selectedLevelDataChanged == false)
                    {
                        // Nothing new to draw, so polling slows to the log's own rate. With a
                        // LogTimeInterval of 10, the next tick comes in 10000 ms.
                        graphDataTimer.Interval = dateDataLogDS.LogTimeInterval*1000;
                        return;
                    }

                    // Clearing the change flag here means the next tick recalculates only if the
                    // log reports a change again or the selection changes.
                    dateDataLogDS.ChangedSinceLastGet = false;
                    graphDataDS = dateDataLogDS;
                }

                // No loaded log, or zero points, means there is nothing to plot yet. The timer
                // keeps running and retries.
                if(null == graphDataDS || 0 == graphDataDS.PointsPerPlot)
                {
                    // No loaded log, or zero points in it, ends the tick here. The timer keeps
                    // running and retries.
                    return;
                }

                // Indexes are rebuilt only after a selection change. Otherwise the previous array
                // is reused for each new calculation on today's log.
                if (true == selectedLevelDataChanged)
                {
                    selectedLevelDataChanged = false;

                    // Sized to the selection, so entry i matches selected item i. A lookup that
                    // throws leaves its slot at 0, the EnvPress index.
                    selectedLevelDataIndexes = new int[selectedItems.Count];
                    for (int i = 0; i < selectedItems.Count; ++i)
                    {
                        try
                        {
                            string name = selectedItems[i].ToString();
                            selectedLevelDataIndexes[i] = PlotIndexFromName(name);
                        }
                        catch
                        {
                            Console.WriteLine("Strange out-of-bound exception on selectedLevelDataIndexes!!");
                        }
                    }
                }
                // Locks the mode buttons, the channel list, filter, snapshot and export while the
                // worker computes. Only the draw branch below unlocks them.
                DisableUIForDrawing(true);
                calculationThread.StartNewCalculation(graphDataDS, selectedLevelDataIndexes);
            }
            else
            {
                try
                {
                    // DrawGraph reads this static value as the fixed upper end of the X axis,
                    // giving a range of 0 to 150, widened to all the points of a longer history.
                    pointsPerPlot = maxPointPerPlot;
                    // History files with more points than 150 widen the axis to fit them. For
                    // example, a result with 400 columns per row gives pointsPerPlot 401. Today's
                    // view always stays at 150.
                    if (false == isDataLogToday && pointsPerPlot < gdi.Data.GetLength(1) + 1)
                    {
                        pointsPerPlot = gdi.Data.GetLength(1) + 1;
                    }
                    // Clearing first removes the previous axes, plots and legend entries, because
                    // DrawGraph only adds new ones.
                    ClearGraph();
                    DrawGraph(selectedItems, gdi);
                }
                catch (Exception ex)
                {
                    // Stops polling, so a draw that keeps failing does not show a message box on
                    // every tick.
                    graphDataTimer.Enabled = false;
                    MessageBox.Show(string.Format("[DrawGraph] Exception: {0}\r\n{1}", ex.Message, ex.StackTrace), "Error");
                }
                // After a history draw the timer stops, so the file is not recalculated until the
                // selection changes. In today mode it keeps polling.
                graphDataTimer.Enabled = isDataLogToday;
                graphDataTimer.Interval = graphDataDS.LogTimeInterval * 1000;
                // Runs after a failed draw too, because the catch does not rethrow, so the UI is
                // never left locked.
                DisableUIForDrawing(false);
            }
        }

        /// <summary>
        /// Removes the data, the first X axis, every Y axis, every plot and every legend entry, so
        /// DrawGraph can add a complete new set. Only one X axis is removed, which matches the
        /// single X axis that DrawGraph adds.
        /// </summary>
        private void ClearGraph()
        {
            graph.ClearData();                  // Clears the plot but not the axes.

            if (graph.XAxes.Count > 0)          // Also delete the X axis
                graph.XAxes.RemoveAt(0);

            while (graph.YAxes.Count > 0)       // Includes one Y at least
                graph.YAxes.RemoveAt(0);        // Leverage the fact that the axes are always deleted from index zero

            while (graph.Plots.Count > 0)       // Ditto for plots
                graph.Plots.RemoveAt(0);        // Leverage the fact that the plots are always deleted from index zero

            legend.Items.Clear();           
        }

        /// <summary>
        /// Builds one fixed X axis and, for each selected channel i, a Y axis, a plot and a legend
        /// entry. PlotYMultiple then draws row i of gdi.Data on plot i. The rows must therefore
        /// follow the same order as the selected items; the worker receives that order through
        /// selectedLevelDataIndexes.
        /// </summary>
        private void DrawGraph(ListBox.SelectedObjectCollection selectedItems, GraphDataInfo gdi)
        {
            if (drawGraphCount++ >= RecreateGraphCount) // Recreate graph every RecreateGraphCount logging times to remove unneeded plots
            {
                drawGraphCount = 0;
                RecreateGraph();
            }

            XAxis xAxis = new XAxis();
            // X labels use a date-time format showing hours, minutes and seconds, because
            // PlotYMultiple is given the start time and the time interval of the samples.
            xAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "H:mm:ss");
            xAxis.MajorDivisions.GridVisible = true;
            xAxis.MajorDivisions.GridColor = Color.LightGreen;
            xAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.DashDotDot;
            xAxis.MajorDivisions.LabelFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            xAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // A fixed range of 0 to pointsPerPlot: 150 in today mode, or the history point count
            // plus one.
            xAxis.Range = new Range(0, pointsPerPlot);
            graph.XAxes.Add(xAxis);

            for (int i = 0; i < selectedItems.Count; ++i)
            {
                DateTime startTime = DateTime.MinValue;
                DateTime endTime = DateTime.MinValue;

                // Each list item is a string, so the name also serves as the lookup key for the
                // colour, the caption and the legend text.
                string description = selectedItems[i] as string;
                Color plotColor = PlotColorFromName(description);
                YAxis yAxis = new YAxis();

                // AutoScaleLoose lets the axis rescale to the plotted values. The range set next
                // gives the worker's bounds as a starting point.
                yAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                // LowerBound and UpperBound are read by selection position, matching the row order
                // of gdi.Data.
                yAxis.Range = new Range(gdi.LowerBound[i], gdi.UpperBound[i]);
                yAxis.Caption = description;

                // Only the Left, Right and Rear1 chambers get a unit. A "Bar" setting labels them
                // mBar, and any other value, including an empty one, labels them Torr.
                if (description == "LeftChamberVac" || description == "RightChamberVac"
                    || description == "Rear1ChamberVac")
                {
                    if (pressureTypeName == "Bar")
                    {
                        yAxis.Caption = description + " [mBar]";
                    }
                    else
                    {
                        yAxis.Caption = description + " [Torr]";
                    }
                }
                else if (description == "Moisture")
                {
                    // Only the exact setting "Volume (PPM)" gives PPM. Every other value gives
                    // DPC.
                    if (moistureTypeName == "Volume (PPM)")
                    {
                        yAxis.Caption = description + " [PPM]";
                    }
                    else
                    {
                        yAxis.Caption = description + " [DPC]";
                    }
                }

                // The caption takes the plot's colour, so each Y axis can be matched to its line.
                yAxis.CaptionForeColor = plotColor;
                yAxis.CaptionFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Only the first Y axis draws grid lines; the other axes show labels only.
                if (i == 0)
                {
                    yAxis.MajorDivisions.GridVisible = true;
                    yAxis.MajorDivisions.GridColor = Color.LightGreen;
                    yAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
                }
                
                yAxis.MajorDivisions.LabelFont = new Font("Microsoft Sans Serif", 7, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                if (description == "EnvPress" || description == "Helium")
                {
                    // EnvPress and Helium labels show three decimals. Channels not listed here
                    // keep the default label format.
                    yAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F3");
                }
                else if(description == "LeftChamberVac" || description == "RightChamberVac"
                    || description == "Rear1ChamberVac")
                {
                    // Vacuum labels show six decimals, for the small values of the Left, Right and
                    // Rear1 chambers.
                    yAxis.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F6");
                }

                graph.YAxes.Add(yAxis);

                WaveformPlot waveformPlot = new WaveformPlot();

                waveformPlot.XAxis = xAxis;
                waveformPlot.YAxis = yAxis;

                waveformPlot.LineColor = plotColor;
                graph.Plots.Add(waveformPlot);

                //// Add Lengend Item.
                LegendItem legendItem = new LegendItem();
                // Linking the entry to the plot gives it the plot's line style and colour.
                legendItem.Source = waveformPlot;
                legendItem.Text = description;
                legend.Items.Add(legendItem);
                // Set again for each channel; since DrawGraph runs only with at least one selected
                // item, the legend is visible after every draw.
                legend.Visible = true;
            }

            // AlongRows makes each row of gdi.Data one waveform, starting at DisplayStartTime and
            // spaced by TimeInterval.
            graph.PlotYMultiple(gdi.Data, NationalInstruments.UI.DataOrientation.AlongRows, gdi.DisplayStartTime, gdi.TimeInterval);
        }

        /// <summary>
        /// The chained assignment sets all seven controls to the same value: disabled while drawing
        /// is true, enabled otherwise.
        /// </summary>
        private void DisableUIForDrawing(bool disable)
        {
            Realtime.Enabled = HISTORY.Enabled = levelDataListBox.Enabled = FilterButton.Enabled = ResetFilterButton.Enabled = graphsnapshotButton.Enabled = exportToCvsButton.Enabled = (!disable);
        }
        /// <summary>
        /// Marks the selection as changed and drops the timer to 1 ms, so the next tick
        /// recalculates almost at once. It also resets calculationThread.error before the new
        /// calculation.
        /// </summary>
        private void levelDataListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedLevelDataChanged = true;
            graphDataTimer.Interval = 1; // ASAP
            graphDataTimer.Enabled = true;
            calculationThread.error = false;

        }

        /// <summary>
        /// The month entry equal to DataLogToday switches to today mode, and any other entry to
        /// history. The flag must be set before the month's files load, because
        /// loadDataFileButton_Click branches on it.
        /// </summary>
        private void monthListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            isDataLogToday = ((monthListBox.SelectedItem as string) == DataLogToday);
            dateListBox.Enabled = true;
            // Raises the file listing and loading for that month, which ends by starting the
            // timer.
            DisplayLogFilesInSelectedMonth((monthListBox.SelectedItem as string));
        }

        /// <summary>
        /// In today mode only the caption changes, because the timer fetches the live log itself.
        /// In history mode the file for the current year, month and date entry is loaded into
        /// graphDataDS. Whatever the outcome, the finally block sets the controls for success or
        /// failure, leaves EnvPress as the only selection and starts the timer.
        /// </summary>
        private void loadDataFileButton_Click()
        {
            bool readOK = false;
            try
            {
                // Removes the old curves at once, so a failed load does not leave the previous
                // file on screen.
                graph.ClearData();
                string filename = dateListBox.SelectedItem as string;
                if (true == isDataLogToday)
                {
                    graph.Caption = "Today";
                }
                else
                {
                    // The key is the year folder, the month folder and the date list entry, which
                    // is the file name without ".xml", joined by backslashes.
                    graphDataDS = DataLogManager.GetFileDataLogDS(year + "\\" + month + "\\" + dateListBox.SelectedItem);
                    graph.Caption = string.Format("{0}", filename);
                }
                readOK = true;
            }
            catch (Exception ex)
            {
                // On failure the caption and a message box report the error. The finally block
                // then disables export, filter, snapshot and the channel list.
                graph.Caption = "No Data File";
                MessageBox.Show("No Data File - " + ex.Message);
            }
            finally
            {
                // On success the legend is hidden until DrawGraph shows it again.
                legend.Visible = !readOK;
                exportToCvsButton.Enabled = readOK;
                FilterButton.Enabled = readOK;
                ResetFilterButton.Enabled = readOK;
                graphsnapshotButton.Enabled = readOK;
                levelDataListBox.Enabled = readOK;
                // Clearing first makes EnvPress the only selected channel. Setting it raises
                // levelDataListBox_SelectedIndexChanged, which sets the change flag.
                levelDataListBox.ClearSelected();
                levelDataListBox.SelectedItem = "EnvPress";
                // Started even after a failed load. With graphDataDS null or empty, the tick
                // returns early and polls again.
                graphDataTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Writes the loaded log to a CSV file chosen by the user. The header and each row are
        /// built under the same SM8000 presence flags, so columns stay aligned. Each LevelData row
        /// of each DataLog row becomes one line, and the whole text is written at once. Any error,
        /// including a failed cast or a failed write, ends in a message box.
        /// </summary>
        private void exportToCvsButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                    sfd.RestoreDirectory = true;
                    sfd.Title = "Export to CSV File";
                    sfd.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                    sfd.FilterIndex = 1;

                    // Cancelling the dialog skips the export completely; nothing is built or
                    // written.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.Append("LogTime");
                        stringBuilder.Append(",EnvPress");
                        stringBuilder.Append(",Moisture");
                        if (SM8000.oxygenAnalyzerPresentInXml)
                        {
                            stringBuilder.Append(",Oxygen");
                        }
                        if (SM8000.heliumAnalyzerPresentInXml)
                        {
                            stringBuilder.Append(",Helium");
                        }

                        stringBuilder.Append(",LeftChamberVac");

                        // Oven columns always carry the TP/BT/RE/FT/SIDE header names. Below they
                        // are filled from LeftOvenTemp and LeftOvenTemp0 to LeftOvenTemp4,
                        // whatever the oven type.
                        if (SM8000.leftTempControllerPresentInXml)
                        {
                            stringBuilder.Append(",LeftOvenTemp");
                            stringBuilder.Append(",Left-TP");
                            stringBuilder.Append(",Left-BT");
                            stringBuilder.Append(",Left-RE");
                            stringBuilder.Append(",Left-FT");
                            stringBuilder.Append(",Left-SIDE/MidTC");
                        }
                        stringBuilder.Append(",RightChamberVac");

                        if (SM8000.rightTempControllerPresentInXml)
                        {
                            stringBuilder.Append(",RightOvenTemp");
                            stringBuilder.Append(",Right-TP");
                            stringBuilder.Append(",Right-BT");
                            stringBuilder.Append(",Right-RE");
                            stringBuilder.Append(",Right-FT");
                            stringBuilder.Append(",Right-SIDE/MidTC");
                        }

                        // A rear block, its chamber column and all six oven columns, is written
                        // only when its chamber flag is set. The temperature controller flag plays
                        // no part in the export.
                        if (SM8000.rear1ChamberPresentInXml)
                        {
                            stringBuilder.Append(",Rear1ChamberVac");
                            stringBuilder.Append(",Rear1OvenTemp");
                            stringBuilder.Append(",Rear1-TP");
                            stringBuilder.Append(",Rear1-BT");
                            stringBuilder.Append(",Rear1-RE");
                            stringBuilder.Append(",Rear1-FT");
                            stringBuilder.Append(",Rear1-SIDE/MidTC");
                        }

                        if (SM8000.rear2ChamberPresentInXml)
                        {
                            stringBuilder.Append(",Rear2ChamberVac");
                            stringBuilder.Append(",Rear2OvenTemp");
                            stringBuilder.Append(",Rear2-TP");
                            stringBuilder.Append(",Rear2-BT");
                            stringBuilder.Append(",Rear2-RE");
                            stringBuilder.Append(",Rear2-FT");
                            stringBuilder.Append(",Rear2-SIDE/MidTC");
                        }

                        if (SM8000.rear3ChamberPresentInXml)
                        {
                            stringBuilder.Append(",Rear3ChamberVac");
                            stringBuilder.Append(",Rear3OvenTemp");
                            stringBuilder.Append(",Rear3-TP");
                            stringBuilder.Append(",Rear3-BT");
                            stringBuilder.Append(",Rear3-RE");
                            stringBuilder.Append(",Rear3-FT");
                            stringBuilder.Append(",Rear3-SIDE/MidTC");
                        }

                        if (SM8000.rear4ChamberPresentInXml)
                        {
                            stringBuilder.Append(",Rear4ChamberVac");
                            stringBuilder.Append(",Rear4OvenTemp");
                            stringBuilder.Append(",Rear4-TP");
                            stringBuilder.Append(",Rear4-BT");
                            stringBuilder.Append(",Rear4-RE");
                            stringBuilder.Append(",Rear4-FT");
                            stringBuilder.Append(",Rear4-SIDE/MidTC");
                        }

                        // Header ends with CR LF, and so does each data line below.
                        stringBuilder.Append("\r\n");

                        // Reads graphDataDS as a DataLogDS. The export therefore needs that type,
                        // whichever mode loaded the data.
                        for (int i = 0; i < ((DataLogDS)graphDataDS).DataLog.Rows.Count; i++)
                        {
                            DataLogDS.DataLogRow dataLogRow = ((DataLogDS)graphDataDS).DataLog.Rows[i] as DataLogDS.DataLogRow;
                            DataLogDS.LevelDataRow[] levelDataRows = dataLogRow.GetLevelDataRows();

                            // A null child array yields no lines for that DataLog row.
                            for (int j = 0; (levelDataRows != null) && (j < levelDataRows.Length); j++)
                            {
                                DataLogDS.LevelDataRow levelDataRow = levelDataRows[j];
                                // Values go through string.Format with "{0}", so numbers and times
                                // are written in their default text form for the current culture.
                                stringBuilder.Append(string.Format("{0}", levelDataRow.LogTime));
                                stringBuilder.Append(string.Format(",{0}", levelDataRow.EnvPress));
                                stringBuilder.Append(string.Format(",{0}", levelDataRow.Moisture));
                                
                                if (SM8000.oxygenAnalyzerPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Oxygen));
                                }
                                if (SM8000.heliumAnalyzerPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Helium));
                                }
                                stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftChamberVac));
                                
                                if (SM8000.leftTempControllerPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.LeftOvenTemp4));
                                }


                                stringBuilder.Append(string.Format(",{0}", levelDataRow.RightChamberVac));
                                
                                if (SM8000.rightTempControllerPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.RightOvenTemp4));
                                }


                                if (SM8000.rear1ChamberPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1ChamberVac));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear1OvenTemp4));
                                }


                                if (SM8000.rear2ChamberPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2ChamberVac));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear2OvenTemp4));
                                }


                                if (SM8000.rear3ChamberPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3ChamberVac));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear3OvenTemp4));
                                }


                                if (SM8000.rear4ChamberPresentInXml)
                                {
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4ChamberVac));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp0));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp1));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp2));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp3));
                                    stringBuilder.Append(string.Format(",{0}", levelDataRow.Rear4OvenTemp4));
                                }

                                stringBuilder.Append("\r\n");
                            }
                        }

                        // FileMode.Create overwrites an existing file of that name, and
                        // FileShare.None keeps other processes out until the write finishes.
                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            writer.Write(stringBuilder.ToString());
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether building the text, casting or writing the file, is reported
                // in a message box and nothing is left half done on screen.
                MessageBox.Show(ex.Message, "ERROR");
            }
        }

        /// <summary>
        /// Each date change, whether by the user or by DisplayLogFilesInSelectedMonth's
        /// preselection, loads that file.
        /// </summary>
        private void dateListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadDataFileButton_Click();
        }

        /// <summary>
        /// The channel list stays locked until a file loads. Listing the years preselects the
        /// current year, which cascades through month and date into a load.
        /// </summary>
        private void HISTORY_Click(object sender, EventArgs e)
        {
            levelDataListBox.Enabled = false;
            yearListBox.Enabled = true;
            DisplayYearsAvailable();
        }

        /// <summary>
        /// Switches to today mode: the history lists are locked, the flag is set before loading so
        /// loadDataFileButton_Click takes the today branch, and EnvPress is selected.
        /// </summary>
        private void TREND_Click(object sender, EventArgs e)
        {
            dateListBox.Enabled = false;
            monthListBox.Enabled = false;
            yearListBox.Enabled = false;
            isDataLogToday = true;
            loadDataFileButton_Click();
            // loadDataFileButton_Click has already selected EnvPress; setting it again raises the
            // selection event a second time and keeps the 1 ms restart.
            levelDataListBox.SelectedItem = "EnvPress";
        }

        /// <summary>
        /// Stores the year before listing months, because DisplayMonthsAvailable and all later
        /// paths read the year field.
        /// </summary>
        private void yearListBox_SelectedIndexChanged(object sender, EventArgs e)
        {     
            year = yearListBox.SelectedItem as string;
            monthListBox.Enabled = true;
            DisplayMonthsAvailable();
        }

        /// <summary>
        /// Toggles the help text. A mouse click on the text also hides it.
        /// </summary>
        private void helpButton_Click(object sender, EventArgs e)
        {
            richTextBox1.Visible = (!richTextBox1.Visible);
        }

        private void richTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            richTextBox1.Visible = false;
        }

        /// <summary>
        /// Narrows the X axis to the picked start and end times without recalculating. An X axis
        /// exists only after a draw, so the filter needs a drawn graph. The end time must be
        /// strictly later than the start time.
        /// </summary>
        private void FilterButton_Click(object sender, EventArgs e)
        {
            if (graph.XAxes.Count >= 1)
            {
                if (dateTimePicker2.Value > dateTimePicker1.Value)
                {
                    // Replaces the fixed 0 to pointsPerPlot range until the next draw.
                    // ResetFilterButton_Click forces that redraw.
                    graph.XAxes[0].Range = new Range(dateTimePicker1.Value, dateTimePicker2.Value);
                }
                else
                {
                    MessageBox.Show("End Time should be after Start Time");
                }
            }
            else
            {
                MessageBox.Show("Please load a file first");
            }
        }

        private void GraphDataForm_Load(object sender, EventArgs e)
        {
            // Both pickers show only the time, but their Value still carries a date part, and that
            // date goes into the filter range.
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "HH:mm:ss";
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "HH:mm:ss";
            // The start defaults to one hour before the end picker's current value.
            dateTimePicker1.Value = dateTimePicker2.Value.AddHours(-1);

            // Pins the help text near the graph's lower-left corner: 65 px in from the left and 37
            // px above the bottom edge.
            richTextBox1.Location = new Point(graph.Left + 65, graph.Bottom - richTextBox1.Height - 37); 
        }

        /// <summary>
        /// Undoes a time filter by forcing the same full recalculation as a selection change. The
        /// redraw builds a new X axis with the 0 to pointsPerPlot range.
        /// </summary>
        private void ResetFilterButton_Click(object sender, EventArgs e)
        {
            if (graph.XAxes.Count >= 1)
            {
                // The change flag makes even an unchanged live log recalculate on the next tick.
                selectedLevelDataChanged = true;
                graphDataTimer.Interval = 1; // ASAP
                graphDataTimer.Enabled = true;
                calculationThread.error = false;
            }
            else
            {
                MessageBox.Show("Please load a file first");
            }

        }

        /// <summary>
        /// Saves the current graph as a JPEG named "&lt;date entry&gt;-&lt;year&gt;.jpg" under
        /// Logs\Graph Images, then opens that folder. It does nothing but show a message when no X
        /// axis has been drawn yet.
        /// </summary>
        private void graphsnapshotButton_Click(object sender, EventArgs e)
        {
            if (graph.XAxes.Count >= 1)
            {
                Common.CreateDirectoryInPath("\\\\Logs\\\\Graph Images");
                Thread.Sleep(100);
                // graph.Bounds is in form coordinates, at (10, 10) from RecreateGraph. The graph
                // is therefore drawn 10 px in from the corner, and the extra 20 px keep it inside
                // the bitmap.
                Bitmap bitmap = new Bitmap(graph.Width + 20, graph.Height + 20);
                graph.DrawToBitmap(bitmap, graph.Bounds);
                string fileName = Application.StartupPath + "\\\\Logs\\\\Graph Images\\\\" + dateListBox.SelectedItem + "-" + year + ".jpg";
                // Saving to an existing name overwrites it, so a second snapshot of the same date
                // replaces the first.
                bitmap.Save(Path.GetFullPath(fileName), System.Drawing.Imaging.ImageFormat.Jpeg);
                bitmap.Dispose();
                // Opens the folder with the system shell, so the new image can be found at once.
                Process.Start(Application.StartupPath + "\\\\Logs\\\\Graph Images\\\\");
            }
            else
            {
                MessageBox.Show("Please load a graph first");
            }
            
        }
    }
}
