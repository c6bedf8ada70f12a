/*
 * Edits pump-down schedules and oven schedules that are kept as XML datasets beside the
 * executable, through one shared dialog instance. The constructor reads both datasets and fills
 * each list box. Selecting a name copies that row into the editing controls, and handlers copy
 * control changes back into the in-memory rows. Schedule create, delete, import and save-as write
 * the whole dataset file at once. Oven segment edits change the list view and rows in memory and
 * reach disk through saveOvenXmlFile on Save, on Close, or every hundredth insert position. Oven
 * temperature setpoints are comma-joined zone strings, reshaped by oven type in the same way for
 * display, type change and export, while a glovebox settings file supplies the pressure unit,
 * chamber assignments and maximum temperature.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalroNo
{
	public class PumpDownAndOvenSettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Oven schedules and their child segment rows, loaded once by InitializeOvenSetting; every
		/// oven handler reads and edits these rows in place, and the file only changes when a
		/// handler calls WriteXml.
		/// </summary>
		private OvenScheduleDS ovenScheduleDS;
		/// <summary>
		/// Pump-down schedules loaded by InitializePumpDownSetting; rows are looked up by the Name
		/// shown in the list box.
		/// </summary>
		private PumpDownScheduleDS pumpDownScheduleDS;
		#region FormSingleton

		/// <summary>
		/// The one live form; cleared when the form closes, so the next GetInstace builds a fresh
		/// form that rereads all XML files.
		/// </summary>
		private static PumpDownAndOvenSettingsForm SingletonForm = null;
		/// <summary>
		/// addSegmentButton_Click writes the oven file when the proposed insert position is a
		/// multiple of this, e.g. position 100 or 200.
		/// </summary>
		private static int MAXCOUNT = 100;

		/// <summary>
		/// InitializeComponent must run first because both init methods fill and select controls it
		/// creates, and selecting list items fires handlers that read those controls.
		/// </summary>
		private PumpDownAndOvenSettingsForm()
		{
			InitializeComponent();
			InitializePumpDownSetting();
			InitializeOvenSetting();
		}

		/// <summary>
		/// Returns the open form if there is one, otherwise constructs a new one, which loads all
		/// schedule files in its constructor.
		/// </summary>
		public static PumpDownAndOvenSettingsForm GetInstace()
		{
			if(PumpDownAndOvenSettingsForm.SingletonForm == null)
			{
				PumpDownAndOvenSettingsForm.SingletonForm = new PumpDownAndOvenSettingsForm();
			}

			return PumpDownAndOvenSettingsForm.SingletonForm;
		}

		/// <summary>
		/// Without clearing the field, GetInstace would keep handing back this closed and disposed
		/// form.
		/// </summary>
		private void PumpDownAndOvenSettingsForm_Closed(object sender, System.EventArgs e)
		{
			PumpDownAndOvenSettingsForm.SingletonForm = null;
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region PumpDownSetting
		/// <summary>
		/// Reads the pressure unit first so the vacuum limits are in place before any row value is
		/// loaded into the controls. Selecting index 0 fires
		/// pumpDownSchedulesListBox_SelectedIndexChanged, which loads the first schedule. An empty
		/// list instead disables the editors. Any exception, such as a missing file, is swallowed,
		/// leaving the list empty without reaching UpdatePumpDownDisplay.
		/// </summary>
		private void InitializePumpDownSetting()
		{
			try
			{
				string sPressureTypeName = string.Empty;
				
				GetPressureTypeSetting(ref sPressureTypeName);
				// Only the exact text "Bar" (after trimming in GetPressureTypeSetting) switches to
				// mBar; any other value keeps the designer's torr labels and 800 limit.
				if (sPressureTypeName == "Bar")
				{
					vacuumSPColHeader.Text = "Vacuum SP(mBar)";
					label3.Text = "Vacuum Setpoint (mBar)";
					// Raised from the designer's 800 so mBar values up to 1100 can be loaded and
					// typed; the Value setter rejects anything outside Minimum..Maximum.
					vacuumSetpointUpDown.Maximum = new decimal(1100);
				}				

				pumpDownScheduleDS = new PumpDownScheduleDS();
				pumpDownScheduleDS.ReadXml(PumpDownScheduleXmlFilePath); 

				foreach (PumpDownScheduleDS.ScheduleRow scheduleRow in pumpDownScheduleDS.Schedule.Rows)
				{
					this.pumpDownSchedulesListBox.Items.Add(scheduleRow.Name);
				}

				if (this.pumpDownSchedulesListBox.Items.Count > 0)
				{
					this.pumpDownSchedulesListBox.SelectedIndex = 0;
				}
				else
				{
					UpdatePumpDownDisplay();
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// The selected name and its row go to the dialog so it can prefill from the current
		/// schedule. On OK, the name is checked for duplicates, the row is appended, and the whole
		/// dataset is written before the list box is touched, so a write failure leaves the list
		/// unchanged.
		/// </summary>
		private void newPumpDownScheduleButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				string scheduleName = this.pumpDownSchedulesListBox.SelectedItem as string;
				PumpDownScheduleDS.ScheduleRow oldRow = this.pumpDownScheduleDS.Schedule.FindByName(scheduleName);
				NewPumpDownScheduleForm dialog = new NewPumpDownScheduleForm(scheduleName, oldRow);
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// ListBox IndexOf compares with string equality, so "Bake" and "bake" count as
					// different names.
					if (this.pumpDownSchedulesListBox.Items.IndexOf(dialog.ScheduleName) != -1)
					{
						MessageBox.Show(String.Format("Schedule '{0}' already exists.  Please use a different name.", dialog.ScheduleName), "SM8000");
						dialog.Dispose();
						return;
					}

					PumpDownScheduleDS.ScheduleRow newRow = this.pumpDownScheduleDS.Schedule.NewScheduleRow();
					newRow.Name = dialog.ScheduleName;
					newRow.Cycles = dialog.Cycles;
					newRow.BackfillHoldTime = dialog.BackfillHoldTime;
					newRow.VacuumSP = dialog.VacuumSP;
					newRow.VacuumHoldTime = dialog.VacuumHoldTime;					
					this.pumpDownScheduleDS.Schedule.Rows.Add(newRow);
					this.pumpDownScheduleDS.WriteXml(PumpDownScheduleXmlFilePath);

					// The list box is Sorted, so Add returns the sorted position rather than the
					// end; selecting it fires SelectedIndexChanged, which loads the new row into
					// the controls.
					int index = this.pumpDownSchedulesListBox.Items.Add(dialog.ScheduleName);
					this.pumpDownSchedulesListBox.SelectedIndex = index;
					
					// Re-enables the editors when this was the first schedule and the list had
					// been empty.
					UpdatePumpDownDisplay();
				}
				dialog.Dispose();
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error1: {0}", exc.Message), "ERROR 1", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Copies the four editors into the selected row and rewrites the whole pump-down file. The
		/// button stays disabled while the UI thread sleeps one second after the write.
		/// </summary>
		private void savePumpDownScheduleButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.savePumpDownScheduleButton.Enabled = false;
				string scheduleName = this.pumpDownSchedulesListBox.SelectedItem as string;
				PumpDownScheduleDS.ScheduleRow row = this.pumpDownScheduleDS.Schedule.FindByName(scheduleName);

				// The cycles control has no decimal places (range 1 to 20), so the cast to int is
				// exact.
				row.Cycles = (int)this.cyclesNumericUpDown.Value;
				row.BackfillHoldTime = (double)this.backfillHoldTimeUpDown.Value;
				row.VacuumSP = (double)this.vacuumSetpointUpDown.Value;
				row.VacuumHoldTime = (double)this.vacuumHoldTimeUpDown.Value;

				pumpDownScheduleDS.WriteXml(PumpDownScheduleXmlFilePath);
				System.Threading.Thread.Sleep(1000);
				this.savePumpDownScheduleButton.Enabled = true;
				
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		/// <summary>
		/// Deletes from the dataset and the file before removing the name from the list, then
		/// selects the first remaining schedule or disables the editors when none is left.
		/// </summary>
		private void deletePumpDownScheduleButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				string scheduleName = this.pumpDownSchedulesListBox.SelectedItem as string;

				if (MessageBox.Show(String.Format("Are you sure you want to delete Pump Down schedule '{0}'?", scheduleName), "SM8000", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Rows.Find looks up by the table's primary key, the schedule name here.
					PumpDownScheduleDS.ScheduleRow row = this.pumpDownScheduleDS.Schedule.Rows.Find(scheduleName) as PumpDownScheduleDS.ScheduleRow;
					
					pumpDownScheduleDS.Schedule.RemoveScheduleRow(row);
					
					pumpDownScheduleDS.WriteXml(PumpDownScheduleXmlFilePath);

					this.pumpDownSchedulesListBox.Items.Remove(scheduleName);

					if (this.pumpDownSchedulesListBox.Items.Count > 0) 
					{
						this.pumpDownSchedulesListBox.SelectedIndex = 0;
					}
					else 
					{
						UpdatePumpDownDisplay();
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 3", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A SelectedIndex of -1 occurs when the selection is cleared, and there is nothing to load
		/// then. The Value setters throw when a stored number is outside the control's range, e.g.
		/// a VacuumSP of 900 against the 800 torr limit. The catch only logs, so editors after the
		/// failing one keep the previous schedule's values.
		/// </summary>
		private void pumpDownSchedulesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.pumpDownSchedulesListBox.SelectedIndex == -1)
			{
				return;
			}
			
			try
			{			
				this.selectedPumpDownScheduleTextBox.Text = this.pumpDownSchedulesListBox.SelectedItem.ToString();
					
				PumpDownScheduleDS.ScheduleRow scheduleRow = this.pumpDownScheduleDS.Schedule.Rows.Find(this.selectedPumpDownScheduleTextBox.Text) as PumpDownScheduleDS.ScheduleRow;

				if (scheduleRow != null)
				{
					this.cyclesNumericUpDown.Value = scheduleRow.Cycles;
					this.backfillHoldTimeUpDown.Value = (decimal)scheduleRow.BackfillHoldTime;
					this.vacuumSetpointUpDown.Value = (decimal)scheduleRow.VacuumSP;
					this.vacuumHoldTimeUpDown.Value = (decimal)scheduleRow.VacuumHoldTime;
				}
			}
			catch(Exception exc)
			{
				Console.WriteLine(string.Format("[pumpDownSchedulesListBox_SelectedIndexChanged] Exception: {0}", exc.Message), "ERROR 4");
			}
		}

		/// <summary>
		/// Only toggles Enabled (and clears the name when empty); the numeric values are left as
		/// they were.
		/// </summary>
		private void UpdatePumpDownDisplay()
		{
			if (this.pumpDownSchedulesListBox.Items.Count > 0)
			{
				this.selectedPumpDownScheduleTextBox.Enabled = true;
				this.cyclesNumericUpDown.Enabled = true;
				this.backfillHoldTimeUpDown.Enabled = true;
				this.vacuumSetpointUpDown.Enabled = true;
				this.vacuumHoldTimeUpDown.Enabled = true;
				this.savePumpDownScheduleButton.Enabled = true;
				this.deletePumpDownScheduleButton.Enabled = true;
			}
			else
			{
				this.selectedPumpDownScheduleTextBox.Text = string.Empty;
				this.selectedPumpDownScheduleTextBox.Enabled = false;
				this.cyclesNumericUpDown.Enabled = false;
				this.backfillHoldTimeUpDown.Enabled = false;
				this.vacuumSetpointUpDown.Enabled = false;
				this.vacuumHoldTimeUpDown.Enabled = false;
				this.savePumpDownScheduleButton.Enabled = false;
				this.deletePumpDownScheduleButton.Enabled = false;
			}
		}
		#endregion

		#region OvenSetting
		/// <summary>
		/// GetOvenType fills the assignment choices first, because selecting index 0 runs
		/// UpdateSegmentListView, which selects the stored assignment among them. As with
		/// pump-down, any load error is swallowed and leaves the list empty.
		/// </summary>
		private void InitializeOvenSetting()
		{
			GetOvenType();

			try
			{
				this.ovenScheduleDS = new OvenScheduleDS();
				this.ovenScheduleDS.ReadXml(OvenScheduleXmlFilePath);

				foreach (OvenScheduleDS.ScheduleRow scheduleRow in this.ovenScheduleDS.Schedule.Rows)
				{
					this.ovenSchedulesListBox.Items.Add(scheduleRow.Name);
				}

				if (this.ovenSchedulesListBox.Items.Count > 0)
				{
					this.ovenSchedulesListBox.SelectedIndex = 0;
				}
				else
				{
					UpdateOvenDisplay();
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// The positional copy runs outside the try, so a list value that fails to parse reaches
		/// the caller instead of the ERROR 5 message. Only the file write is guarded.
		/// </summary>
		private void saveOvenXmlFile()
		{
			copyFromListViewToOvenSchedule();
			try
			{
				this.ovenScheduleDS.WriteXml(OvenScheduleXmlFilePath);
				// The button is disabled while the UI thread sleeps one second, then enabled
				// again.
				saveOvenScheduleButton.Enabled=false;
				System.Threading.Thread.Sleep(1000);
				saveOvenScheduleButton.Enabled=true;
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 5", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		private void saveOvenScheduleButton_Click(object sender, System.EventArgs e)
		{
			saveOvenXmlFile();	
		}

		/// <summary>
		/// Mirrors the pump-down delete: dataset, file, then list. It then selects the first
		/// remaining schedule, which redraws the segments, or clears the oven editors.
		/// </summary>
		private void deleteOvenScheduleButton_Click(object sender, System.EventArgs e)
		{
			try 
			{
				string scheduleName = this.ovenSchedulesListBox.SelectedItem as string;

				if (MessageBox.Show(String.Format("Are you sure you want to delete Oven schedule '{0}'?", scheduleName), "AX5000", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					OvenScheduleDS.ScheduleRow row = this.ovenScheduleDS.Schedule.Rows.Find(scheduleName) as OvenScheduleDS.ScheduleRow;
					
					ovenScheduleDS.Schedule.RemoveScheduleRow(row);
					
					ovenScheduleDS.WriteXml(OvenScheduleXmlFilePath);

					this.ovenSchedulesListBox.Items.Remove(scheduleName);

					if (this.ovenSchedulesListBox.Items.Count > 0) 
					{
						this.ovenSchedulesListBox.SelectedIndex = 0;
					}
					else 
					{
						UpdateOvenDisplay();
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 7", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Loads the selected schedule into the header controls, then rebuilds the segment list
		/// from its rows. Setting those controls fires their change handlers, which write the same
		/// values back into the row. A changed control method fires
		/// ovenControlMethodComboBox_SelectedIndexChanged, which re-enters this method once; the
		/// inner call finds the method already selected, so it goes no deeper. Setting the oven
		/// type fires ovenTypeComboBox_SelectedIndexChanged, whose list is then cleared and rebuilt
		/// here.
		/// </summary>
		private void UpdateSegmentListView()
		{
			string [] delimited = null;
			char [] splitchar = {','} ;
			string tempsp = string.Empty;
			if (this.ovenSchedulesListBox.SelectedIndex == -1)
			{
				return;
			}
			
			try
			{			
				this.selectedOvenScheduleTextBox.Text = this.ovenSchedulesListBox.SelectedItem.ToString();
					
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				this.ovenControlMethodComboBox.SelectedItem = scheduleRow.OvenControlMethod;
				chkBatchLog.Checked = scheduleRow.BatchLog;
				// An OverTempAbort outside the control's range (default 0 to 100) throws here, so
				// the outer catch shows ERROR 8 and no segments are drawn.
				OverTempAbortUpDown.Value = scheduleRow.OverTempAbort;

				try
				{
					// If the column is unset or reading it throws, the schedule falls back to
					// "Front Load", and that value is written into the row as well as shown.
					if (scheduleRow.OvenType != null)
						ovenTypeComboBox.SelectedItem = scheduleRow.OvenType;
					else
						ovenTypeComboBox.SelectedItem = scheduleRow.OvenType = "Front Load";
				}
				catch
				{
					ovenTypeComboBox.SelectedItem = scheduleRow.OvenType = "Front Load";
				}

				try
				{
					// Same fallback for the assignment, which becomes "All" when unset or
					// unreadable.
					if (scheduleRow.Assignment != null )
						assignmentComboBox.SelectedItem = scheduleRow.Assignment;
					else
						assignmentComboBox.SelectedItem = scheduleRow.Assignment = "All";
				}
				catch
				{
					assignmentComboBox.SelectedItem = scheduleRow.Assignment = "All";
				}

				this.segmentListView.Items.Clear();

				OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();
				foreach (OvenScheduleDS.SegmentRow segmentRow in segmentRows)
				{
					
					// A setpoint with no comma is one value copied into four zones, e.g. "150"
					// becomes "150,150,150,150", whatever the oven type.
					if (segmentRow.TempSP.IndexOf(",") == -1)
						tempsp = segmentRow.TempSP + "," +
							segmentRow.TempSP + "," +
							segmentRow.TempSP + "," +
							segmentRow.TempSP;
					else
					{
						// Comma strings are fitted to the zone count of the type in the combo box:
						// three for 2 Shelf, four for 3 Shelf and End Load, five for the rest.
						// Missing zones are filled with the first value, e.g. Front Load with
						// "100,110,120" shows "100,110,120,100,100". Extra zones are dropped.
						delimited = segmentRow.TempSP.Split(splitchar);
						switch(ovenTypeComboBox.Text)
						{
							case "2 Shelf":
								tempsp = delimited[0] + "," +
									delimited[1] + "," + delimited[2];
								break;
							case "3 Shelf":
							case "End Load":
								if (delimited.Length == 4)
								{
									tempsp = delimited[0] + "," +
										delimited[1] + "," +
										delimited[2] + "," +	delimited[3];
								}
								else
								{
									tempsp = delimited[0] + "," +
										delimited[1] + "," +
										delimited[2] + "," +
										delimited[0];
								}
								break;
							case "Front Load":
							case "4 Shelf":
							case "End Load-Mid TC":
								if (delimited.Length == 5)
								{
									tempsp = delimited[0] + "," +
										delimited[1] + "," +
										delimited[2] + "," +
										delimited[3] + "," +
										delimited[4]; 
								}
								else if (delimited.Length == 4)
								{
									tempsp = delimited[0] + "," +
										delimited[1] + "," +
										delimited[2] + "," +
										delimited[3] + "," +
										delimited[0];
								}
								else
								{
									tempsp = delimited[0] + "," +
										delimited[1] + "," +
										delimited[2] + "," +
										delimited[0] + "," +
										delimited[0];
								}
								break;
							// For a type text not listed, including an empty box, tempsp keeps the
							// value from the previous segment, or empty for the first.
							default:
								break;
						}
					}
					// Duration is shown with three decimals (1.5 shows "1.500"). The vacuum
					// setpoint is shown with six decimals only for Vacuum segments, and "N/A"
					// otherwise.
					ListViewItem item = new ListViewItem(new string[] { 
																		  segmentRow.SegIndex.ToString(),
																		  tempsp,
																		  segmentRow.Duration.ToString("F3"), 
																		  segmentRow.Condition,
																		  segmentRow.Condition == "Vacuum" ? segmentRow.VacuumSP.ToString("F6") : "N/A"
																	  });

					this.segmentListView.Items.Add(item);
				}
				// A single pass that moves an item to the position its stored SegIndex asks for
				// when that lies at or before its current position. Example: stored order 2,1 — at
				// i=1 index 1 ≤ 1, so the item moves to position 0, giving 1,2. Order 1,3,2 — at
				// i=2 index 2 ≤ 2, so it moves to position 1, giving 1,2,3.
				for(int i = 0; i < this.segmentListView.Items.Count; i++)
				{
					int index = Convert.ToInt32(this.segmentListView.Items[i].SubItems[0].Text);
					if(index <= i)
					{
						ListViewItem item = (ListViewItem)this.segmentListView.Items[i].Clone();
						this.segmentListView.Items.RemoveAt(i);
						this.segmentListView.Items.Insert(index - 1, item);
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 8", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Every selection change, including the one made when a schedule is added, imported or
		/// copied, rebuilds the header controls and the segment list.
		/// </summary>
		private void ovenSchedulesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateSegmentListView();
		}

		/// <summary>
		/// Copies list view row i into the i-th child segment row and renumbers both to i + 1, so
		/// the list view order becomes the stored order. Rows are matched by position, never by
		/// their old SegIndex, so the list view and GetSegmentRows must hold the same number of
		/// items. With no schedule selected (the list is empty) there is nothing to copy.
		/// </summary>
		private void copyFromListViewToOvenSchedule()
		{
			// Name lookup by the text box, which UpdateSegmentListView keeps in step with the list
			// box selection.
			OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
			if (scheduleRow == null)
				return;
			OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();
			double duration = 0;
		
			for (int i = 0; i < this.segmentListView.Items.Count; i++) 
			{
				this.segmentListView.Items[i].SubItems[0].Text = (i + 1).ToString();
				// Both writes reach the same segment row objects, so each field is set twice with
				// the same value.
				ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].SegIndex = i + 1;
				segmentRows[i].SegIndex = i+1;
				ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].TempSP = this.segmentListView.Items[i].SubItems[1].Text;
				segmentRows[i].TempSP = this.segmentListView.Items[i].SubItems[1].Text;
				
				// Durations are parsed back from the list text, so a value shown as "1.500" is
				// stored as 1.5. Text that does not parse throws after earlier rows have already
				// been updated.
				duration = Convert.ToDouble(this.segmentListView.Items[i].SubItems[2].Text);
				ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].Duration = duration;
				segmentRows[i].Duration = duration;
				
				ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].Condition =  this.segmentListView.Items[i].SubItems[3].Text;
				segmentRows[i].Condition =  this.segmentListView.Items[i].SubItems[3].Text;
			
				// Non-vacuum segments show "N/A", which could not be parsed, so their VacuumSP is
				// stored as 0 instead.
				if (ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].Condition == "Vacuum")
					ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].VacuumSP = Convert.ToDouble(this.segmentListView.Items[i].SubItems[4].Text);
				else
					ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text).GetSegmentRows()[i].VacuumSP = 0;

				if (segmentRows[i].Condition == "Vacuum")
					segmentRows[i].VacuumSP = Convert.ToDouble(this.segmentListView.Items[i].SubItems[4].Text);
				else
					segmentRows[i].VacuumSP = 0;
			}
		}

		/// <summary>
		/// The chained assignment enables all six buttons and the combo together. On empty,
		/// SelectedIndex = -1 makes the control-method handler return early. The type, assignment,
		/// batch log and over-temperature controls and the Save As, Import, Export and Print
		/// buttons are left as they are.
		/// </summary>
		private void UpdateOvenDisplay()
		{
			if (this.ovenSchedulesListBox.Items.Count > 0) 
			{
				this.ovenControlMethodComboBox.Enabled = 
				this.addSegmentButton.Enabled = 
				this.editSegmentButton.Enabled =
				this.removeSegmentButton.Enabled =
				this.saveOvenScheduleButton.Enabled = 
				this.deleteOvenScheduleButton.Enabled = true;
			}
			else
			{
				this.selectedOvenScheduleTextBox.Text = string.Empty;
				this.ovenControlMethodComboBox.SelectedIndex = -1;
				this.ovenControlMethodComboBox.Enabled = false;
				this.addSegmentButton.Enabled = false;
				this.editSegmentButton.Enabled = false;
				this.removeSegmentButton.Enabled = false;
				this.saveOvenScheduleButton.Enabled = false;
				this.deleteOvenScheduleButton.Enabled = false;
				this.segmentListView.Items.Clear();
			}
		}

		
		/// <summary>
		/// Stores the chosen method in the current row, then rebuilds the segment list from the
		/// rows. List positions not yet copied back by copyFromListViewToOvenSchedule are
		/// recomputed from the stored SegIndex values.
		/// </summary>
		private void ovenControlMethodComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.ovenControlMethodComboBox.SelectedIndex == -1)
			{
				return;
			}
			
			try
			{
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				scheduleRow.OvenControlMethod =	this.ovenControlMethodComboBox.SelectedItem as string;
				this.UpdateSegmentListView();
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// An oven type must be chosen in this form first. The dialog is limited by the chamber
		/// maximum from GetTemperatureRange. A new schedule starts with the single segment entered
		/// in the dialog, and the whole dataset is written before the name is listed.
		/// </summary>
		private void newOvenScheduleButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (ovenTypeComboBox.Text == string.Empty)
				{
					MessageBox.Show("Please select Oven Type");
					ovenTypeComboBox.Focus();
					return;
				}

				int temperatureRange = 0;
				string sTemperatureRange = string.Empty;
				temperatureRange = GetTemperatureRange(ref sTemperatureRange);

				OvenScheduleForm dialog = new OvenScheduleForm();
				dialog.TemperatureRange = temperatureRange;
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (this.ovenSchedulesListBox.Items.IndexOf(dialog.ScheduleName) != -1)
					{
						MessageBox.Show(String.Format("Schedule '{0}' already exists.  Please use a different name.", dialog.ScheduleName), "AX5000");
						dialog.Dispose();
						return;
					}

					OvenScheduleDS.ScheduleRow newRow = this.ovenScheduleDS.Schedule.NewScheduleRow();
					newRow.Name = dialog.ScheduleName;
					newRow.OvenControlMethod = dialog.OvenControlMethod;
					newRow.BatchLog = dialog.BatchLog;
					newRow.OverTempAbort = Convert.ToInt32(dialog.OverTempSPAbort);
					newRow.OvenType = dialog.OvenType;
					newRow.Assignment = dialog.OvenAssignment;

					double vacuumSP = dialog.Condition == "Vacuum" ? dialog.VacuumSP : 0;
					// The schedule row is added to its table before the segment that names it as
					// parent is created.
					this.ovenScheduleDS.Schedule.Rows.Add(newRow);
					this.ovenScheduleDS.Segment.AddSegmentRow(dialog.SegIndex, dialog.TempSP, dialog.Duration, dialog.Condition, vacuumSP, newRow);
					this.ovenScheduleDS.WriteXml(OvenScheduleXmlFilePath);

					// The oven list is not Sorted, so the new name is appended at the end, and
					// selecting it loads it through UpdateSegmentListView.
					int index = this.ovenSchedulesListBox.Items.Add(dialog.ScheduleName);
					this.ovenSchedulesListBox.SelectedIndex = index;

					UpdateOvenDisplay();
				}
				dialog.Dispose();
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 10", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Copies and writes the oven schedules before closing; pump-down edits are written only by
		/// their own Save button.
		/// </summary>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			saveOvenXmlFile();
			this.Close();
		}

		/// <summary>
		/// The dialog is offered position count+1 by default, e.g. 4 when three segments exist.
		/// With a row selected it is offered that row's position instead, e.g. 3 for the third row.
		/// The list item is inserted at the dialog's chosen position, but the new segment row is
		/// appended. Stored rows only take the list order and renumbered SegIndex at the next
		/// positional copy.
		/// </summary>
		private void addSegmentButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				int segmentCount = this.segmentListView.Items.Count + 1;
				int segIndex = segmentCount;
				ListView.SelectedListViewItemCollection selectedItems = this.segmentListView.SelectedItems;

				if (ovenTypeComboBox.Text == string.Empty)
				{
					MessageBox.Show("Please select Oven Type");
					ovenTypeComboBox.Focus();
					return;
				}

				if (selectedItems != null && selectedItems.Count != 0)
				{
					segIndex = this.segmentListView.SelectedItems[0].Index + 1;
				}

				OvenScheduleForm dialog = new OvenScheduleForm(this.selectedOvenScheduleTextBox.Text, this.ovenControlMethodComboBox.SelectedItem as string, chkBatchLog.Checked, OverTempAbortUpDown.Value, segIndex, segmentCount, ovenTypeComboBox.Text, assignmentComboBox.Text);

				int temperatureRange = 0;
				string sTemperatureRange = string.Empty;
				temperatureRange = GetTemperatureRange(ref sTemperatureRange);
				dialog.TemperatureRange = temperatureRange;

				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
					double vacuumSP = dialog.Condition == "Vacuum" ? dialog.VacuumSP : 0;

					ListViewItem item = new ListViewItem(new string[] {
																		  dialog.SegIndex.ToString(),
																		  dialog.TempSP.ToString(),
																		  dialog.Duration.ToString("F3"),
																		  dialog.Condition,
																		  dialog.Condition == "Vacuum" ? dialog.VacuumSP.ToString("F6") : "N/A"
																	  });

					this.segmentListView.Items.Insert(dialog.SegIndex - 1, item);
					this.ovenScheduleDS.Segment.AddSegmentRow(dialog.SegIndex, dialog.TempSP, dialog.Duration, dialog.Condition, vacuumSP, scheduleRow);

					// Uses the position offered to the dialog, not the one returned. For example,
					// with 99 segments and no selection the offer is 100, so the oven file is
					// written.
					if (segIndex > 0 && segIndex % MAXCOUNT == 0)
					{
						saveOvenXmlFile();
					}
				}
				dialog.Dispose();
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 11", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The list position of the selected item indexes GetSegmentRows directly, so the list view
		/// and the stored rows are expected to be in the same order.
		/// </summary>
		private void editSegmentButton_Click(object sender, System.EventArgs e)
		{
			int temperatureRange = 0;
			string sTemperatureRange = string.Empty;

			if (ovenTypeComboBox.Text == string.Empty)
			{
				MessageBox.Show("Please select Oven Type");
				ovenTypeComboBox.Focus();
				return;
			}

			try
			{
				int segmentCount = this.segmentListView.Items.Count;
				temperatureRange = GetTemperatureRange(ref sTemperatureRange);

				ListView.SelectedListViewItemCollection selectedItems = this.segmentListView.SelectedItems;
				if (selectedItems == null || selectedItems.Count == 0)
				{
					MessageBox.Show("Please select a segment to edit.", "SM8000");
					return;
				}

				int index = this.segmentListView.SelectedItems[0].Index;
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();

				OvenScheduleForm dialog = new OvenScheduleForm(this.selectedOvenScheduleTextBox.Text, this.ovenControlMethodComboBox.SelectedItem as string, chkBatchLog.Checked, OverTempAbortUpDown.Value, index + 1, segmentCount, ovenTypeComboBox.Text, assignmentComboBox.Text, segmentRows[index]);
				dialog.TemperatureRange = temperatureRange;

				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Remove-then-insert lets the dialog move the segment. For example, editing
					// the second of four and giving it number 4 removes position 1 and inserts at
					// 3, and the positional copy then renumbers all rows 1 to 4.
					this.segmentListView.Items.RemoveAt(index);

					ListViewItem item = new ListViewItem(new string[] {
																		  dialog.SegIndex.ToString(),
																		  dialog.TempSP.ToString(),
																		  dialog.Duration.ToString("F3"),
																		  dialog.Condition,
																		  dialog.Condition == "Vacuum" ? dialog.VacuumSP.ToString("F6") : "N/A"
																	  });

					this.segmentListView.Items.Insert(dialog.SegIndex - 1, item);
					copyFromListViewToOvenSchedule();
				}
				dialog.Dispose();
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 12", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Removes the stored row and list item at the same position, then renumbers by position.
		/// Example: removing segment 2 of 1..4 leaves 1,3,4, which become 1,2,3. Nothing is written
		/// to disk until Save or Close.
		/// </summary>
		private void removeSegmentButton_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection selectedItems = this.segmentListView.SelectedItems;
			if (selectedItems == null || selectedItems.Count == 0)
			{
				MessageBox.Show("Please select a segment to remove.", "SM8000");
				return;
			}

			if (MessageBox.Show("Are you sure you want to remove the selected segment?", "SM8000", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				int index = this.segmentListView.SelectedItems[0].Index;
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();

				this.ovenScheduleDS.Segment.RemoveSegmentRow(segmentRows[index]);
				this.segmentListView.Items.RemoveAt(index);
				copyFromListViewToOvenSchedule();
			}
		}
		#endregion

		/// <summary>
		/// Creates and lays out the controls and wires their handlers. The pump-down list box is
		/// Sorted and the oven list box is not. The Close button carries DialogResult Cancel. The
		/// over-temperature timer is created enabled, with this form as its SynchronizingObject.
		/// </summary>
		private void InitializeComponent()
		{
			this.pumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
			this.selectedPumpDownScheduleTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pumpDownSchedulesListBox = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.savePumpDownScheduleButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.deletePumpDownScheduleButton = new System.Windows.Forms.Button();
			this.vacuumHoldTimeUpDown = new System.Windows.Forms.NumericUpDown();
			this.backfillHoldTimeUpDown = new System.Windows.Forms.NumericUpDown();
			this.vacuumSetpointUpDown = new System.Windows.Forms.NumericUpDown();
			this.newPumpDownScheduleButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cyclesNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.saveOvenScheduleButton = new System.Windows.Forms.Button();
			this.newOvenScheduleButton = new System.Windows.Forms.Button();
			this.deleteOvenScheduleButton = new System.Windows.Forms.Button();
			this.ovenControlMethodComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.removeSegmentButton = new System.Windows.Forms.Button();
			this.editSegmentButton = new System.Windows.Forms.Button();
			this.addSegmentButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.ovenScheduleGroupBox = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.assignmentComboBox = new System.Windows.Forms.ComboBox();
			this.SaveAsbutton = new System.Windows.Forms.Button();
			this.ovenTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.printButton = new System.Windows.Forms.Button();
			this.importButton = new System.Windows.Forms.Button();
			this.exportButton = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.OverTempAbortUpDown = new System.Windows.Forms.NumericUpDown();
			this.chkBatchLog = new System.Windows.Forms.CheckBox();
			this.segmentsGroupBox = new System.Windows.Forms.GroupBox();
			this.segmentListView = new System.Windows.Forms.ListView();
			this.segNumColHeader = new System.Windows.Forms.ColumnHeader();
			this.tempSPColHeader = new System.Windows.Forms.ColumnHeader();
			this.durationColHeader = new System.Windows.Forms.ColumnHeader();
			this.conditionColHeader = new System.Windows.Forms.ColumnHeader();
			this.vacuumSPColHeader = new System.Windows.Forms.ColumnHeader();
			this.selectedOvenScheduleTextBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.ovenSchedulesListBox = new System.Windows.Forms.ListBox();
			this.SystemPumpDownTimer = new System.Timers.Timer();
			this.pumpDownScheduleGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vacuumHoldTimeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backfillHoldTimeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vacuumSetpointUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cyclesNumericUpDown)).BeginInit();
			this.ovenScheduleGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OverTempAbortUpDown)).BeginInit();
			this.segmentsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SystemPumpDownTimer)).BeginInit();
			this.SuspendLayout();
			// 
			// pumpDownScheduleGroupBox
			// 
			this.pumpDownScheduleGroupBox.Controls.Add(this.selectedPumpDownScheduleTextBox);
			this.pumpDownScheduleGroupBox.Controls.Add(this.label5);
			this.pumpDownScheduleGroupBox.Controls.Add(this.pumpDownSchedulesListBox);
			this.pumpDownScheduleGroupBox.Controls.Add(this.label3);
			this.pumpDownScheduleGroupBox.Controls.Add(this.savePumpDownScheduleButton);
			this.pumpDownScheduleGroupBox.Controls.Add(this.label2);
			this.pumpDownScheduleGroupBox.Controls.Add(this.deletePumpDownScheduleButton);
			this.pumpDownScheduleGroupBox.Controls.Add(this.vacuumHoldTimeUpDown);
			this.pumpDownScheduleGroupBox.Controls.Add(this.backfillHoldTimeUpDown);
			this.pumpDownScheduleGroupBox.Controls.Add(this.vacuumSetpointUpDown);
			this.pumpDownScheduleGroupBox.Controls.Add(this.newPumpDownScheduleButton);
			this.pumpDownScheduleGroupBox.Controls.Add(this.label1);
			this.pumpDownScheduleGroupBox.Controls.Add(this.cyclesNumericUpDown);
			this.pumpDownScheduleGroupBox.Controls.Add(this.label4);
			this.pumpDownScheduleGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pumpDownScheduleGroupBox.Location = new System.Drawing.Point(16, 12);
			this.pumpDownScheduleGroupBox.Name = "pumpDownScheduleGroupBox";
			this.pumpDownScheduleGroupBox.Size = new System.Drawing.Size(766, 166);
			this.pumpDownScheduleGroupBox.TabIndex = 0;
			this.pumpDownScheduleGroupBox.TabStop = false;
			this.pumpDownScheduleGroupBox.Text = "Pump Down Schedule";
			//
			// selectedPumpDownScheduleTextBox
			//
			this.selectedPumpDownScheduleTextBox.BackColor = System.Drawing.SystemColors.Info;
			this.selectedPumpDownScheduleTextBox.Location = new System.Drawing.Point(356, 22);
			this.selectedPumpDownScheduleTextBox.Name = "selectedPumpDownScheduleTextBox";
			this.selectedPumpDownScheduleTextBox.ReadOnly = true;
			this.selectedPumpDownScheduleTextBox.Size = new System.Drawing.Size(184, 21);
			this.selectedPumpDownScheduleTextBox.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(188, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(162, 22);
			this.label5.TabIndex = 9;
			this.label5.Text = "Pump Down Schedule";
			// 
			// pumpDownSchedulesListBox
			// 
			this.pumpDownSchedulesListBox.BackColor = System.Drawing.SystemColors.Info;
			this.pumpDownSchedulesListBox.ItemHeight = 15;
			this.pumpDownSchedulesListBox.Location = new System.Drawing.Point(18, 26);
			this.pumpDownSchedulesListBox.Name = "pumpDownSchedulesListBox";
			this.pumpDownSchedulesListBox.Size = new System.Drawing.Size(154, 124);
			this.pumpDownSchedulesListBox.Sorted = true;
			this.pumpDownSchedulesListBox.TabIndex = 0;
			this.pumpDownSchedulesListBox.SelectedIndexChanged += new System.EventHandler(this.pumpDownSchedulesListBox_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(188, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(137, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Vacuum Setpoint (T)";
			// 
			// savePumpDownScheduleButton
			// 
			this.savePumpDownScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.savePumpDownScheduleButton.Location = new System.Drawing.Point(284, 128);
			this.savePumpDownScheduleButton.Name = "savePumpDownScheduleButton";
			this.savePumpDownScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.savePumpDownScheduleButton.TabIndex = 7;
			this.savePumpDownScheduleButton.Text = "Save";
			this.savePumpDownScheduleButton.Click += new System.EventHandler(this.savePumpDownScheduleButton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(502, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(145, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Backfill Hold Time (s)";
			// 
			// deletePumpDownScheduleButton
			// 
			this.deletePumpDownScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deletePumpDownScheduleButton.Location = new System.Drawing.Point(380, 128);
			this.deletePumpDownScheduleButton.Name = "deletePumpDownScheduleButton";
			this.deletePumpDownScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.deletePumpDownScheduleButton.TabIndex = 8;
			this.deletePumpDownScheduleButton.Text = "Delete";
			this.deletePumpDownScheduleButton.Click += new System.EventHandler(this.deletePumpDownScheduleButton_Click);
			// 
			// vacuumHoldTimeUpDown
			// 
			this.vacuumHoldTimeUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.vacuumHoldTimeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vacuumHoldTimeUpDown.Location = new System.Drawing.Point(663, 94);
			this.vacuumHoldTimeUpDown.Maximum = new System.Decimal(new int[] {
8640000,
0,
0,
196608});
			this.vacuumHoldTimeUpDown.Minimum = new System.Decimal(new int[] {
1,
0,
0,
0});
			this.vacuumHoldTimeUpDown.Name = "vacuumHoldTimeUpDown";
			this.vacuumHoldTimeUpDown.Size = new System.Drawing.Size(89, 21);
			this.vacuumHoldTimeUpDown.TabIndex = 5;
			this.vacuumHoldTimeUpDown.Value = new System.Decimal(new int[] {
1,
0,
0,
0});
			// 
			// backfillHoldTimeUpDown
			// 
			this.backfillHoldTimeUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.backfillHoldTimeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backfillHoldTimeUpDown.Location = new System.Drawing.Point(663, 58);
			this.backfillHoldTimeUpDown.Maximum = new System.Decimal(new int[] {
8640000,
0,
0,
196608});
			this.backfillHoldTimeUpDown.Minimum = new System.Decimal(new int[] {
1,
0,
0,
0});
			this.backfillHoldTimeUpDown.Name = "backfillHoldTimeUpDown";
			this.backfillHoldTimeUpDown.Size = new System.Drawing.Size(89, 21);
			this.backfillHoldTimeUpDown.TabIndex = 3;
			this.backfillHoldTimeUpDown.Value = new System.Decimal(new int[] {
1,
0,
0,
0});
			// 
			// vacuumSetpointUpDown
			// 
			this.vacuumSetpointUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.vacuumSetpointUpDown.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.vacuumSetpointUpDown.DecimalPlaces = 6;
			this.vacuumSetpointUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.vacuumSetpointUpDown.Increment = new System.Decimal(new int[] {
2,
0,
0,
65536});
			this.vacuumSetpointUpDown.Location = new System.Drawing.Point(356, 94);
			this.vacuumSetpointUpDown.Maximum = new System.Decimal(new int[] {
800,
0,
0,
0});
			this.vacuumSetpointUpDown.Minimum = new System.Decimal(new int[] {
1,
0,
0,
393216});
			this.vacuumSetpointUpDown.Name = "vacuumSetpointUpDown";
			this.vacuumSetpointUpDown.Size = new System.Drawing.Size(89, 21);
			this.vacuumSetpointUpDown.TabIndex = 4;
			this.vacuumSetpointUpDown.Value = new System.Decimal(new int[] {
2,
0,
0,
65536});
			// 
			// newPumpDownScheduleButton
			// 
			this.newPumpDownScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newPumpDownScheduleButton.Location = new System.Drawing.Point(188, 128);
			this.newPumpDownScheduleButton.Name = "newPumpDownScheduleButton";
			this.newPumpDownScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.newPumpDownScheduleButton.TabIndex = 6;
			this.newPumpDownScheduleButton.Text = "New";
			this.newPumpDownScheduleButton.Click += new System.EventHandler(this.newPumpDownScheduleButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(188, 58);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Cycles";
			// 
			// cyclesNumericUpDown
			// 
			this.cyclesNumericUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.cyclesNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cyclesNumericUpDown.Location = new System.Drawing.Point(356, 58);
			this.cyclesNumericUpDown.Maximum = new System.Decimal(new int[] {
20,
0,
0,
0});
			this.cyclesNumericUpDown.Minimum = new System.Decimal(new int[] {
1,
0,
0,
0});
			this.cyclesNumericUpDown.Name = "cyclesNumericUpDown";
			this.cyclesNumericUpDown.Size = new System.Drawing.Size(89, 21);
			this.cyclesNumericUpDown.TabIndex = 2;
			this.cyclesNumericUpDown.Value = new System.Decimal(new int[] {
1,
0,
0,
0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(502, 94);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(149, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "Vacuum Hold Time (s)";
			// 
			// saveOvenScheduleButton
			// 
			this.saveOvenScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.saveOvenScheduleButton.Location = new System.Drawing.Point(258, 308);
			this.saveOvenScheduleButton.Name = "saveOvenScheduleButton";
			this.saveOvenScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.saveOvenScheduleButton.TabIndex = 18;
			this.saveOvenScheduleButton.Text = "Save";
			this.saveOvenScheduleButton.Click += new System.EventHandler(this.saveOvenScheduleButton_Click);
			// 
			// newOvenScheduleButton
			// 
			this.newOvenScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newOvenScheduleButton.Location = new System.Drawing.Point(188, 308);
			this.newOvenScheduleButton.Name = "newOvenScheduleButton";
			this.newOvenScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.newOvenScheduleButton.TabIndex = 17;
			this.newOvenScheduleButton.Text = "New";
			this.newOvenScheduleButton.Click += new System.EventHandler(this.newOvenScheduleButton_Click);
			// 
			// deleteOvenScheduleButton
			// 
			this.deleteOvenScheduleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.deleteOvenScheduleButton.Location = new System.Drawing.Point(398, 308);
			this.deleteOvenScheduleButton.Name = "deleteOvenScheduleButton";
			this.deleteOvenScheduleButton.Size = new System.Drawing.Size(64, 23);
			this.deleteOvenScheduleButton.TabIndex = 19;
			this.deleteOvenScheduleButton.Text = "Delete";
			this.deleteOvenScheduleButton.Click += new System.EventHandler(this.deleteOvenScheduleButton_Click);
			// 
			// ovenControlMethodComboBox
			// 
			this.ovenControlMethodComboBox.BackColor = System.Drawing.SystemColors.Info;
			this.ovenControlMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ovenControlMethodComboBox.Items.AddRange(new object[] {
"Time",
"Temp",
"Pressure & Temp"});
			this.ovenControlMethodComboBox.Location = new System.Drawing.Point(338, 53);
			this.ovenControlMethodComboBox.Name = "ovenControlMethodComboBox";
			this.ovenControlMethodComboBox.Size = new System.Drawing.Size(138, 23);
			this.ovenControlMethodComboBox.TabIndex = 11;
			this.ovenControlMethodComboBox.SelectedIndexChanged += new System.EventHandler(this.ovenControlMethodComboBox_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(188, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(148, 20);
			this.label6.TabIndex = 7;
			this.label6.Text = "Oven Control Method";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// removeSegmentButton
			// 
			this.removeSegmentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.removeSegmentButton.Location = new System.Drawing.Point(500, 20);
			this.removeSegmentButton.Name = "removeSegmentButton";
			this.removeSegmentButton.Size = new System.Drawing.Size(64, 23);
			this.removeSegmentButton.TabIndex = 15;
			this.removeSegmentButton.Text = "Remove";
			this.removeSegmentButton.Click += new System.EventHandler(this.removeSegmentButton_Click);
			// 
			// editSegmentButton
			// 
			this.editSegmentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editSegmentButton.Location = new System.Drawing.Point(430, 20);
			this.editSegmentButton.Name = "editSegmentButton";
			this.editSegmentButton.Size = new System.Drawing.Size(64, 23);
			this.editSegmentButton.TabIndex = 14;
			this.editSegmentButton.Text = "Edit";
			this.editSegmentButton.Click += new System.EventHandler(this.editSegmentButton_Click);
			// 
			// addSegmentButton
			// 
			this.addSegmentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addSegmentButton.Location = new System.Drawing.Point(360, 20);
			this.addSegmentButton.Name = "addSegmentButton";
			this.addSegmentButton.Size = new System.Drawing.Size(64, 23);
			this.addSegmentButton.TabIndex = 13;
			this.addSegmentButton.Text = "Add";
			this.addSegmentButton.Click += new System.EventHandler(this.addSegmentButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeButton.Location = new System.Drawing.Point(719, 563);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(73, 24);
			this.closeButton.TabIndex = 20;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// ovenScheduleGroupBox
			// 
			this.ovenScheduleGroupBox.Controls.Add(this.label11);
			this.ovenScheduleGroupBox.Controls.Add(this.assignmentComboBox);
			this.ovenScheduleGroupBox.Controls.Add(this.SaveAsbutton);
			this.ovenScheduleGroupBox.Controls.Add(this.ovenTypeComboBox);
			this.ovenScheduleGroupBox.Controls.Add(this.label10);
			this.ovenScheduleGroupBox.Controls.Add(this.printButton);
			this.ovenScheduleGroupBox.Controls.Add(this.importButton);
			this.ovenScheduleGroupBox.Controls.Add(this.exportButton);
			this.ovenScheduleGroupBox.Controls.Add(this.label9);
			this.ovenScheduleGroupBox.Controls.Add(this.label8);
			this.ovenScheduleGroupBox.Controls.Add(this.OverTempAbortUpDown);
			this.ovenScheduleGroupBox.Controls.Add(this.chkBatchLog);
			this.ovenScheduleGroupBox.Controls.Add(this.segmentsGroupBox);
			this.ovenScheduleGroupBox.Controls.Add(this.selectedOvenScheduleTextBox);
			this.ovenScheduleGroupBox.Controls.Add(this.label7);
			this.ovenScheduleGroupBox.Controls.Add(this.ovenSchedulesListBox);
			this.ovenScheduleGroupBox.Controls.Add(this.label6);
			this.ovenScheduleGroupBox.Controls.Add(this.ovenControlMethodComboBox);
			this.ovenScheduleGroupBox.Controls.Add(this.deleteOvenScheduleButton);
			this.ovenScheduleGroupBox.Controls.Add(this.newOvenScheduleButton);
			this.ovenScheduleGroupBox.Controls.Add(this.saveOvenScheduleButton);
			this.ovenScheduleGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ovenScheduleGroupBox.Location = new System.Drawing.Point(16, 196);
			this.ovenScheduleGroupBox.Name = "ovenScheduleGroupBox";
			this.ovenScheduleGroupBox.Size = new System.Drawing.Size(776, 348);
			this.ovenScheduleGroupBox.TabIndex = 5;
			this.ovenScheduleGroupBox.TabStop = false;
			this.ovenScheduleGroupBox.Text = "Oven Schedule";
			//
			// label11
			//
			this.label11.Location = new System.Drawing.Point(499, 85);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(122, 20);
			this.label11.TabIndex = 36;
			this.label11.Text = "Oven Assignment";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//assignmentComboBox
			//
			this.assignmentComboBox.BackColor = System.Drawing.SystemColors.Info;
			this.assignmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.assignmentComboBox.Location = new System.Drawing.Point(627, 82);
			this.assignmentComboBox.Name = "assignmentComboBox";
			this.assignmentComboBox.Size = new System.Drawing.Size(138, 23);
			this.assignmentComboBox.TabIndex = 35;
			this.assignmentComboBox.SelectedIndexChanged += new System.EventHandler(this.assignmentComboBox_SelectedIndexChanged);
			// 
			// SaveAsbutton
			// 
			this.SaveAsbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SaveAsbutton.Location = new System.Drawing.Point(328, 308);
			this.SaveAsbutton.Name = "SaveAsbutton";
			this.SaveAsbutton.Size = new System.Drawing.Size(64, 23);
			this.SaveAsbutton.TabIndex = 34;
			this.SaveAsbutton.Text = "Save As";
			this.SaveAsbutton.Click += new System.EventHandler(this.SaveAsbutton_Click);
			// 
			// ovenTypeComboBox
			// 
			this.ovenTypeComboBox.BackColor = System.Drawing.SystemColors.Info;
			this.ovenTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ovenTypeComboBox.Items.AddRange(new object[] {
																  "Front Load",
																  "2 Shelf",
																  "3 Shelf",
																  "4 Shelf",
																  "End Load-Mid TC",
																  "End Load"});
			this.ovenTypeComboBox.Location = new System.Drawing.Point(338, 82);
			this.ovenTypeComboBox.Name = "ovenTypeComboBox";
			this.ovenTypeComboBox.Size = new System.Drawing.Size(138, 23);
			this.ovenTypeComboBox.TabIndex = 33;
			this.ovenTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ovenTypeComboBox_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(188, 85);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(148, 20);
			this.label10.TabIndex = 32;
			this.label10.Text = "Oven Type";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// printButton
			//
			this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.printButton.Location = new System.Drawing.Point(677, 308);
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size(88, 23);
			this.printButton.TabIndex = 31;
			this.printButton.Text = "View/Print";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// importButton
			// 
			this.importButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.importButton.Location = new System.Drawing.Point(468, 308);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(64, 23);
			this.importButton.TabIndex = 29;
			this.importButton.Text = "Import";
			this.importButton.Click += new System.EventHandler(this.importButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.exportButton.Location = new System.Drawing.Point(538, 308);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(64, 23);
			this.exportButton.TabIndex = 30;
			this.exportButton.Text = "Export";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(743, 26);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(22, 15);
			this.label9.TabIndex = 28;
			this.label9.Text = "°C";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(550, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(139, 15);
			this.label8.TabIndex = 27;
			this.label8.Text = "Over Temp SP Abort ";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// OverTempAbortUpDown
			// 
			this.OverTempAbortUpDown.BackColor = System.Drawing.SystemColors.Info;
			this.OverTempAbortUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OverTempAbortUpDown.Location = new System.Drawing.Point(695, 24);
			this.OverTempAbortUpDown.Name = "OverTempAbortUpDown";
			this.OverTempAbortUpDown.Size = new System.Drawing.Size(46, 21);
			this.OverTempAbortUpDown.TabIndex = 26;
			this.OverTempAbortUpDown.ValueChanged += new System.EventHandler(this.OverTempAbortUpDown_ValueChanged);
			this.OverTempAbortUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OverTempAbortUpDown_KeyPress);
			// 
			// chkBatchLog
			// 
			this.chkBatchLog.BackColor = System.Drawing.SystemColors.Control;
			this.chkBatchLog.Location = new System.Drawing.Point(663, 54);
			this.chkBatchLog.Name = "chkBatchLog";
			this.chkBatchLog.Size = new System.Drawing.Size(90, 22);
			this.chkBatchLog.TabIndex = 25;
			this.chkBatchLog.Text = "Batch Log";
			this.chkBatchLog.UseVisualStyleBackColor = false;
			this.chkBatchLog.CheckedChanged += new System.EventHandler(this.chkBatchLog_CheckedChanged);
			// 
			// segmentsGroupBox
			// 
			this.segmentsGroupBox.Controls.Add(this.segmentListView);
			this.segmentsGroupBox.Controls.Add(this.addSegmentButton);
			this.segmentsGroupBox.Controls.Add(this.editSegmentButton);
			this.segmentsGroupBox.Controls.Add(this.removeSegmentButton);
			this.segmentsGroupBox.Location = new System.Drawing.Point(188, 112);
			this.segmentsGroupBox.Name = "segmentsGroupBox";
			this.segmentsGroupBox.Size = new System.Drawing.Size(578, 188);
			this.segmentsGroupBox.TabIndex = 12;
			this.segmentsGroupBox.TabStop = false;
			this.segmentsGroupBox.Text = "Segments";
			// 
			// segmentListView
			// 
			this.segmentListView.BackColor = System.Drawing.SystemColors.Info;
			this.segmentListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.segNumColHeader,
																							  this.tempSPColHeader,
																							  this.durationColHeader,
																							  this.conditionColHeader,
																							  this.vacuumSPColHeader});
			this.segmentListView.FullRowSelect = true;
			this.segmentListView.GridLines = true;
			this.segmentListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.segmentListView.HideSelection = false;
			this.segmentListView.Location = new System.Drawing.Point(16, 48);
			this.segmentListView.MultiSelect = false;
			this.segmentListView.Name = "segmentListView";
			this.segmentListView.Size = new System.Drawing.Size(548, 128);
			this.segmentListView.TabIndex = 16;
			this.segmentListView.UseCompatibleStateImageBehavior = false;
			this.segmentListView.View = System.Windows.Forms.View.Details;
			// 
			// segNumColHeader
			// 
			this.segNumColHeader.Text = "Seg #";
			this.segNumColHeader.Width = 52;
			// 
			// tempSPColHeader
			// 
			this.tempSPColHeader.Text = "Temp SP(°C)";
			this.tempSPColHeader.Width = 150;
			// 
			// durationColHeader
			// 
			this.durationColHeader.Text = "Duration(H)";
			this.durationColHeader.Width = 100;
			// 
			// conditionColHeader
			// 
			this.conditionColHeader.Text = "Condition";
			this.conditionColHeader.Width = 95;
			// 
			// vacuumSPColHeader
			// 
			this.vacuumSPColHeader.Text = "Vacuum SP(torr)";
			this.vacuumSPColHeader.Width = 127;
			// 
			// selectedOvenScheduleTextBox
			// 
			this.selectedOvenScheduleTextBox.BackColor = System.Drawing.SystemColors.Info;
			this.selectedOvenScheduleTextBox.Location = new System.Drawing.Point(338, 24);
			this.selectedOvenScheduleTextBox.Name = "selectedOvenScheduleTextBox";
			this.selectedOvenScheduleTextBox.Size = new System.Drawing.Size(184, 21);
			this.selectedOvenScheduleTextBox.TabIndex = 10;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(188, 26);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(148, 20);
			this.label7.TabIndex = 20;
			this.label7.Text = "Oven Schedule";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ovenSchedulesListBox
			// 
			this.ovenSchedulesListBox.BackColor = System.Drawing.SystemColors.Info;
			this.ovenSchedulesListBox.ItemHeight = 15;
			this.ovenSchedulesListBox.Location = new System.Drawing.Point(18, 26);
			this.ovenSchedulesListBox.Name = "ovenSchedulesListBox";
			this.ovenSchedulesListBox.Size = new System.Drawing.Size(154, 304);
			this.ovenSchedulesListBox.TabIndex = 9;
			this.ovenSchedulesListBox.SelectedIndexChanged += new System.EventHandler(this.ovenSchedulesListBox_SelectedIndexChanged);
			// 
			// SystemPumpDownTimer
			// 
			this.SystemPumpDownTimer.Enabled = true;
			this.SystemPumpDownTimer.SynchronizingObject = this;
			this.SystemPumpDownTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SystemPumpDownTimer_Elapsed);
			// 
			// PumpDownAndOvenSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(799, 599);
			this.Controls.Add(this.ovenScheduleGroupBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.pumpDownScheduleGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PumpDownAndOvenSettingsForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pump Down and Oven Settings";
			this.Closed += new System.EventHandler(this.PumpDownAndOvenSettingsForm_Closed);
			this.pumpDownScheduleGroupBox.ResumeLayout(false);
			this.pumpDownScheduleGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vacuumHoldTimeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backfillHoldTimeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vacuumSetpointUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cyclesNumericUpDown)).EndInit();
			this.ovenScheduleGroupBox.ResumeLayout(false);
			this.ovenScheduleGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OverTempAbortUpDown)).EndInit();
			this.segmentsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SystemPumpDownTimer)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Each key press starts the timer, so SystemPumpDownTimer_Elapsed commits the typed text
		/// shortly afterwards.
		/// </summary>
		private void OverTempAbortUpDown_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			SystemPumpDownTimer.Start();			
		}

		/// <summary>
		/// SynchronizingObject runs this on the UI thread. It commits the typed text to Value, so
		/// ValueChanged stores it in the row without waiting for the control to lose focus; a
		/// number out of range is held to the range, and text that is no number is left to the
		/// control. The designer enables the timer, so it also fires once after the form is built,
		/// then stops itself.
		/// </summary>
		private void SystemPumpDownTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			decimal typed;
			if (decimal.TryParse(OverTempAbortUpDown.Text, out typed))
			{
				// With the default range of 0 to 100, typing 150 commits 100 and typing 40 commits
				// 40; the ValueChanged handler then stores it in the current row.
				OverTempAbortUpDown.Value = Math.Min(Math.Max(typed, OverTempAbortUpDown.Minimum), OverTempAbortUpDown.Maximum);
			}
			SystemPumpDownTimer.Stop();
		}

		/// <summary>
		/// Stores the chosen type in the current schedule row and redraws the segments with that
		/// type's zone count. It also runs when UpdateSegmentListView selects a schedule's type.
		/// With no schedule yet, the type is only kept in the box for New.
		/// </summary>
		private void ovenTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string [] delimited = null;
			char [] splitchar = {','} ;
			string tempsp = string.Empty;

			OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
			if (scheduleRow == null)
				return;
			scheduleRow.OvenType = ovenTypeComboBox.Text;

			// Unlike UpdateSegmentListView, there is no reordering pass here, so items appear in
			// GetSegmentRows order.
			segmentListView.Items.Clear();
			OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();
			foreach (OvenScheduleDS.SegmentRow segmentRow in segmentRows)
			{
				// The zone fitting uses the newly chosen type. The reshaped text becomes the
				// stored TempSP at the next positional copy, e.g. switching a five-zone schedule
				// to 2 Shelf keeps only three zones once saved.
				if (segmentRow.TempSP.IndexOf(",") == -1)
					tempsp = segmentRow.TempSP + "," +
						segmentRow.TempSP + "," +
						segmentRow.TempSP + "," +
						segmentRow.TempSP;
				else
				{
					delimited = segmentRow.TempSP.Split(splitchar);

					switch(ovenTypeComboBox.Text)
					{
						case "2 Shelf":
							tempsp = delimited[0] + "," +
								delimited[1] + "," + delimited[2];
							break;
						case "3 Shelf":
						case "End Load":
							if (delimited.Length == 4)
							{
								tempsp = delimited[0] + "," +
									delimited[1] + "," +
									delimited[2] + "," +	delimited[3];
							}
							else
							{
								tempsp = delimited[0] + "," +
									delimited[1] + "," +
									delimited[2] + "," +
									delimited[0];
							}
							break;
						case "Front Load":
						case "4 Shelf":
						case "End Load-Mid TC":
							if (delimited.Length == 5)
							{
								tempsp = delimited[0] + "," +
									delimited[1] + "," +
									delimited[2] + "," +
									delimited[3] + "," +
									delimited[4]; 
							}
							else if (delimited.Length == 4)
							{
								tempsp = delimited[0] + "," +
									delimited[1] + "," +
									delimited[2] + "," +
									delimited[3] + "," +
									delimited[0];
							}
							else
							{
								tempsp = delimited[0] + "," +
									delimited[1] + "," +
									delimited[2] + "," +
									delimited[0] + "," +
									delimited[0];
							}
							break;
						default:
							break;
					}
				}

				ListViewItem item = new ListViewItem(new string[] { 
																	  segmentRow.SegIndex.ToString(),
																	  tempsp,
																	  segmentRow.Duration.ToString("F3"), 
																	  segmentRow.Condition,
																	  segmentRow.Condition == "Vacuum" ? segmentRow.VacuumSP.ToString("F6") : "N/A"
																  });
				this.segmentListView.Items.Add(item);
			}
		}

		/// <summary>
		/// Writes the chosen assignment into the current row only; the file changes on the next
		/// oven save.
		/// </summary>
		private void assignmentComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.assignmentComboBox.SelectedIndex == -1)
			{
				return;
			}

			try
			{
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				scheduleRow.Assignment = this.assignmentComboBox.SelectedItem as string;
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR 9", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#region ImportExportAs
		/// <summary>
		/// Writes the selected schedule as key=value lines: six header keys, then one
		/// "Segment=index;zones;duration;condition;vacuum" line per row, e.g.
		/// "Segment=1;100,110,120,100,100;1.5;Vacuum;0.5". Zones are fitted to the type in the
		/// combo box, as in the display. Duration and VacuumSP use default formatting, and VacuumSP
		/// is written even when it is 0. importButton_Click reads this same layout.
		/// </summary>
		private void exportButton_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDlg = new SaveFileDialog();

			saveFileDlg.FileName = ovenSchedulesListBox.SelectedItem.ToString() + ".txt";
			saveFileDlg.Filter ="GloveBox Schedule Files (*.TXT)|*.TXT";
			saveFileDlg.FilterIndex = 2;
			saveFileDlg.RestoreDirectory = true;

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				// Makes the text box match the list selection, so the row exported is the one the
				// file was named after.
				this.selectedOvenScheduleTextBox.Text = this.ovenSchedulesListBox.SelectedItem.ToString();

				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);

				using (StreamWriter outStream = File.CreateText(saveFileDlg.FileName))
				{
					outStream.WriteLine("Name=" + scheduleRow.Name);
					outStream.WriteLine("OvenControlMethod=" + scheduleRow.OvenControlMethod);
					outStream.WriteLine("OvenType=" + scheduleRow.OvenType);
					outStream.WriteLine("OverTempAbort=" + scheduleRow.OverTempAbort.ToString());
					outStream.WriteLine("BatchLog=" + scheduleRow.BatchLog.ToString());
					outStream.WriteLine("Assignment=" + scheduleRow.Assignment);

					OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();
					string [] delimited = null;
					char [] splitchar = {','} ;
					string tempsp = string.Empty;
					string columnValues = string.Empty;

					foreach (OvenScheduleDS.SegmentRow segmentRow in segmentRows)
					{
						if (segmentRow.TempSP.IndexOf(",") == -1)
							tempsp = segmentRow.TempSP + "," +
								segmentRow.TempSP + "," +
								segmentRow.TempSP + "," +
								segmentRow.TempSP;
						else
						{
							delimited = segmentRow.TempSP.Split(splitchar);

							switch(ovenTypeComboBox.Text)
							{
								case "2 Shelf":
									tempsp = delimited[0] + "," +
										delimited[1] + "," + delimited[2];
									break;
								case "3 Shelf":
								case "End Load":
									if (delimited.Length == 4)
									{
										tempsp = delimited[0] + "," +
											delimited[1] + "," +
											delimited[2] + "," +	delimited[3];
									}
									else
									{
										tempsp = delimited[0] + "," +
											delimited[1] + "," +
											delimited[2] + "," +
											delimited[0];
									}
									break;
								case "Front Load":
								case "4 Shelf":
								case "End Load-Mid TC":
									if (delimited.Length == 5)
									{
										tempsp = delimited[0] + "," +
											delimited[1] + "," +
											delimited[2] + "," +
											delimited[3] + "," +
											delimited[4]; 
									}
									else if (delimited.Length == 4)
									{
										tempsp = delimited[0] + "," +
											delimited[1] + "," +
											delimited[2] + "," +
											delimited[3] + "," +
											delimited[0];
									}
									else
									{
										tempsp = delimited[0] + "," +
											delimited[1] + "," +
											delimited[2] + "," +
											delimited[0] + "," +
											delimited[0];
									}
									break;
								default:
									break;
							}
						}

						columnValues = 	segmentRow.SegIndex.ToString() +
							";" + tempsp +
							";" +	segmentRow.Duration.ToString() +
							";" + segmentRow.Condition + ";" +
							segmentRow.VacuumSP.ToString();
						outStream.WriteLine("Segment=" + columnValues);
					}
					outStream.Close();
				}
			}
		}

		/// <summary>
		/// Each line is split at '='. The six header keys set fields, and any other key, such as
		/// Segment, queues its value as a segment. A line without '=' has no second field and
		/// throws, and the catch reports a read failure. A value containing '=' is cut at it, e.g.
		/// "Name=A=B" gives "A".
		/// </summary>
		private void importButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.InitialDirectory = "c:\\" ;
			openFileDialog1.Filter = "GloveBox Schedule Files (*.TXT)|*.TXT";
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.RestoreDirectory = true;
			string scheduleName = string.Empty;
			string ovenControlMethod = string.Empty;
			string ovenType = string.Empty;
			int overtempabort = 0;
			bool batchLog = false;
			string assignment = string.Empty;
			string [] tempstringarr =null;
			char [] fieldSeparator ={';'};
			char [] keySeparator ={'='};

			string line = string.Empty;
			ArrayList arrayList = new ArrayList();


			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					if (!System.IO.File.Exists(openFileDialog1.FileName)) 
					{
						MessageBox.Show("Entered file does not exists!");
					}
					else
					{
						using (StreamReader sr = System.IO.File.OpenText(openFileDialog1.FileName)) 
						{
							while((line = sr.ReadLine()) != null) 
							{
								tempstringarr= line.Split(keySeparator);

								switch(tempstringarr[0])
								{
									case "Name":
										scheduleName = tempstringarr[1];
										break;
									case "OvenControlMethod":
										ovenControlMethod = tempstringarr[1];
										break;
									case "OvenType":
										ovenType = tempstringarr[1];
										break;
									case "OverTempAbort":
										overtempabort = Convert.ToInt32(tempstringarr[1]);
										break;
									case "BatchLog":
										batchLog = Convert.ToBoolean(tempstringarr[1]);
										break;
									case "Assignment":
										assignment = tempstringarr[1];
										break;
									default:
										arrayList.Add(tempstringarr[1]);
										break;
								}
							}
							sr.Close();
						}				
					}
				}
				catch(Exception exe)
				{
					MessageBox.Show("Error: Could not read file from disk. Original error: " + exe.Message);
					return;
				}

				// Keeps asking for another name until it is unused in the list; cancelling
				// abandons the import before anything is added.
				while (this.ovenSchedulesListBox.Items.IndexOf(scheduleName) != -1)
				{
					NewScheduleNameForm dialog = new NewScheduleNameForm(scheduleName, false);
					DialogResult resultDialog = dialog.ShowDialog();
					if (resultDialog == DialogResult.OK)
					{
						scheduleName = dialog.ScheduleName;
						dialog.Dispose();
					}
					else
					{
						dialog.Dispose();
						return;
					}
				}

				OvenScheduleDS.ScheduleRow newRow = this.ovenScheduleDS.Schedule.NewScheduleRow();
				newRow.Name = scheduleName;
				newRow.OvenControlMethod= ovenControlMethod;
				newRow.BatchLog = batchLog;
				newRow.OverTempAbort = overtempabort;
				newRow.OvenType = ovenType;
                // A file with no Assignment line gets "All", the same default
                // UpdateSegmentListView applies.
                if (assignment!=string.Empty)
                    newRow.Assignment = assignment;
                else
                    newRow.Assignment = assignment = "All";
												
                this.ovenScheduleDS.Schedule.Rows.Add(newRow);
				if (arrayList.Count>0)
				{
					for (int i=0;i<arrayList.Count;i++)
					{
						tempstringarr=arrayList[i].ToString().Split(fieldSeparator);
						// Only segment values with exactly five ';' fields become rows; others are
						// skipped without a message.
						if (tempstringarr.Length==5)
							this.ovenScheduleDS.Segment.AddSegmentRow(Convert.ToInt32(tempstringarr[0]),tempstringarr[1],
								Convert.ToDouble(tempstringarr[2]),tempstringarr[3],Convert.ToDouble(tempstringarr[4]),newRow);
					}
				}

				// The file is written before the name is listed, and selecting it loads the
				// imported schedule.
				this.ovenScheduleDS.WriteXml(OvenScheduleXmlFilePath);

				int index = this.ovenSchedulesListBox.Items.Add(scheduleName);
				this.ovenSchedulesListBox.SelectedIndex = index;
					
				UpdateOvenDisplay();			
			}
		}

		/// <summary>
		/// Asks for a name for the copy, then keeps asking while that name is taken. Cancelling
		/// either dialog stops without change. The copy takes the header fields and every segment
		/// from the stored rows, not from the list view.
		/// </summary>
		private void SaveAsbutton_Click(object sender, System.EventArgs e)
		{
			string scheduleName = this.ovenSchedulesListBox.SelectedItem.ToString();
			
			NewScheduleNameForm saveAsDialog = new NewScheduleNameForm(scheduleName, true);
			DialogResult saveAsResult = saveAsDialog.ShowDialog();
			if (saveAsResult == DialogResult.OK)
			{
				scheduleName = saveAsDialog.ScheduleName;
				saveAsDialog.Dispose();
			}
			else
			{
				saveAsDialog.Dispose();
				return;
			}

			while (this.ovenSchedulesListBox.Items.IndexOf(scheduleName) != -1)
			{
				NewScheduleNameForm dialog = new NewScheduleNameForm(scheduleName, false);
				DialogResult result = dialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					scheduleName = dialog.ScheduleName;
					dialog.Dispose();
				}
				else
				{
					dialog.Dispose();
					return;
				}
			}

			// The source is found through the text box, which mirrors the list box selection the
			// dialog was prefilled from.
			OvenScheduleDS.ScheduleRow oldRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				
			OvenScheduleDS.ScheduleRow newRow = this.ovenScheduleDS.Schedule.NewScheduleRow();
			newRow.Name = scheduleName;
			newRow.OvenType = oldRow.OvenType;
			newRow.OvenControlMethod = oldRow.OvenControlMethod;
			newRow.OverTempAbort = oldRow.OverTempAbort;
			newRow.BatchLog = oldRow.BatchLog;
			newRow.Assignment = oldRow.Assignment;
			this.ovenScheduleDS.Schedule.Rows.Add(newRow);
			OvenScheduleDS.SegmentRow[] segmentRows = oldRow.GetSegmentRows();
			foreach (OvenScheduleDS.SegmentRow seg in segmentRows)
			{
				this.ovenScheduleDS.Segment.AddSegmentRow(seg.SegIndex,seg.TempSP,seg.Duration,seg.Condition,seg.VacuumSP,newRow);
			}
			this.ovenScheduleDS.WriteXml(OvenScheduleXmlFilePath);

			int index = this.ovenSchedulesListBox.Items.Add(scheduleName);
			this.ovenSchedulesListBox.SelectedIndex = index;
					
			UpdateOvenDisplay();			
		}

		/// <summary>
		/// Fills a fresh report dataset with one line per segment and one header row, then shows
		/// it. Constraints are off while filling and switched back on in finally. On an error the
		/// message is shown, and the viewer still opens with whatever was added.
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			this.scheduleRptDS = null;
			this.scheduleRptDS = new OvenProfileDS();
			this.scheduleRptDS.EnforceConstraints = false;
			string duration = string.Empty;
			string strCondition = string.Empty;
			string overTempAbort = string.Empty;
			string batchLog = string.Empty;
			string assignment = string.Empty;
			string [] tempstringarr =null;
			char [] stringarr ={','};
			OvenScheduleDS.ScheduleRow scheduleRow = null;
			scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
			// Setting the combo can fire ovenControlMethodComboBox_SelectedIndexChanged, which
			// rebuilds the segment list.
			ovenControlMethodComboBox.SelectedItem = scheduleRow.OvenControlMethod;
			OvenScheduleDS.SegmentRow[] segmentRows = scheduleRow.GetSegmentRows();
			
			try
			{
				foreach (OvenScheduleDS.SegmentRow segmentRow in segmentRows)
				{
					// Hours become hh:mm, e.g. 1.75 gives "01" and 0.75 × 60 = 45, so "01:45".
					duration = String.Format("{0:00}",Math.Floor(segmentRow.Duration)) + ":" +
						String.Format("{0:00}",Math.Round((segmentRow.Duration % 1) * 60));
					if (segmentRow.Condition == "Vacuum")
						strCondition = String.Format("{0:0.###}",segmentRow.VacuumSP);
					else
						strCondition = "Backfill";
					// A single value fills all five zones, while a comma string fills three, four
					// or five and leaves the rest 0. A non-integer value such as "100.5" throws
					// and ends the report fill.
					int [] temperature = {0, 0, 0, 0, 0 };
					if (segmentRow.TempSP.IndexOf(",") > -1)
					{
						tempstringarr=segmentRow.TempSP.Split(stringarr);

						temperature[0] = Convert.ToInt32(tempstringarr[0]);
						temperature[1] = Convert.ToInt32(tempstringarr[1]);
						temperature[2] = Convert.ToInt32(tempstringarr[2]);
						if (tempstringarr.Length == 4)
						{
							temperature[3] = Convert.ToInt32(tempstringarr[3]);
						}
						else
						{
							if (tempstringarr.Length == 5)
							{
								temperature[3] = Convert.ToInt32(tempstringarr[3]);
								temperature[4] = Convert.ToInt32(tempstringarr[4]);
							}
						}
					}
					else
						temperature[0] = temperature[1] = temperature[2] = temperature[3] = temperature[4] = Convert.ToInt32(segmentRow.TempSP);
					
					this.scheduleRptDS.Segment.AddSegmentRow(duration, 
						segmentRow.Condition, strCondition, segmentRow.SegIndex.ToString(), 
						String.Format("{0:0.##}",temperature[0]), 
						String.Format("{0:0.##}",temperature[1]), 
						String.Format("{0:0.##}",temperature[2]), 
						String.Format("{0:0.##}",temperature[3]),
						String.Format("{0:0.##}",temperature[4]));
				}
				// Zero or less is shown as "Disabled", e.g. 0 gives "Disabled" and 80 gives "80
				// C".
				if (scheduleRow.OverTempAbort > 0)
				{
					overTempAbort = scheduleRow.OverTempAbort.ToString() + " C";
				}
				else
				{
					overTempAbort = "Disabled";
				}

				if (scheduleRow.BatchLog)
					batchLog = "Yes";
				else
					batchLog = "No";
				assignment = scheduleRow.Assignment;

				// Column headings follow the stored type, naming only as many zones as that type
				// has; unused headings stay empty.
				string [] heading ={"","","","","" };

				if (scheduleRow.OvenType == "2 Shelf")
				{
					heading[0] = "BOT (°C)";
					heading[1] = "MID (°C)";
					heading[2] = "TOP (C)";
				}
				else if (scheduleRow.OvenType == "3 Shelf")
				{
					heading[0] = "BOT (°C)";
					heading[1] = "MID (°C)";
					heading[2] = "TOP (°C)";
					heading[3] = "RAD (°C)";
				}
				else if (scheduleRow.OvenType == "4 Shelf")
				{
					heading[0] = "BOT (°C)";
					heading[1] = "MID-BOT (°C)";
					heading[2] = "MID-TOP (°C)";
					heading[3] = "TOP (°C)";
					heading[4] = "RAD (°C)";
				}
				else if (scheduleRow.OvenType == "End Load-Mid TC")
				{
					heading[0] = "BOT (°C)";
					heading[1] = "MID-BOT (°C)";
					heading[2] = "MID-TOP (°C)";
					heading[3] = "TOP (°C)";
					heading[4] = "RAD (°C)";
				}
				else if (scheduleRow.OvenType == "Front Load")
				{
					heading[0] = "TP (°C)";
					heading[1] = "BT (°C)";
					heading[2] = "RE (°C)";
					heading[3] = "FT (°C)";
					heading[4] = "SIDE (°C)";
				}
				else if (scheduleRow.OvenType == "End Load")
				{
					heading[0] = "TP (°C)";
					heading[1] = "BT (°C)";
					heading[2] = "RE (°C)";
					heading[3] = "FT (°C)";
				}

				this.scheduleRptDS.Row.AddRowRow(scheduleRow.Name,	scheduleRow.OvenType,
					scheduleRow.OvenControlMethod, overTempAbort, batchLog,
					heading[0], heading[1], heading[2], heading[3], heading[4], assignment);
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				this.scheduleRptDS.EnforceConstraints = true;
			}
			ScheduleReportViewForm viewerForm = new ScheduleReportViewForm(this.scheduleRptDS, scheduleRow.OvenType);
			viewerForm.ShowDialog();
			viewerForm.Dispose();
		}
		#endregion		
		/// <summary>
		/// Also fires when UpdateSegmentListView sets the box, writing the same value back into the
		/// row.
		/// </summary>
		private void chkBatchLog_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				scheduleRow.BatchLog = chkBatchLog.Checked;
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Runs when the timer commits typed text and when UpdateSegmentListView loads a schedule.
		/// The value is stored in the row in memory only.
		/// </summary>
		private void OverTempAbortUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				OvenScheduleDS.ScheduleRow scheduleRow = this.ovenScheduleDS.Schedule.FindByName(this.selectedOvenScheduleTextBox.Text);
				scheduleRow.OverTempAbort = Convert.ToInt32(OverTempAbortUpDown.Value);
			}
			catch (Exception exc)
			{
				MessageBox.Show(String.Format("Error: {0}", exc.Message), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		#region HelperMethod

		/// <summary>
		/// Fills the assignment choices from the first settings row: "All", then one name per
		/// chamber with a non-empty OvenType, chosen by chamber position. Positions 1, 2 and 3 give
		/// Left, Right and Rear, and later chambers add nothing. Example: chamber types "", "Front
		/// Load", "End Load" give All, Right, Rear.
		/// </summary>
		private void GetOvenType()
		{
			try
			{
                GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();
                gloveboxSettingsDS.ReadXml(GloveboxSettigsXmlFilePath);
                
                if (gloveboxSettingsDS.Setting.Rows != null && gloveboxSettingsDS.Setting.Rows.Count > 0)
				{
					GloveboxSettingsDS.SettingRow setting = gloveboxSettingsDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
					if (setting != null)
					{
						int i = 0;
						this.assignmentComboBox.Items.Add("All");

						GloveboxSettingsDS.ChamberRow[] chambers = setting.GetChamberRows();
						foreach (GloveboxSettingsDS.ChamberRow chamberRow in chambers) 
						{
							i++;
							if (chamberRow.OvenType != "")
							{
								switch(i)
								{
									case 1:
										this.assignmentComboBox.Items.Add("Left");
										break;
									case 2:
										this.assignmentComboBox.Items.Add("Right");
										break;
									case 3:
										this.assignmentComboBox.Items.Add("Rear");
										break;
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error occured at GetOvenType - " + ex.Message);
			}
		}
		
		/// <summary>
		/// Sets the ref to the trimmed PressureType of the first settings row. With no row, or
		/// after an error (shown in a message box), it keeps the caller's value, which is empty in
		/// InitializePumpDownSetting.
		/// </summary>
		private void GetPressureTypeSetting(ref string sPressureTypeName) {

			try
			{
                GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();
                gloveboxSettingsDS.ReadXml(GloveboxSettigsXmlFilePath);
                
                if (gloveboxSettingsDS.Setting.Rows != null && gloveboxSettingsDS.Setting.Rows.Count > 0)
				{
					GloveboxSettingsDS.SettingRow setting = gloveboxSettingsDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
					if (setting != null)
					{
						sPressureTypeName = setting.PressureType.Trim();
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error occured at GetPressureTypeSetting - " + ex.Message);
			}

		}

		/// <summary>
		/// The loop returns on its first pass, so only the first chamber's MaxTempSP counts, as
		/// both text and number. It returns 0 when there are no settings rows or chambers. It
		/// returns -1 after a message when reading or converting fails, e.g. MaxTempSP "abc".
		/// </summary>
		private int GetTemperatureRange(ref string sTemperatureRange)
		{
			try
			{
				// read temperature setting
                GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();
                gloveboxSettingsDS.ReadXml(GloveboxSettigsXmlFilePath);
                
                if (gloveboxSettingsDS.Setting.Rows != null && gloveboxSettingsDS.Setting.Rows.Count > 0)
				{
					GloveboxSettingsDS.SettingRow setting = gloveboxSettingsDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
					if (setting != null)
					{
						GloveboxSettingsDS.ChamberRow[] chambers = setting.GetChamberRows();
						foreach (GloveboxSettingsDS.ChamberRow chamberRow in chambers) 
						{
							sTemperatureRange = chamberRow.MaxTempSP;
							return Convert.ToInt32(chamberRow.MaxTempSP);
						}
					}
				}

				// no temperature range found
				return 0;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error occured at GetTemperatureRange - " + ex.Message);
				return -1;
			}
		}

		/// <summary>
		/// Writes the given text into MaxTempSP of every chamber whose Type is exactly "Oven", then
		/// rewrites the whole settings file.
		/// </summary>
		private void SetTemperatureRange(string sTemperatureRange)
		{
			try 
			{
                GloveboxSettingsDS gloveboxSettingsDS = new GloveboxSettingsDS();
                gloveboxSettingsDS.ReadXml(GloveboxSettigsXmlFilePath);
                
                if (gloveboxSettingsDS.Setting.Rows != null && gloveboxSettingsDS.Setting.Rows.Count > 0)
				{
					GloveboxSettingsDS.SettingRow setting = gloveboxSettingsDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;
					if (setting != null)
					{
						GloveboxSettingsDS.ChamberRow[] chambers = setting.GetChamberRows();
						foreach (GloveboxSettingsDS.ChamberRow chamberRow in chambers) 
						{
							// set max temperature
							if (chamberRow.Type.Equals("Oven")) 
								chamberRow.MaxTempSP = sTemperatureRange;
						}
					}
				}

                gloveboxSettingsDS.WriteXml(GloveboxSettigsXmlFilePath);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}			
		}
		#endregion

		#region FormControl
		/// <summary>
		/// All three files are resolved against the executable's folder when the type is first
		/// used.
		/// </summary>
		private static readonly string OvenScheduleXmlFilePath = Application.StartupPath + @"\OvenScheduleDS.xml";
        private static readonly string GloveboxSettigsXmlFilePath = Application.StartupPath + @"\GloveboxSettingsDS.xml";
        private static readonly string PumpDownScheduleXmlFilePath = Application.StartupPath + @"\PumpDownScheduleDS.xml";
        private ColumnHeader segNumColHeader;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button closeButton;
        private Button addSegmentButton;
        private Button editSegmentButton;
        private Button removeSegmentButton;
        private Button saveOvenScheduleButton;
        private Button savePumpDownScheduleButton;
        private Button newOvenScheduleButton;
        private Button newPumpDownScheduleButton;
        private Button deleteOvenScheduleButton;
        private Button deletePumpDownScheduleButton;
		private System.ComponentModel.IContainer components;

        private NumericUpDown cyclesNumericUpDown;
        private NumericUpDown vacuumHoldTimeUpDown;
        private NumericUpDown vacuumSetpointUpDown;
        private NumericUpDown backfillHoldTimeUpDown;

        private ListView segmentListView;
        private ListBox pumpDownSchedulesListBox;
        private ListBox ovenSchedulesListBox;
        private TextBox selectedPumpDownScheduleTextBox;
        private TextBox selectedOvenScheduleTextBox;
        private GroupBox pumpDownScheduleGroupBox;
        private GroupBox ovenScheduleGroupBox;
        private GroupBox segmentsGroupBox;
        private ComboBox ovenControlMethodComboBox;

        private ColumnHeader tempSPColHeader;
        private ColumnHeader durationColHeader;
        private ColumnHeader conditionColHeader;

		private Label label9;
		private Label label8;
		private NumericUpDown OverTempAbortUpDown;
		private CheckBox chkBatchLog;
		private Button importButton;
		private Button exportButton;
        private Button printButton;
        private Label label10;
        private ComboBox ovenTypeComboBox;
		private Button SaveAsbutton;
		private ColumnHeader vacuumSPColHeader;
        private Label label11;
        private ComboBox assignmentComboBox;
        /// <summary>
        /// Commits typed over-temperature text; started by key presses and stopped after each tick.
        /// </summary>
        private System.Timers.Timer SystemPumpDownTimer;
        /// <summary>
        /// Report data rebuilt from the current schedule on every View/Print click.
        /// </summary>
        private OvenProfileDS scheduleRptDS;
		#endregion
	}
}
