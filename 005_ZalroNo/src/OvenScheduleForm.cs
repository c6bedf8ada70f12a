/*
 * Dialog that gathers one oven schedule segment: schedule-level settings (name, control method,
 * oven type, assignment, batch log, over-temperature abort) plus per-segment zone setpoints,
 * duration, condition and vacuum setpoint. Three constructors pick the mode: a blank new schedule,
 * a new segment for an existing schedule, or editing an existing segment row. Both segment modes
 * lock the schedule-level controls. Two helpers each parse the glovebox settings XML beside the
 * executable: one fills the oven assignment list, the other switches the vacuum unit to mBar. The
 * caller sets TemperatureRange before showing the dialog, because the Activated handler derives
 * the zone maxima from it, and reads the public properties after DialogResult.OK, since the OK
 * handler fills most of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// Values move from the controls into the private result fields only when OK passes validation,
    /// so most getters return their defaults until then. OvenType and OvenAssignment are the
    /// exception: they follow their combo boxes on every selection change.
    /// </summary>
    public class OvenScheduleForm : Form
    {
        /// <summary>
        /// Built once from the executable's folder. Each constructor reads this file twice, once in
        /// GetOvenType and once in GetPressureTypeSetting.
        /// </summary>
        private readonly static string GloveboxSettigsXmlFilePath = (Application.StartupPath + @"\GloveboxSettingsDS.xml");
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label scheduleLabel;
        private TextBox scheduleNameTextBox;
        private Label label3;
        private Label label2;
        private NumericUpDown durationUpDown;
        /// <summary>
        /// These defaults are what the getters return if OK was never accepted; for example, after
        /// a cancel TempSP reads "0.0" and Duration 0.1 hours.
        /// </summary>
        private string ovenControlMethod = string.Empty;
        private string tempSP = "0.0";
        private double duration = 0.1;
        private string condition = string.Empty;
        private ComboBox ovenControlMethodComboBox;
        private ComboBox conditionComboBox;
        private GroupBox segmentGroupBox;
        /// <summary>
        /// Guards the one-time focus step in the Activated handler, which otherwise runs on every
        /// activation.
        /// </summary>
        private bool formFirstActivated;
        private string scheduleName;
        /// <summary>
        /// Set from txbSegNum by int.TryParse in the OK handler; a failed parse leaves it 0.
        /// </summary>
        private int segIndex;
        private NumericUpDown vacuumSPUpDown;
        private Label vacuumSPLabel;
        private Label label4;
        private double vacuumSP;
        private NumericUpDown OverTempAbortUpDown;
        private CheckBox chkBatchLog;
        /// <summary>
        /// Backing field for TemperatureRange: it holds the caller's range code before showing and
        /// the zone 1 setpoint after the form closes.
        /// </summary>
        private int iMaxTemp;
        private bool batchLog;
        private Label label5;
        private Label label7;
        private NumericUpDown durationMUpDown;
        private Label lblZone1SP;
        private NumericUpDown zone1SPUpDown;
        private NumericUpDown zone2SPUpDown;
        private NumericUpDown zone3SPUpDown;
        private NumericUpDown zone4SPUpDown;
        private Label lblZone2SP;
        private Label lblZone3SP;
        private Label lblZone4SP;
        private decimal overTempAbort;
        private Label lblZone5SP;
        private NumericUpDown zone5SPUpDown;
        private Label ovenControlMethodLabel;
        private Label ovenTypeLabel;
        private Label overTempAbortSPLabel;
        private Label overTempAbortLabelC;
        private ComboBox ovenAssignmentComboBox;
        private Label ovenAssignmentLabel;
        private ComboBox ovenTypecomboBox;
        private TextBox txbSegNum;
        private string _ovenType = string.Empty;
        private string _ovenAssignment = string.Empty;

        /// <summary>
        /// New-schedule mode: all controls stay editable, with segment 1, the first control method,
        /// the Vacuum condition and an over-temperature abort of 5.
        /// </summary>
        public OvenScheduleForm()
        {
            this.InitializeComponent();

            this.Text = "Create New Oven Schedule";
            this.txbSegNum.Text = "1";
            this.ovenControlMethodComboBox.SelectedIndex = 0;
            this.conditionComboBox.SelectedIndex = 0;
            this.OverTempAbortUpDown.Value = 5;
            // The oven type is selected before GetOvenType so that its SelectedIndexChanged
            // handler sets the zone labels and visibility first. The assignment index can only be
            // chosen after GetOvenType has added items; without a readable settings file there are
            // none, and OK then asks for an assignment.
            this.ovenTypecomboBox.SelectedItem = "Front Load";
            this.GetOvenType();
            if (this.ovenAssignmentComboBox.Items.Count > 0)
                this.ovenAssignmentComboBox.SelectedIndex = 0;

            // If the settings file is unreadable or the pressure type is anything other than
            // "Bar", the designer's torr label and maximum of 2 remain.
            string pressTypeName= "";
            this.GetPressureTypeSetting(ref pressTypeName);
            if (pressTypeName == "Bar")
            {
                this.vacuumSPLabel.Text = "Vacuum SP (mBar)";
                this.vacuumSPUpDown.Maximum = 3;
            }
        }

        // Constructor for a new segment.
        public OvenScheduleForm(string scheduleName, string ovenControlMethod, bool batch, decimal overTempAbort, int segIndex, int segTotal, string ovenType, string ovenAssignment)
        {
            // Passed values must fit their controls, e.g. overTempAbort within the NumericUpDown
            // default range of 0 to 100, or the Value assignment throws.
            this.InitializeComponent();

            this.Text = "Add New Segment";
            this.scheduleNameTextBox.Text = scheduleName;
            this.scheduleNameTextBox.ReadOnly = true;
            this.txbSegNum.Text = segIndex.ToString();
            this.chkBatchLog.Checked = batch;
            this.OverTempAbortUpDown.Value = overTempAbort;

            this.ovenControlMethodComboBox.SelectedItem = ovenControlMethod;
            // Selecting Vacuum raises conditionComboBox_SelectedIndexChanged, which shows the
            // vacuum setpoint controls.
            this.conditionComboBox.SelectedItem = "Vacuum";
            this.txbSegNum.Text = segIndex.ToString();
            // The selection only takes effect when the string equals one of the six list items.
            // Only a real index change raises the handler that shows and labels the zone inputs.
            this.ovenTypecomboBox.SelectedItem = ovenType;
            // The assignment can only be matched after GetOvenType has added the entries it names.
            this.GetOvenType();
            this.ovenAssignmentComboBox.SelectedItem = ovenAssignment;
            // Passing false locks the schedule-level controls so that a segment cannot change
            // settings shared by the whole schedule.
            this.DisableScheduleObjects(false);

            string pressTypeName = "";
            this.GetPressureTypeSetting(ref pressTypeName);
            if (pressTypeName == "Bar")
            {
                this.vacuumSPLabel.Text = "Vacuum SP (mBar)";
                this.vacuumSPUpDown.Maximum = 3;
            }
        }

        // Constructor for editing segment.
        public OvenScheduleForm(string scheduleName, string ovenControlMethod, bool batch, decimal overTempAbort, int segIndex, int segTotal, string ovenType, string ovenAssignment, OvenScheduleDS.SegmentRow segRow)
        {
            // Schedule-level values are filled and locked first, so the oven type that decides how
            // many zone values to read is already selected.
            this.InitializeComponent();

            this.Text = "Edit Segment";
            this.scheduleNameTextBox.Text = scheduleName;
            this.scheduleNameTextBox.ReadOnly = true;
            this.ovenControlMethodComboBox.SelectedItem = ovenControlMethod;
            this.chkBatchLog.Checked = batch;
            this.OverTempAbortUpDown.Value = overTempAbort;
            this.ovenTypecomboBox.SelectedItem = ovenType;
            this.GetOvenType();
            this.ovenAssignmentComboBox.SelectedItem = ovenAssignment;
            this.DisableScheduleObjects(false);

            // TempSP holds either a comma-separated list, one value per zone in zone order, or a
            // single value for every zone. Zone 1 is always written before the others because its
            // ValueChanged handler copies it into zones 2 to 5; writing it last would overwrite
            // the stored per-zone values.
            if (segRow.TempSP.IndexOf(",") > -1)
            {
                string[] strarray = null;
                char[] charArray = new char[] { ',' };
                strarray = segRow.TempSP.Split(charArray);


                // Each value must fit the zone range, 0 to 350 from the designer at this point, or
                // the assignment throws.
                this.zone1SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[0]);
                this.zone2SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[1]);
                this.zone3SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[2]);

                // Four-zone types take zone 4 from the fourth part, or repeat the third when only
                // three were stored. For "2 Shelf", zones 4 and 5 keep the copy of zone 1 made by
                // its ValueChanged handler.
                if (ovenType == "3 Shelf" || ovenType == "End Load")
                {
                    if (strarray.Length < 4)
                        this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[2]);
                    else
                        this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[3]);
                }
                else if (ovenType == "4 Shelf" || ovenType == "End Load-Mid TC" || ovenType == "Front Load")
                {
                    // Five-zone types: with 3 parts, zones 4 and 5 both repeat the third; with 4
                    // parts, both take the fourth; otherwise they take the fourth and fifth.
                    // Example on Front Load: "120,130,140" gives 120, 130, 140, 140, 140.
                    if (strarray.Length == 3)
                    {
                        this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[2]);
                        this.zone5SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[2]);
                    }
                    else if (strarray.Length == 4)
                    {
                        this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[3]);
                        this.zone5SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[3]);
                    }
                    else
                    {
                        this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[3]);
                        this.zone5SPUpDown.Value = (decimal)System.Convert.ToDouble(strarray[4]);
                    }
                }
            }
            else
            {
                // A single stored value, e.g. "150", sets every zone the oven type uses to 150.
                this.zone1SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                this.zone2SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                this.zone3SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                if (ovenType == "3 Shelf" || ovenType == "End Load")
                    this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                else if (ovenType == "4 Shelf" || ovenType == "End Load-Mid TC" || ovenType == "Front Load")
                {
                    this.zone4SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                    this.zone5SPUpDown.Value = (decimal)System.Convert.ToDouble(segRow.TempSP);
                }
            }
            // Duration is stored in hours: whole hours go to the hours box and the fraction times
            // 60 to the minutes box, e.g. 2.25 gives 2 h and 15 min.
            this.durationUpDown.Value = (decimal)System.Math.Floor(segRow.Duration);
            this.durationMUpDown.Value = (decimal)((segRow.Duration % 1) * 60); ;

            // The pressure unit is applied before the vacuum value below, so a stored mBar
            // setpoint above the torr maximum of 2, but within 3, is accepted instead of throwing.
            string pressTypeName = "";
            this.GetPressureTypeSetting(ref pressTypeName);
            if (pressTypeName == "Bar")
            {
                this.vacuumSPLabel.Text = "Vacuum SP (mBar)";
                this.vacuumSPUpDown.Maximum = 3;
            }

            // Setting the condition raises the visibility handler. The branch below sets
            // visibility again and loads the vacuum setpoint only for Vacuum rows.
            this.conditionComboBox.SelectedItem = segRow.Condition;
            if (segRow.Condition == "Vacuum")
            {
                this.vacuumSPUpDown.Value = (decimal)segRow.VacuumSP;
                this.vacuumSPLabel.Visible = this.vacuumSPUpDown.Visible = true;
            }
            else
            {
                this.vacuumSPLabel.Visible = this.vacuumSPUpDown.Visible = false;
            }
            // The segment number shown comes from the segIndex argument, not from the row.
            this.txbSegNum.Text = segIndex.ToString();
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

        /// <summary>
        /// Set the focus on the schedule name text box when the form is first shown.
        /// </summary>
        private void OvenScheduleForm_Activated(
            System.Object sender,
            System.EventArgs e)
        {
            // The focus step runs once, and only when the name box is empty, which is the
            // new-schedule case because segment modes prefill the name.
            if (!this.formFirstActivated)
            {
                this.formFirstActivated = true;

                if (this.scheduleNameTextBox.Text == string.Empty)
                {
                    this.scheduleNameTextBox.Focus();

                }
            }

            // Zone maximum from the range code: 125 gives 125, 200 gives 250 and 300 gives 350.
            // Any other value, including 0 when the caller never set it, leaves the maximum at 0.
            decimal iTemperatureRange = 0;
            switch (TemperatureRange)
            {
                case 125:
                    iTemperatureRange = TemperatureRange;
                    break;
                case 200:
                case 300:
                    iTemperatureRange = TemperatureRange + 50;
                    break;
            }
            // Reapplied on every activation. Lowering a NumericUpDown Maximum below its current
            // Value pulls the Value down to the new maximum, so a range of 0 drives every zone to
            // 0.
            zone1SPUpDown.Maximum = zone2SPUpDown.Maximum = zone3SPUpDown.Maximum = zone4SPUpDown.Maximum = zone5SPUpDown.Maximum = iTemperatureRange;
        }

        /// <summary>
        /// Sets Enabled on the schedule-level labels and inputs to the argument; the segment
        /// constructors pass false.
        /// </summary>
        private void DisableScheduleObjects(bool enabled)
        {
            OverTempAbortUpDown.Enabled = ovenTypecomboBox.Enabled = chkBatchLog.Enabled = ovenControlMethodComboBox.Enabled = 
            this.scheduleNameTextBox.Enabled = scheduleLabel.Enabled = ovenControlMethodLabel.Enabled = 
            ovenTypeLabel.Enabled = overTempAbortSPLabel.Enabled = overTempAbortLabelC.Enabled = 
            ovenAssignmentComboBox.Enabled = ovenAssignmentLabel.Enabled =  enabled;
        }

        /// <summary>
        /// Relabels and shows zone inputs for the chosen oven type: Front Load, 4 Shelf and End
        /// Load-Mid TC use five zones, 3 Shelf and End Load four, and 2 Shelf three. The visible
        /// count matches how many values the OK handler joins into TempSP. Hidden zones keep their
        /// values, and any other text changes nothing.
        /// </summary>
        private void UpdateTempZoneLabels()
        {
            switch (ovenTypecomboBox.Text)
            {
                case "Front Load":
                    lblZone1SP.Text = "TP";
                    lblZone2SP.Text = "BT";
                    lblZone3SP.Text = "RE";
                    lblZone4SP.Text = "FT";
                    lblZone5SP.Text = "SIDE";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = lblZone4SP.Visible = lblZone5SP.Visible =
                    zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = zone4SPUpDown.Visible = zone5SPUpDown.Visible = true;
                    break;
                case "2 Shelf":
                    lblZone1SP.Text = "BOT";
                    lblZone2SP.Text = "MID";
                    lblZone3SP.Text = "TOP";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = true;
                    lblZone4SP.Visible = lblZone5SP.Visible = zone4SPUpDown.Visible = zone5SPUpDown.Visible = false;
                    break;
                case "3 Shelf":
                    lblZone1SP.Text = "BOT";
                    lblZone2SP.Text = "MID";
                    lblZone3SP.Text = "TOP";
                    lblZone4SP.Text = "RAD";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = lblZone4SP.Visible = zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = zone4SPUpDown.Visible = true;
                    lblZone5SP.Visible = zone5SPUpDown.Visible = false;
                    break;
                case "4 Shelf":
                    lblZone1SP.Text = "BOT";
                    lblZone2SP.Text = "MID BOT";
                    lblZone3SP.Text = "MID TOP";
                    lblZone4SP.Text = "TOP";
                    lblZone5SP.Text = "RAD";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = lblZone4SP.Visible = lblZone5SP.Visible = zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = zone4SPUpDown.Visible = zone5SPUpDown.Visible = true;
                    break;
                case "End Load-Mid TC":
                    lblZone1SP.Text = "TP";
                    lblZone2SP.Text = "BT";
                    lblZone3SP.Text = "RE";
                    lblZone4SP.Text = "FT";
                    lblZone5SP.Text = "MID TC";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = lblZone4SP.Visible = lblZone5SP.Visible = zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = zone4SPUpDown.Visible = zone5SPUpDown.Visible = true;
                    break;
                case "End Load":
                    lblZone1SP.Text = "TP";
                    lblZone2SP.Text = "BT";
                    lblZone3SP.Text = "RE";
                    lblZone4SP.Text = "FT";
                    lblZone1SP.Visible = lblZone2SP.Visible = lblZone3SP.Visible = lblZone4SP.Visible = zone1SPUpDown.Visible = zone2SPUpDown.Visible = zone3SPUpDown.Visible = zone4SPUpDown.Visible = true;
                    lblZone5SP.Visible = zone5SPUpDown.Visible = false;
                    break;
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleLabel = new System.Windows.Forms.Label();
            this.scheduleNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.vacuumSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.durationUpDown = new System.Windows.Forms.NumericUpDown();
            this.vacuumSPLabel = new System.Windows.Forms.Label();
            this.conditionComboBox = new System.Windows.Forms.ComboBox();
            this.ovenControlMethodLabel = new System.Windows.Forms.Label();
            this.ovenControlMethodComboBox = new System.Windows.Forms.ComboBox();
            this.segmentGroupBox = new System.Windows.Forms.GroupBox();
            this.lblZone5SP = new System.Windows.Forms.Label();
            this.zone5SPUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblZone4SP = new System.Windows.Forms.Label();
            this.lblZone3SP = new System.Windows.Forms.Label();
            this.lblZone2SP = new System.Windows.Forms.Label();
            this.lblZone1SP = new System.Windows.Forms.Label();
            this.zone4SPUpDown = new System.Windows.Forms.NumericUpDown();
            this.zone3SPUpDown = new System.Windows.Forms.NumericUpDown();
            this.zone2SPUpDown = new System.Windows.Forms.NumericUpDown();
            this.zone1SPUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.durationMUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.OverTempAbortUpDown = new System.Windows.Forms.NumericUpDown();
            this.overTempAbortLabelC = new System.Windows.Forms.Label();
            this.overTempAbortSPLabel = new System.Windows.Forms.Label();
            this.chkBatchLog = new System.Windows.Forms.CheckBox();
            this.ovenTypeLabel = new System.Windows.Forms.Label();
            this.ovenTypecomboBox = new System.Windows.Forms.ComboBox();
            this.ovenAssignmentComboBox = new System.Windows.Forms.ComboBox();
            this.ovenAssignmentLabel = new System.Windows.Forms.Label();
            this.txbSegNum = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.vacuumSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUpDown)).BeginInit();
            this.segmentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zone5SPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone4SPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone3SPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone2SPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone1SPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationMUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverTempAbortUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // scheduleLabel
            // 
            this.scheduleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleLabel.Location = new System.Drawing.Point(14, 18);
            this.scheduleLabel.Name = "scheduleLabel";
            this.scheduleLabel.Size = new System.Drawing.Size(132, 20);
            this.scheduleLabel.TabIndex = 0;
            this.scheduleLabel.Text = "Schedule Name";
            this.scheduleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scheduleNameTextBox
            // 
            this.scheduleNameTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.scheduleNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleNameTextBox.Location = new System.Drawing.Point(154, 16);
            this.scheduleNameTextBox.MaxLength = 24;
            this.scheduleNameTextBox.Name = "scheduleNameTextBox";
            this.scheduleNameTextBox.Size = new System.Drawing.Size(159, 21);
            this.scheduleNameTextBox.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(540, 270);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 26);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(628, 270);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 26);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(339, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Condition";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(18, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Duration";
            // 
            // vacuumSPUpDown
            // 
            this.vacuumSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.vacuumSPUpDown.DecimalPlaces = 6;
            this.vacuumSPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumSPUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.vacuumSPUpDown.Location = new System.Drawing.Point(441, 122);
            this.vacuumSPUpDown.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.vacuumSPUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.vacuumSPUpDown.Name = "vacuumSPUpDown";
            this.vacuumSPUpDown.Size = new System.Drawing.Size(120, 21);
            this.vacuumSPUpDown.TabIndex = 5;
            this.vacuumSPUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            196608});
            // 
            // durationUpDown
            // 
            this.durationUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.durationUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.durationUpDown.Location = new System.Drawing.Point(16, 122);
            this.durationUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.durationUpDown.Name = "durationUpDown";
            this.durationUpDown.Size = new System.Drawing.Size(38, 21);
            this.durationUpDown.TabIndex = 2;
            this.durationUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            // 
            // vacuumSPLabel
            // 
            this.vacuumSPLabel.AutoSize = true;
            this.vacuumSPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumSPLabel.Location = new System.Drawing.Point(443, 94);
            this.vacuumSPLabel.Name = "vacuumSPLabel";
            this.vacuumSPLabel.Size = new System.Drawing.Size(116, 15);
            this.vacuumSPLabel.TabIndex = 14;
            this.vacuumSPLabel.Text = "Vacuum SP (torr)";
            // 
            // conditionComboBox
            // 
            this.conditionComboBox.BackColor = System.Drawing.SystemColors.Info;
            this.conditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conditionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.conditionComboBox.Items.AddRange(new object[] {
            "Vacuum",
            "Backfill"});
            this.conditionComboBox.Location = new System.Drawing.Point(319, 122);
            this.conditionComboBox.Name = "conditionComboBox";
            this.conditionComboBox.Size = new System.Drawing.Size(110, 23);
            this.conditionComboBox.TabIndex = 4;
            this.conditionComboBox.SelectedIndexChanged += new System.EventHandler(this.conditionComboBox_SelectedIndexChanged);
            // 
            // ovenControlMethodLabel
            // 
            this.ovenControlMethodLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenControlMethodLabel.Location = new System.Drawing.Point(14, 44);
            this.ovenControlMethodLabel.Name = "ovenControlMethodLabel";
            this.ovenControlMethodLabel.Size = new System.Drawing.Size(132, 20);
            this.ovenControlMethodLabel.TabIndex = 16;
            this.ovenControlMethodLabel.Text = "Oven Control Method";
            this.ovenControlMethodLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ovenControlMethodComboBox
            // 
            this.ovenControlMethodComboBox.BackColor = System.Drawing.SystemColors.Info;
            this.ovenControlMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ovenControlMethodComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenControlMethodComboBox.Items.AddRange(new object[] {
            "Time",
            "Temp",
            "Pressure & Temp"});
            this.ovenControlMethodComboBox.Location = new System.Drawing.Point(153, 42);
            this.ovenControlMethodComboBox.Name = "ovenControlMethodComboBox";
            this.ovenControlMethodComboBox.Size = new System.Drawing.Size(160, 23);
            this.ovenControlMethodComboBox.TabIndex = 8;
            // 
            // segmentGroupBox
            // 
            this.segmentGroupBox.Controls.Add(this.txbSegNum);
            this.segmentGroupBox.Controls.Add(this.lblZone5SP);
            this.segmentGroupBox.Controls.Add(this.zone5SPUpDown);
            this.segmentGroupBox.Controls.Add(this.lblZone4SP);
            this.segmentGroupBox.Controls.Add(this.lblZone3SP);
            this.segmentGroupBox.Controls.Add(this.lblZone2SP);
            this.segmentGroupBox.Controls.Add(this.lblZone1SP);
            this.segmentGroupBox.Controls.Add(this.zone4SPUpDown);
            this.segmentGroupBox.Controls.Add(this.zone3SPUpDown);
            this.segmentGroupBox.Controls.Add(this.zone2SPUpDown);
            this.segmentGroupBox.Controls.Add(this.zone1SPUpDown);
            this.segmentGroupBox.Controls.Add(this.label7);
            this.segmentGroupBox.Controls.Add(this.durationMUpDown);
            this.segmentGroupBox.Controls.Add(this.label5);
            this.segmentGroupBox.Controls.Add(this.conditionComboBox);
            this.segmentGroupBox.Controls.Add(this.label3);
            this.segmentGroupBox.Controls.Add(this.label2);
            this.segmentGroupBox.Controls.Add(this.vacuumSPUpDown);
            this.segmentGroupBox.Controls.Add(this.durationUpDown);
            this.segmentGroupBox.Controls.Add(this.vacuumSPLabel);
            this.segmentGroupBox.Controls.Add(this.label4);
            this.segmentGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.segmentGroupBox.Location = new System.Drawing.Point(14, 98);
            this.segmentGroupBox.Name = "segmentGroupBox";
            this.segmentGroupBox.Size = new System.Drawing.Size(690, 160);
            this.segmentGroupBox.TabIndex = 3;
            this.segmentGroupBox.TabStop = false;
            this.segmentGroupBox.Text = "Segment";
            // 
            // lblZone5SP
            // 
            this.lblZone5SP.AutoSize = true;
            this.lblZone5SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone5SP.Location = new System.Drawing.Point(586, 30);
            this.lblZone5SP.Name = "lblZone5SP";
            this.lblZone5SP.Size = new System.Drawing.Size(98, 15);
            this.lblZone5SP.TabIndex = 32;
            this.lblZone5SP.Text = "Zone5 SP (°C)";
            this.lblZone5SP.Visible = false;
            // 
            // zone5SPUpDown
            // 
            this.zone5SPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.zone5SPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zone5SPUpDown.Location = new System.Drawing.Point(604, 58);
            this.zone5SPUpDown.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.zone5SPUpDown.Name = "zone5SPUpDown";
            this.zone5SPUpDown.Size = new System.Drawing.Size(68, 21);
            this.zone5SPUpDown.TabIndex = 31;
            this.zone5SPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zone5SPUpDown.Visible = false;
            // 
            // lblZone4SP
            // 
            this.lblZone4SP.AutoSize = true;
            this.lblZone4SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone4SP.Location = new System.Drawing.Point(468, 30);
            this.lblZone4SP.Name = "lblZone4SP";
            this.lblZone4SP.Size = new System.Drawing.Size(98, 15);
            this.lblZone4SP.TabIndex = 30;
            this.lblZone4SP.Text = "Zone4 SP (°C)";
            this.lblZone4SP.Visible = false;
            // 
            // lblZone3SP
            // 
            this.lblZone3SP.AutoSize = true;
            this.lblZone3SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone3SP.Location = new System.Drawing.Point(348, 30);
            this.lblZone3SP.Name = "lblZone3SP";
            this.lblZone3SP.Size = new System.Drawing.Size(98, 15);
            this.lblZone3SP.TabIndex = 29;
            this.lblZone3SP.Text = "Zone3 SP (°C)";
            this.lblZone3SP.Visible = false;
            // 
            // lblZone2SP
            // 
            this.lblZone2SP.AutoSize = true;
            this.lblZone2SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone2SP.Location = new System.Drawing.Point(229, 30);
            this.lblZone2SP.Name = "lblZone2SP";
            this.lblZone2SP.Size = new System.Drawing.Size(98, 15);
            this.lblZone2SP.TabIndex = 28;
            this.lblZone2SP.Text = "Zone2 SP (°C)";
            this.lblZone2SP.Visible = false;
            // 
            // lblZone1SP
            // 
            this.lblZone1SP.AutoSize = true;
            this.lblZone1SP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone1SP.Location = new System.Drawing.Point(112, 30);
            this.lblZone1SP.Name = "lblZone1SP";
            this.lblZone1SP.Size = new System.Drawing.Size(98, 15);
            this.lblZone1SP.TabIndex = 27;
            this.lblZone1SP.Text = "Zone1 SP (°C)";
            this.lblZone1SP.Visible = false;
            // 
            // zone4SPUpDown
            // 
            this.zone4SPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.zone4SPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zone4SPUpDown.Location = new System.Drawing.Point(484, 58);
            this.zone4SPUpDown.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.zone4SPUpDown.Name = "zone4SPUpDown";
            this.zone4SPUpDown.Size = new System.Drawing.Size(68, 21);
            this.zone4SPUpDown.TabIndex = 26;
            this.zone4SPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zone4SPUpDown.Visible = false;
            // 
            // zone3SPUpDown
            // 
            this.zone3SPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.zone3SPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zone3SPUpDown.Location = new System.Drawing.Point(364, 58);
            this.zone3SPUpDown.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.zone3SPUpDown.Name = "zone3SPUpDown";
            this.zone3SPUpDown.Size = new System.Drawing.Size(68, 21);
            this.zone3SPUpDown.TabIndex = 25;
            this.zone3SPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zone3SPUpDown.Visible = false;
            // 
            // zone2SPUpDown
            // 
            this.zone2SPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.zone2SPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zone2SPUpDown.Location = new System.Drawing.Point(244, 58);
            this.zone2SPUpDown.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.zone2SPUpDown.Name = "zone2SPUpDown";
            this.zone2SPUpDown.Size = new System.Drawing.Size(68, 21);
            this.zone2SPUpDown.TabIndex = 24;
            this.zone2SPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zone2SPUpDown.Visible = false;
            // 
            // zone1SPUpDown
            // 
            this.zone1SPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.zone1SPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zone1SPUpDown.Location = new System.Drawing.Point(124, 58);
            this.zone1SPUpDown.Maximum = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.zone1SPUpDown.Name = "zone1SPUpDown";
            this.zone1SPUpDown.Size = new System.Drawing.Size(68, 21);
            this.zone1SPUpDown.TabIndex = 23;
            this.zone1SPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zone1SPUpDown.Visible = false;
            this.zone1SPUpDown.ValueChanged += new System.EventHandler(this.zone1SPUpDown_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(162, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 15);
            this.label7.TabIndex = 20;
            this.label7.Text = "Minute(s)";
            // 
            // durationMUpDown
            // 
            this.durationMUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.durationMUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.durationMUpDown.Location = new System.Drawing.Point(118, 122);
            this.durationMUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.durationMUpDown.Name = "durationMUpDown";
            this.durationMUpDown.Size = new System.Drawing.Size(42, 21);
            this.durationMUpDown.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(56, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.TabIndex = 19;
            this.label5.Text = "Hour(s)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 18;
            this.label4.Text = "Seg #";
            // 
            // OverTempAbortUpDown
            // 
            this.OverTempAbortUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.OverTempAbortUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OverTempAbortUpDown.Location = new System.Drawing.Point(629, 68);
            this.OverTempAbortUpDown.Name = "OverTempAbortUpDown";
            this.OverTempAbortUpDown.Size = new System.Drawing.Size(46, 21);
            this.OverTempAbortUpDown.TabIndex = 32;
            // 
            // overTempAbortLabelC
            // 
            this.overTempAbortLabelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overTempAbortLabelC.Location = new System.Drawing.Point(677, 70);
            this.overTempAbortLabelC.Name = "overTempAbortLabelC";
            this.overTempAbortLabelC.Size = new System.Drawing.Size(25, 20);
            this.overTempAbortLabelC.TabIndex = 31;
            this.overTempAbortLabelC.Text = "°C";
            // 
            // overTempAbortSPLabel
            // 
            this.overTempAbortSPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overTempAbortSPLabel.Location = new System.Drawing.Point(482, 70);
            this.overTempAbortSPLabel.Name = "overTempAbortSPLabel";
            this.overTempAbortSPLabel.Size = new System.Drawing.Size(140, 20);
            this.overTempAbortSPLabel.TabIndex = 30;
            this.overTempAbortSPLabel.Text = "Over Temp SP Abort ";
            // 
            // chkBatchLog
            // 
            this.chkBatchLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBatchLog.Location = new System.Drawing.Point(365, 69);
            this.chkBatchLog.Name = "chkBatchLog";
            this.chkBatchLog.Size = new System.Drawing.Size(90, 22);
            this.chkBatchLog.TabIndex = 29;
            this.chkBatchLog.Text = "Batch Log";
            // 
            // ovenTypeLabel
            // 
            this.ovenTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenTypeLabel.Location = new System.Drawing.Point(14, 70);
            this.ovenTypeLabel.Name = "ovenTypeLabel";
            this.ovenTypeLabel.Size = new System.Drawing.Size(132, 20);
            this.ovenTypeLabel.TabIndex = 33;
            this.ovenTypeLabel.Text = "Oven Type";
            this.ovenTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ovenTypecomboBox
            // 
            this.ovenTypecomboBox.BackColor = System.Drawing.SystemColors.Info;
            this.ovenTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ovenTypecomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenTypecomboBox.Items.AddRange(new object[] {
            "Front Load",
            "2 Shelf",
            "3 Shelf",
            "4 Shelf",
            "End Load-Mid TC",
            "End Load"});
            this.ovenTypecomboBox.Location = new System.Drawing.Point(152, 68);
            this.ovenTypecomboBox.Name = "ovenTypecomboBox";
            this.ovenTypecomboBox.Size = new System.Drawing.Size(161, 23);
            this.ovenTypecomboBox.TabIndex = 34;
            this.ovenTypecomboBox.SelectedIndexChanged += new System.EventHandler(this.ovenTypecomboBox_SelectedIndexChanged);
            // 
            // ovenAssignmentComboBox
            // 
            this.ovenAssignmentComboBox.BackColor = System.Drawing.SystemColors.Info;
            this.ovenAssignmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ovenAssignmentComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenAssignmentComboBox.Location = new System.Drawing.Point(576, 26);
            this.ovenAssignmentComboBox.Name = "ovenAssignmentComboBox";
            this.ovenAssignmentComboBox.Size = new System.Drawing.Size(128, 23);
            this.ovenAssignmentComboBox.TabIndex = 35;
            this.ovenAssignmentComboBox.SelectedIndexChanged += new System.EventHandler(this.ovenAssignmentComboBox_SelectedIndexChanged);
            // 
            // ovenAssignmentLabel
            // 
            this.ovenAssignmentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ovenAssignmentLabel.Location = new System.Drawing.Point(436, 28);
            this.ovenAssignmentLabel.Name = "ovenAssignmentLabel";
            this.ovenAssignmentLabel.Size = new System.Drawing.Size(132, 20);
            this.ovenAssignmentLabel.TabIndex = 36;
            this.ovenAssignmentLabel.Text = "Oven Assignment";
            this.ovenAssignmentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txbSegNum
            // 
            this.txbSegNum.Location = new System.Drawing.Point(16, 58);
            this.txbSegNum.Name = "txbSegNum";
            this.txbSegNum.Size = new System.Drawing.Size(56, 21);
            this.txbSegNum.TabIndex = 33;
            this.txbSegNum.Text = "1";
            // 
            // OvenScheduleForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(716, 308);
            this.Controls.Add(this.ovenAssignmentLabel);
            this.Controls.Add(this.ovenAssignmentComboBox);
            this.Controls.Add(this.ovenTypecomboBox);
            this.Controls.Add(this.ovenTypeLabel);
            this.Controls.Add(this.OverTempAbortUpDown);
            this.Controls.Add(this.overTempAbortLabelC);
            this.Controls.Add(this.overTempAbortSPLabel);
            this.Controls.Add(this.ovenControlMethodLabel);
            this.Controls.Add(this.scheduleNameTextBox);
            this.Controls.Add(this.scheduleLabel);
            this.Controls.Add(this.chkBatchLog);
            this.Controls.Add(this.segmentGroupBox);
            this.Controls.Add(this.ovenControlMethodComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OvenScheduleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Oven Schedule";
            this.Activated += new System.EventHandler(this.OvenScheduleForm_Activated);
            this.Closed += new System.EventHandler(this.OvenScheduleForm_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.vacuumSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationUpDown)).EndInit();
            this.segmentGroupBox.ResumeLayout(false);
            this.segmentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zone5SPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone4SPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone3SPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone2SPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zone1SPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationMUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverTempAbortUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Implementation

        /// <summary>
        /// Filled only by the OK handler, from the trimmed name box.
        /// </summary>
        public string ScheduleName
        {
            get
            {
                return this.scheduleName;
            }
        }

        public string OvenControlMethod
        {
            get
            {
                return this.ovenControlMethod;
            }
        }

        /// <summary>
        /// Comma-joined zone setpoints in zone order, one for each zone the oven type uses.
        /// </summary>
        public string TempSP
        {
            get
            {
                return this.tempSP;
            }
        }

        public int SegIndex
        {
            get
            {
                return this.segIndex;
            }
        }

        /// <summary>
        /// Hours as a fraction, e.g. 1 h 30 min gives 1.5.
        /// </summary>
        public double Duration
        {
            get
            {
                return this.duration;
            }
        }

        public string Condition
        {
            get
            {
                return this.condition;
            }
        }

        /// <summary>
        /// Zero whenever the condition is not Vacuum.
        /// </summary>
        public double VacuumSP
        {
            get
            {
                return this.vacuumSP;
            }
        }

        /// <summary>
        /// Read by the Activated handler to set the zone maxima; replaced when the form closes.
        /// </summary>
        public int TemperatureRange
        {
            get
            {
                return iMaxTemp;
            }
            set
            {
                iMaxTemp = value;
            }
        }

        public bool BatchLog
        {
            get
            {
                return batchLog;
            }
            set
            {
                batchLog = value;
            }
        }

        public decimal OverTempSPAbort
        {
            get
            {
                return overTempAbort;
            }
            set
            {
                overTempAbort = value;
            }
        }

        /// <summary>
        /// Updated by the oven type combo box handler, not only on OK.
        /// </summary>
        public string OvenType 
        { 
            get { return _ovenType; } 
            set { _ovenType = value; }
        }

        public string OvenAssignment
        {
            get { return _ovenAssignment; }
            set { _ovenAssignment = value; }
        }
        #endregion


        /// <summary>
        /// Validate the form data, then save it.
        /// </summary>
        private void okButton_Click(
            System.Object sender,
            System.EventArgs e)
        {
            // Checks run in order. The first failure shows a message, focuses the control and
            // returns without setting DialogResult, so the dialog stays open.
            this.scheduleName = this.scheduleNameTextBox.Text.Trim();

            if (this.scheduleName == string.Empty)
            {
                MessageBox.Show("Please enter a schedule name.", "ERROR");
                this.scheduleNameTextBox.Focus();
                return;
            }

            if (this.ovenTypecomboBox.Text == string.Empty)
            {
                MessageBox.Show("Please select an oven type.", "ERROR");
                this.ovenTypecomboBox.Focus();
                return;
            }

            if (this.ovenAssignmentComboBox.Text == string.Empty)
            {
                MessageBox.Show("Please select oven assignment.", "ERROR");
                this.ovenAssignmentComboBox.Focus();
                return;
            }
             // The zero-duration check applies only to the Time method. When both boxes are zero,
             // the hours box takes focus.
             if (ovenControlMethodComboBox.Text == "Time" && durationUpDown.Value == 0 && durationMUpDown.Value == 0) 
            {
                MessageBox.Show("Segment duration cannot be zero!", "ERROR");
                if (this.durationUpDown.Value == 0)
                {
                    this.durationUpDown.Focus();
                    return;
                }
                else if (this.durationMUpDown.Value == 0)
                {
                    this.durationMUpDown.Focus();
                    return;
                }
            }
            // Results are written to the fields from here on; a later failed check returns with
            // these already updated.
            this.ovenControlMethod = this.ovenControlMethodComboBox.SelectedItem as string;
            // The zone count per type mirrors UpdateTempZoneLabels; e.g. End Load with zones 120,
            // 130, 140 and 150 gives "120,130,140,150".
            switch (ovenTypecomboBox.Text)
            {
                case "2 Shelf": 
                    this.tempSP = zone1SPUpDown.Value.ToString() + "," + zone2SPUpDown.Value.ToString() + "," + zone3SPUpDown.Value.ToString();
                    break;
                case "3 Shelf": 
                    this.tempSP = zone1SPUpDown.Value.ToString() + "," + zone2SPUpDown.Value.ToString() + "," + zone3SPUpDown.Value.ToString() + "," + zone4SPUpDown.Value.ToString();
                    break;
                case "4 Shelf":
                case "End Load-Mid TC":
                case "Front Load":
                    this.tempSP = zone1SPUpDown.Value.ToString() + "," + zone2SPUpDown.Value.ToString() + "," + zone3SPUpDown.Value.ToString() + "," + zone4SPUpDown.Value.ToString() + "," + zone5SPUpDown.Value.ToString();
                    break;
                case "End Load":
                    this.tempSP = zone1SPUpDown.Value.ToString() + "," + zone2SPUpDown.Value.ToString() + "," + zone3SPUpDown.Value.ToString() + "," + zone4SPUpDown.Value.ToString();
                    break;
            }
            // Hours plus minutes over 60, e.g. 2 h 15 min gives 2.25; the edit constructor splits
            // this value back into the two boxes.
            this.duration = (double)this.durationUpDown.Value + (double)this.durationMUpDown.Value / 60;

            // The segment number comes from an editable text box and must parse as an Int32.
            if (!int.TryParse(this.txbSegNum.Text, out this.segIndex))
            {
                MessageBox.Show("Please enter a segment number.", "ERROR");
                this.txbSegNum.Focus();
                return;
            }

            this.condition = this.conditionComboBox.SelectedItem as string;

            // The vacuum setpoint is kept only for Vacuum; any other condition stores 0.
            if (this.condition == "Vacuum")
            {
                this.vacuumSP = (double)this.vacuumSPUpDown.Value;
            }
            else
            {
                this.vacuumSP = 0;
            }
            // Schedule-level values are read even while their controls are locked, so segment
            // modes return the values they were given.
            batchLog = this.chkBatchLog.Checked;
            overTempAbort = this.OverTempAbortUpDown.Value;
            // On a modal dialog, setting DialogResult closes the form; callers test this value
            // before reading the results.
            this.DialogResult = DialogResult.OK;

        } // okButton_Click

        /// <summary>
        /// Close the form and don't save the changes.
        /// </summary>
        private void cancelButton_Click(
            System.Object sender,
            System.EventArgs e)
        {
            // The button's DialogResult is Cancel, so a modal caller sees Cancel and no result
            // fields are written.
            this.Close();
        }

        private void conditionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any condition other than Vacuum hides the vacuum setpoint controls.
            switch (this.conditionComboBox.SelectedItem as string)
            {
                case "Vacuum":
                    this.vacuumSPLabel.Visible = this.vacuumSPUpDown.Visible = true;
                    break;
                default:
                    this.vacuumSPLabel.Visible = this.vacuumSPUpDown.Visible = false;
                    break;
            }

        }

        private void OvenScheduleForm_Closed(object sender, EventArgs e)
        {
            // Replaces the caller's range code with the zone 1 setpoint, truncated toward zero,
            // e.g. 150.7 becomes 150.
            this.TemperatureRange = (int)zone1SPUpDown.Value;
        }

        private void zone1SPUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Zone 1 acts as a master: any change to it, from the user or from code, is copied
            // into zones 2 to 5. Individual zone values therefore have to be set after zone 1.
            zone2SPUpDown.Value = zone3SPUpDown.Value = zone4SPUpDown.Value = zone5SPUpDown.Value = zone1SPUpDown.Value;
        }

        private void ovenTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the type for the OvenType getter and updates the zone labels and visibility.
            this._ovenType = ovenTypecomboBox.Text;
            UpdateTempZoneLabels();
        }

        private void ovenAssignmentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._ovenAssignment = ovenAssignmentComboBox.Text;
        }

        /// <summary>
        /// Fills the assignment list from the settings file: "All" first, then one entry for each
        /// chamber with a non-empty oven type, named by the chamber's position.
        /// </summary>
        private void GetOvenType()
        {
            try
            {
                GloveboxSettingsDS gloveboxSettingDS = new GloveboxSettingsDS();
                gloveboxSettingDS.ReadXml(GloveboxSettigsXmlFilePath);

                if (gloveboxSettingDS.Setting.Rows != null)
                {
                    if (gloveboxSettingDS.Setting.Rows.Count > 0)
                    {
                        GloveboxSettingsDS.SettingRow settingRow = gloveboxSettingDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;

                        if (settingRow != null)
                        {
                            // The counter advances for every chamber, so names follow position,
                            // not the number of used chambers. Chambers typed X, empty, Y give
                            // All, Left, Rear, and a fourth or later chamber adds nothing.
                            int chamberCount = 0;
                            ovenAssignmentComboBox.Items.Add("All");

                            GloveboxSettingsDS.ChamberRow[] chamberRows = settingRow.GetChamberRows();
                            foreach (GloveboxSettingsDS.ChamberRow chamberRow in chamberRows)
                            {
                                chamberCount++;

                                if (chamberRow.OvenType != "")
                                {
                                    switch (chamberCount)
                                    {
                                        case 1:
                                            ovenAssignmentComboBox.Items.Add("Left");
                                            break;
                                        case 2:
                                            ovenAssignmentComboBox.Items.Add("Right");
                                            break;
                                        case 3:
                                            ovenAssignmentComboBox.Items.Add("Rear");
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading, such as a missing file, is only reported; entries
                // added before it remain and the constructor carries on.
                MessageBox.Show("Error occured at GetOvenType - " + ex.Message);
            }
        }

        /// <summary>
        /// Leaves the ref argument unchanged when there is no setting row or reading fails, so
        /// callers keep their initial empty string.
        /// </summary>
        private void GetPressureTypeSetting(ref string sPressureTypeName)
        {
            try
            {
                GloveboxSettingsDS gloveboxSettingDS = new GloveboxSettingsDS();
                gloveboxSettingDS.ReadXml(GloveboxSettigsXmlFilePath);

                if (gloveboxSettingDS.Setting.Rows != null)
                {
                    if (gloveboxSettingDS.Setting.Rows.Count > 0)
                    {
                        GloveboxSettingsDS.SettingRow settingRow = gloveboxSettingDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
                        if (settingRow != null)
                        {
                            // Trimmed so that a padded value still compares equal to "Bar".
                            sPressureTypeName = settingRow.PressureType.Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured at GetPressureTypeSetting - " + ex.Message);
            }
        }
    } // class OvenScheduleForm
}
