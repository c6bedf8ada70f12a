/*
 * Collects the name, cycle count, backfill and vacuum hold times and vacuum setpoint of a new
 * pump-down schedule in a modal dialog. The constructor first chooses the setpoint units from the
 * glovebox settings, then copies the selected row into the controls through SetNumericUpDown. OK
 * copies the trimmed name and the control values into private fields that the read-only properties
 * return. Cancel, by button or Escape, leaves those fields at an empty name and zeros.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalroNo
{
    /// <summary>
    /// This dialog creates a pump-down schedule. It starts from the selected schedule's values,
    /// and the public properties hold the entered values only after OK. The caller checks that
    /// the name is not in use.
    /// </summary>
    public class NewPumpDownScheduleForm : Form
    {
        private IContainer components;
        private Label scheduleLabel;
        private TextBox scheduleNameTextBox;
        private Label cyclesLabel;
        private NumericUpDown cyclesUpDown;
        private Label backfillHoldTimeLabel;
        private NumericUpDown backfillHoldTimeUpDown;
        private Label vacuumSPLabel;
        private NumericUpDown vacuumSPUpDown;
        private Label vacuumHoldTimeLabel;
        private NumericUpDown vacuumHoldTimeUpDown;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Backing fields for the read-only properties. Only okButton_Click writes them.
        /// </summary>
        private string scheduleName = string.Empty;
        private int cycles;
        private double backfillHoldTime;
        private double vacuumSP;
        private double vacuumHoldTime;

        /// <summary>
        /// With a row, the name box and the values start as that schedule's; without one (no
        /// schedule selected) the designer values stay.
        /// </summary>
        public NewPumpDownScheduleForm(string scheduleName, PumpDownScheduleDS.ScheduleRow oldRow)
        {
            this.InitializeComponent();

            // As in PumpDownAndOvenSettingsForm, only the pressure type "Bar" switches the
            // setpoint to mBar with a maximum of 1100. It must be set before a stored setpoint is
            // loaded. A missing settings file keeps torr.
            try
            {
                // Any exception from reading the settings, not only a missing file, is swallowed
                // by the empty catch below.
                GloveboxSettingsDS.SettingRow setting = GloveboxSettingsMgr.GetGloveboxSettingsRow();
                // Trim lets a padded "Bar " match, but the comparison is case-sensitive, so "bar"
                // keeps torr.
                if (setting.PressureType.Trim() == "Bar")
                {
                    this.vacuumSPLabel.Text = "Vacuum Setpoint (mBar)";
                    // A stored mBar setpoint such as 1000 exceeds the designer maximum of 800.
                    // Without this line, SetNumericUpDown would drop that value and show the
                    // designer value instead.
                    this.vacuumSPUpDown.Maximum = new decimal(1100);
                }
            }
            catch
            {
            }

            if (oldRow != null)
            {
                // The scheduleName argument is used only when a row is given. Otherwise the box
                // starts empty.
                this.scheduleNameTextBox.Text = scheduleName;
                this.SetNumericUpDown(this.cyclesUpDown, oldRow.Cycles);
                this.SetNumericUpDown(this.backfillHoldTimeUpDown, oldRow.BackfillHoldTime);
                this.SetNumericUpDown(this.vacuumSPUpDown, oldRow.VacuumSP);
                this.SetNumericUpDown(this.vacuumHoldTimeUpDown, oldRow.VacuumHoldTime);
            }
            // Selecting the prefilled name lets the first keystroke replace it.
            this.scheduleNameTextBox.SelectAll();
        }

        /// <summary>
        /// A stored value outside the control's Minimum..Maximum makes the Value setter throw;
        /// the control then keeps its designer value.
        /// </summary>
        private void SetNumericUpDown(NumericUpDown numUpDown, double newValue)
        {
            try
            {
                // Example: a stored Cycles of 25 is above cyclesUpDown's maximum of 20, so this
                // line throws and the control stays at 1. A double too large for decimal, or NaN,
                // throws in the cast and is caught the same way.
                numUpDown.Value = (decimal)newValue;
            }
            catch
            {
            }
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
        /// The ranges are those of the pump-down controls in PumpDownAndOvenSettingsForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.scheduleLabel = new System.Windows.Forms.Label();
            this.scheduleNameTextBox = new System.Windows.Forms.TextBox();
            this.cyclesLabel = new System.Windows.Forms.Label();
            this.cyclesUpDown = new System.Windows.Forms.NumericUpDown();
            this.backfillHoldTimeLabel = new System.Windows.Forms.Label();
            this.backfillHoldTimeUpDown = new System.Windows.Forms.NumericUpDown();
            this.vacuumSPLabel = new System.Windows.Forms.Label();
            this.vacuumSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.vacuumHoldTimeLabel = new System.Windows.Forms.Label();
            this.vacuumHoldTimeUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cyclesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backfillHoldTimeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacuumSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacuumHoldTimeUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // scheduleLabel
            // 
            this.scheduleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleLabel.Location = new System.Drawing.Point(14, 18);
            this.scheduleLabel.Name = "scheduleLabel";
            this.scheduleLabel.Size = new System.Drawing.Size(170, 20);
            this.scheduleLabel.TabIndex = 0;
            this.scheduleLabel.Text = "Schedule Name";
            // 
            // scheduleNameTextBox
            // 
            this.scheduleNameTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.scheduleNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scheduleNameTextBox.Location = new System.Drawing.Point(190, 16);
            this.scheduleNameTextBox.MaxLength = 24;
            this.scheduleNameTextBox.Name = "scheduleNameTextBox";
            this.scheduleNameTextBox.Size = new System.Drawing.Size(170, 21);
            this.scheduleNameTextBox.TabIndex = 1;
            // 
            // cyclesLabel
            // 
            this.cyclesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cyclesLabel.Location = new System.Drawing.Point(14, 54);
            this.cyclesLabel.Name = "cyclesLabel";
            this.cyclesLabel.Size = new System.Drawing.Size(170, 20);
            this.cyclesLabel.TabIndex = 2;
            this.cyclesLabel.Text = "Cycles";
            // 
            // cyclesUpDown
            // 
            this.cyclesUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.cyclesUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cyclesUpDown.Location = new System.Drawing.Point(190, 52);
            this.cyclesUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.cyclesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cyclesUpDown.Name = "cyclesUpDown";
            this.cyclesUpDown.Size = new System.Drawing.Size(100, 21);
            this.cyclesUpDown.TabIndex = 3;
            this.cyclesUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // backfillHoldTimeLabel
            // 
            this.backfillHoldTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backfillHoldTimeLabel.Location = new System.Drawing.Point(14, 88);
            this.backfillHoldTimeLabel.Name = "backfillHoldTimeLabel";
            this.backfillHoldTimeLabel.Size = new System.Drawing.Size(170, 20);
            this.backfillHoldTimeLabel.TabIndex = 4;
            this.backfillHoldTimeLabel.Text = "Backfill Hold Time (s)";
            // 
            // backfillHoldTimeUpDown
            // 
            this.backfillHoldTimeUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.backfillHoldTimeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backfillHoldTimeUpDown.Location = new System.Drawing.Point(190, 86);
            this.backfillHoldTimeUpDown.Maximum = new decimal(new int[] {
            8640000,
            0,
            0,
            196608});
            this.backfillHoldTimeUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.backfillHoldTimeUpDown.Name = "backfillHoldTimeUpDown";
            this.backfillHoldTimeUpDown.Size = new System.Drawing.Size(100, 21);
            this.backfillHoldTimeUpDown.TabIndex = 5;
            this.backfillHoldTimeUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // vacuumSPLabel
            // 
            this.vacuumSPLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumSPLabel.Location = new System.Drawing.Point(14, 122);
            this.vacuumSPLabel.Name = "vacuumSPLabel";
            this.vacuumSPLabel.Size = new System.Drawing.Size(170, 20);
            this.vacuumSPLabel.TabIndex = 6;
            this.vacuumSPLabel.Text = "Vacuum Setpoint (T)";
            // 
            // vacuumSPUpDown
            // 
            this.vacuumSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.vacuumSPUpDown.DecimalPlaces = 6;
            this.vacuumSPUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumSPUpDown.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.vacuumSPUpDown.Location = new System.Drawing.Point(190, 120);
            this.vacuumSPUpDown.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.vacuumSPUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.vacuumSPUpDown.Name = "vacuumSPUpDown";
            this.vacuumSPUpDown.Size = new System.Drawing.Size(100, 21);
            this.vacuumSPUpDown.TabIndex = 7;
            this.vacuumSPUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // vacuumHoldTimeLabel
            // 
            this.vacuumHoldTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumHoldTimeLabel.Location = new System.Drawing.Point(14, 156);
            this.vacuumHoldTimeLabel.Name = "vacuumHoldTimeLabel";
            this.vacuumHoldTimeLabel.Size = new System.Drawing.Size(170, 20);
            this.vacuumHoldTimeLabel.TabIndex = 8;
            this.vacuumHoldTimeLabel.Text = "Vacuum Hold Time (s)";
            // 
            // vacuumHoldTimeUpDown
            // 
            this.vacuumHoldTimeUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.vacuumHoldTimeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vacuumHoldTimeUpDown.Location = new System.Drawing.Point(190, 154);
            this.vacuumHoldTimeUpDown.Maximum = new decimal(new int[] {
            8640000,
            0,
            0,
            196608});
            this.vacuumHoldTimeUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.vacuumHoldTimeUpDown.Name = "vacuumHoldTimeUpDown";
            this.vacuumHoldTimeUpDown.Size = new System.Drawing.Size(100, 21);
            this.vacuumHoldTimeUpDown.TabIndex = 9;
            this.vacuumHoldTimeUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(196, 196);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 26);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(283, 196);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 26);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // NewPumpDownScheduleForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(376, 236);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.vacuumHoldTimeUpDown);
            this.Controls.Add(this.vacuumHoldTimeLabel);
            this.Controls.Add(this.vacuumSPUpDown);
            this.Controls.Add(this.vacuumSPLabel);
            this.Controls.Add(this.backfillHoldTimeUpDown);
            this.Controls.Add(this.backfillHoldTimeLabel);
            this.Controls.Add(this.cyclesUpDown);
            this.Controls.Add(this.cyclesLabel);
            this.Controls.Add(this.scheduleNameTextBox);
            this.Controls.Add(this.scheduleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPumpDownScheduleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Pump Down Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.cyclesUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backfillHoldTimeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacuumSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacuumHoldTimeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Implementation

        public string ScheduleName
        {
            get
            {
                return this.scheduleName;
            }
        }

        public int Cycles
        {
            get
            {
                return this.cycles;
            }
        }

        public double BackfillHoldTime
        {
            get
            {
                return this.backfillHoldTime;
            }
        }

        public double VacuumSP
        {
            get
            {
                return this.vacuumSP;
            }
        }

        public double VacuumHoldTime
        {
            get
            {
                return this.vacuumHoldTime;
            }
        }
        #endregion

        /// <summary>
        /// The name is trimmed; an empty name keeps the dialog open. Otherwise the values are
        /// saved and the dialog closes with OK.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            string name = this.scheduleNameTextBox.Text.Trim();

            // A name of only spaces is empty after Trim, so it is rejected too.
            if (name == string.Empty)
            {
                MessageBox.Show("Please enter a schedule name.", "ERROR");
                this.scheduleNameTextBox.Focus();
                return;
            }

            this.scheduleName = name;
            // The (int) cast truncates any fractional part toward zero.
            this.cycles = (int)this.cyclesUpDown.Value;
            this.backfillHoldTime = (double)this.backfillHoldTimeUpDown.Value;
            // The six-decimal setpoint goes from decimal to double, so the stored value can differ
            // slightly from the displayed one.
            this.vacuumSP = (double)this.vacuumSPUpDown.Value;
            this.vacuumHoldTime = (double)this.vacuumHoldTimeUpDown.Value;
            // Setting DialogResult on a modal form closes it. The fields are filled before this
            // line, so a caller that sees OK from ShowDialog can read the properties.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The fields are not written, so the properties still return their initial empty name
            // and zeros.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
