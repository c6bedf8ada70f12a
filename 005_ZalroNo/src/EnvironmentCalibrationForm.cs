/*
 * Lets the user edit calibration offsets held in an XML file beside the executable: gas offsets,
 * three chamber vacuum offsets, an offset-by-zone flag and five temperature offsets for each of
 * three ovens. The constructor reads the file into one EnvCalibrationDS and fills the controls
 * from row 0 of each table. The oven controls show either the zone columns or the band columns, as
 * chosen in ShowOvenOffsets. When the checkbox flips, the offsets on screen go back into the rows
 * before the other set is loaded. OK copies every control into the rows and writes the whole
 * dataset back to the file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// Modal dialog that edits the calibration offsets in EnvCalibrationDS.xml beside the
    /// executable: the environment offsets, the zone-offset flag, the three chambers' vacuum
    /// offsets and the temperature offsets of each named oven. The status window reads row 0 of
    /// each table of that file. OK writes the file; Cancel leaves it unchanged.
    /// </summary>
    public class EnvironmentCalibrationForm : Form
    {
        /// <summary>
        /// Built from Application.StartupPath, so the file is read and written in the executable's
        /// folder whatever the current directory is.
        /// </summary>
        private static readonly string EnvCalibrationXmlFilePath = Application.StartupPath + @"\EnvCalibrationDS.xml";

        /// <summary>
        /// The oven tables' columns, in zone order and in temperature band order.
        /// </summary>
        private static readonly string[] ZoneColumns = { "Zone1", "Zone2", "Zone3", "Zone4", "Zone5" };
        /// <summary>
        /// Index i here matches ZoneColumns[i] and the i-th oven control, so one loop over five can
        /// serve either set.
        /// </summary>
        private static readonly string[] RangeColumns = { "Offset_0_50Range", "Offset_51_100Range", "Offset_101_150Range", "Offset_151_200Range", "Offset_201_300Range" };
        private static readonly string[] ZoneNames = { "Zone 1", "Zone 2", "Zone 3", "Zone 4", "Zone 5" };
        /// <summary>
        /// Label texts for the controls, by the same index as ZoneColumns and RangeColumns.
        /// </summary>
        private static readonly string[] RangeNames = { "0-50 °C", "51-100 °C", "101-150 °C", "151-200 °C", "201-300 °C" };

        private System.ComponentModel.IContainer components;
        private GroupBox envOffsetGroupBox;
        private GroupBox vacOffsetGroupBox;
        private GroupBox lfOvenGroupBox;
        private GroupBox rtOvenGroupBox;
        private GroupBox rrOvenGroupBox;
        private Label pressureOffsetLabel;
        private NumericUpDown pressureOffsetUpDown;
        private Label moistureOffsetLabel;
        private NumericUpDown moistureOffsetUpDown;
        private Label oxygenOffsetLabel;
        private NumericUpDown oxygenOffsetUpDown;
        private Label heliumOffsetLabel;
        private NumericUpDown heliumOffsetUpDown;
        private Label lfVacOffsetLabel;
        private NumericUpDown lfVacOffsetUpDown;
        private Label rtVacOffsetLabel;
        private NumericUpDown rtVacOffsetUpDown;
        private Label rrVacOffsetLabel;
        private NumericUpDown rrVacOffsetUpDown;
        private Label lfOffset1Label;
        private NumericUpDown lfOffset1UpDown;
        private Label lfOffset2Label;
        private NumericUpDown lfOffset2UpDown;
        private Label lfOffset3Label;
        private NumericUpDown lfOffset3UpDown;
        private Label lfOffset4Label;
        private NumericUpDown lfOffset4UpDown;
        private Label lfOffset5Label;
        private NumericUpDown lfOffset5UpDown;
        private Label rtOffset1Label;
        private NumericUpDown rtOffset1UpDown;
        private Label rtOffset2Label;
        private NumericUpDown rtOffset2UpDown;
        private Label rtOffset3Label;
        private NumericUpDown rtOffset3UpDown;
        private Label rtOffset4Label;
        private NumericUpDown rtOffset4UpDown;
        private Label rtOffset5Label;
        private NumericUpDown rtOffset5UpDown;
        private Label rrOffset1Label;
        private NumericUpDown rrOffset1UpDown;
        private Label rrOffset2Label;
        private NumericUpDown rrOffset2UpDown;
        private Label rrOffset3Label;
        private NumericUpDown rrOffset3UpDown;
        private Label rrOffset4Label;
        private NumericUpDown rrOffset4UpDown;
        private Label rrOffset5Label;
        private NumericUpDown rrOffset5UpDown;
        private CheckBox offsetByZoneCheckBox;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Holds the file's contents for the dialog's whole life. Edits stay in these rows in
        /// memory until OK writes them.
        /// </summary>
        private EnvCalibrationDS envData;
        private bool ovenTempRangeOffsets;
        private NumericUpDown[] lfOffsetUpDowns;
        private NumericUpDown[] rtOffsetUpDowns;
        private NumericUpDown[] rrOffsetUpDowns;
        private Label[] lfOffsetLabels;
        private Label[] rtOffsetLabels;
        private Label[] rrOffsetLabels;
        /// <summary>
        /// Null until ShowOvenOffsets first runs. The checkbox handler uses that null to skip the
        /// events raised while the constructor loads.
        /// </summary>
        private string[] shownColumns;
        /// <summary>
        /// Uses the same empty-name test as SetupOvenGroupBox, so a hidden oven is also one whose
        /// offsets SaveOvenOffsets leaves alone.
        /// </summary>
        private bool lfOvenShown;
        private bool rtOvenShown;
        private bool rrOvenShown;

        /// <summary>
        /// oven1Name to oven3Name are the Left (LF), Right (RT) and Rear (RR) ovens; an oven with
        /// an empty name is not shown and its offsets are not changed. With ovenTempRangeOffsets,
        /// or with offsets not by zone, the ovens show their five temperature band offsets, the
        /// ones the status window then applies; otherwise their five zone offsets.
        /// </summary>
        public EnvironmentCalibrationForm(bool ovenTempRangeOffsets, string oven1Name, string oven2Name, string oven3Name)
        {
            // Must run first, because the arrays below take their controls from it.
            this.InitializeComponent();

            this.ovenTempRangeOffsets = ovenTempRangeOffsets;
            this.lfOffsetUpDowns = new NumericUpDown[] { this.lfOffset1UpDown, this.lfOffset2UpDown, this.lfOffset3UpDown, this.lfOffset4UpDown, this.lfOffset5UpDown };
            this.rtOffsetUpDowns = new NumericUpDown[] { this.rtOffset1UpDown, this.rtOffset2UpDown, this.rtOffset3UpDown, this.rtOffset4UpDown, this.rtOffset5UpDown };
            this.rrOffsetUpDowns = new NumericUpDown[] { this.rrOffset1UpDown, this.rrOffset2UpDown, this.rrOffset3UpDown, this.rrOffset4UpDown, this.rrOffset5UpDown };

            this.lfOvenShown = !String.IsNullOrEmpty(oven1Name);
            this.rtOvenShown = !String.IsNullOrEmpty(oven2Name);
            this.rrOvenShown = !String.IsNullOrEmpty(oven3Name);
            this.lfOffsetLabels = new Label[] { this.lfOffset1Label, this.lfOffset2Label, this.lfOffset3Label, this.lfOffset4Label, this.lfOffset5Label };
            this.rtOffsetLabels = new Label[] { this.rtOffset1Label, this.rtOffset2Label, this.rtOffset3Label, this.rtOffset4Label, this.rtOffset5Label };
            this.rrOffsetLabels = new Label[] { this.rrOffset1Label, this.rrOffset2Label, this.rrOffset3Label, this.rrOffset4Label, this.rrOffset5Label };
            this.SetupOvenGroupBox(this.lfOvenGroupBox, oven1Name);
            this.SetupOvenGroupBox(this.rtOvenGroupBox, oven2Name);
            this.SetupOvenGroupBox(this.rrOvenGroupBox, oven3Name);

            // Without a file, or without a row in a table, the controls keep 0 and offsets by
            // zone stay on, the status window's own defaults.
            this.offsetByZoneCheckBox.Checked = true;
            // Setting Checked above raises CheckedChanged, but shownColumns is still null, so the
            // handler does nothing.
            this.envData = new EnvCalibrationDS();
            try
            {
                // Without the file, every table stays empty and each row check below is skipped.
                if (File.Exists(EnvCalibrationXmlFilePath))
                {
                    this.envData.ReadXml(EnvCalibrationXmlFilePath);
                }

                EnvCalibrationDS.EnvironmentOffsetDataTable envTable = this.envData.EnvironmentOffset;
                if (envTable.Rows.Count > 0)
                {
                    DataRow envRow = envTable.Rows[0];
                    this.SetNumericUpDown(this.pressureOffsetUpDown, envRow[envTable.PressureOffsetColumn]);
                    this.SetNumericUpDown(this.moistureOffsetUpDown, envRow[envTable.MoistureOffsetColumn]);
                    this.SetNumericUpDown(this.oxygenOffsetUpDown, envRow[envTable.OxygenOffsetColumn]);
                    this.SetNumericUpDown(this.heliumOffsetUpDown, envRow[envTable.HeliumOffsetColumn]);
                    this.SetNumericUpDown(this.lfVacOffsetUpDown, envRow[envTable.LFVacPressureOffsetColumn]);
                    this.SetNumericUpDown(this.rtVacOffsetUpDown, envRow[envTable.RTVacPressureOffsetColumn]);
                    this.SetNumericUpDown(this.rrVacOffsetUpDown, envRow[envTable.RRVacPressureOffsetColumn]);
                    // A null OffsetByZone would throw on the bool cast, so the box then keeps its
                    // default of true.
                    if (!envRow.IsNull(envTable.OffsetByZoneColumn))
                    {
                        this.offsetByZoneCheckBox.Checked = (bool)envRow[envTable.OffsetByZoneColumn];
                    }
                }
            }
            catch (Exception ex)
            {
                // After the message the constructor goes on, so the dialog opens with whatever was
                // read before the failure.
                MessageBox.Show("Error occured at reading " + EnvCalibrationXmlFilePath + " - " + ex.Message);
            }
            // Runs outside the try and sets shownColumns, which turns the checkbox handler on from
            // here.
            this.ShowOvenOffsets();
        }

        /// <summary>
        /// Names the group after the oven. An oven without a name is hidden.
        /// </summary>
        private void SetupOvenGroupBox(GroupBox groupBox, string ovenName)
        {
            groupBox.Visible = !String.IsNullOrEmpty(ovenName);
            // The text is set even for a hidden group. For example, "Left" gives "Left Oven Temp
            // Offsets (°C)".
            groupBox.Text = ovenName + " Oven Temp Offsets (°C)";
        }

        /// <summary>
        /// Shows the set of oven offsets that the status window applies: the band offsets with
        /// ovenTempRangeOffsets or without offsets by zone (it then picks each zone's offset by
        /// the band its temperature is in), otherwise the zone offsets.
        /// </summary>
        private void ShowOvenOffsets()
        {
            // Example: with ovenTempRangeOffsets false, a checked box gives the zone columns and
            // an unchecked one the bands. With it true, toggling the box reloads the same band
            // columns.
            bool range = this.ovenTempRangeOffsets || !this.offsetByZoneCheckBox.Checked;
            this.shownColumns = range ? RangeColumns : ZoneColumns;
            for (int i = 0; i < ZoneNames.Length; i++)
            {
                // All three ovens share one label set, since they always show the same kind of
                // offset.
                this.lfOffsetLabels[i].Text = this.rtOffsetLabels[i].Text = this.rrOffsetLabels[i].Text = range ? RangeNames[i] : ZoneNames[i];
            }
            this.LoadOvenOffsets(this.envData.LFOvenTempOffset, this.lfOffsetUpDowns);
            this.LoadOvenOffsets(this.envData.RTOvenTempOffset, this.rtOffsetUpDowns);
            this.LoadOvenOffsets(this.envData.RROvenTempOffset, this.rrOffsetUpDowns);
        }

        /// <summary>
        /// Loads row 0's shown offsets of one oven table into its five controls.
        /// </summary>
        private void LoadOvenOffsets(DataTable table, NumericUpDown[] upDowns)
        {
            // A table with no row leaves the controls as they are. Hidden ovens are loaded too,
            // but their values are never saved.
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < upDowns.Length; i++)
                {
                    this.SetNumericUpDown(upDowns[i], table.Rows[0][this.shownColumns[i]]);
                }
            }
        }

        /// <summary>
        /// An empty column, or a value outside the control's Minimum..Maximum, throws; the
        /// control then keeps 0.
        /// </summary>
        private void SetNumericUpDown(NumericUpDown numUpDown, object newValue)
        {
            try
            {
                // A DBNull throws InvalidCastException and a value past Minimum or Maximum throws
                // ArgumentOutOfRangeException. Either way the control keeps its current value. For
                // example, 150 read into an oven control (range −100 to 100) is dropped.
                numUpDown.Value = Convert.ToDecimal(newValue);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The status window reads row 0 of every oven table, and one missing row stops it from
        /// reading the rest, so a table without a row gets one with all offsets 0. A named oven's
        /// shown offsets are then written into it; the other set of offsets keeps its values.
        /// </summary>
        private void SaveOvenOffsets(DataTable table, NumericUpDown[] upDowns, bool ovenShown)
        {
            DataRow row;
            // Only row 0 is read or written. Any later rows are left untouched.
            if (table.Rows.Count > 0)
            {
                row = table.Rows[0];
            }
            else
            {
                // Both sets of five columns get 0 before the row is added, so the set that is not
                // shown is never left null.
                row = table.NewRow();
                for (int i = 0; i < ZoneColumns.Length; i++)
                {
                    row[ZoneColumns[i]] = 0;
                    row[RangeColumns[i]] = 0;
                }
                table.Rows.Add(row);
            }

            // An unnamed oven still gets its row, but its values are not touched.
            if (ovenShown)
            {
                for (int i = 0; i < upDowns.Length; i++)
                {
                    // The (int) cast truncates toward zero. The oven controls have no decimal
                    // places, so they only hold whole numbers.
                    row[this.shownColumns[i]] = (int)upDowns[i].Value;
                }
            }
        }

        /// <summary>
        /// Keeps the shown oven offsets in their rows and shows the set that the new choice
        /// applies. While the constructor loads the file nothing is shown yet.
        /// </summary>
        private void offsetByZoneCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Skips the events raised while the constructor is still loading.
            if (this.shownColumns != null)
            {
                // Saving must come before ShowOvenOffsets: shownColumns still names the set on
                // screen, so the values go back to the columns they came from. Reversing the order
                // would write them into the newly chosen set.
                this.SaveOvenOffsets(this.envData.LFOvenTempOffset, this.lfOffsetUpDowns, this.lfOvenShown);
                this.SaveOvenOffsets(this.envData.RTOvenTempOffset, this.rtOffsetUpDowns, this.rtOvenShown);
                this.SaveOvenOffsets(this.envData.RROvenTempOffset, this.rrOffsetUpDowns, this.rrOvenShown);
                // Reloads the other set and relabels the controls to match the new Checked value.
                this.ShowOvenOffsets();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called from the finalizer (disposing false), managed components are left alone.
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
            this.envOffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.vacOffsetGroupBox = new System.Windows.Forms.GroupBox();
            this.lfOvenGroupBox = new System.Windows.Forms.GroupBox();
            this.rtOvenGroupBox = new System.Windows.Forms.GroupBox();
            this.rrOvenGroupBox = new System.Windows.Forms.GroupBox();
            this.pressureOffsetLabel = new System.Windows.Forms.Label();
            this.moistureOffsetLabel = new System.Windows.Forms.Label();
            this.oxygenOffsetLabel = new System.Windows.Forms.Label();
            this.heliumOffsetLabel = new System.Windows.Forms.Label();
            this.lfVacOffsetLabel = new System.Windows.Forms.Label();
            this.rtVacOffsetLabel = new System.Windows.Forms.Label();
            this.rrVacOffsetLabel = new System.Windows.Forms.Label();
            this.lfOffset1Label = new System.Windows.Forms.Label();
            this.lfOffset2Label = new System.Windows.Forms.Label();
            this.lfOffset3Label = new System.Windows.Forms.Label();
            this.lfOffset4Label = new System.Windows.Forms.Label();
            this.lfOffset5Label = new System.Windows.Forms.Label();
            this.rtOffset1Label = new System.Windows.Forms.Label();
            this.rtOffset2Label = new System.Windows.Forms.Label();
            this.rtOffset3Label = new System.Windows.Forms.Label();
            this.rtOffset4Label = new System.Windows.Forms.Label();
            this.rtOffset5Label = new System.Windows.Forms.Label();
            this.rrOffset1Label = new System.Windows.Forms.Label();
            this.rrOffset2Label = new System.Windows.Forms.Label();
            this.rrOffset3Label = new System.Windows.Forms.Label();
            this.rrOffset4Label = new System.Windows.Forms.Label();
            this.rrOffset5Label = new System.Windows.Forms.Label();
            this.pressureOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.moistureOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.lfVacOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.rtVacOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.rrVacOffsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.lfOffset1UpDown = new System.Windows.Forms.NumericUpDown();
            this.lfOffset2UpDown = new System.Windows.Forms.NumericUpDown();
            this.lfOffset3UpDown = new System.Windows.Forms.NumericUpDown();
            this.lfOffset4UpDown = new System.Windows.Forms.NumericUpDown();
            this.lfOffset5UpDown = new System.Windows.Forms.NumericUpDown();
            this.rtOffset1UpDown = new System.Windows.Forms.NumericUpDown();
            this.rtOffset2UpDown = new System.Windows.Forms.NumericUpDown();
            this.rtOffset3UpDown = new System.Windows.Forms.NumericUpDown();
            this.rtOffset4UpDown = new System.Windows.Forms.NumericUpDown();
            this.rtOffset5UpDown = new System.Windows.Forms.NumericUpDown();
            this.rrOffset1UpDown = new System.Windows.Forms.NumericUpDown();
            this.rrOffset2UpDown = new System.Windows.Forms.NumericUpDown();
            this.rrOffset3UpDown = new System.Windows.Forms.NumericUpDown();
            this.rrOffset4UpDown = new System.Windows.Forms.NumericUpDown();
            this.rrOffset5UpDown = new System.Windows.Forms.NumericUpDown();
            this.offsetByZoneCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.envOffsetGroupBox.SuspendLayout();
            this.vacOffsetGroupBox.SuspendLayout();
            this.lfOvenGroupBox.SuspendLayout();
            this.rtOvenGroupBox.SuspendLayout();
            this.rrOvenGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moistureOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfVacOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtVacOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrVacOffsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset1UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset4UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset5UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset1UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset4UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset5UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset1UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset3UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset4UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset5UpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // envOffsetGroupBox
            // 
            this.envOffsetGroupBox.Controls.Add(this.pressureOffsetLabel);
            this.envOffsetGroupBox.Controls.Add(this.pressureOffsetUpDown);
            this.envOffsetGroupBox.Controls.Add(this.moistureOffsetLabel);
            this.envOffsetGroupBox.Controls.Add(this.moistureOffsetUpDown);
            this.envOffsetGroupBox.Controls.Add(this.oxygenOffsetLabel);
            this.envOffsetGroupBox.Controls.Add(this.oxygenOffsetUpDown);
            this.envOffsetGroupBox.Controls.Add(this.heliumOffsetLabel);
            this.envOffsetGroupBox.Controls.Add(this.heliumOffsetUpDown);
            this.envOffsetGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.envOffsetGroupBox.Location = new System.Drawing.Point(12, 12);
            this.envOffsetGroupBox.Name = "envOffsetGroupBox";
            this.envOffsetGroupBox.Size = new System.Drawing.Size(290, 160);
            this.envOffsetGroupBox.TabIndex = 8;
            this.envOffsetGroupBox.TabStop = false;
            this.envOffsetGroupBox.Text = "Environment Offsets";
            // 
            // pressureOffsetLabel
            // 
            this.pressureOffsetLabel.Location = new System.Drawing.Point(14, 28);
            this.pressureOffsetLabel.Name = "pressureOffsetLabel";
            this.pressureOffsetLabel.Size = new System.Drawing.Size(150, 20);
            this.pressureOffsetLabel.TabIndex = 0;
            this.pressureOffsetLabel.Text = "Pressure Offset";
            // 
            // pressureOffsetUpDown
            // 
            this.pressureOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.pressureOffsetUpDown.DecimalPlaces = 2;
            this.pressureOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.pressureOffsetUpDown.Location = new System.Drawing.Point(170, 26);
            this.pressureOffsetUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.pressureOffsetUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.pressureOffsetUpDown.Name = "pressureOffsetUpDown";
            this.pressureOffsetUpDown.Size = new System.Drawing.Size(100, 21);
            this.pressureOffsetUpDown.TabIndex = 1;
            // 
            // moistureOffsetLabel
            // 
            this.moistureOffsetLabel.Location = new System.Drawing.Point(14, 60);
            this.moistureOffsetLabel.Name = "moistureOffsetLabel";
            this.moistureOffsetLabel.Size = new System.Drawing.Size(150, 20);
            this.moistureOffsetLabel.TabIndex = 2;
            this.moistureOffsetLabel.Text = "Moisture Offset";
            // 
            // moistureOffsetUpDown
            // 
            this.moistureOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.moistureOffsetUpDown.DecimalPlaces = 2;
            this.moistureOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.moistureOffsetUpDown.Location = new System.Drawing.Point(170, 58);
            this.moistureOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.moistureOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.moistureOffsetUpDown.Name = "moistureOffsetUpDown";
            this.moistureOffsetUpDown.Size = new System.Drawing.Size(100, 21);
            this.moistureOffsetUpDown.TabIndex = 3;
            // 
            // oxygenOffsetLabel
            // 
            this.oxygenOffsetLabel.Location = new System.Drawing.Point(14, 92);
            this.oxygenOffsetLabel.Name = "oxygenOffsetLabel";
            this.oxygenOffsetLabel.Size = new System.Drawing.Size(150, 20);
            this.oxygenOffsetLabel.TabIndex = 4;
            this.oxygenOffsetLabel.Text = "Oxygen Offset";
            // 
            // oxygenOffsetUpDown
            // 
            this.oxygenOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenOffsetUpDown.DecimalPlaces = 2;
            this.oxygenOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.oxygenOffsetUpDown.Location = new System.Drawing.Point(170, 90);
            this.oxygenOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.oxygenOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.oxygenOffsetUpDown.Name = "oxygenOffsetUpDown";
            this.oxygenOffsetUpDown.Size = new System.Drawing.Size(100, 21);
            this.oxygenOffsetUpDown.TabIndex = 5;
            // 
            // heliumOffsetLabel
            // 
            this.heliumOffsetLabel.Location = new System.Drawing.Point(14, 124);
            this.heliumOffsetLabel.Name = "heliumOffsetLabel";
            this.heliumOffsetLabel.Size = new System.Drawing.Size(150, 20);
            this.heliumOffsetLabel.TabIndex = 6;
            this.heliumOffsetLabel.Text = "Helium Offset";
            // 
            // heliumOffsetUpDown
            // 
            this.heliumOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.heliumOffsetUpDown.DecimalPlaces = 2;
            this.heliumOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heliumOffsetUpDown.Location = new System.Drawing.Point(170, 122);
            this.heliumOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.heliumOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.heliumOffsetUpDown.Name = "heliumOffsetUpDown";
            this.heliumOffsetUpDown.Size = new System.Drawing.Size(100, 21);
            this.heliumOffsetUpDown.TabIndex = 7;
            // 
            // vacOffsetGroupBox
            // 
            this.vacOffsetGroupBox.Controls.Add(this.lfVacOffsetLabel);
            this.vacOffsetGroupBox.Controls.Add(this.lfVacOffsetUpDown);
            this.vacOffsetGroupBox.Controls.Add(this.rtVacOffsetLabel);
            this.vacOffsetGroupBox.Controls.Add(this.rtVacOffsetUpDown);
            this.vacOffsetGroupBox.Controls.Add(this.rrVacOffsetLabel);
            this.vacOffsetGroupBox.Controls.Add(this.rrVacOffsetUpDown);
            this.vacOffsetGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacOffsetGroupBox.Location = new System.Drawing.Point(314, 12);
            this.vacOffsetGroupBox.Name = "vacOffsetGroupBox";
            this.vacOffsetGroupBox.Size = new System.Drawing.Size(290, 160);
            this.vacOffsetGroupBox.TabIndex = 15;
            this.vacOffsetGroupBox.TabStop = false;
            this.vacOffsetGroupBox.Text = "Chamber Vacuum Pressure Offsets";
            // 
            // lfVacOffsetLabel
            // 
            this.lfVacOffsetLabel.Location = new System.Drawing.Point(14, 28);
            this.lfVacOffsetLabel.Name = "lfVacOffsetLabel";
            this.lfVacOffsetLabel.Size = new System.Drawing.Size(140, 20);
            this.lfVacOffsetLabel.TabIndex = 9;
            this.lfVacOffsetLabel.Text = "Left Chamber";
            // 
            // lfVacOffsetUpDown
            // 
            this.lfVacOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfVacOffsetUpDown.DecimalPlaces = 6;
            this.lfVacOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.lfVacOffsetUpDown.Location = new System.Drawing.Point(160, 26);
            this.lfVacOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfVacOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfVacOffsetUpDown.Name = "lfVacOffsetUpDown";
            this.lfVacOffsetUpDown.Size = new System.Drawing.Size(110, 21);
            this.lfVacOffsetUpDown.TabIndex = 10;
            // 
            // rtVacOffsetLabel
            // 
            this.rtVacOffsetLabel.Location = new System.Drawing.Point(14, 60);
            this.rtVacOffsetLabel.Name = "rtVacOffsetLabel";
            this.rtVacOffsetLabel.Size = new System.Drawing.Size(140, 20);
            this.rtVacOffsetLabel.TabIndex = 11;
            this.rtVacOffsetLabel.Text = "Right Chamber";
            // 
            // rtVacOffsetUpDown
            // 
            this.rtVacOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtVacOffsetUpDown.DecimalPlaces = 6;
            this.rtVacOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.rtVacOffsetUpDown.Location = new System.Drawing.Point(160, 58);
            this.rtVacOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtVacOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtVacOffsetUpDown.Name = "rtVacOffsetUpDown";
            this.rtVacOffsetUpDown.Size = new System.Drawing.Size(110, 21);
            this.rtVacOffsetUpDown.TabIndex = 12;
            // 
            // rrVacOffsetLabel
            // 
            this.rrVacOffsetLabel.Location = new System.Drawing.Point(14, 92);
            this.rrVacOffsetLabel.Name = "rrVacOffsetLabel";
            this.rrVacOffsetLabel.Size = new System.Drawing.Size(140, 20);
            this.rrVacOffsetLabel.TabIndex = 13;
            this.rrVacOffsetLabel.Text = "Rear Chamber";
            // 
            // rrVacOffsetUpDown
            // 
            this.rrVacOffsetUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrVacOffsetUpDown.DecimalPlaces = 6;
            this.rrVacOffsetUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.rrVacOffsetUpDown.Location = new System.Drawing.Point(160, 90);
            this.rrVacOffsetUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrVacOffsetUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrVacOffsetUpDown.Name = "rrVacOffsetUpDown";
            this.rrVacOffsetUpDown.Size = new System.Drawing.Size(110, 21);
            this.rrVacOffsetUpDown.TabIndex = 14;
            // 
            // lfOvenGroupBox
            // 
            this.lfOvenGroupBox.Controls.Add(this.lfOffset1Label);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset1UpDown);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset2Label);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset2UpDown);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset3Label);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset3UpDown);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset4Label);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset4UpDown);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset5Label);
            this.lfOvenGroupBox.Controls.Add(this.lfOffset5UpDown);
            this.lfOvenGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lfOvenGroupBox.Location = new System.Drawing.Point(12, 216);
            this.lfOvenGroupBox.Name = "lfOvenGroupBox";
            this.lfOvenGroupBox.Size = new System.Drawing.Size(196, 190);
            this.lfOvenGroupBox.TabIndex = 26;
            this.lfOvenGroupBox.TabStop = false;
            this.lfOvenGroupBox.Text = "Oven Temperature Offsets";
            // 
            // lfOffset1Label
            // 
            this.lfOffset1Label.Location = new System.Drawing.Point(14, 28);
            this.lfOffset1Label.Name = "lfOffset1Label";
            this.lfOffset1Label.Size = new System.Drawing.Size(90, 20);
            this.lfOffset1Label.TabIndex = 16;
            this.lfOffset1Label.Text = "Zone 1";
            // 
            // lfOffset1UpDown
            // 
            this.lfOffset1UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfOffset1UpDown.Location = new System.Drawing.Point(110, 26);
            this.lfOffset1UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfOffset1UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfOffset1UpDown.Name = "lfOffset1UpDown";
            this.lfOffset1UpDown.Size = new System.Drawing.Size(66, 21);
            this.lfOffset1UpDown.TabIndex = 17;
            // 
            // lfOffset2Label
            // 
            this.lfOffset2Label.Location = new System.Drawing.Point(14, 60);
            this.lfOffset2Label.Name = "lfOffset2Label";
            this.lfOffset2Label.Size = new System.Drawing.Size(90, 20);
            this.lfOffset2Label.TabIndex = 18;
            this.lfOffset2Label.Text = "Zone 2";
            // 
            // lfOffset2UpDown
            // 
            this.lfOffset2UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfOffset2UpDown.Location = new System.Drawing.Point(110, 58);
            this.lfOffset2UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfOffset2UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfOffset2UpDown.Name = "lfOffset2UpDown";
            this.lfOffset2UpDown.Size = new System.Drawing.Size(66, 21);
            this.lfOffset2UpDown.TabIndex = 19;
            // 
            // lfOffset3Label
            // 
            this.lfOffset3Label.Location = new System.Drawing.Point(14, 92);
            this.lfOffset3Label.Name = "lfOffset3Label";
            this.lfOffset3Label.Size = new System.Drawing.Size(90, 20);
            this.lfOffset3Label.TabIndex = 20;
            this.lfOffset3Label.Text = "Zone 3";
            // 
            // lfOffset3UpDown
            // 
            this.lfOffset3UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfOffset3UpDown.Location = new System.Drawing.Point(110, 90);
            this.lfOffset3UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfOffset3UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfOffset3UpDown.Name = "lfOffset3UpDown";
            this.lfOffset3UpDown.Size = new System.Drawing.Size(66, 21);
            this.lfOffset3UpDown.TabIndex = 21;
            // 
            // lfOffset4Label
            // 
            this.lfOffset4Label.Location = new System.Drawing.Point(14, 124);
            this.lfOffset4Label.Name = "lfOffset4Label";
            this.lfOffset4Label.Size = new System.Drawing.Size(90, 20);
            this.lfOffset4Label.TabIndex = 22;
            this.lfOffset4Label.Text = "Zone 4";
            // 
            // lfOffset4UpDown
            // 
            this.lfOffset4UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfOffset4UpDown.Location = new System.Drawing.Point(110, 122);
            this.lfOffset4UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfOffset4UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfOffset4UpDown.Name = "lfOffset4UpDown";
            this.lfOffset4UpDown.Size = new System.Drawing.Size(66, 21);
            this.lfOffset4UpDown.TabIndex = 23;
            // 
            // lfOffset5Label
            // 
            this.lfOffset5Label.Location = new System.Drawing.Point(14, 156);
            this.lfOffset5Label.Name = "lfOffset5Label";
            this.lfOffset5Label.Size = new System.Drawing.Size(90, 20);
            this.lfOffset5Label.TabIndex = 24;
            this.lfOffset5Label.Text = "Zone 5";
            // 
            // lfOffset5UpDown
            // 
            this.lfOffset5UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.lfOffset5UpDown.Location = new System.Drawing.Point(110, 154);
            this.lfOffset5UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lfOffset5UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lfOffset5UpDown.Name = "lfOffset5UpDown";
            this.lfOffset5UpDown.Size = new System.Drawing.Size(66, 21);
            this.lfOffset5UpDown.TabIndex = 25;
            // 
            // rtOvenGroupBox
            // 
            this.rtOvenGroupBox.Controls.Add(this.rtOffset1Label);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset1UpDown);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset2Label);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset2UpDown);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset3Label);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset3UpDown);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset4Label);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset4UpDown);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset5Label);
            this.rtOvenGroupBox.Controls.Add(this.rtOffset5UpDown);
            this.rtOvenGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtOvenGroupBox.Location = new System.Drawing.Point(210, 216);
            this.rtOvenGroupBox.Name = "rtOvenGroupBox";
            this.rtOvenGroupBox.Size = new System.Drawing.Size(196, 190);
            this.rtOvenGroupBox.TabIndex = 37;
            this.rtOvenGroupBox.TabStop = false;
            this.rtOvenGroupBox.Text = "Oven Temperature Offsets";
            // 
            // rtOffset1Label
            // 
            this.rtOffset1Label.Location = new System.Drawing.Point(14, 28);
            this.rtOffset1Label.Name = "rtOffset1Label";
            this.rtOffset1Label.Size = new System.Drawing.Size(90, 20);
            this.rtOffset1Label.TabIndex = 27;
            this.rtOffset1Label.Text = "Zone 1";
            // 
            // rtOffset1UpDown
            // 
            this.rtOffset1UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtOffset1UpDown.Location = new System.Drawing.Point(110, 26);
            this.rtOffset1UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtOffset1UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtOffset1UpDown.Name = "rtOffset1UpDown";
            this.rtOffset1UpDown.Size = new System.Drawing.Size(66, 21);
            this.rtOffset1UpDown.TabIndex = 28;
            // 
            // rtOffset2Label
            // 
            this.rtOffset2Label.Location = new System.Drawing.Point(14, 60);
            this.rtOffset2Label.Name = "rtOffset2Label";
            this.rtOffset2Label.Size = new System.Drawing.Size(90, 20);
            this.rtOffset2Label.TabIndex = 29;
            this.rtOffset2Label.Text = "Zone 2";
            // 
            // rtOffset2UpDown
            // 
            this.rtOffset2UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtOffset2UpDown.Location = new System.Drawing.Point(110, 58);
            this.rtOffset2UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtOffset2UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtOffset2UpDown.Name = "rtOffset2UpDown";
            this.rtOffset2UpDown.Size = new System.Drawing.Size(66, 21);
            this.rtOffset2UpDown.TabIndex = 30;
            // 
            // rtOffset3Label
            // 
            this.rtOffset3Label.Location = new System.Drawing.Point(14, 92);
            this.rtOffset3Label.Name = "rtOffset3Label";
            this.rtOffset3Label.Size = new System.Drawing.Size(90, 20);
            this.rtOffset3Label.TabIndex = 31;
            this.rtOffset3Label.Text = "Zone 3";
            // 
            // rtOffset3UpDown
            // 
            this.rtOffset3UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtOffset3UpDown.Location = new System.Drawing.Point(110, 90);
            this.rtOffset3UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtOffset3UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtOffset3UpDown.Name = "rtOffset3UpDown";
            this.rtOffset3UpDown.Size = new System.Drawing.Size(66, 21);
            this.rtOffset3UpDown.TabIndex = 32;
            // 
            // rtOffset4Label
            // 
            this.rtOffset4Label.Location = new System.Drawing.Point(14, 124);
            this.rtOffset4Label.Name = "rtOffset4Label";
            this.rtOffset4Label.Size = new System.Drawing.Size(90, 20);
            this.rtOffset4Label.TabIndex = 33;
            this.rtOffset4Label.Text = "Zone 4";
            // 
            // rtOffset4UpDown
            // 
            this.rtOffset4UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtOffset4UpDown.Location = new System.Drawing.Point(110, 122);
            this.rtOffset4UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtOffset4UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtOffset4UpDown.Name = "rtOffset4UpDown";
            this.rtOffset4UpDown.Size = new System.Drawing.Size(66, 21);
            this.rtOffset4UpDown.TabIndex = 34;
            // 
            // rtOffset5Label
            // 
            this.rtOffset5Label.Location = new System.Drawing.Point(14, 156);
            this.rtOffset5Label.Name = "rtOffset5Label";
            this.rtOffset5Label.Size = new System.Drawing.Size(90, 20);
            this.rtOffset5Label.TabIndex = 35;
            this.rtOffset5Label.Text = "Zone 5";
            // 
            // rtOffset5UpDown
            // 
            this.rtOffset5UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rtOffset5UpDown.Location = new System.Drawing.Point(110, 154);
            this.rtOffset5UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rtOffset5UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rtOffset5UpDown.Name = "rtOffset5UpDown";
            this.rtOffset5UpDown.Size = new System.Drawing.Size(66, 21);
            this.rtOffset5UpDown.TabIndex = 36;
            // 
            // rrOvenGroupBox
            // 
            this.rrOvenGroupBox.Controls.Add(this.rrOffset1Label);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset1UpDown);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset2Label);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset2UpDown);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset3Label);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset3UpDown);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset4Label);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset4UpDown);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset5Label);
            this.rrOvenGroupBox.Controls.Add(this.rrOffset5UpDown);
            this.rrOvenGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rrOvenGroupBox.Location = new System.Drawing.Point(408, 216);
            this.rrOvenGroupBox.Name = "rrOvenGroupBox";
            this.rrOvenGroupBox.Size = new System.Drawing.Size(196, 190);
            this.rrOvenGroupBox.TabIndex = 48;
            this.rrOvenGroupBox.TabStop = false;
            this.rrOvenGroupBox.Text = "Oven Temperature Offsets";
            // 
            // rrOffset1Label
            // 
            this.rrOffset1Label.Location = new System.Drawing.Point(14, 28);
            this.rrOffset1Label.Name = "rrOffset1Label";
            this.rrOffset1Label.Size = new System.Drawing.Size(90, 20);
            this.rrOffset1Label.TabIndex = 38;
            this.rrOffset1Label.Text = "Zone 1";
            // 
            // rrOffset1UpDown
            // 
            this.rrOffset1UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrOffset1UpDown.Location = new System.Drawing.Point(110, 26);
            this.rrOffset1UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrOffset1UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrOffset1UpDown.Name = "rrOffset1UpDown";
            this.rrOffset1UpDown.Size = new System.Drawing.Size(66, 21);
            this.rrOffset1UpDown.TabIndex = 39;
            // 
            // rrOffset2Label
            // 
            this.rrOffset2Label.Location = new System.Drawing.Point(14, 60);
            this.rrOffset2Label.Name = "rrOffset2Label";
            this.rrOffset2Label.Size = new System.Drawing.Size(90, 20);
            this.rrOffset2Label.TabIndex = 40;
            this.rrOffset2Label.Text = "Zone 2";
            // 
            // rrOffset2UpDown
            // 
            this.rrOffset2UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrOffset2UpDown.Location = new System.Drawing.Point(110, 58);
            this.rrOffset2UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrOffset2UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrOffset2UpDown.Name = "rrOffset2UpDown";
            this.rrOffset2UpDown.Size = new System.Drawing.Size(66, 21);
            this.rrOffset2UpDown.TabIndex = 41;
            // 
            // rrOffset3Label
            // 
            this.rrOffset3Label.Location = new System.Drawing.Point(14, 92);
            this.rrOffset3Label.Name = "rrOffset3Label";
            this.rrOffset3Label.Size = new System.Drawing.Size(90, 20);
            this.rrOffset3Label.TabIndex = 42;
            this.rrOffset3Label.Text = "Zone 3";
            // 
            // rrOffset3UpDown
            // 
            this.rrOffset3UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrOffset3UpDown.Location = new System.Drawing.Point(110, 90);
            this.rrOffset3UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrOffset3UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrOffset3UpDown.Name = "rrOffset3UpDown";
            this.rrOffset3UpDown.Size = new System.Drawing.Size(66, 21);
            this.rrOffset3UpDown.TabIndex = 43;
            // 
            // rrOffset4Label
            // 
            this.rrOffset4Label.Location = new System.Drawing.Point(14, 124);
            this.rrOffset4Label.Name = "rrOffset4Label";
            this.rrOffset4Label.Size = new System.Drawing.Size(90, 20);
            this.rrOffset4Label.TabIndex = 44;
            this.rrOffset4Label.Text = "Zone 4";
            // 
            // rrOffset4UpDown
            // 
            this.rrOffset4UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrOffset4UpDown.Location = new System.Drawing.Point(110, 122);
            this.rrOffset4UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrOffset4UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrOffset4UpDown.Name = "rrOffset4UpDown";
            this.rrOffset4UpDown.Size = new System.Drawing.Size(66, 21);
            this.rrOffset4UpDown.TabIndex = 45;
            // 
            // rrOffset5Label
            // 
            this.rrOffset5Label.Location = new System.Drawing.Point(14, 156);
            this.rrOffset5Label.Name = "rrOffset5Label";
            this.rrOffset5Label.Size = new System.Drawing.Size(90, 20);
            this.rrOffset5Label.TabIndex = 46;
            this.rrOffset5Label.Text = "Zone 5";
            // 
            // rrOffset5UpDown
            // 
            this.rrOffset5UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.rrOffset5UpDown.Location = new System.Drawing.Point(110, 154);
            this.rrOffset5UpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rrOffset5UpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.rrOffset5UpDown.Name = "rrOffset5UpDown";
            this.rrOffset5UpDown.Size = new System.Drawing.Size(66, 21);
            this.rrOffset5UpDown.TabIndex = 47;
            // 
            // offsetByZoneCheckBox
            // 
            this.offsetByZoneCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.offsetByZoneCheckBox.Location = new System.Drawing.Point(14, 184);
            this.offsetByZoneCheckBox.Name = "offsetByZoneCheckBox";
            this.offsetByZoneCheckBox.Size = new System.Drawing.Size(300, 22);
            this.offsetByZoneCheckBox.TabIndex = 0;
            this.offsetByZoneCheckBox.Text = "Temperature Offset By Zone";
            this.offsetByZoneCheckBox.CheckedChanged += new System.EventHandler(this.offsetByZoneCheckBox_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(440, 420);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(527, 420);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 26);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // EnvironmentCalibrationForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(616, 460);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.offsetByZoneCheckBox);
            this.Controls.Add(this.rrOvenGroupBox);
            this.Controls.Add(this.rtOvenGroupBox);
            this.Controls.Add(this.lfOvenGroupBox);
            this.Controls.Add(this.vacOffsetGroupBox);
            this.Controls.Add(this.envOffsetGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvironmentCalibrationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Environment Calibration";
            this.envOffsetGroupBox.ResumeLayout(false);
            this.vacOffsetGroupBox.ResumeLayout(false);
            this.lfOvenGroupBox.ResumeLayout(false);
            this.rtOvenGroupBox.ResumeLayout(false);
            this.rrOvenGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pressureOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moistureOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfVacOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtVacOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrVacOffsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset1UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset4UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lfOffset5UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset1UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset4UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtOffset5UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset1UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset3UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset4UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rrOffset5UpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Writes every offset into row 0 of its table, adding the row where a table has none,
        /// and saves the file. If anything throws, the file is not written and the dialog stays
        /// open.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // All steps share one try, so a failure at any of them skips WriteXml and leaves
            // DialogResult unset.
            try
            {
                // A new row is added only once every column has a value, since none allows nulls.
                EnvCalibrationDS.EnvironmentOffsetRow envRow;
                // A file without this table's row, or no file at all, gives zero rows here.
                bool newEnvRow = this.envData.EnvironmentOffset.Rows.Count == 0;
                if (newEnvRow)
                {
                    envRow = this.envData.EnvironmentOffset.NewEnvironmentOffsetRow();
                }
                else
                {
                    // Row 0 is the row the constructor loaded, so its other columns carry over
                    // unchanged.
                    envRow = this.envData.EnvironmentOffset.Rows[0] as EnvCalibrationDS.EnvironmentOffsetRow;
                }

                // Each decimal control value is converted to double for the typed row.
                envRow.PressureOffset = (double)this.pressureOffsetUpDown.Value;
                envRow.MoistureOffset = (double)this.moistureOffsetUpDown.Value;
                envRow.OxygenOffset = (double)this.oxygenOffsetUpDown.Value;
                envRow.HeliumOffset = (double)this.heliumOffsetUpDown.Value;
                envRow.OffsetByZone = this.offsetByZoneCheckBox.Checked;
                envRow.LFVacPressureOffset = (double)this.lfVacOffsetUpDown.Value;
                envRow.RTVacPressureOffset = (double)this.rtVacOffsetUpDown.Value;
                envRow.RRVacPressureOffset = (double)this.rrVacOffsetUpDown.Value;
                // Added only after every column above has been filled in.
                if (newEnvRow)
                {
                    this.envData.EnvironmentOffset.Rows.Add(envRow);
                }

                // Uses the shownColumns current at OK, so the set on screen is the one written.
                // The other set keeps whatever the rows already hold.
                this.SaveOvenOffsets(this.envData.LFOvenTempOffset, this.lfOffsetUpDowns, this.lfOvenShown);
                this.SaveOvenOffsets(this.envData.RTOvenTempOffset, this.rtOffsetUpDowns, this.rtOvenShown);
                this.SaveOvenOffsets(this.envData.RROvenTempOffset, this.rrOffsetUpDowns, this.rrOvenShown);

                // Writes every table of the dataset to the file, replacing its previous contents.
                this.envData.WriteXml(EnvCalibrationXmlFilePath);
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Rows already updated stay changed in memory, so pressing OK again writes them
                // with the latest control values.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "ERROR");
            }
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // envData is dropped with the form, so the file keeps its old contents.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
