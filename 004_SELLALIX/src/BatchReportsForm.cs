/*
 * Lists the batch log CSV files under Logs\Batch in the startup folder, shows the selected one as
 * a Crystal report, and lets the user delete it. On load, old logs are pruned to the count in
 * BatchSettings.txt. Two parallel list boxes are then filled with file names and creation times,
 * sorted by creation time, and the last entry is selected. Selecting a name parses that file into
 * a typed dataset and binds it to a report. Names containing "Moist_" are read as moisture logs,
 * and other files become oven batches summarized per segment. The two lists mirror each other's
 * selected index.
 */
namespace SELLALIX
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class BatchReportsForm : Form
    {
        /// <summary>
        /// Report file names without extension. A given index refers to the same file as in
        /// listBox2 because both lists are filled in one loop.
        /// </summary>
        private ListBox listBox1;
        private Label label1;
        private Button btnDelete;
        private Button btnExit;
        private Container components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Rebuilt on every ReadBatchFile call and bound as the data source of the oven batch
        /// reports.
        /// </summary>
        private Batch batchDS;
        /// <summary>
        /// Rebuilt on every ReadMoistureBatchFile call and bound to BatchMoistureReport.
        /// </summary>
        private MoistureBatch moistureBatchDS;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Creation times formatted as MM-dd-yyyy HH:mm:ss, kept index-aligned with listBox1.
        /// </summary>
        private ListBox listBox2;
        /// <summary>
        /// Set by btnDelete_Click only after it has changed the selection, so the selection change
        /// the delete causes does not see it. The next selection change clears it and renders the
        /// selected report a second time.
        /// </summary>
        private bool _deleted;

        public BatchReportsForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists start disabled and the viewer hidden. BatchReportsForm_Load enables the lists
        /// only when at least one report exists, and the viewer becomes visible only once a report
        /// is bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Enabled = false;
            this.listBox1.Location = new System.Drawing.Point(8, 66);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(189, 628);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 28);
            this.label1.TabIndex = 13;
            this.label1.Text = "Available Batch Reports";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(935, 664);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "Delete Report";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(1059, 664);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 30);
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Location = new System.Drawing.Point(334, 10);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.ShowTextSearchButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(835, 642);
            this.crystalReportViewer1.TabIndex = 18;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crystalReportViewer1.ToolPanelWidth = 150;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            this.crystalReportViewer1.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(196, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "Date && Time Created";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 20);
            this.label2.TabIndex = 24;
            this.label2.Text = "Report Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBox2
            // 
            this.listBox2.Enabled = false;
            this.listBox2.Location = new System.Drawing.Point(199, 66);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(134, 628);
            this.listBox2.TabIndex = 23;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // BatchReportsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1175, 706);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "BatchReportsForm";
            this.Text = "Batch Log Reports Viewer";
            this.Load += new System.EventHandler(this.BatchReportsForm_Load);
            this.ResumeLayout(false);

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Pruning runs before listing so deleted logs never appear. An exception from either step,
        /// such as a missing Logs\Batch folder in CheckBatchLogFiles, skips the rest and is shown
        /// as a message.
        /// </summary>
        private void BatchReportsForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this._deleted = false;
                this.CheckBatchLogFiles();
                this.RefreshReportList();
                if (this.listBox1.Items.Count > 0)
                {
                    // Assigning SelectedIndex raises listBox1_SelectedIndexChanged, which loads
                    // and displays the newest report. With no files the lists stay disabled and
                    // the viewer stays hidden.
                    this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                    this.listBox1.Enabled = this.listBox2.Enabled = true;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exception)
            {
                // The cursor is reset on the failure path too, otherwise the wait cursor could
                // remain after the message box.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Keeps only the newest few batch logs. The second line of BatchSettings.txt gives how
        /// many to keep. If the file is missing or that line is not a number, no log is deleted.
        /// </summary>
        private void CheckBatchLogFiles()
        {
            string path = Application.StartupPath + @"\BatchSettings.txt";
            int maxFiles = 0;
            try
            {
                using (StreamReader reader = File.OpenText(path))
                {
                    // The first line of the settings file is read and ignored. If the second line
                    // is absent, ReadLine returns null and int.Parse throws into the catch below.
                    reader.ReadLine();
                    maxFiles = int.Parse(reader.ReadLine());
                    reader.Close();
                }
            }
            catch
            {
                MessageBox.Show("Error attempting to write Batch Log File setting");
                return;
            }
            string currentDirectory = Application.StartupPath + @"\Logs\Batch\";
            // Directory.GetFiles throws if the folder does not exist. That exception is not caught
            // here and reaches the load handler's catch.
            string[] files = Directory.GetFiles(currentDirectory, "*.CSV");
            // The deletion loop removes files from the front of this order, so whatever
            // CompareFileByDate sorts first is deleted first.
            IComparer comparer = new CompareFileByDate();
            Array.Sort(files, comparer);
            // After sorting, the first files.Length - maxFiles entries are deleted and the rest are
            // kept. For example, with 12 files and maxFiles 10, files[0] and files[1] go.
            if (files.Length > maxFiles)
            {
                // A setting of 0 makes length equal files.Length, so every CSV log is deleted.
                int length = files.Length - maxFiles;
                for (int i = 0; i < length; i++)
                {
                    File.Delete(files[i]);
                }
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox1.SelectedItem != null && this.listBox1.SelectedItem.ToString().Length > 0)
                {
                    bool isOvenBatch = true;
                    // Keeps the time list on the same row. listBox2_SelectedIndexChanged then
                    // assigns that same index back to listBox1.
                    this.listBox2.SelectedIndex = this.listBox1.SelectedIndex;
                    string batchID = this.listBox1.SelectedItem.ToString();
                    // Any name containing "Moist_" anywhere is treated as a moisture log. For
                    // example, "Moist_7" is read by ReadMoistureBatchFile, while "B7" is read by
                    // ReadBatchFile.
                    if (batchID.IndexOf("Moist_") > -1)
                    {
                        isOvenBatch = false;
                        this.ReadMoistureBatchFile(batchID);
                    }
                    else
                    {
                        isOvenBatch = true;
                        this.ReadBatchFile(batchID);
                    }
                    if (isOvenBatch)
                    {
                        // The report layout depends on GloveboxStatusForm.pressType matching
                        // "Torr" or "Bar" exactly. For any other value no report is bound for an
                        // oven batch, and the viewer keeps its previous source and visibility.
                        if (GloveboxStatusForm.pressType == "Torr")
                        {
                            BatchReport report = new BatchReport();
                            report.SetDataSource(this.batchDS);
                            this.crystalReportViewer1.ReportSource = report;
                            this.crystalReportViewer1.Visible = true;
                        }
                        if (GloveboxStatusForm.pressType == "Bar")
                        {
                            BatchReportinBar report = new BatchReportinBar();
                            report.SetDataSource(this.batchDS);
                            this.crystalReportViewer1.ReportSource = report;
                            this.crystalReportViewer1.Visible = true;
                        }
                    }
                    else
                    {
                        BatchMoistureReport report = new BatchMoistureReport();
                        report.SetDataSource(this.moistureBatchDS);
                        this.crystalReportViewer1.ReportSource = report;
                        this.crystalReportViewer1.Visible = true;
                    }
                    // Delete becomes available only once a report has been rendered.
                    // RefreshReportList turns it off again.
                    this.btnDelete.Enabled = true;
                }
                // Runs after a delete has set the flag. It repeats the load-and-bind steps above
                // for the current selection and consumes the flag.
                if (this._deleted)
                {
                    this._deleted = false;
                    if (this.listBox1.SelectedItem != null && this.listBox1.SelectedItem.ToString().Length > 0)
                    {
                        bool isOvenBatch = true;
                        this.listBox2.SelectedIndex = this.listBox1.SelectedIndex;
                        string batchID = this.listBox1.SelectedItem.ToString();
                        if (batchID.IndexOf("Moist_") > -1)
                        {
                            isOvenBatch = false;
                            this.ReadMoistureBatchFile(batchID);
                        }
                        else
                        {
                            isOvenBatch = true;
                            this.ReadBatchFile(this.listBox1.SelectedItem.ToString());
                        }
                        if (isOvenBatch)
                        {
                            if (GloveboxStatusForm.pressType == "Torr")
                            {
                                BatchReport report = new BatchReport();
                                report.SetDataSource(this.batchDS);
                                this.crystalReportViewer1.ReportSource = report;
                                this.crystalReportViewer1.Visible = true;
                            }
                            if (GloveboxStatusForm.pressType == "Bar")
                            {
                                BatchReportinBar report = new BatchReportinBar();
                                report.SetDataSource(this.batchDS);
                                this.crystalReportViewer1.ReportSource = report;
                                this.crystalReportViewer1.Visible = true;
                            }
                        }
                        else
                        {
                            BatchMoistureReport report = new BatchMoistureReport();
                            report.SetDataSource(this.moistureBatchDS);
                            this.crystalReportViewer1.ReportSource = report;
                            this.crystalReportViewer1.Visible = true;
                        }
                        this.btnDelete.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            // Runs on every selection change, including when nothing was bound or loading failed.
            this.crystalReportViewer1.Zoom(1);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected, SelectedItem is null and the resulting exception is
                // caught and shown. The button is only enabled after a report has been rendered.
                string message = "Are you sure you want to permanently delete '" + this.listBox1.SelectedItem.ToString() + "' report?";
                if (MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The name comes from the list with its extension stripped.
                    string path = Application.StartupPath + @"\Logs\Batch\" + this.listBox1.SelectedItem.ToString() + ".CSV";
                    // A file that is already gone is not an error; the list is still refreshed.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    // The displayed report's file no longer exists, so the viewer is hidden until
                    // a new report is bound.
                    this.crystalReportViewer1.Visible = false;
                    this.RefreshReportList();
                    // With an empty list this assigns -1 and clears the selection. Otherwise it
                    // selects the newest report, which raises the selection handler.
                    this.listBox1.SelectedIndex = this.listBox1.Items.Count - 1;
                    this._deleted = true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Rebuilds both lists from disk and disables delete. If the folder cannot be read, the
        /// message is shown and both lists stay empty.
        /// </summary>
        private void RefreshReportList()
        {
            try
            {
                this.listBox1.Items.Clear();
                string currentDirectory = Application.StartupPath + @"\Logs\Batch\";
                string[] files = Directory.GetFiles(currentDirectory, "*.CSV");
                string creationTime = string.Empty;
                this.listBox2.Items.Clear();
                int index = 0;
                DateTime[] keys = new DateTime[files.Length];
                for (index = 0; index < files.Length; index++)
                {
                    keys[index] = new FileInfo(files[index]).CreationTime;
                }
                // Sorts the creation times ascending and moves the paths in step with them. For
                // example, A created at 10:05 and B at 09:00 are listed as B, then A. Files with
                // equal times may come out in either order.
                Array.Sort<DateTime, string>(keys, files);
                for (index = 0; index < files.Length; index++)
                {
                    this.listBox1.Items.Add(Path.GetFileNameWithoutExtension(files[index]));
                    creationTime = keys[index].ToString("MM-dd-yyyy HH:mm:ss");
                    this.listBox2.Items.Add(creationTime);
                }
                this.btnDelete.Enabled = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Population standard deviation: it divides by the count, not count minus one. For values
        /// 2 and 4 with avg 3, the squares sum to 2, 2/2 = 1, and the square root is 1. An empty
        /// list gives 0/0, which is NaN.
        /// </summary>
        private double GetStdDev(ArrayList list, double avg)
        {
            double sumOfSquares = 0.0;
            for (int i = 0; i < list.Count; i++)
            {
                sumOfSquares += Math.Pow(Convert.ToDouble(list[i]) - avg, 2.0);
            }
            return Math.Sqrt(sumOfSquares / list.Count);
        }

        /// <summary>
        /// Reads five key=value header lines, with the fifth being the start time, then skips one
        /// line. Comma-separated data rows follow: segment, timestamp, flow, pressure. Consecutive
        /// rows with the same segment value are summarized into one Segment row. A line reading END
        /// stops the data, and the line after it is the footer. Any parse error shows a message and
        /// leaves batchDS with whatever rows were added so far.
        /// </summary>
        private void ReadBatchFile(string batchID)
        {
            this.batchDS = null;
            this.batchDS = new Batch();
            // Constraints are off while rows are added and are turned back on in the finally
            // block. Turning them on validates the rows; a violation would throw from finally to
            // the caller.
            this.batchDS.EnforceConstraints = false;
            StreamReader reader = null;
            try
            {
                string path = Application.StartupPath + @"\Logs\Batch\" + batchID + ".CSV";
                char[] separator = new char[] { '=' };
                char[] fieldSeparator = new char[] { ',' };
                string line = string.Empty;
                reader = new StreamReader(path);
                // Each header line must contain '='. Without one, strArray[1] is out of range and
                // the whole read fails into the catch.
                string[] strArray = reader.ReadLine().Split(separator);
                string headerValue1 = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string headerValue2 = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string headerValue3 = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string headerValue4 = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                // The start time is parsed with Convert.ToDateTime, so it follows the current
                // culture, and is reformatted for display.
                string startTime = Convert.ToDateTime(strArray[1]).ToString("MM-dd-yyyy HH:mm:ss");
                reader.ReadLine();

                string segment = "0";
                string currentSegment = "0";
                DateTime time = DateTime.Now;
                double pressureSum = 0.0;
                double pressure = 0.0;
                double flowSum = 0.0;
                double flow = 0.0;
                double pressureMin = 0.0;
                DateTime pressureMinTime = DateTime.Now;
                double pressureMax = 0.0;
                DateTime pressureMaxTime = DateTime.Now;
                double flowMin = 0.0;
                DateTime flowMinTime = DateTime.Now;
                double flowMax = 0.0;
                DateTime flowMaxTime = DateTime.Now;
                double pressureAvg = 0.0;
                double flowAvg = 0.0;
                double pressureStdDev = 0.0;
                double flowStdDev = 0.0;
                ArrayList pressureValues = new ArrayList();
                ArrayList flowValues = new ArrayList();
                bool noData = false;

                // The first data row seeds every running value. If it is END, no segment rows are
                // produced. If the file ends right after the header, the lists stay empty and the
                // final summary divides by zero, giving NaN.
                if ((line = reader.ReadLine()) != null)
                {
                    if (line.Equals("END"))
                    {
                        noData = true;
                    }
                    else
                    {
                        strArray = line.Split(fieldSeparator);
                        segment = currentSegment = strArray[0];
                        double firstPressure = Convert.ToDouble(strArray[3]);
                        pressureMax = firstPressure;
                        pressureMin = firstPressure;
                        pressureSum = firstPressure;
                        pressure = firstPressure;
                        double firstFlow = Convert.ToDouble(strArray[2]);
                        flowMax = firstFlow;
                        flowMin = firstFlow;
                        flowSum = firstFlow;
                        flow = firstFlow;
                        DateTime firstTime = Convert.ToDateTime(strArray[1]);
                        flowMaxTime = firstTime;
                        flowMinTime = firstTime;
                        pressureMaxTime = firstTime;
                        pressureMinTime = firstTime;
                        time = firstTime;
                        pressureValues.Clear();
                        flowValues.Clear();
                        pressureValues.Add(pressure);
                        flowValues.Add(flow);
                    }
                }
                if (!noData)
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Equals("END"))
                        {
                            break;
                        }
                        strArray = line.Split(fieldSeparator);
                        segment = strArray[0];
                        // A segment change closes the previous segment. At this point, time still
                        // holds that segment's last timestamp, which becomes its time column. A
                        // segment value that reappears later after another one produces a separate
                        // row.
                        if (segment != currentSegment)
                        {
                            pressureAvg = pressureSum / pressureValues.Count;
                            flowAvg = flowSum / flowValues.Count;
                            pressureStdDev = this.GetStdDev(pressureValues, pressureAvg);
                            flowStdDev = this.GetStdDev(flowValues, flowAvg);
                            // Pressure figures keep up to two decimals and flow figures up to six.
                            // For example, a pressure average of 11.456 shows as 11.46.
                            this.batchDS.Segment.AddSegmentRow(currentSegment, time.ToString("HH:mm:ss"), pressureValues.Count.ToString(), string.Format("{0:0.##}", pressureAvg), string.Format("{0:0.##}", pressureStdDev), string.Format("{0:0.##}", pressureMax), pressureMaxTime.ToString("HH:mm:ss"), string.Format("{0:0.##}", pressureMin), pressureMinTime.ToString("HH:mm:ss"), string.Format("{0:0.######}", flowAvg), string.Format("{0:0.######}", flowStdDev), string.Format("{0:0.######}", flowMax), flowMaxTime.ToString("HH:mm:ss"), string.Format("{0:0.######}", flowMin), flowMinTime.ToString("HH:mm:ss"));
                            currentSegment = segment;
                            double newPressure = Convert.ToDouble(strArray[3]);
                            pressureMax = newPressure;
                            pressureMin = newPressure;
                            pressureSum = newPressure;
                            pressure = newPressure;
                            double newFlow = Convert.ToDouble(strArray[2]);
                            flowMax = newFlow;
                            flowMin = newFlow;
                            flowSum = newFlow;
                            flow = newFlow;
                            DateTime newTime = Convert.ToDateTime(strArray[1]);
                            flowMaxTime = newTime;
                            flowMinTime = newTime;
                            pressureMaxTime = newTime;
                            pressureMinTime = newTime;
                            time = newTime;
                            pressureValues.Clear();
                            flowValues.Clear();
                            pressureValues.Add(pressure);
                            flowValues.Add(flow);
                        }
                        else
                        {
                            // Max and min use strict comparisons, so ties keep the time of the
                            // first occurrence. For example, with pressures 10, 12 and 12, the max
                            // time is that of the first 12.
                            time = Convert.ToDateTime(strArray[1]);
                            pressure = Convert.ToDouble(strArray[3]);
                            flow = Convert.ToDouble(strArray[2]);
                            if (pressure > pressureMax)
                            {
                                pressureMax = pressure;
                                pressureMaxTime = time;
                            }
                            if (pressure < pressureMin)
                            {
                                pressureMin = pressure;
                                pressureMinTime = time;
                            }
                            if (flow > flowMax)
                            {
                                flowMax = flow;
                                flowMaxTime = time;
                            }
                            if (flow < flowMin)
                            {
                                flowMin = flow;
                                flowMinTime = time;
                            }
                            pressureSum += pressure;
                            flowSum += flow;
                            pressureValues.Add(pressure);
                            flowValues.Add(flow);
                        }
                    }
                    // Summarizes the last open segment, which no later segment change would close.
                    // For example, pressures 10 and 12 in segment 1 followed by 5 in segment 2
                    // give segment 1 a count of 2, avg 11 and std dev 1. Segment 2 gets a count of
                    // 1 and std dev 0.
                    pressureAvg = pressureSum / pressureValues.Count;
                    flowAvg = flowSum / flowValues.Count;
                    pressureStdDev = this.GetStdDev(pressureValues, pressureAvg);
                    flowStdDev = this.GetStdDev(flowValues, flowAvg);
                    this.batchDS.Segment.AddSegmentRow(currentSegment, time.ToString("HH:mm:ss"), pressureValues.Count.ToString(), string.Format("{0:0.##}", pressureAvg), string.Format("{0:0.##}", pressureStdDev), string.Format("{0:0.##}", pressureMax), pressureMaxTime.ToString("HH:mm:ss"), string.Format("{0:0.##}", pressureMin), pressureMinTime.ToString("HH:mm:ss"), string.Format("{0:0.######}", flowAvg), string.Format("{0:0.######}", flowStdDev), string.Format("{0:0.######}", flowMax), flowMaxTime.ToString("HH:mm:ss"), string.Format("{0:0.######}", flowMin), flowMinTime.ToString("HH:mm:ss"));
                }

                // The created time is the timestamp of the last data row read. When there is no
                // data row, it is the moment the read began.
                string createdTime = time.ToString("MM-dd-yyyy HH:mm:ss");
                string footer = string.Empty;
                if ((line = reader.ReadLine()) != null)
                {
                    footer = line;
                }
                // Header values are passed as first, fourth, second, third, not in file order. The
                // batch name from the list is uppercased.
                this.batchDS.Main.AddMainRow(batchID.ToUpper(), headerValue1, createdTime, headerValue4, headerValue2, headerValue3, footer, startTime);
                reader.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                this.batchDS.EnforceConstraints = true;
            }
        }

        /// <summary>
        /// Reads exactly six key=value lines: batch ID, operator, start moisture, start date, stop
        /// moisture and stop date. It adds one MoistureMain row, and anything after those lines is
        /// ignored. The batch ID and operator are uppercased, and both dates are reparsed and
        /// reformatted as MM-dd-yyyy HH:mm:ss.
        /// </summary>
        private void ReadMoistureBatchFile(string moistureBatchID)
        {
            this.moistureBatchDS = null;
            this.moistureBatchDS = new MoistureBatch();
            this.moistureBatchDS.EnforceConstraints = false;
            StreamReader reader = null;
            try
            {
                string path = Application.StartupPath + @"\Logs\Batch\" + moistureBatchID + ".CSV";
                char[] separator = new char[] { '=' };
                reader = new StreamReader(path);
                string[] strArray = reader.ReadLine().Split(separator);
                string batchID = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string operatorName = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string startMoisture = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string startDate = Convert.ToDateTime(strArray[1]).ToString("MM-dd-yyyy HH:mm:ss");
                strArray = reader.ReadLine().Split(separator);
                string stopMoisture = strArray[1];
                strArray = reader.ReadLine().Split(separator);
                string stopDate = Convert.ToDateTime(strArray[1]).ToString("MM-dd-yyyy HH:mm:ss");
                this.moistureBatchDS.MoistureMain.AddMoistureMainRow(batchID.ToUpper(), startMoisture, startDate, stopMoisture, operatorName.ToUpper(), stopDate);
                reader.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                // As in ReadBatchFile, re-enabling constraints validates the row and can throw to
                // the caller's handler.
                this.moistureBatchDS.EnforceConstraints = true;
            }
        }

        /// <summary>
        /// Clicking a time selects the matching report name, so all loading happens in listBox1's
        /// handler.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.listBox1.SelectedIndex = this.listBox2.SelectedIndex;
        }
    }
}
