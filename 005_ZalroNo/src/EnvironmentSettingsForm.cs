/*
 * Lets an operator edit the glovebox environment limits held in an EnvironmentSettings object that
 * the caller passes in and that this form changes directly. The constructor reads the hardware
 * flags from GloveboxSettingsMgr and uses them, with the access level, to decide which groups and
 * weld-inhibit controls are shown. It then loads the stored values through SetNumericUpDown, which
 * falls back to a default whenever a value does not fit the control's current range. While values
 * load and while the user edits, the ValueChanged handlers keep each on/off pair of setpoints
 * apart. okButton_Click copies the control values back into the same object, but only for the
 * groups that are still visible.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

#endregion

namespace ZalroNo
{
	public class EnvironmentSettingsForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Button okButton;
		private Button cancelButton;
		private Label label2;
		private Label label3;
		private Label oxygenWeldInhibitLevelLabel;
		private Label label5;
		private Label moistureAlarmLabel;
		private Label moisturePurgeOnLabel;
		private Label moisturePurgeOffLabel;
		private Label label9;
		private Label label10;
		private Label heliumOffSPLabel;
		private Label moistureWeldInhibitLevelLabel;
		private Label label13;
		private Label heliumOnSPLabel;
		private Label heliumWeldInhibitLevelLabel;
		private GroupBox oxygenGroupBox1;
		private GroupBox heliumGroupBox;
		private GroupBox envPressureGroupBox;
		private GroupBox moistureGroupBox;
		private NumericUpDown envLowLimitUpDown;
		private NumericUpDown envHighLimitUpDown;
		private NumericUpDown moisturePurgeOnSPUpDown;
		private NumericUpDown moistureAlarmLevelUpDown;
		private NumericUpDown moisturePurgeOffSPUpDown;
		private NumericUpDown moistureInhibitUpDown;
		private NumericUpDown oxygenPurgeOffSPUpDown;
		private NumericUpDown oxygenPurgeOnSPUpDown;
		private NumericUpDown oxygenAlarmLevelUpDown;
		private NumericUpDown oxygenInhibitUpDown;
		private NumericUpDown heliumFillOffSPUpDown;
		private NumericUpDown heliumFillOnSPUpDown;
		private NumericUpDown heliumInhibitUpDown;
		private NumericUpDown heliumAlarmLevelUpDown;
		internal CheckBox oxygenPurgeWithinCB;
		private NumericUpDown oxygenFillOffSPUpDown;
		private NumericUpDown oxygenFillOnSPUpDown;
		private Label oxygenFillOffSPLabel;
		private Label oxygenFillOnSPLabel;
		private NumericUpDown oxygenInhibit2UpDown;
		private NumericUpDown oxygenAlarmLevel2UpDown;
		private Label oxygenWeldInhibitLevelLabel2;
		private Label label17;
		private GroupBox oxygenGroupBox2;
		private CheckBox ckbIgnoreO2WI1;
		private CheckBox ckbIgnoreHeWI;
		private CheckBox ckbIgnoreO2WI2;
		private CheckBox ckbIgnoreMoWI;
		private CheckBox ckbDisableHe;
		/// <summary>
		/// The caller's settings object, written in place. The constructor may overwrite its
		/// moisture values, and okButton_Click writes back the edited values, so a Cancel does not
		/// undo the constructor's writes.
		/// </summary>
		private EnvironmentSettings envSettings;
		/// <summary>
		/// Read once from the glovebox settings row. It controls whether the weld-inhibit controls
		/// are shown and whether their values are written back on OK.
		/// </summary>
		private bool isWelderPresent;

		public  EnvironmentSettingsForm(EnvironmentSettings envSettings, int iAccessLevel)
		{
			// Must run first, because every control used below is created here and its
			// ValueChanged and CheckedChanged handlers are wired here.
			InitializeComponent();
			this.envSettings = envSettings;
			string strOxygenType = string.Empty;
			string strMoistureType = string.Empty; 
			bool oxygenModulePresent = false;
			bool heliumModulePresent = false;
			bool heliumDosingModule = false;
			bool oxygenDosingModule = false;

			// If reading the settings row fails, the catch hides oxygen group 1 and the helium
			// group. The module flags stay false, so the oxygen and helium loading below is
			// skipped, and the moisture type stays empty, which selects dewpoint units.
			try
			{
				// set visibility of O2 and He group boxes
				GloveboxSettingsDS.SettingRow setting = GloveboxSettingsMgr.GetGloveboxSettingsRow();
				oxygenModulePresent = setting.OxygenAnaPresent;
				heliumModulePresent = setting.HeliumAnaPresent;
				heliumDosingModule = setting.HeliumDosingPresent;
				oxygenDosingModule = setting.OxygenDosingPresent;
				strMoistureType = setting.MoistureType.Trim();

              
				if (oxygenModulePresent)
				{
					strOxygenType = setting.OxygenType.Trim();
					
				}
				isWelderPresent = setting.WelderPresent;

				// Only OLIS and SERVICE access levels see the oxygen, helium and moisture groups.
				// At any other level only the pressure group stays visible, so OK writes no oxygen
				// or helium values.
				bool showAll = (iAccessLevel == (int) GloveboxAccessLevel.OLIS) || (iAccessLevel == (int) GloveboxAccessLevel.SERVICE);

				oxygenGroupBox1.Visible = showAll ? oxygenModulePresent : false;
				oxygenGroupBox2.Visible = showAll ? oxygenModulePresent : false;
                heliumGroupBox.Visible = showAll ? heliumModulePresent : false;
 				moistureGroupBox.Visible = showAll;
                // Only the helium label text depends on the dosing module. The helium fill
                // controls stay visible either way.
                bool heFillPurge = heliumModulePresent && heliumDosingModule;
               

                heliumOnSPLabel.Text = heFillPurge ? "Fill On Setpoint" : "Purge On Setpoint";
                heliumOffSPLabel.Text = heFillPurge ? "Fill Off Setpoint" : "Purge Off Setpoint";

                // The oxygen fill setpoint controls are shown only when both the oxygen analyser
                // and the oxygen dosing module are present.
                bool oxFillPurge = oxygenModulePresent && oxygenDosingModule;

                
                oxygenFillOffSPUpDown.Visible = oxFillPurge;
                oxygenFillOnSPUpDown.Visible = oxFillPurge;
                oxygenFillOnSPLabel.Visible = oxFillPurge;
                oxygenFillOffSPLabel.Visible = oxFillPurge;

                oxygenWeldInhibitLevelLabel.Visible = isWelderPresent;
                moistureWeldInhibitLevelLabel.Visible = isWelderPresent;
                heliumWeldInhibitLevelLabel.Visible = isWelderPresent;

                oxygenWeldInhibitLevelLabel2.Visible = isWelderPresent;
                oxygenInhibitUpDown.Visible = isWelderPresent;
                oxygenInhibit2UpDown.Visible = isWelderPresent;
                moistureInhibitUpDown.Visible = isWelderPresent;
                heliumInhibitUpDown.Visible = isWelderPresent;

                ckbIgnoreHeWI.Visible = isWelderPresent;
                ckbIgnoreMoWI.Visible = isWelderPresent;
                ckbIgnoreO2WI1.Visible = isWelderPresent;
                ckbIgnoreO2WI2.Visible = isWelderPresent;
			}
			catch
			{
				oxygenGroupBox1.Visible = false;
				heliumGroupBox.Visible = false;

				MessageBox.Show("Exception Caught in EnvironmentSettingsForm");
			}

			// The high limit is loaded first, and its ValueChanged handler caps the low limit's
			// Maximum at high − 0.5. With high = 2.0 the low limit's Maximum becomes 1.5, so a
			// stored low of 1.8 throws and falls back to 1.0.
			SetNumericUpDown(envHighLimitUpDown, this.envSettings.EnvPressureHighLimit, 2.0);
			SetNumericUpDown(envLowLimitUpDown, this.envSettings.EnvPressureLowLimit, 1.0);
		
			//  Dewpoint
			bool bVolumePercent = strMoistureType == "Volume (PPM)";
			
			moistureGroupBox.Text = bVolumePercent? "Moisture ( ppm )" : "Moisture (Dewpoint °C)";


			// When the stored moisture purge data is flagged invalid, default values for the
			// selected unit are written into envSettings before anything is displayed. These
			// writes stay in the object even if the dialog is cancelled.
			if (envSettings.isMoisturePurgeInvalidData)
			{
				envSettings.MoistureAlarmLevel = (bVolumePercent ? 1019 : -30) ;
				envSettings.MoistureWeldInhibit = (bVolumePercent? 375 : -20);
				envSettings.MoisturePurgeOnSP = (bVolumePercent ? 375 : -30);
				envSettings.MoisturePurgeOffSP = (bVolumePercent ? 221 : -35);
			}
			// The unit-specific ranges are set before the values are loaded, so that
			// SetNumericUpDown checks stored values against them. Raising a Minimum above the
			// current value clamps that value, which can fire the purge pair handlers.
			moistureAlarmLevelUpDown.Maximum = bVolumePercent ? 1019 : -20;
			moistureAlarmLevelUpDown.Minimum = bVolumePercent ? 1 : -76;

			moistureInhibitUpDown.Maximum = bVolumePercent ? 1019 : -20;
			moistureInhibitUpDown.Minimum = bVolumePercent ? 1 : -76;

			moisturePurgeOnSPUpDown.Maximum = (bVolumePercent ? 1019: -20);
			moisturePurgeOnSPUpDown.Minimum = (bVolumePercent ? 2 : -75);

			moisturePurgeOffSPUpDown.Maximum = (bVolumePercent ? 1019 : -20);
			moisturePurgeOffSPUpDown.Minimum = (bVolumePercent ? 1 : -76);

			// The purge on setpoint is loaded before the off setpoint, and the handler on the on
			// setpoint limits the off setpoint to on − 1. In dewpoint mode with on = −30, the off
			// setpoint's Maximum becomes −31, so the default −35 fits.
			SetNumericUpDown(moistureInhibitUpDown, this.envSettings.MoistureWeldInhibit, bVolumePercent ? 1018 : - 30);
			SetNumericUpDown(moistureAlarmLevelUpDown, this.envSettings.MoistureAlarmLevel, bVolumePercent ? 375 : (-20));
			SetNumericUpDown(moisturePurgeOnSPUpDown, this.envSettings.MoisturePurgeOnSP, bVolumePercent ? 375 : -30);
			SetNumericUpDown(moisturePurgeOffSPUpDown, this.envSettings.MoisturePurgeOffSP, bVolumePercent ? 221 : -35);

			// Unlike the other ignore boxes, this check box has no CheckedChanged handler, so the
			// moisture inhibit control stays enabled whatever its state.
			ckbIgnoreMoWI.Checked = this.envSettings.MoistureWeldInhibitIgnore;


			// Oxygen
            if (oxygenModulePresent)
            {
                // The percent-group values and the fill setpoints are loaded for every oxygen
                // type. Which group is shown is decided below.
                SetNumericUpDown(oxygenAlarmLevel2UpDown, this.envSettings.OxygenAlarmLevel2, 15.0);
                SetNumericUpDown(oxygenFillOnSPUpDown, this.envSettings.OxygenFillOnSP, 20.0);
                SetNumericUpDown(oxygenFillOffSPUpDown, this.envSettings.OxygenFillOffSP, 25.0);
                SetNumericUpDown(oxygenInhibit2UpDown, this.envSettings.OxygenWeldInhibit2, 0.0);

                // Without a welder, the hidden second inhibit control is forced to 0.
                if (!isWelderPresent)
                {
                    SetNumericUpDown(oxygenInhibit2UpDown, 0.0, 0.0);
                }
                oxygenInhibitUpDown.Minimum = new decimal(0);


                 // This repeats the rule in oxygenFillOnSPUpDown_ValueChanged. ValueChanged does
                 // not fire when the loaded value equals the value set in InitializeComponent, so
                 // the minimum is applied here as well.
                 oxygenFillOffSPUpDown.Minimum= oxygenFillOnSPUpDown.Value + Convert.ToDecimal(0.2);
                // The "Teledyne (%)" type shows oxygen group 2 and hides group 1. Any other type
                // does the opposite, so OK writes only one group's oxygen values.
                if (strOxygenType == "Teledyne (%)")
                {
                    oxygenGroupBox1.Visible = false;

                    // The purge on setpoint is loaded first, and its handler sets the off
                    // setpoint's Maximum to on − 1. With the defaults on = 4.0 and off = 3.0 this
                    // fits, but a stored off value of 3.5 would throw and fall back to 3.0.
                    SetNumericUpDown(oxygenAlarmLevelUpDown, this.envSettings.OxygenAlarmLevel, 5.0);
                    SetNumericUpDown(oxygenPurgeOnSPUpDown, this.envSettings.OxygenPurgeOnSP, 4.0);
                    SetNumericUpDown(oxygenPurgeOffSPUpDown, this.envSettings.OxygenPurgeOffSP, 3.0);
                    SetNumericUpDown(oxygenInhibitUpDown, this.envSettings.OxygenWeldInhibit, 10.0);

                    oxygenPurgeWithinCB.Checked = this.envSettings.OxygenPurgeWithin;
                    ckbIgnoreO2WI2.Checked = this.envSettings.OxygenWeldInhibitIgnore2;

                    oxygenInhibitUpDown.Minimum = new decimal(0);
                    oxygenInhibitUpDown.Maximum = new decimal(25);

                    decimal increment = Convert.ToDecimal(0.1);

                    // A 0.1 gap is applied here from the loaded values. For example, on = 4.0 and
                    // off = 3.0 give the on setpoint a Minimum of 3.1 and the off setpoint a
                    // Maximum of 3.9. Later edits go through the purge handlers, which use a gap
                    // of 1.
                    oxygenPurgeOnSPUpDown.Minimum = oxygenPurgeOffSPUpDown.Value + increment;
                    oxygenPurgeOnSPUpDown.Maximum = new decimal(25);
                    oxygenPurgeOffSPUpDown.Maximum = oxygenPurgeOnSPUpDown.Value - increment;
                    oxygenPurgeOffSPUpDown.Minimum = increment;

                    // The chained assignments give all four controls the same 0.1 step, and the
                    // next line gives them one decimal place.
                    oxygenAlarmLevelUpDown.Increment = oxygenPurgeOnSPUpDown.Increment = oxygenPurgeOffSPUpDown.Increment = oxygenInhibitUpDown.Increment = increment;
                    oxygenAlarmLevelUpDown.DecimalPlaces = oxygenPurgeOnSPUpDown.DecimalPlaces = oxygenPurgeOffSPUpDown.DecimalPlaces = oxygenInhibitUpDown.DecimalPlaces = 1;

                    oxygenGroupBox1.Text = "Oxygen (%)";
                }
                else
                {
                    oxygenGroupBox2.Visible = false;

                    SetNumericUpDown(oxygenAlarmLevelUpDown, this.envSettings.OxygenAlarmLevel, 900.0);
                    SetNumericUpDown(oxygenPurgeOnSPUpDown, this.envSettings.OxygenPurgeOnSP, 800.0);
                    SetNumericUpDown(oxygenPurgeOffSPUpDown, this.envSettings.OxygenPurgeOffSP, 700.0);

                    SetNumericUpDown(oxygenInhibitUpDown, this.envSettings.OxygenWeldInhibit, 950.0);


                    oxygenPurgeWithinCB.Checked = this.envSettings.OxygenPurgeWithin;
                    ckbIgnoreO2WI1.Checked = this.envSettings.OxygenWeldInhibitIgnore;
                    oxygenInhibitUpDown.Minimum = new decimal(0);
                    oxygenInhibitUpDown.Maximum = new decimal(1050);
                    // In ppm mode the 1-unit gap matches the one used by the purge ValueChanged
                    // handlers.
                    oxygenPurgeOnSPUpDown.Minimum = oxygenPurgeOffSPUpDown.Value  + 1;
                    oxygenPurgeOffSPUpDown.Maximum = oxygenPurgeOnSPUpDown.Value  - 1;
                }
            }
            else
            {
                oxygenGroupBox1.Visible = oxygenGroupBox2.Visible = false;
            }

			// Helium

			if (heliumModulePresent)
			{
				// The fill off Maximum is set before the value is loaded, so the stored fill off
				// setpoint is checked against HeliumMaxPercent.
				heliumFillOffSPUpDown.Maximum = this.envSettings.HeliumMaxPercent;
			

				SetNumericUpDown(heliumAlarmLevelUpDown, this.envSettings.HeliumAlarmLevel, 15.0);

                // Loading fill on sets the fill off Minimum to on + 0.2, and loading fill off then
                // sets the fill on Maximum to off − 0.2. The defaults 20 and 25 give limits of
                // 20.2 and 24.8.
                SetNumericUpDown(heliumFillOnSPUpDown, this.envSettings.HeliumFillOnSP, 20.0);
                SetNumericUpDown(heliumFillOffSPUpDown, this.envSettings.HeliumFillOffSP, 25.0);
                SetNumericUpDown(heliumInhibitUpDown, this.envSettings.HeliumWeldInhibit, 0.0);

                // Setting Checked fires ckbIgnoreHeWI_CheckedChanged when the value changes, so a
                // stored ignore flag disables the helium inhibit controls as the form opens.
                ckbDisableHe.Checked = this.envSettings.HeliumDisabled;
                ckbIgnoreHeWI.Checked = this.envSettings.HeliumWeldInhibitIgnore;

 				if (!isWelderPresent)
				{
					SetNumericUpDown(heliumInhibitUpDown, 0.0, 0.0);
				}

				heliumInhibitUpDown.Minimum = new decimal(0);
				heliumInhibitUpDown.Maximum = new decimal(100);
			}

		}

		/// <summary>
		/// Loads a value into a control, falling back to a default. The cast can throw for NaN or
		/// an overflowing double, and the Value setter throws when the value is outside
		/// Minimum..Maximum; both are caught and the default is used. If the default is also out of
		/// range, the exception leaves the catch and reaches the caller.
		/// </summary>
		private void SetNumericUpDown(NumericUpDown numUpDown, double newValue, double defaultValue)
		{
			try
			{
				numUpDown.Value = (decimal) newValue;
			}
			catch
			{
				numUpDown.Value = (decimal) defaultValue;
			}
		}

		/// <summary>
		/// DialogResult is set only after every copy succeeds, so a failure shows a message and
		/// keeps the dialog open. Any assignments made before the failure stay in envSettings.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				envSettings.EnvPressureHighLimit = (Double) envHighLimitUpDown.Value;
				envSettings.EnvPressureLowLimit = (Double) envLowLimitUpDown.Value;

				// The moisture values are written whether or not the moisture group is visible.
				// The inhibit level is written only when a welder is present.
				envSettings.MoistureAlarmLevel = (Double) moistureAlarmLevelUpDown.Value;
				envSettings.MoisturePurgeOnSP = (Double) moisturePurgeOnSPUpDown.Value;
				envSettings.MoisturePurgeOffSP = (Double) moisturePurgeOffSPUpDown.Value;
                if (isWelderPresent)
				{
					envSettings.MoistureWeldInhibit = (Double) moistureInhibitUpDown.Value;
				}
                envSettings.MoistureWeldInhibitIgnore = ckbIgnoreMoWI.Checked;
                
                // Oxygen and helium values and flags are copied only for groups visible when OK
                // is pressed. Hidden sections keep their stored values.
                if (oxygenGroupBox1.Visible)
				{
					envSettings.OxygenPurgeWithin = oxygenPurgeWithinCB.Checked;
					envSettings.OxygenWeldInhibitIgnore = ckbIgnoreO2WI1.Checked;
					envSettings.OxygenAlarmLevel = (Double) oxygenAlarmLevelUpDown.Value;
					envSettings.OxygenPurgeOnSP = (Double) oxygenPurgeOnSPUpDown.Value;
					envSettings.OxygenPurgeOffSP = (Double) oxygenPurgeOffSPUpDown.Value;
					if (isWelderPresent)
					{
						envSettings.OxygenWeldInhibit = (Double) oxygenInhibitUpDown.Value;
					}
					envSettings.OxygenFillOnSP = (Double) oxygenFillOnSPUpDown.Value;
					envSettings.OxygenFillOffSP = (Double) oxygenFillOffSPUpDown.Value;
				}

				// The percent group holds the second alarm, inhibit and ignore flag.
				if (oxygenGroupBox2.Visible)
				{
					envSettings.OxygenWeldInhibitIgnore2 = ckbIgnoreO2WI2.Checked;
					envSettings.OxygenAlarmLevel2 = (Double) oxygenAlarmLevel2UpDown.Value;
					if (isWelderPresent)
					{
						envSettings.OxygenWeldInhibit2 = (Double) oxygenInhibit2UpDown.Value;
					}
				}

				if (heliumGroupBox.Visible)
				{
					envSettings.HeliumDisabled = ckbDisableHe.Checked;
					envSettings.HeliumWeldInhibitIgnore = ckbIgnoreHeWI.Checked;
					envSettings.HeliumAlarmLevel = (Double) heliumAlarmLevelUpDown.Value;
                    envSettings.HeliumFillOnSP = (Double)heliumFillOnSPUpDown.Value;
					envSettings.HeliumFillOffSP = (Double) heliumFillOffSPUpDown.Value;
					if (isWelderPresent)
					{
						envSettings.HeliumWeldInhibit = (Double) heliumInhibitUpDown.Value;
					}
				}

				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("Exception: {0}", ex.Message),"ERROR");
			}
		}

	
		/// <summary>
		/// The button's DialogResult property, set in InitializeComponent, already returns Cancel.
		/// This handler sets the same result.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.envPressureGroupBox = new System.Windows.Forms.GroupBox();
            this.envLowLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.envHighLimitUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.moistureGroupBox = new System.Windows.Forms.GroupBox();
            this.ckbIgnoreMoWI = new System.Windows.Forms.CheckBox();
            this.moistureInhibitUpDown = new System.Windows.Forms.NumericUpDown();
            this.moistureWeldInhibitLevelLabel = new System.Windows.Forms.Label();
            this.moisturePurgeOffSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.moisturePurgeOnSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.moistureAlarmLevelUpDown = new System.Windows.Forms.NumericUpDown();
            this.moistureAlarmLabel = new System.Windows.Forms.Label();
            this.moisturePurgeOnLabel = new System.Windows.Forms.Label();
            this.moisturePurgeOffLabel = new System.Windows.Forms.Label();
            this.oxygenGroupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbIgnoreO2WI1 = new System.Windows.Forms.CheckBox();
            this.oxygenPurgeWithinCB = new System.Windows.Forms.CheckBox();
            this.oxygenInhibitUpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenWeldInhibitLevelLabel = new System.Windows.Forms.Label();
            this.oxygenPurgeOffSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenPurgeOnSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenAlarmLevelUpDown = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.oxygenFillOnSPLabel = new System.Windows.Forms.Label();
            this.oxygenFillOffSPLabel = new System.Windows.Forms.Label();
            this.oxygenFillOnSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenFillOffSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumGroupBox = new System.Windows.Forms.GroupBox();
            this.ckbDisableHe = new System.Windows.Forms.CheckBox();
            this.ckbIgnoreHeWI = new System.Windows.Forms.CheckBox();
            this.heliumInhibitUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumWeldInhibitLevelLabel = new System.Windows.Forms.Label();
            this.heliumFillOffSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumFillOnSPUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumAlarmLevelUpDown = new System.Windows.Forms.NumericUpDown();
            this.heliumOffSPLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.heliumOnSPLabel = new System.Windows.Forms.Label();
            this.oxygenInhibit2UpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenAlarmLevel2UpDown = new System.Windows.Forms.NumericUpDown();
            this.oxygenWeldInhibitLevelLabel2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.oxygenGroupBox2 = new System.Windows.Forms.GroupBox();
            this.ckbIgnoreO2WI2 = new System.Windows.Forms.CheckBox();
            this.envPressureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.envLowLimitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.envHighLimitUpDown)).BeginInit();
            this.moistureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moistureInhibitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moisturePurgeOffSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moisturePurgeOnSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moistureAlarmLevelUpDown)).BeginInit();
            this.oxygenGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenInhibitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenPurgeOffSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenPurgeOnSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenAlarmLevelUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenFillOnSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenFillOffSPUpDown)).BeginInit();
            this.heliumGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heliumInhibitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumFillOffSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumFillOnSPUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumAlarmLevelUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenInhibit2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenAlarmLevel2UpDown)).BeginInit();
            this.oxygenGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(630, 400);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(73, 24);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(726, 400);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(73, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // envPressureGroupBox
            // 
            this.envPressureGroupBox.Controls.Add(this.envLowLimitUpDown);
            this.envPressureGroupBox.Controls.Add(this.envHighLimitUpDown);
            this.envPressureGroupBox.Controls.Add(this.label2);
            this.envPressureGroupBox.Controls.Add(this.label3);
            this.envPressureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.envPressureGroupBox.Location = new System.Drawing.Point(15, 15);
            this.envPressureGroupBox.Name = "envPressureGroupBox";
            this.envPressureGroupBox.Size = new System.Drawing.Size(268, 93);
            this.envPressureGroupBox.TabIndex = 5;
            this.envPressureGroupBox.TabStop = false;
            this.envPressureGroupBox.Text = "Env. Pressure (In of Water Column)";
            // 
            // envLowLimitUpDown
            // 
            this.envLowLimitUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.envLowLimitUpDown.DecimalPlaces = 1;
            this.envLowLimitUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.envLowLimitUpDown.Location = new System.Drawing.Point(167, 59);
            this.envLowLimitUpDown.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.envLowLimitUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147418112});
            this.envLowLimitUpDown.Name = "envLowLimitUpDown";
            this.envLowLimitUpDown.Size = new System.Drawing.Size(88, 21);
            this.envLowLimitUpDown.TabIndex = 5;
            this.envLowLimitUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.envLowLimitUpDown.ValueChanged += new System.EventHandler(this.envLowLimitUpDown_ValueChanged);
            // 
            // envHighLimitUpDown
            // 
            this.envHighLimitUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.envHighLimitUpDown.DecimalPlaces = 1;
            this.envHighLimitUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.envHighLimitUpDown.Location = new System.Drawing.Point(167, 27);
            this.envHighLimitUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            65536});
            this.envHighLimitUpDown.Name = "envHighLimitUpDown";
            this.envHighLimitUpDown.Size = new System.Drawing.Size(88, 21);
            this.envHighLimitUpDown.TabIndex = 4;
            this.envHighLimitUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.envHighLimitUpDown.ValueChanged += new System.EventHandler(this.envHighLimitUpDown_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "High Limit";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Low Limit";
            // 
            // moistureGroupBox
            // 
            this.moistureGroupBox.Controls.Add(this.ckbIgnoreMoWI);
            this.moistureGroupBox.Controls.Add(this.moistureInhibitUpDown);
            this.moistureGroupBox.Controls.Add(this.moistureWeldInhibitLevelLabel);
            this.moistureGroupBox.Controls.Add(this.moisturePurgeOffSPUpDown);
            this.moistureGroupBox.Controls.Add(this.moisturePurgeOnSPUpDown);
            this.moistureGroupBox.Controls.Add(this.moistureAlarmLevelUpDown);
            this.moistureGroupBox.Controls.Add(this.moistureAlarmLabel);
            this.moistureGroupBox.Controls.Add(this.moisturePurgeOnLabel);
            this.moistureGroupBox.Controls.Add(this.moisturePurgeOffLabel);
            this.moistureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moistureGroupBox.Location = new System.Drawing.Point(13, 114);
            this.moistureGroupBox.Name = "moistureGroupBox";
            this.moistureGroupBox.Size = new System.Drawing.Size(270, 182);
            this.moistureGroupBox.TabIndex = 6;
            this.moistureGroupBox.TabStop = false;
            this.moistureGroupBox.Text = "Moisture (Dewpoint °C)";
            // 
            // ckbIgnoreMoWI
            // 
            this.ckbIgnoreMoWI.AutoSize = true;
            this.ckbIgnoreMoWI.Location = new System.Drawing.Point(17, 154);
            this.ckbIgnoreMoWI.Name = "ckbIgnoreMoWI";
            this.ckbIgnoreMoWI.Size = new System.Drawing.Size(147, 19);
            this.ckbIgnoreMoWI.TabIndex = 51;
            this.ckbIgnoreMoWI.Text = "Ignore Weld Inhibit";
            this.ckbIgnoreMoWI.UseVisualStyleBackColor = true;
            // 
            // moistureInhibitUpDown
            // 
            this.moistureInhibitUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.moistureInhibitUpDown.Location = new System.Drawing.Point(169, 121);
            this.moistureInhibitUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.moistureInhibitUpDown.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            -2147483648});
            this.moistureInhibitUpDown.Name = "moistureInhibitUpDown";
            this.moistureInhibitUpDown.Size = new System.Drawing.Size(88, 21);
            this.moistureInhibitUpDown.TabIndex = 10;
            this.moistureInhibitUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            -2147483648});
            this.moistureInhibitUpDown.ValueChanged += new System.EventHandler(this.moistureInhibitUpDown_ValueChanged);
            // 
            // moistureWeldInhibitLevelLabel
            // 
            this.moistureWeldInhibitLevelLabel.AutoSize = true;
            this.moistureWeldInhibitLevelLabel.Location = new System.Drawing.Point(17, 123);
            this.moistureWeldInhibitLevelLabel.Name = "moistureWeldInhibitLevelLabel";
            this.moistureWeldInhibitLevelLabel.Size = new System.Drawing.Size(121, 15);
            this.moistureWeldInhibitLevelLabel.TabIndex = 9;
            this.moistureWeldInhibitLevelLabel.Text = "Weld Inhibit Level";
            // 
            // moisturePurgeOffSPUpDown
            // 
            this.moisturePurgeOffSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.moisturePurgeOffSPUpDown.Location = new System.Drawing.Point(169, 89);
            this.moisturePurgeOffSPUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.moisturePurgeOffSPUpDown.Minimum = new decimal(new int[] {
            76,
            0,
            0,
            -2147483648});
            this.moisturePurgeOffSPUpDown.Name = "moisturePurgeOffSPUpDown";
            this.moisturePurgeOffSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.moisturePurgeOffSPUpDown.TabIndex = 8;
            this.moisturePurgeOffSPUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.moisturePurgeOffSPUpDown.ValueChanged += new System.EventHandler(this.moisturePurgeOffSPUpDown_ValueChanged);
            // 
            // moisturePurgeOnSPUpDown
            // 
            this.moisturePurgeOnSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.moisturePurgeOnSPUpDown.Location = new System.Drawing.Point(169, 57);
            this.moisturePurgeOnSPUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.moisturePurgeOnSPUpDown.Minimum = new decimal(new int[] {
            76,
            0,
            0,
            -2147483648});
            this.moisturePurgeOnSPUpDown.Name = "moisturePurgeOnSPUpDown";
            this.moisturePurgeOnSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.moisturePurgeOnSPUpDown.TabIndex = 7;
            this.moisturePurgeOnSPUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.moisturePurgeOnSPUpDown.ValueChanged += new System.EventHandler(this.moisturePurgeOnSPUpDown_ValueChanged);
            // 
            // moistureAlarmLevelUpDown
            // 
            this.moistureAlarmLevelUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.moistureAlarmLevelUpDown.Location = new System.Drawing.Point(169, 25);
            this.moistureAlarmLevelUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.moistureAlarmLevelUpDown.Minimum = new decimal(new int[] {
            75,
            0,
            0,
            -2147483648});
            this.moistureAlarmLevelUpDown.Name = "moistureAlarmLevelUpDown";
            this.moistureAlarmLevelUpDown.Size = new System.Drawing.Size(88, 21);
            this.moistureAlarmLevelUpDown.TabIndex = 6;
            this.moistureAlarmLevelUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            // 
            // moistureAlarmLabel
            // 
            this.moistureAlarmLabel.AutoSize = true;
            this.moistureAlarmLabel.Location = new System.Drawing.Point(17, 27);
            this.moistureAlarmLabel.Name = "moistureAlarmLabel";
            this.moistureAlarmLabel.Size = new System.Drawing.Size(82, 15);
            this.moistureAlarmLabel.TabIndex = 0;
            this.moistureAlarmLabel.Text = "Alarm Level";
            // 
            // moisturePurgeOnLabel
            // 
            this.moisturePurgeOnLabel.AutoSize = true;
            this.moisturePurgeOnLabel.Location = new System.Drawing.Point(17, 59);
            this.moisturePurgeOnLabel.Name = "moisturePurgeOnLabel";
            this.moisturePurgeOnLabel.Size = new System.Drawing.Size(124, 15);
            this.moisturePurgeOnLabel.TabIndex = 1;
            this.moisturePurgeOnLabel.Text = "Purge On Setpoint";
            // 
            // moisturePurgeOffLabel
            // 
            this.moisturePurgeOffLabel.AutoSize = true;
            this.moisturePurgeOffLabel.Location = new System.Drawing.Point(17, 91);
            this.moisturePurgeOffLabel.Name = "moisturePurgeOffLabel";
            this.moisturePurgeOffLabel.Size = new System.Drawing.Size(124, 15);
            this.moisturePurgeOffLabel.TabIndex = 2;
            this.moisturePurgeOffLabel.Text = "Purge Off Setpoint";
            // 
            // oxygenGroupBox1
            // 
            this.oxygenGroupBox1.Controls.Add(this.ckbIgnoreO2WI1);
            this.oxygenGroupBox1.Controls.Add(this.oxygenPurgeWithinCB);
            this.oxygenGroupBox1.Controls.Add(this.oxygenInhibitUpDown);
            this.oxygenGroupBox1.Controls.Add(this.oxygenWeldInhibitLevelLabel);
            this.oxygenGroupBox1.Controls.Add(this.oxygenPurgeOffSPUpDown);
            this.oxygenGroupBox1.Controls.Add(this.oxygenPurgeOnSPUpDown);
            this.oxygenGroupBox1.Controls.Add(this.oxygenAlarmLevelUpDown);
            this.oxygenGroupBox1.Controls.Add(this.label10);
            this.oxygenGroupBox1.Controls.Add(this.label5);
            this.oxygenGroupBox1.Controls.Add(this.label9);
            this.oxygenGroupBox1.Controls.Add(this.oxygenFillOnSPLabel);
            this.oxygenGroupBox1.Controls.Add(this.oxygenFillOffSPLabel);
            this.oxygenGroupBox1.Controls.Add(this.oxygenFillOnSPUpDown);
            this.oxygenGroupBox1.Controls.Add(this.oxygenFillOffSPUpDown);
            this.oxygenGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oxygenGroupBox1.Location = new System.Drawing.Point(297, 15);
            this.oxygenGroupBox1.Name = "oxygenGroupBox1";
            this.oxygenGroupBox1.Size = new System.Drawing.Size(500, 187);
            this.oxygenGroupBox1.TabIndex = 7;
            this.oxygenGroupBox1.TabStop = false;
            this.oxygenGroupBox1.Text = "Oxygen (ppm)";
            // 
            // ckbIgnoreO2WI1
            // 
            this.ckbIgnoreO2WI1.AutoSize = true;
            this.ckbIgnoreO2WI1.Location = new System.Drawing.Point(276, 154);
            this.ckbIgnoreO2WI1.Name = "ckbIgnoreO2WI1";
            this.ckbIgnoreO2WI1.Size = new System.Drawing.Size(147, 19);
            this.ckbIgnoreO2WI1.TabIndex = 49;
            this.ckbIgnoreO2WI1.Text = "Ignore Weld Inhibit";
            this.ckbIgnoreO2WI1.UseVisualStyleBackColor = true;
            this.ckbIgnoreO2WI1.CheckedChanged += new System.EventHandler(this.ckbIgnoreO2WI1_CheckedChanged);
            // 
            // oxygenPurgeWithinCB
            // 
            this.oxygenPurgeWithinCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oxygenPurgeWithinCB.Location = new System.Drawing.Point(16, 124);
            this.oxygenPurgeWithinCB.Name = "oxygenPurgeWithinCB";
            this.oxygenPurgeWithinCB.Size = new System.Drawing.Size(160, 17);
            this.oxygenPurgeWithinCB.TabIndex = 46;
            this.oxygenPurgeWithinCB.Text = "Purge within";
            this.oxygenPurgeWithinCB.CheckedChanged += new System.EventHandler(this.oxygenPurgeWithinCB_CheckedChanged);
            // 
            // oxygenInhibitUpDown
            // 
            this.oxygenInhibitUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenInhibitUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oxygenInhibitUpDown.Location = new System.Drawing.Point(152, 152);
            this.oxygenInhibitUpDown.Maximum = new decimal(new int[] {
            1050,
            0,
            0,
            0});
            this.oxygenInhibitUpDown.Name = "oxygenInhibitUpDown";
            this.oxygenInhibitUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenInhibitUpDown.TabIndex = 10;
            this.oxygenInhibitUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.oxygenInhibitUpDown.ValueChanged += new System.EventHandler(this.oxygenInhibitUpDown_ValueChanged);
            // 
            // oxygenWeldInhibitLevelLabel
            // 
            this.oxygenWeldInhibitLevelLabel.AutoSize = true;
            this.oxygenWeldInhibitLevelLabel.Location = new System.Drawing.Point(13, 152);
            this.oxygenWeldInhibitLevelLabel.Name = "oxygenWeldInhibitLevelLabel";
            this.oxygenWeldInhibitLevelLabel.Size = new System.Drawing.Size(121, 15);
            this.oxygenWeldInhibitLevelLabel.TabIndex = 9;
            this.oxygenWeldInhibitLevelLabel.Text = "Weld Inhibit Level";
            // 
            // oxygenPurgeOffSPUpDown
            // 
            this.oxygenPurgeOffSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenPurgeOffSPUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oxygenPurgeOffSPUpDown.Location = new System.Drawing.Point(152, 91);
            this.oxygenPurgeOffSPUpDown.Maximum = new decimal(new int[] {
            1050,
            0,
            0,
            0});
            this.oxygenPurgeOffSPUpDown.Name = "oxygenPurgeOffSPUpDown";
            this.oxygenPurgeOffSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenPurgeOffSPUpDown.TabIndex = 8;
            this.oxygenPurgeOffSPUpDown.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.oxygenPurgeOffSPUpDown.ValueChanged += new System.EventHandler(this.oxygenPurgeOffSPUpDown_ValueChanged);
            // 
            // oxygenPurgeOnSPUpDown
            // 
            this.oxygenPurgeOnSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenPurgeOnSPUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oxygenPurgeOnSPUpDown.Location = new System.Drawing.Point(152, 59);
            this.oxygenPurgeOnSPUpDown.Maximum = new decimal(new int[] {
            1050,
            0,
            0,
            0});
            this.oxygenPurgeOnSPUpDown.Name = "oxygenPurgeOnSPUpDown";
            this.oxygenPurgeOnSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenPurgeOnSPUpDown.TabIndex = 7;
            this.oxygenPurgeOnSPUpDown.Value = new decimal(new int[] {
            505,
            0,
            0,
            0});
            this.oxygenPurgeOnSPUpDown.ValueChanged += new System.EventHandler(this.oxygenPurgeOnSPUpDown_ValueChanged);
            // 
            // oxygenAlarmLevelUpDown
            // 
            this.oxygenAlarmLevelUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenAlarmLevelUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oxygenAlarmLevelUpDown.Location = new System.Drawing.Point(152, 27);
            this.oxygenAlarmLevelUpDown.Maximum = new decimal(new int[] {
            1050,
            0,
            0,
            0});
            this.oxygenAlarmLevelUpDown.Name = "oxygenAlarmLevelUpDown";
            this.oxygenAlarmLevelUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenAlarmLevelUpDown.TabIndex = 6;
            this.oxygenAlarmLevelUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 15);
            this.label10.TabIndex = 3;
            this.label10.Text = "Purge Off Setpoint";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Alarm Level";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 15);
            this.label9.TabIndex = 2;
            this.label9.Text = "Purge On Setpoint";
            // 
            // oxygenFillOnSPLabel
            // 
            this.oxygenFillOnSPLabel.AutoSize = true;
            this.oxygenFillOnSPLabel.Location = new System.Drawing.Point(273, 61);
            this.oxygenFillOnSPLabel.Name = "oxygenFillOnSPLabel";
            this.oxygenFillOnSPLabel.Size = new System.Drawing.Size(106, 15);
            this.oxygenFillOnSPLabel.TabIndex = 12;
            this.oxygenFillOnSPLabel.Text = "Fill On Setpoint";
            // 
            // oxygenFillOffSPLabel
            // 
            this.oxygenFillOffSPLabel.AutoSize = true;
            this.oxygenFillOffSPLabel.Location = new System.Drawing.Point(273, 93);
            this.oxygenFillOffSPLabel.Name = "oxygenFillOffSPLabel";
            this.oxygenFillOffSPLabel.Size = new System.Drawing.Size(106, 15);
            this.oxygenFillOffSPLabel.TabIndex = 13;
            this.oxygenFillOffSPLabel.Text = "Fill Off Setpoint";
            // 
            // oxygenFillOnSPUpDown
            // 
            this.oxygenFillOnSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenFillOnSPUpDown.DecimalPlaces = 1;
            this.oxygenFillOnSPUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.oxygenFillOnSPUpDown.Location = new System.Drawing.Point(401, 59);
            this.oxygenFillOnSPUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.oxygenFillOnSPUpDown.Name = "oxygenFillOnSPUpDown";
            this.oxygenFillOnSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenFillOnSPUpDown.TabIndex = 12;
            this.oxygenFillOnSPUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.oxygenFillOnSPUpDown.ValueChanged += new System.EventHandler(this.oxygenFillOnSPUpDown_ValueChanged);
            // 
            // oxygenFillOffSPUpDown
            // 
            this.oxygenFillOffSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenFillOffSPUpDown.DecimalPlaces = 1;
            this.oxygenFillOffSPUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.oxygenFillOffSPUpDown.Location = new System.Drawing.Point(401, 91);
            this.oxygenFillOffSPUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.oxygenFillOffSPUpDown.Name = "oxygenFillOffSPUpDown";
            this.oxygenFillOffSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenFillOffSPUpDown.TabIndex = 13;
            this.oxygenFillOffSPUpDown.Value = new decimal(new int[] {
            12,
            0,
            0,
            65536});
            this.oxygenFillOffSPUpDown.ValueChanged += new System.EventHandler(this.oxygenFillOffSPUpDown_ValueChanged);
            // 
            // heliumGroupBox
            // 
            this.heliumGroupBox.Controls.Add(this.ckbDisableHe);
            this.heliumGroupBox.Controls.Add(this.ckbIgnoreHeWI);
            this.heliumGroupBox.Controls.Add(this.heliumInhibitUpDown);
            this.heliumGroupBox.Controls.Add(this.heliumWeldInhibitLevelLabel);
            this.heliumGroupBox.Controls.Add(this.heliumFillOffSPUpDown);
            this.heliumGroupBox.Controls.Add(this.heliumFillOnSPUpDown);
            this.heliumGroupBox.Controls.Add(this.heliumAlarmLevelUpDown);
            this.heliumGroupBox.Controls.Add(this.heliumOffSPLabel);
            this.heliumGroupBox.Controls.Add(this.label13);
            this.heliumGroupBox.Controls.Add(this.heliumOnSPLabel);
            this.heliumGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heliumGroupBox.Location = new System.Drawing.Point(297, 208);
            this.heliumGroupBox.Name = "heliumGroupBox";
            this.heliumGroupBox.Size = new System.Drawing.Size(500, 176);
            this.heliumGroupBox.TabIndex = 8;
            this.heliumGroupBox.TabStop = false;
            this.heliumGroupBox.Text = "Helium (%)";
            // 
            // ckbDisableHe
            // 
            this.ckbDisableHe.AutoSize = true;
            this.ckbDisableHe.Location = new System.Drawing.Point(276, 30);
            this.ckbDisableHe.Name = "ckbDisableHe";
            this.ckbDisableHe.Size = new System.Drawing.Size(125, 19);
            this.ckbDisableHe.TabIndex = 49;
            this.ckbDisableHe.Text = "Disable Helium";
            this.ckbDisableHe.UseVisualStyleBackColor = true;
            // 
            // ckbIgnoreHeWI
            // 
            this.ckbIgnoreHeWI.AutoSize = true;
            this.ckbIgnoreHeWI.Location = new System.Drawing.Point(276, 128);
            this.ckbIgnoreHeWI.Name = "ckbIgnoreHeWI";
            this.ckbIgnoreHeWI.Size = new System.Drawing.Size(147, 19);
            this.ckbIgnoreHeWI.TabIndex = 48;
            this.ckbIgnoreHeWI.Text = "Ignore Weld Inhibit";
            this.ckbIgnoreHeWI.UseVisualStyleBackColor = true;
            this.ckbIgnoreHeWI.CheckedChanged += new System.EventHandler(this.ckbIgnoreHeWI_CheckedChanged);
            // 
            // heliumInhibitUpDown
            // 
            this.heliumInhibitUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.heliumInhibitUpDown.DecimalPlaces = 1;
            this.heliumInhibitUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heliumInhibitUpDown.Location = new System.Drawing.Point(152, 125);
            this.heliumInhibitUpDown.Name = "heliumInhibitUpDown";
            this.heliumInhibitUpDown.Size = new System.Drawing.Size(88, 21);
            this.heliumInhibitUpDown.TabIndex = 10;
            this.heliumInhibitUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.heliumInhibitUpDown.ValueChanged += new System.EventHandler(this.heliumInhibitUpDown_ValueChanged);
            // 
            // heliumWeldInhibitLevelLabel
            // 
            this.heliumWeldInhibitLevelLabel.AutoSize = true;
            this.heliumWeldInhibitLevelLabel.Location = new System.Drawing.Point(14, 127);
            this.heliumWeldInhibitLevelLabel.Name = "heliumWeldInhibitLevelLabel";
            this.heliumWeldInhibitLevelLabel.Size = new System.Drawing.Size(121, 15);
            this.heliumWeldInhibitLevelLabel.TabIndex = 9;
            this.heliumWeldInhibitLevelLabel.Text = "Weld Inhibit Level";
            // 
            // heliumFillOffSPUpDown
            // 
            this.heliumFillOffSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.heliumFillOffSPUpDown.DecimalPlaces = 1;
            this.heliumFillOffSPUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heliumFillOffSPUpDown.Location = new System.Drawing.Point(152, 92);
            this.heliumFillOffSPUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.heliumFillOffSPUpDown.Name = "heliumFillOffSPUpDown";
            this.heliumFillOffSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.heliumFillOffSPUpDown.TabIndex = 8;
            this.heliumFillOffSPUpDown.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.heliumFillOffSPUpDown.ValueChanged += new System.EventHandler(this.heliumFillOffSPUpDown_ValueChanged);
            // 
            // heliumFillOnSPUpDown
            // 
            this.heliumFillOnSPUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.heliumFillOnSPUpDown.DecimalPlaces = 1;
            this.heliumFillOnSPUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heliumFillOnSPUpDown.Location = new System.Drawing.Point(152, 60);
            this.heliumFillOnSPUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.heliumFillOnSPUpDown.Name = "heliumFillOnSPUpDown";
            this.heliumFillOnSPUpDown.Size = new System.Drawing.Size(88, 21);
            this.heliumFillOnSPUpDown.TabIndex = 7;
            this.heliumFillOnSPUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.heliumFillOnSPUpDown.ValueChanged += new System.EventHandler(this.heliumFillOnSPUpDown_ValueChanged);
            // 
            // heliumAlarmLevelUpDown
            // 
            this.heliumAlarmLevelUpDown.BackColor = System.Drawing.SystemColors.Info;
            this.heliumAlarmLevelUpDown.DecimalPlaces = 1;
            this.heliumAlarmLevelUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.heliumAlarmLevelUpDown.Location = new System.Drawing.Point(152, 27);
            this.heliumAlarmLevelUpDown.Name = "heliumAlarmLevelUpDown";
            this.heliumAlarmLevelUpDown.Size = new System.Drawing.Size(88, 21);
            this.heliumAlarmLevelUpDown.TabIndex = 6;
            this.heliumAlarmLevelUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // heliumOffSPLabel
            // 
            this.heliumOffSPLabel.AutoSize = true;
            this.heliumOffSPLabel.Location = new System.Drawing.Point(14, 94);
            this.heliumOffSPLabel.Name = "heliumOffSPLabel";
            this.heliumOffSPLabel.Size = new System.Drawing.Size(106, 15);
            this.heliumOffSPLabel.TabIndex = 3;
            this.heliumOffSPLabel.Text = "Fill Off Setpoint";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 15);
            this.label13.TabIndex = 1;
            this.label13.Text = "Alarm Level";
            // 
            // heliumOnSPLabel
            // 
            this.heliumOnSPLabel.AutoSize = true;
            this.heliumOnSPLabel.Location = new System.Drawing.Point(14, 62);
            this.heliumOnSPLabel.Name = "heliumOnSPLabel";
            this.heliumOnSPLabel.Size = new System.Drawing.Size(106, 15);
            this.heliumOnSPLabel.TabIndex = 2;
            this.heliumOnSPLabel.Text = "Fill On Setpoint";
            // 
            // oxygenInhibit2UpDown
            // 
            this.oxygenInhibit2UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenInhibit2UpDown.DecimalPlaces = 1;
            this.oxygenInhibit2UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.oxygenInhibit2UpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.oxygenInhibit2UpDown.Location = new System.Drawing.Point(170, 56);
            this.oxygenInhibit2UpDown.Name = "oxygenInhibit2UpDown";
            this.oxygenInhibit2UpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenInhibit2UpDown.TabIndex = 14;
            this.oxygenInhibit2UpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.oxygenInhibit2UpDown.ValueChanged += new System.EventHandler(this.oxygenInhibit2UpDown_ValueChanged);
            // 
            // oxygenAlarmLevel2UpDown
            // 
            this.oxygenAlarmLevel2UpDown.BackColor = System.Drawing.SystemColors.Info;
            this.oxygenAlarmLevel2UpDown.DecimalPlaces = 1;
            this.oxygenAlarmLevel2UpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.oxygenAlarmLevel2UpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.oxygenAlarmLevel2UpDown.Location = new System.Drawing.Point(170, 24);
            this.oxygenAlarmLevel2UpDown.Name = "oxygenAlarmLevel2UpDown";
            this.oxygenAlarmLevel2UpDown.Size = new System.Drawing.Size(88, 21);
            this.oxygenAlarmLevel2UpDown.TabIndex = 11;
            this.oxygenAlarmLevel2UpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            65536});
            this.oxygenAlarmLevel2UpDown.ValueChanged += new System.EventHandler(this.oxygenAlarmLevel2UpDown_ValueChanged);
            // 
            // oxygenWeldInhibitLevelLabel2
            // 
            this.oxygenWeldInhibitLevelLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.oxygenWeldInhibitLevelLabel2.Location = new System.Drawing.Point(17, 58);
            this.oxygenWeldInhibitLevelLabel2.Name = "oxygenWeldInhibitLevelLabel2";
            this.oxygenWeldInhibitLevelLabel2.Size = new System.Drawing.Size(121, 24);
            this.oxygenWeldInhibitLevelLabel2.TabIndex = 14;
            this.oxygenWeldInhibitLevelLabel2.Text = "Weld Inhibit Level";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(17, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 15);
            this.label17.TabIndex = 11;
            this.label17.Text = "Alarm Level";
            // 
            // oxygenGroupBox2
            // 
            this.oxygenGroupBox2.Controls.Add(this.ckbIgnoreO2WI2);
            this.oxygenGroupBox2.Controls.Add(this.oxygenInhibit2UpDown);
            this.oxygenGroupBox2.Controls.Add(this.oxygenAlarmLevel2UpDown);
            this.oxygenGroupBox2.Controls.Add(this.oxygenWeldInhibitLevelLabel2);
            this.oxygenGroupBox2.Controls.Add(this.label17);
            this.oxygenGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.oxygenGroupBox2.Location = new System.Drawing.Point(12, 302);
            this.oxygenGroupBox2.Name = "oxygenGroupBox2";
            this.oxygenGroupBox2.Size = new System.Drawing.Size(271, 120);
            this.oxygenGroupBox2.TabIndex = 10;
            this.oxygenGroupBox2.TabStop = false;
            this.oxygenGroupBox2.Text = "Oxygen (%)";
            // 
            // ckbIgnoreO2WI2
            // 
            this.ckbIgnoreO2WI2.AutoSize = true;
            this.ckbIgnoreO2WI2.Location = new System.Drawing.Point(17, 91);
            this.ckbIgnoreO2WI2.Name = "ckbIgnoreO2WI2";
            this.ckbIgnoreO2WI2.Size = new System.Drawing.Size(147, 19);
            this.ckbIgnoreO2WI2.TabIndex = 50;
            this.ckbIgnoreO2WI2.Text = "Ignore Weld Inhibit";
            this.ckbIgnoreO2WI2.UseVisualStyleBackColor = true;
            this.ckbIgnoreO2WI2.CheckedChanged += new System.EventHandler(this.ckbIgnoreO2WI2_CheckedChanged);
            // 
            // EnvironmentSettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(811, 434);
            this.Controls.Add(this.oxygenGroupBox2);
            this.Controls.Add(this.heliumGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.oxygenGroupBox1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.moistureGroupBox);
            this.Controls.Add(this.envPressureGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvironmentSettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Environment Settings";
            this.envPressureGroupBox.ResumeLayout(false);
            this.envPressureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.envLowLimitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.envHighLimitUpDown)).EndInit();
            this.moistureGroupBox.ResumeLayout(false);
            this.moistureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moistureInhibitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moisturePurgeOffSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moisturePurgeOnSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moistureAlarmLevelUpDown)).EndInit();
            this.oxygenGroupBox1.ResumeLayout(false);
            this.oxygenGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenInhibitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenPurgeOffSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenPurgeOnSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenAlarmLevelUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenFillOnSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenFillOffSPUpDown)).EndInit();
            this.heliumGroupBox.ResumeLayout(false);
            this.heliumGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heliumInhibitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumFillOffSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumFillOnSPUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heliumAlarmLevelUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenInhibit2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxygenAlarmLevel2UpDown)).EndInit();
            this.oxygenGroupBox2.ResumeLayout(false);
            this.oxygenGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Together with envLowLimitUpDown_ValueChanged, this keeps at least a 0.5 gap between the
        /// limits. Setting the high limit to 2.0 lets the low limit reach at most 1.5.
        /// </summary>
        private void envHighLimitUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            envLowLimitUpDown.Maximum = envHighLimitUpDown.Value - new decimal(0.5);
        }

        private void envLowLimitUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            envHighLimitUpDown.Minimum = envLowLimitUpDown.Value + new decimal(0.5);
        }

        /// <summary>
        /// Keeps the purge off setpoint at least 1 below the on setpoint, for both oxygen units.
        /// For example, on = 800 limits off to 799.
        /// </summary>
        private void oxygenPurgeOnSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            oxygenPurgeOffSPUpDown.Maximum = oxygenPurgeOnSPUpDown.Value - 1;
        }

        private void oxygenPurgeOffSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            oxygenPurgeOnSPUpDown.Minimum = oxygenPurgeOffSPUpDown.Value + 1;
        }

        /// <summary>
        /// The same 1-unit gap applies in both moisture units. For example, on = −30 limits off to
        /// −31.
        /// </summary>
        private void moisturePurgeOnSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            moisturePurgeOffSPUpDown.Maximum = moisturePurgeOnSPUpDown.Value - 1;
        }

        private void moisturePurgeOffSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            moisturePurgeOnSPUpDown.Minimum = moisturePurgeOffSPUpDown.Value + 1;
        }

        private void moistureInhibitUpDown_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void oxygenInhibitUpDown_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void heliumInhibitUpDown_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void heliumInhibit2UpDown_ValueChanged(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Together with the fill off handler, this keeps the helium fill setpoints at least 0.2
        /// apart. For example, on = 20.0 forces off ≥ 20.2.
        /// </summary>
        private void heliumFillOnSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            heliumFillOffSPUpDown.Minimum = heliumFillOnSPUpDown.Value + Convert.ToDecimal(0.2);
        }

        private void heliumFillOffSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            heliumFillOnSPUpDown.Maximum = heliumFillOffSPUpDown.Value - Convert.ToDecimal(0.2);
        }

        private void oxygenPurgeWithinCB_CheckedChanged(object sender, System.EventArgs e)
        {
            
        }

        private void oxygenInhibit2UpDown_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// This is the oxygen counterpart of the helium fill rule. For example, off = 25.0 limits
        /// on to at most 24.8.
        /// </summary>
        private void oxygenFillOffSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            oxygenFillOnSPUpDown.Maximum = oxygenFillOffSPUpDown.Value - Convert.ToDecimal(0.2);
        }
        
        private void oxygenFillOnSPUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            oxygenFillOffSPUpDown.Minimum = oxygenFillOnSPUpDown.Value + Convert.ToDecimal(0.2);
        }

        private void oxygenAlarmLevel2UpDown_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Checking an ignore box disables the matching inhibit label and value. The handler also
        /// runs when the constructor loads a stored flag that changes the check state.
        /// </summary>
        private void ckbIgnoreO2WI1_CheckedChanged(object sender, EventArgs e)
        {
            var weldInhibitOxygen1 = !ckbIgnoreO2WI1.Checked;
            oxygenWeldInhibitLevelLabel.Enabled = weldInhibitOxygen1;
            oxygenInhibitUpDown.Enabled = weldInhibitOxygen1;

        }

        private void ckbIgnoreO2WI2_CheckedChanged(object sender, EventArgs e)
        {
            var weldInhibitOxygen2 = !ckbIgnoreO2WI2.Checked;
            oxygenWeldInhibitLevelLabel2.Enabled = weldInhibitOxygen2;
            oxygenInhibit2UpDown.Enabled = weldInhibitOxygen2;
        }

        private void ckbIgnoreHeWI_CheckedChanged(object sender, EventArgs e)
        {
            var weldInhibitHelium = !ckbIgnoreHeWI.Checked;
            heliumWeldInhibitLevelLabel.Enabled = weldInhibitHelium;
            heliumInhibitUpDown.Enabled = weldInhibitHelium;
        }


      
	}
}
