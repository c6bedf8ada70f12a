/*
 * Models one configured oven chamber on one of two IO controllers and renders its state on a
 * WinForms form. InitializeIO picks the controller and position from the chamber config and builds
 * the IO command table. InitializeSettings, InitializeUI and Initialize(glovebox) then push
 * firmware settings, bind the nested winforms control set and create the temperature controller.
 * Run state such as flags, temperatures, vacuum pressure, the batch log and timers lives in public
 * fields that the nested winforms class reads through its parent reference. Stop and its helpers
 * depend on UI, cmds and tempController already being assigned. Every constructed region adds
 * itself to the static ovens list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using NineRays.Win.Widgets;
using NSpring.Logging;
using ZalroNo;

namespace SELLALIX
{
    /// <summary>
    /// Defines the <see cref="OvenRegion" />.
    /// </summary>
    public class OvenRegion
    {
        /// <summary>
        /// Defines the OvenName.
        /// </summary>
        public enum OvenName
        {
            /// <summary>
            /// InitializeIO sets this from the second character of IOPosition: L gives left, R
            /// gives right and U gives rear1. The value decides which chamber the chamber property
            /// returns and which command table is built.
            /// </summary>
            left,
            right,
            rear1
        }

        /// <summary>
        /// Defines the TargetController.
        /// </summary>
        public enum TargetController
        {
            /// <summary>
            /// InitializeIO only ever sets PRIMARY or SECONDARY. It sets PRIMARY when IOPosition
            /// starts with '1'. PRIMARY selects io1 and any other value selects io2.
            /// </summary>
            UNKNOWN = 0,
            PRIMARY = 1,
            SECONDARY = 2
        }

        /// <summary>
        /// The oven types of ChamberConfigInfo.OvenType that the zone checks compare with.
        /// </summary>
        public const string OVEN3SHELF = "3 Shelf";
        public const string OVEN4SHELF = "4 Shelf";
        public const string OVENEND = "End Load";
        public const string OVENFRONT = "Front Load";
        public const string OVENEM = "End Load-Mid TC";
        /// <summary>
        /// Gets the ovenCount.
        /// </summary>
        public static int ovenCount
        {
            // Counts only the regions in the static list that have chamberInfo, so a region
            // constructed without a configured chamber is left out and ovens.Count can be larger
            // than this value.
            get
            {
                int count = 0;
                foreach (OvenRegion o in ovens)
                {
                    if (o.chamberInfo != null)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Initialize(glovebox) replaces this with a fresh object once the temperature controller
        /// connects, and Stop clears it. The winforms display methods read segment, time and batch
        /// data from it.
        /// </summary>
        public OvenStatus ovenStatus = new OvenStatus();

        /// <summary>
        /// Holds one oven's controls and writes the parent region's state into them. It reads
        /// parent fields directly, so chamberInfo, ovenStatus and the run flags must be set before
        /// the display methods are called. As with any WinForms control, these must be updated from
        /// the thread that created them.
        /// </summary>
        public class winforms
        {
            /// <summary>
            /// Back-reference through which the display methods read chamberInfo, ovenStatus,
            /// stopReason and the door and pump flags.
            /// </summary>
            private OvenRegion parent;
            public GroupBox ovenScheduleGroupbox;
            public GroupBox pumpScheduleGroupbox;

            /// <summary>
            /// The parent's updateLastOvenSchedule reads the schedule combo's selection.
            /// DisplayStartOvenUI disables it and DisplayResetOvenUI enables it again.
            /// </summary>
            public ComboBox ovenScheduleCombobox;
            public ComboBox pumpScheduleCombobox;

            private Button startOvenButton;
            private Button airLockButton;
            private Button innerDoorButton;
            private Button outerDoorButton;
            private TextBox ovenStatusTextBox;
            private TextBox chamberStatusTextBox;
            private TextBox tempZone1TextBox;
            private TextBox tempZone2TextBox;
            private TextBox tempZone3TextBox;
            private TextBox tempZone4TextBox;
            private TextBox tempZone5TextBox;
            private TextBox segmentStepTextBox;
            private TextBox segmentStepTimeTextBox;
            private TextBox segmentTotalTimeTextBox;
            private TextBox currentVacuumTextBox;

            private Label tempZone1Label;
            private Label tempZone2Label;
            private Label tempZone3Label;
            private Label tempZone4Label;
            private Label tempZone5Label;
            private Label ovenBatchIDLabel;
            private Label vacPressureUnitLabel;
            private Label vacPressureMidLabel;
            private Label vacPressureMaxLabel;
            private Label chamberStatusLabel;

            // INNER DOOR graphics for SLIDING DOORS
            private PictureBox InnerDoorOpenPictureBox;
            /// <summary>
            /// These sliding-door pictures may be null, and Initialize and DisplayInnerDoor check
            /// each one before use.
            /// </summary>
            private PictureBox InnerDoorClosedPictureBox;
            private PictureBox InnerDoorTopBarPictureBox;
            private PictureBox InnerDoorBotBarPictureBox;
            /// <summary>
            /// Shown together with innerDoorButton only when the inner door is not of type Sliding.
            /// </summary>
            private Label innerDoorBtnLbl;

            /// <summary>
            /// DisplayOvenPressureUI sets this gauge's Maximum and Value, and DisplayEmptyVacStatus
            /// drops it to zero.
            /// </summary>
            private AdvancedThermometer vacPressureLevel;

            /// <summary>
            /// UpdateChamberStatus renders these values. CLEAN, DIRTY, DOOR_ERROR and NO_DATA write
            /// the status text box with a colour. STANDBY, BACKFILL_ACTIVE and PUMPDOWN_ACTIVE
            /// change only the chamber status label.
            /// </summary>
            public enum ChamberStatusUI
            {
                NO_DATA = 0,        //empty string
                CHAMBER_STANDBY,    //Standby
                CHAMBER_DIRTY,      //Need PumpDown
                CHAMBER_CLEAN,      //Clean
                BACKFILL_ACTIVE,    //Backfilling
                PUMPDOWN_ACTIVE,     //Pumping down
                DOOR_ERROR          //Door Error
            };

            /// <summary>
            /// UpdateOvenStatus maps these to text and colour: READY is green, RUNNING is orange
            /// and OVERTEMP_ABORT is red.
            /// </summary>
            public enum OvenStatusUI
            {
                READY = 0,          //Ready 
                RUNNING = 1,        //Running
                OVERTEMP_ABORT = 2  //Over Temp Abort 
            };

            /// <summary>
            /// Initializes a new instance of the <see cref="winforms"/> class.
            /// </summary>
            /// <param name="par">The par<see cref="OvenRegion"/>.</param>
            /// <param name="ovenGroup">The ovenGroup<see cref="GroupBox"/>.</param>
            /// <param name="pumpGroup">The pumpGroup<see cref="GroupBox"/>.</param>
            /// <param name="ovenCombo">The ovenCombo<see cref="ComboBox"/>.</param>
            /// <param name="pumpCombo">The pumpCombo<see cref="ComboBox"/>.</param>
            /// <param name="btnStart">The btnStart<see cref="Button"/>.</param>
            /// <param name="btnAirlock">The btnAirlock<see cref="Button"/>.</param>
            /// <param name="InnerOpenLbl">The InnerOpenLbl<see cref="Label"/>.</param>
            /// <param name="btnInnerDoor">The btnInnerDoor<see cref="Button"/>.</param>
            /// <param name="btnOuterDoor">The btnOuterDoor<see cref="Button"/>.</param>
            /// <param name="ovenStatus">The ovenStatus<see cref="TextBox"/>.</param>
            /// <param name="chamberStatus">The chamberStatus<see cref="TextBox"/>.</param>
            /// <param name="temp1">The temp1<see cref="TextBox"/>.</param>
            /// <param name="temp2">The temp2<see cref="TextBox"/>.</param>
            /// <param name="temp3">The temp3<see cref="TextBox"/>.</param>
            /// <param name="temp4">The temp4<see cref="TextBox"/>.</param>
            /// <param name="temp5">The temp5<see cref="TextBox"/>.</param>
            /// <param name="segStep">The segStep<see cref="TextBox"/>.</param>
            /// <param name="segStepTime">The segStepTime<see cref="TextBox"/>.</param>
            /// <param name="segTotalTime">The segTotalTime<see cref="TextBox"/>.</param>
            /// <param name="currentVac">The currentVac<see cref="TextBox"/>.</param>
            /// <param name="chamberStsLbl">The chamberStsLbl<see cref="Label"/>.</param>
            /// <param name="tempLbl1">The tempLbl1<see cref="Label"/>.</param>
            /// <param name="tempLbl2">The tempLbl2<see cref="Label"/>.</param>
            /// <param name="tempLbl3">The tempLbl3<see cref="Label"/>.</param>
            /// <param name="tempLbl4">The tempLbl4<see cref="Label"/>.</param>
            /// <param name="tempLbl5">The tempLbl5<see cref="Label"/>.</param>
            /// <param name="ovenBatchLabel">The ovenBatchLabel<see cref="Label"/>.</param>
            /// <param name="vacPressureUnitLbl">The vacPressureUnitLbl<see cref="Label"/>.</param>
            /// <param name="vacPressureMidLbl">The vacPressureMidLbl<see cref="Label"/>.</param>
            /// <param name="vacPressureMaxLbl">The vacPressureMaxLbl<see cref="Label"/>.</param>
            /// <param name="InnerOpen">The InnerOpen<see cref="PictureBox"/>.</param>
            /// <param name="InnerClosed">The InnerClosed<see cref="PictureBox"/>.</param>
            /// <param name="InnerBarTop">The InnerBarTop<see cref="PictureBox"/>.</param>
            /// <param name="InnerBarBot">The InnerBarBot<see cref="PictureBox"/>.</param>
            /// <param name="vacPressure">The vacPressure<see cref="AdvancedThermometer"/>.</param>
            public winforms(OvenRegion par, GroupBox ovenGroup, GroupBox pumpGroup, ComboBox ovenCombo, ComboBox pumpCombo,
                Button btnStart, Button btnAirlock, Label InnerOpenLbl, Button btnInnerDoor, Button btnOuterDoor,
                TextBox ovenStatus, TextBox chamberStatus, TextBox temp1, TextBox temp2, TextBox temp3, TextBox temp4, TextBox temp5,
                TextBox segStep, TextBox segStepTime, TextBox segTotalTime, TextBox currentVac,
                Label chamberStsLbl, Label tempLbl1, Label tempLbl2, Label tempLbl3, Label tempLbl4, Label tempLbl5, Label ovenBatchLabel,
                Label vacPressureUnitLbl, Label vacPressureMidLbl, Label vacPressureMaxLbl,
                PictureBox InnerOpen, PictureBox InnerClosed, PictureBox InnerBarTop, PictureBox InnerBarBot, AdvancedThermometer vacPressure)
            {
                // Only stores the references. Initialize must run later, once parent.chamberInfo
                // is known, to set door visibility and zone labels.
                this.parent = par;
                ovenScheduleGroupbox = ovenGroup;
                pumpScheduleGroupbox = pumpGroup;
                ovenScheduleCombobox = ovenCombo;
                pumpScheduleCombobox = pumpCombo;
                startOvenButton = btnStart;
                airLockButton = btnAirlock;
                innerDoorButton = btnInnerDoor;
                innerDoorBtnLbl = InnerOpenLbl;
                outerDoorButton = btnOuterDoor;
                ovenStatusTextBox = ovenStatus;
                chamberStatusTextBox = chamberStatus;
                tempZone1TextBox = temp1;
                tempZone2TextBox = temp2;
                tempZone3TextBox = temp3;
                tempZone4TextBox = temp4;
                tempZone5TextBox = temp5;
                segmentStepTextBox = segStep;
                segmentStepTimeTextBox = segStepTime;
                segmentTotalTimeTextBox = segTotalTime;
                currentVacuumTextBox = currentVac;
                chamberStatusLabel = chamberStsLbl;
                tempZone1Label = tempLbl1;
                tempZone2Label = tempLbl2;
                tempZone3Label = tempLbl3;
                tempZone4Label = tempLbl4;
                tempZone5Label = tempLbl5;
                ovenBatchIDLabel = ovenBatchLabel;
                vacPressureUnitLabel = vacPressureUnitLbl;
                vacPressureMidLabel = vacPressureMidLbl;
                vacPressureMaxLabel = vacPressureMaxLbl;
                InnerDoorOpenPictureBox = InnerOpen;
                InnerDoorClosedPictureBox = InnerClosed;
                InnerDoorTopBarPictureBox = InnerBarTop;
                InnerDoorBotBarPictureBox = InnerBarBot;
                vacPressureLevel = vacPressure;

                // Placeholder until DisplayOvenPressureUI replaces it with the unit it is given.
                vacPressureUnitLabel.Text = "Vacuum Press (mBar)";  // set initial display to mBars
            }

            /// <summary>
            /// The Initialize.
            /// </summary>
            public void Initialize()
            {
                // With no chamber config, the whole oven schedule box is hidden and nothing else
                // is set, so the door and zone controls keep their designer state.
                if (parent.chamberInfo == null)
                {
                    this.ovenScheduleGroupbox.Visible = false;
                    return;
                }

                // Any InnerDoorType other than exactly "Sliding" shows the inner door button and
                // its label and hides the four sliding-door pictures.
                bool isSliding = (parent.chamberInfo.InnerDoorType == "Sliding");

                innerDoorButton.Visible = !isSliding;
                innerDoorBtnLbl.Visible = !isSliding;

                if (InnerDoorClosedPictureBox != null)
                    InnerDoorClosedPictureBox.Visible = isSliding;
                if (InnerDoorOpenPictureBox != null)
                    InnerDoorOpenPictureBox.Visible = isSliding;
                if (InnerDoorTopBarPictureBox != null)
                    InnerDoorTopBarPictureBox.Visible = isSliding;
                if (InnerDoorBotBarPictureBox != null)
                    InnerDoorBotBarPictureBox.Visible = isSliding;


                // Zone names are set only when the chamber's Type is "Oven". Other chamber types
                // hide the oven schedule box instead.
                if (parent.isTempControllerPresent)
                {
                    // An empty name means the zone does not exist, and updateTempZoneLabel hides
                    // its label and text box. SHELF_2 therefore shows four boxes, the five-zone
                    // types show five, and an unlisted type shows none.
                    string t1 = string.Empty;
                    string t2 = string.Empty;
                    string t3 = string.Empty;
                    string t4 = string.Empty;
                    string t5 = string.Empty;

                    switch (parent.chamberInfo.chamberType)
                    {
                        // SHELF_2 measures three zones (tempOutputs returns 3). The fourth box,
                        // named AVG, is filled from avgTemp by DisplayOvenTemps.
                        case ChamberConfigInfo.ChamberType.SHELF_2:
                            t1 = "BOT";
                            t2 = "MID";
                            t3 = "RAD";
                            t4 = "AVG";
                            break;

                        case ChamberConfigInfo.ChamberType.SHELF_3:
                            t1 = "BOT";
                            t2 = "MID";
                            t3 = "TOP";
                            t4 = "RAD";
                            break;

                        // SHELF_4, FRONT_LOAD and END_LOAD_MID_TC are the only types that name a
                        // fifth zone, matching the types for which tempOutputs returns 5.
                        case ChamberConfigInfo.ChamberType.SHELF_4:
                            t1 = "BOT";
                            t2 = "MID1";
                            t3 = "MID2";
                            t4 = "TOP";
                            t5 = "RAD";
                            break;

                        case ChamberConfigInfo.ChamberType.END_LOAD:
                            t1 = "TOP";
                            t2 = "BOT";
                            t3 = "REAR";
                            t4 = "FRT";
                            break;

                        case ChamberConfigInfo.ChamberType.FRONT_LOAD:
                            t1 = "TOP";
                            t2 = "BOT";
                            t3 = "REAR";
                            t4 = "SIDE";
                            t5 = "FRT";
                            break;

                        case ChamberConfigInfo.ChamberType.END_LOAD_MID_TC:
                            t1 = "TOP";
                            t2 = "BOT";
                            t3 = "REAR";
                            t4 = "FRT";
                            t5 = "MID";
                            break;

                        default:
                            break;

                    }

                    // Each call is skipped when its label is null, so a form without a fifth-zone
                    // label leaves the fifth text box untouched.
                    updateTempZoneLabel(tempZone1Label, tempZone1TextBox, t1);
                    updateTempZoneLabel(tempZone2Label, tempZone2TextBox, t2);
                    updateTempZoneLabel(tempZone3Label, tempZone3TextBox, t3);
                    updateTempZoneLabel(tempZone4Label, tempZone4TextBox, t4);
                    updateTempZoneLabel(tempZone5Label, tempZone5TextBox, t5);

                }
                else
                {
                    ovenScheduleGroupbox.Visible = false;
                }
            }

            /// <summary>
            /// The label and the text box share one visibility. The text box is used only when the
            /// label is non-null, so a caller passing a label must also pass its text box.
            /// </summary>
            private void updateTempZoneLabel(Label label, TextBox textbox, string data)
            {
                if (label != null)
                {
                    bool isZoneExist = (data != string.Empty);
                    label.Text = data;
                    label.Visible = isZoneExist;
                    textbox.Visible = isZoneExist;
                }
            }

            /// <summary>
            /// The updateUIName.
            /// </summary>
            /// <param name="nameStr">The nameStr<see cref="string"/>.</param>
            public void updateUIName(string nameStr)
            {
                // Called from InitializeUI; for example, nameStr "Left" gives "Left Oven Schedule"
                // and "Left Pump Down Schedule".
                this.ovenScheduleGroupbox.Text = nameStr + " Oven Schedule";
                this.pumpScheduleGroupbox.Text = nameStr + " Pump Down Schedule";
            }

            /// <summary>
            /// The clearOvenTempTextBoxUI.
            /// </summary>
            public void clearOvenTempTextBoxUI()
            {
                // The zone 1 to 4 text boxes must exist, and only the fifth is optional.
                // DisplayOvenTemps never blanks a box on its own, so this is how stale readings
                // are removed.
                this.tempZone1TextBox.Text = string.Empty;
                this.tempZone2TextBox.Text = string.Empty;
                this.tempZone3TextBox.Text = string.Empty;
                this.tempZone4TextBox.Text = string.Empty;
                if (this.tempZone5TextBox != null)
                {
                    this.tempZone5TextBox.Text = string.Empty;
                }
            }

            /// <summary>
            /// The resetOvenTempError.
            /// </summary>
            public void resetOvenTempError()
            {
                // Undoes DisplayOvenTempError by restoring the Info colour on zones 1 to 4.
                // Neither method changes the fifth box.
                this.tempZone1TextBox.BackColor = SystemColors.Info;
                this.tempZone2TextBox.BackColor = SystemColors.Info;
                this.tempZone3TextBox.BackColor = SystemColors.Info;
                this.tempZone4TextBox.BackColor = SystemColors.Info;
            }

            /// <summary>
            /// The DisplayOvenStatusUI.
            /// </summary>
            public void DisplayOvenStatusUI()
            {
                // Only OVERTEMP_ABORT shows the abort state, while NONE, USER_ABORT and
                // TEMP_CONTROLLER_ERROR all show Ready. Stop calls this before closeLogger resets
                // stopReason to NONE, so an over-temperature abort is still visible after the
                // stop.
                if (parent.stopReason == stopStatus.OVERTEMP_ABORT)
                {
                    UpdateOvenStatus(OvenRegion.winforms.OvenStatusUI.OVERTEMP_ABORT);
                    return;
                }
                UpdateOvenStatus(OvenRegion.winforms.OvenStatusUI.READY);

            }

            /// <summary>
            /// The DisplayResetOvenUI.
            /// </summary>
            public void DisplayResetOvenUI()
            {
                // Reverses DisplayStartOvenUI. It restores the button text, re-enables the
                // schedule combo and the airlock button, and blanks the three segment boxes. The
                // airlock colour is left as it is.
                startOvenButton.Text = "Start Oven";
                segmentStepTextBox.Text = string.Empty;
                segmentStepTimeTextBox.Text = string.Empty;
                segmentTotalTimeTextBox.Text = string.Empty;
                ovenScheduleCombobox.Enabled = true;
                airLockButton.Enabled = true;
            }

            /// <summary>
            /// The UpdateAirLockButton.
            /// </summary>
            public void UpdateAirLockButton()
            {
                // Lime marks the airlock as on. When isAirLockOff is true the button returns to
                // the normal control colour.
                airLockButton.BackColor = parent.isAirLockOff ? SystemColors.Control : Color.Lime;
            }

            /// <summary>
            /// The DisplaySegmentTextBoxUI.
            /// </summary>
            public void DisplaySegmentTextBoxUI()
            {
                // SegCurrIndex is zero-based, so index 0 of a three-row schedule shows "1 of 3".
                // SegRows must be set before this is called.
                OvenStatus os = parent.ovenStatus;
                string s = (os.SegCurrIndex + 1).ToString();
                string l = os.SegRows.Length.ToString();
                string v = s + " of " + l;
                segmentStepTextBox.Text = v;
            }

            /// <summary>
            /// The DisplayOvenTemps.
            /// </summary>
            /// <param name="temps">The temps<see cref="int[]"/>.</param>
            public void DisplayOvenTemps(int[] temps)
            {
                // temps needs three entries for a 3-zone chamber and four or five otherwise,
                // because only indexes up to tempOutputs-1 are read. A value of -2 means no
                // reading; it is the value InitializeZoneTemp puts in lastTemp, and it becomes an
                // empty string here.
                int outputs = parent.tempOutputs;
                string[] t = new string[5];

                t[0] = (temps[0] != -2) ? temps[0].ToString() : string.Empty;
                t[1] = (temps[1] != -2) ? temps[1].ToString() : string.Empty;
                t[2] = (temps[2] != -2) ? temps[2].ToString() : string.Empty;
                // 3-zone ovens use the avg temp value for the 4th zone
                if (outputs == 3)
                {
                    // avgTemp is shown only when strictly between 0 and 1000. For example, 0 or
                    // 1000 leaves the fourth value empty, so the box keeps its previous text.
                    t[3] = (parent.avgTemp > 0 && parent.avgTemp < 1000) ? parent.avgTemp.ToString() : string.Empty;
                }
                if (outputs >= 4)
                {
                    t[3] = (temps[3] != -2) ? temps[3].ToString() : string.Empty;
                }

                if (outputs == 5)
                {
                    t[4] = (temps[4] != -2) ? temps[4].ToString() : string.Empty;
                }

                // Empty values never overwrite, so a zone that stops reporting keeps showing its
                // last number until clearOvenTempTextBoxUI blanks it.
                if (t[0] != string.Empty)
                {
                    tempZone1TextBox.Text = t[0];
                }
                if (t[1] != string.Empty)
                {
                    tempZone2TextBox.Text = t[1];
                }
                if (t[2] != string.Empty)
                {
                    tempZone3TextBox.Text = t[2];
                }
                if (t[3] != string.Empty)
                {
                    tempZone4TextBox.Text = t[3];
                }
                // Zone 4 takes zone 1's font only when it carries a measured reading; when it
                // shows the 3-zone average it keeps its own font. Zone 5 follows the same rule for
                // five-zone chambers.
                if (outputs >= 4)
                {
                    tempZone4TextBox.Font = tempZone1TextBox.Font;
                }

                // The fifth text box is optional on the form and is touched only when present.
                if (this.tempZone5TextBox != null)
                {
                    if (t[4] != string.Empty)
                    {
                        tempZone5TextBox.Text = t[4];
                    }
                    if (outputs == 5)
                    {
                        tempZone5TextBox.Font = tempZone1TextBox.Font;
                    }
                }
            }

            /// <summary>
            /// The DisplayOvenTempError.
            /// </summary>
            public void DisplayOvenTempError()
            {
                // Marks zones 1 to 4 in the same red that UpdateOvenStatus uses for an abort.
                // resetOvenTempError restores them.
                tempZone1TextBox.BackColor = Color.FromArgb(0xff, 0x40, 0x40);
                tempZone2TextBox.BackColor = Color.FromArgb(0xff, 0x40, 0x40);
                tempZone3TextBox.BackColor = Color.FromArgb(0xff, 0x40, 0x40);
                tempZone4TextBox.BackColor = Color.FromArgb(0xff, 0x40, 0x40);
            }

            /// <summary>
            /// The DisplayOvenPressureUI.
            /// </summary>
            /// <param name="unit">The unit<see cref="string"/>.</param>
            /// <param name="MaxVacPressure">The MaxVacPressure<see cref="int"/>.</param>
            /// <param name="VacPressure">The VacPressure<see cref="int"/>.</param>
            public void DisplayOvenPressureUI(string unit, int MaxVacPressure, int VacPressure)
            {
                // The mid label is the integer half of the maximum: 1000 shows 500 and 999 shows
                // 499. The gauge's Maximum is set before its Value.
                vacPressureUnitLabel.Text = "Vacuum (" + unit + ")";                 //Torr:Milli
                vacPressureMidLabel.Text = (MaxVacPressure / 2).ToString();         //Torr:Milli
                vacPressureMaxLabel.Text = MaxVacPressure.ToString();               //Torr:Milli

                vacPressureLevel.Maximum = MaxVacPressure;
                vacPressureLevel.Value = VacPressure;

                // The unit is appended with no space, so 760 with unit "Torr" gives "760Torr".
                currentVacuumTextBox.Text = VacPressure.ToString("f0") + unit;
            }
            /// <summary>
            /// The DisplayInnerDoor.
            /// </summary>
            /// <param name="innerDoorStatus">The innerDoorStatus<see cref="DoorStatus"/>.</param>
            public void DisplayInnerDoor(DoorStatus innerDoorStatus)
            {
                // Draws only sliding-type doors whose two pictures are present. A missing config,
                // a Swinging door or a null picture returns with nothing changed.
                if (parent.chamberInfo == null)
                {
                    return;
                }

                if (parent.chamberInfo.InnerDoorType == "Swinging")
                {
                    return;
                }

                // The pictures are read through parent.UI, not through this instance's fields.
                // This relies on InitializeUI having bound this same object as the parent's UI.
                if (parent.UI.InnerDoorClosedPictureBox == null)
                {
                    return;
                }

                if (parent.UI.InnerDoorOpenPictureBox == null)
                {
                    return;
                }

                PictureBox closedPictureBox = parent.UI.InnerDoorClosedPictureBox;
                PictureBox openedPictureBox = parent.UI.InnerDoorOpenPictureBox;
                // While the door moves, this is meant to be called repeatedly, and each call flips
                // cmdInnerDoorBlink so the target picture toggles. Opening blinks the closed
                // picture and Closing blinks the open one, with the other picture hidden. If
                // doorStatus is neither, only the flag flips.
                if (innerDoorStatus == DoorStatus.Busy)
                {
                    if (parent.doorStatus == DoorBusyStatus.Opening)
                    {
                        closedPictureBox.Visible = parent.cmdInnerDoorBlink;
                        openedPictureBox.Visible = false;
                    }
                    if (parent.doorStatus == DoorBusyStatus.Closing)
                    {
                        closedPictureBox.Visible = false;
                        openedPictureBox.Visible = parent.cmdInnerDoorBlink;
                    }
                    parent.cmdInnerDoorBlink = (parent.cmdInnerDoorBlink == false);
                    return;
                }

                // Any state other than Closed, including Timeout, shows the open picture.
                openedPictureBox.Visible = (innerDoorStatus == DoorStatus.Closed) ? false : true;
                closedPictureBox.Visible = (innerDoorStatus == DoorStatus.Closed) ? true : false;

                return;
            }

            /// <summary>
            /// The DisplayEmptyVacStatus.
            /// </summary>
            public void DisplayEmptyVacStatus()
            {
                // Blanks the chamber status box in red, drops the gauge to zero and clears the
                // vacuum text. It sets the outer door button to image 1, the index
                // UpdateDoorGraphics uses for any state that is not Closed.
                UpdateChamberStatus(ChamberStatusUI.NO_DATA);
                vacPressureLevel.Value = 0;
                currentVacuumTextBox.Text = string.Empty;
                outerDoorButton.ImageIndex = 1;
            }

            /// <summary>
            /// The DisplayChamberStatus.
            /// </summary>
            /// <param name="chamber">The chamber<see cref="Chamber"/>.</param>
            public void DisplayChamberStatus(Chamber chamber)
            {
                // Clean, Dirty and NotApplicable set the status directly. Any other ChamberStatus
                // changes the display only when a door reports Timeout, and otherwise leaves the
                // previous text in place.
                switch (chamber.ChamberStatus)
                {
                    case ChamberStatus.Clean:
                        UpdateChamberStatus(ChamberStatusUI.CHAMBER_CLEAN);
                        break;
                    case ChamberStatus.Dirty:
                        UpdateChamberStatus(ChamberStatusUI.CHAMBER_DIRTY);
                        break;
                    case ChamberStatus.NotApplicable:
                        UpdateChamberStatus(ChamberStatusUI.NO_DATA);
                        break;
                    default:
                        if (chamber.OuterDoorStatus == DoorStatus.Timeout ||
                            chamber.InnerDoorStatus == DoorStatus.Timeout)
                        {
                            UpdateChamberStatus(ChamberStatusUI.DOOR_ERROR);
                        }
                        break;
                }
            }

            /// <summary>
            /// The DisplayOvenPumpDownStatus.
            /// </summary>
            /// <param name="chamber">The chamber<see cref="Chamber"/>.</param>
            public void DisplayOvenPumpDownStatus(Chamber chamber)
            {
                // The label is set to Standby first and then overwritten when backfill or pumpdown
                // is on; backfill wins if both report on. Both checks query the IO controller, and
                // both are false on RIO47300S42B, which leaves Standby showing.
                UpdateChamberStatus(ChamberStatusUI.CHAMBER_STANDBY);

                // Setpoints below 1 are scaled by 1000 before formatting, so 0.05 becomes "50" and
                // 5.4 becomes "5".
                double vpSP = chamber.VacuumSP;
                string vacPressureSP = (vpSP < 1) ? (1000 * vpSP).ToString("F0") : vpSP.ToString("F0");

                if (parent.isBackFillOn)
                {
                    UpdateChamberStatus(ChamberStatusUI.BACKFILL_ACTIVE);
                }
                else if (parent.isPumpdownOn)
                {
                    UpdateChamberStatus(ChamberStatusUI.PUMPDOWN_ACTIVE);

                }
            }

            /// <summary>
            /// The DisplayTimeRemainingUI.
            /// </summary>
            /// <param name="time">The time<see cref="DateTime"/>.</param>
            public void DisplayTimeRemainingUI(DateTime time)
            {
                // Whole days are folded into hours, so 1 day 2 h 3 min 4 s shows "26:03:04". After
                // the end time has passed, the span is negative and each part is formatted with a
                // minus sign.
                TimeSpan ts = parent.ovenStatus.SegEndTime.Subtract(time);
                string d = string.Format("{0,2:00}:{1,2:00}:{2,2:00}", (ts.Days * 24) + ts.Hours, ts.Minutes, ts.Seconds);

                TimeSpan tts = parent.ovenStatus.TotalEndTime.Subtract(time);
                string tt = string.Format("{0,2:00}:{1,2:00}:{2,2:00}", (tts.Days * 24) + tts.Hours, tts.Minutes, tts.Seconds);

                segmentStepTimeTextBox.Text = d;
                segmentTotalTimeTextBox.Text = tt;
            }

            /// <summary>
            /// The DisplayStartOvenUI.
            /// </summary>
            public void DisplayStartOvenUI()
            {
                // Locks the schedule combo and the airlock button while the oven runs. A lit
                // airlock button is first returned to the normal colour. DisplayResetOvenUI
                // unlocks both.
                startOvenButton.Text = "Stop Oven";
                ovenScheduleCombobox.Enabled = false;
                UpdateOvenStatus(OvenRegion.winforms.OvenStatusUI.RUNNING);
                if (airLockButton.BackColor == Color.Lime)
                {
                    airLockButton.BackColor = SystemColors.Control;
                }
                airLockButton.Enabled = false;
            }

            /// <summary>
            /// The UpdateOvenStatus.
            /// </summary>
            /// <param name="os">The os<see cref="OvenStatusUI"/>.</param>
            public void UpdateOvenStatus(OvenStatusUI os)
            {
                // Any value outside the three named states shows "Unknown" in red.
                string s = string.Empty;
                Color c;

                switch (os)
                {
                    case OvenStatusUI.READY:
                        s = "Ready";
                        c = Color.FromArgb(0x40, 0xff, 0x40);
                        break;

                    case OvenStatusUI.RUNNING:
                        s = "Running";
                        c = Color.Orange;
                        break;

                    case OvenStatusUI.OVERTEMP_ABORT:
                        s = "Over Temp Abort";
                        c = Color.FromArgb(0xff, 0x40, 0x40);
                        break;

                    default:
                        s = "Unknown";
                        c = Color.FromArgb(0xff, 0x40, 0x40);
                        break;
                }

                ovenStatusTextBox.Text = s;
                ovenStatusTextBox.BackColor = c;
            }

            /// <summary>
            /// The UpdateChamberStatus.
            /// </summary>
            /// <param name="cs">The cs<see cref="ChamberStatusUI"/>.</param>
            private void UpdateChamberStatus(ChamberStatusUI cs)
            {
                // Drives two outputs. Clean, dirty, door error and no-data states go to
                // chamberStatusTextBox with a colour. Standby, backfill and pumpdown go only to
                // chamberStatusLabel, so setting an activity leaves the clean or dirty text as it
                // was.
                string s = string.Empty;
                Color cRed = Color.FromArgb(0xff, 0x40, 0x40);
                Color cGrn = Color.FromArgb(0x40, 0xff, 0x40);
                Color cYlw = Color.FromArgb(0xff, 0xc0, 0x40);

                switch (cs)
                {
                    case ChamberStatusUI.CHAMBER_CLEAN:
                        s = "Clean";
                        chamberStatusTextBox.Text = s;
                        chamberStatusTextBox.BackColor = cGrn;
                        break;
                    case ChamberStatusUI.CHAMBER_DIRTY:
                        s = "Need Pumpdown";
                        chamberStatusTextBox.Text = s;
                        chamberStatusTextBox.BackColor = cRed;
                        break;
                    case ChamberStatusUI.DOOR_ERROR:
                        s = "Door Error";
                        chamberStatusTextBox.Text = s;
                        chamberStatusTextBox.BackColor = cRed;
                        break;
                    case ChamberStatusUI.NO_DATA:
                        s = string.Empty;
                        chamberStatusTextBox.Text = s;
                        chamberStatusTextBox.BackColor = cRed;
                        break;
                    case ChamberStatusUI.BACKFILL_ACTIVE:
                        s = "Backfilling...";
                        chamberStatusLabel.Text = s;
                        break;
                    case ChamberStatusUI.CHAMBER_STANDBY:
                        s = "Standby";
                        chamberStatusLabel.Text = s;
                        break;
                    case ChamberStatusUI.PUMPDOWN_ACTIVE:
                        s = "Pumping down...";
                        chamberStatusLabel.Text = s;
                        break;
                    default:
                        s = "Unknown";
                        chamberStatusTextBox.BackColor = cRed;
                        break;
                }
            }

            /// <summary>
            /// The UpdateDoorGraphics.
            /// </summary>
            /// <param name="outer">The outer<see cref="DoorStatus"/>.</param>
            /// <param name="inner">The inner<see cref="DoorStatus"/>.</param>
            public void UpdateDoorGraphics(DoorStatus outer, DoorStatus inner)
            {
                // Image index 0 is used only for Closed, and any other status, including Busy and
                // Timeout, uses 1. Either button may be null and is then skipped.
                if (outerDoorButton != null)
                {
                    outerDoorButton.ImageIndex = (outer == DoorStatus.Closed) ? 0 : 1;
                }
                if (innerDoorButton != null)
                {
                    innerDoorButton.ImageIndex = (inner == DoorStatus.Closed) ? 0 : 1;
                }
            }

            /// <summary>
            /// The UpdateBatchID.
            /// </summary>
            public void UpdateBatchID()
            {
                // An empty BatchID shows "Batch Id: " on orange, and any set ID shows on gray.
                // closeLogger clears BatchID, so the next call after a batch ends turns the label
                // orange.
                string batchIdStr = parent.ovenStatus.BatchID;

                ovenBatchIDLabel.Text = "Batch Id: " + batchIdStr;
                ovenBatchIDLabel.BackColor = (batchIdStr == string.Empty) ? System.Drawing.Color.Orange : Color.Gray;
            }
        }

        /// <summary>
        /// Used in captions, log messages and the batch log header. InitializeUI copies it into the
        /// group box captions once, so a change made after that call is not shown there.
        /// </summary>
        public string nameStr;
        public OvenName ovenName;
        public winforms UI;
        public TemperatureController tempController;
        public IOController ioController;
        /// <summary>
        /// InitializeIO replaces this from IOPosition when chamberInfo exists. Otherwise the
        /// constructor's value alone decides which IO controller is used.
        /// </summary>
        public TargetController target = TargetController.PRIMARY;
        public GloveboxController glovebox;
        /// <summary>
        /// Null means no chamber is configured. isChamberPresent, isUseCOMPort, Initialize and
        /// InitializeIO treat null as no oven, while tempOutputs needs it to be non-null.
        /// </summary>
        public ChamberConfigInfo chamberInfo;
        /// <summary>
        /// Non-null only between openLogger and closeLogger. Stop uses it, together with an enabled
        /// ovenBatchTimer, to decide whether a batch log has to be closed.
        /// </summary>
        public NSpring.Logging.Logger logger;

        /// <summary>
        /// Sets the oven name.
        /// </summary>
        /// <param name="name">The name<see cref="string"/>.</param>
        public void setOvenName(string name)
        {
            nameStr = name;
        }

        /// <summary>
        /// Gets the chamber.
        /// </summary>
        public Chamber chamber
        {
            // Returns the IO controller's chamber for ovenName, so InitializeIO must already have
            // assigned ioController.
            get
            {
                switch (ovenName)
                {
                    case OvenName.left:
                        return ioController.LeftChamber;
                    case OvenName.right:
                        return ioController.RightChamber;
                    case OvenName.rear1:
                        return ioController.Rear1Chamber;
                    default:
                        return null;    //should never reach here.
                }
            }
        }

        /// <summary>
        /// DisplayInnerDoor reads this to decide which picture blinks while the inner door reports
        /// Busy.
        /// </summary>
        public DoorBusyStatus doorStatus;
        public bool isRunning = false;
        public bool isBakeDone = false;
        public bool isCoolDown = false;
        public bool isAirLockOff = false;
        public bool isBatchBusy = false;
        public bool isTempError = false;                //used for over temp errors
        public bool isValidatingRS232 = false;
        public DateTime rs232firstlost = DateTime.Now;

        /// <summary>
        /// NextOvenSegment clears this when a new segment begins, and setOvenFlag(true) clears it
        /// as well.
        /// </summary>
        public bool isNewSegStarted = false;
        /// <summary>
        /// DisplayInnerDoor toggles this on every call while the door is Busy; it holds the blink
        /// phase.
        /// </summary>
        public bool cmdInnerDoorBlink = true;
        public bool cmdReloadOvenSchedule = true;
        public bool cmdReloadPumpDownSchedule = true;
        public bool initTemp = false;
        public string lastUsedOvenSchedule = string.Empty;
        public string lastUsedPumpdownSchedule = string.Empty;

        /// <summary>
        /// Shown as the fourth zone of 3-zone chambers, but only when strictly between 0 and 1000.
        /// </summary>
        public int avgTemp = 0;
        public int overTempCounter = 0;
        public int underTempCounter = 0;
        public int faultTempCounter = 0;
        /// <summary>
        /// closeLogger writes this into the batch log by its enum name and then resets it to NONE.
        /// DisplayOvenStatusUI shows an abort only for OVERTEMP_ABORT.
        /// </summary>
        public stopStatus stopReason = stopStatus.NONE;
        public double vacuumPressure = 0;
        /// <summary>
        /// updateCalibratedPressure adds this to the chamber reading in both Torr and mbar modes.
        /// </summary>
        public double vaccumPressureOffset = 0;

        /// <summary>
        /// InitializeOvenTimer replaces this default timer. destroyOvenTimer disposes it and sets
        /// the field to null, so later users must expect null.
        /// </summary>
        public System.Timers.Timer ovenBatchTimer = new System.Timers.Timer();
        public System.Timers.Timer vacTimer = new System.Timers.Timer();

        /// <summary>
        /// InitializeIO sets this from the controller version and ovenName. The IO methods here
        /// read their command strings from it, so it must be assigned before Stop, setBackfill or
        /// the door and pump checks run.
        /// </summary>
        public OvenCmds cmds;

        /// <summary>
        /// InitializeZoneTemp fills its per-zone arrays from the constructor, and the two
        /// DetermineRange methods write its offsets.
        /// </summary>
        public ZoneTempSettings zoneTemp;

        /// <summary>
        /// The updateLastOvenSchedule.
        /// </summary>
        public void updateLastOvenSchedule()
        {
            // Records the schedule combo's current selection. A schedule must be selected, because
            // SelectedItem is dereferenced. Before InitializeUI has run, this does nothing.
            if (UI != null)
            {
                lastUsedOvenSchedule = UI.ovenScheduleCombobox.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// The isTempControllerPresent.
        /// </summary>
        public bool isTempControllerPresent
        {
            get
            {
                // True only for a configured chamber whose Type is exactly "Oven". Initialize,
                // RebootTempController and setTempControllerPowerOff do nothing for other
                // chambers.
                if (!isChamberPresent)
                {
                    return false;
                }
                return (chamberInfo.Type == "Oven");
            }
        }

        /// <summary>
        /// Gets chamber info
        /// </summary>
        public bool isChamberPresent
        {
            get
            {
                return (chamberInfo != null);  //false if no chamber config settings in INI file
            }
        }

        /// <summary>
        /// Every constructed OvenRegion adds itself here, and nothing in this class removes
        /// entries.
        /// </summary>
        public static List<OvenRegion> ovens = new List<OvenRegion>();

        /// <summary>
        /// The name string defaults to empty, so callers using the default should call setOvenName
        /// before InitializeUI. The zone arrays are set up before the region joins the static list.
        /// </summary>
        public OvenRegion(OvenName name, TargetController _target = TargetController.PRIMARY, string ovenNameStr = "")
        {
            ovenName = name;
            nameStr = ovenNameStr;
            target = _target;   //init to primary IO in event only one chamber type PENTA is used (Elite/Basic)

            InitializeZoneTemp();
            ovens.Add(this);
        }

        /// <summary>
        /// Compares the given ID with the current BatchID by string equality. BatchID must not be
        /// null while ovenStatus exists.
        /// </summary>
        public bool isBatchIDExists(string batchID)
        {
            return (ovenStatus != null && ovenStatus.BatchID.Equals(batchID));
        }

        public bool isBackFillOn
        {
            get
            {
                // On RIO47300S42B this is always false, with no query sent. Other versions read
                // the backfill status bit through isIOStateOn, which needs cmds.
                if (ioController.version == ControllerVersion.RIO47300S42B) 
                {
                    return false;
                }
                return isIOStateOn(cmds.STS_BACKFILL);
            }
        }

        public bool isPumpdownOn
        {
            get
            {
                // Same rule as isBackFillOn: always false on RIO47300S42B, otherwise the pumpdown
                // status bit is queried.
                if (ioController.version == ControllerVersion.RIO47300S42B) 
                {
                    return false;
                }
                return isIOStateOn(cmds.STS_PUMPDOWN);
            }
        }

        /// <summary>
        /// The NextOvenSegment.
        /// </summary>
        public void NextOvenSegment()
        {
            // Advances the zero-based segment index; with three rows, index 2 becomes 3 and the
            // bake ends. At the end, Stop(true, false) sets the bake-done flag and clears the oven
            // flag. Otherwise the segment is marked new and not yet started.
            OvenStatus os = ovenStatus;
            if (++os.SegCurrIndex >= ovenStatus.SegRows.Length)
            {
                Stop(true, false);
                // Written after Stop has returned, so the batch log is already closed when this
                // message is logged.
                string logMsg = "Update" + nameStr + "OvenOnTimer::Stop" + nameStr + "Oven - Bake Cycle Done";
                ioController.LogMsg(logMsg);
            }
            else
            {
                ovenStatus.IsSegNew = true;
                isNewSegStarted = false;
            }
        }

        /// <summary>
        /// Stops the oven and resets its status and UI.
        /// </summary>
        /// <returns>The temp controller error description, empty if none.</returns>
        public string Stop()
        {
            // The order matters. The status display is updated while stopReason is still set.
            // closeLogger runs only when a log is open and the batch timer is running, and it
            // needs BatchID, so ovenStatus is cleared only afterwards. Then backfill, pumpdown,
            // temperature setpoints and the dry vacuum pump are turned off before the controls are
            // reset.
            UI.DisplayOvenStatusUI();
            if (logger != null && ovenBatchTimer.Enabled)
            {
                ovenBatchTimer.Stop();
                // closeLogger rethrows file errors. Catching them here lets the rest of the
                // shutdown still run.
                try
                {
                    closeLogger();
                }
                catch (Exception ex)
                {
                    ioController.LogMsg(string.Format("Stop" + nameStr + "Oven() Exception :{0}", ex.Message));
                }
            }

            ovenStatus.Clear();
            setBackfill(false);
            stopPumpDown();
            ioController.LogMsg("Stop" + nameStr + "Oven::SendZeroTempSetpoints");
            // A value of 3 gives four send-and-read passes in setTempSetpointToZero, because its
            // loop runs from 0 to retries inclusive.
            int retries = 3;
            string tempResponse = setTempSetpointToZero(retries);
            // Resets the stored setpoints to five zeros after the controller has been told to use
            // zero.
            ovenStatus.SetpointTemp = new int[5];
            setDryVacuumPump(false);
            UI.DisplayResetOvenUI();
            return tempResponse;
        }

        /// <summary>
        /// Stops the oven and sets the bake done and oven flags.
        /// </summary>
        /// <param name="bakeDone">The bakeDone<see cref="bool"/>.</param>
        /// <param name="ovenFlag">The ovenFlag<see cref="bool"/>.</param>
        /// <returns>The temp controller error description, empty if none.</returns>
        public string Stop(bool bakeDone, bool ovenFlag)
        {
            // The two flags are written after the full stop. Each reports whether the IO
            // controller answered ':', but only the temperature controller message is returned.
            string tempResponse = Stop();
            setOvenBakeDoneFlag(bakeDone);
            setOvenFlag(ovenFlag);
            return tempResponse;
        }

        /// <summary>
        /// Gets the number of temperature zones of the chamber.
        /// </summary>
        public int tempOutputs
        {
            get
            {
                // Zone count by chamber type: SHELF_2 3, SHELF_3 and END_LOAD 4, SHELF_4, FRONT_LOAD
                // and END_LOAD_MID_TC 5, any other type 4. This needs chamberInfo to be set.
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.SHELF_2)
                {
                    return 3;
                }
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.SHELF_3)
                {
                    return 4;
                }
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.SHELF_4)
                {
                    return 5;
                }
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.END_LOAD)
                {
                    return 4;
                }
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.FRONT_LOAD)
                {
                    return 5;
                }
                if (chamberInfo.chamberType == ChamberConfigInfo.ChamberType.END_LOAD_MID_TC)
                {
                    return 5;
                }
                return 4;
            }
        }

        /// <summary>
        /// On RIO47300S42B this returns true without a query. Otherwise the power status bit
        /// decides, except that a COM-port controller reading as off is re-checked through
        /// verifyTempControllerConnection and counted as on whatever that check returns.
        /// </summary>
        public bool isTempControllerPowerOn()
        {
            if (ioController.version == ControllerVersion.RIO47300S42B)
            {
                return true;
            }

            string statusCmd = cmds.STS_TEMPCTRL;
            bool isOn = isIOStateOn(statusCmd);
            if (!isOn && isUseCOMPort)
            {
                verifyTempControllerConnection();
                return true;
            }
            return isOn;
        }

        /// <summary>
        /// The status bit reads as on when the door is open, so closed means the bit is not on. If
        /// the door is open, a modal message asks the operator to close it, and the bit is read
        /// again after the box is dismissed; that second read is returned. RIO47300S42B skips the
        /// check and counts as closed.
        /// </summary>
        public bool isDoorClosed(bool inner)
        {
            string ovenNameText = nameStr;
            string statusCmd = "";
            string doorText = inner ? " inner" : " outer";
            string errorMsg = ovenNameText + doorText + " door is open! Please close it.";
            bool isClosed = false;

            if (inner)
            {
                statusCmd = cmds.STS_INNERDOOR;
            }
            else
            {
                statusCmd = cmds.STS_OUTERDOOR;
            }

            if (ioController.version == ControllerVersion.RIO47300S42B)
            {
                return true;
            }

            isClosed = !isIOStateOn(statusCmd);
            if (!isClosed)
            {
                MessageBox.Show(errorMsg, "ERROR");
            }
            isClosed = !isIOStateOn(statusCmd);     //check again after the operator was asked to close it
            return isClosed;
        }

        /// <summary>
        /// True when ComPort contains "COM", as in "COM3". Anything else takes the network path in
        /// verifyTempControllerConnection, with shorter waits and a different expected reply.
        /// </summary>
        public bool isUseCOMPort
        {
            get
            {
                if (chamberInfo == null)
                {
                    return false;
                }
                else
                {
                    return chamberInfo.ComPort.Contains("COM");
                }
            }
        }

        /// <summary>
        /// The InitializeIO.
        /// </summary>
        /// <param name="io1">The io1<see cref="IOController"/>.</param>
        /// <param name="io2">The io2<see cref="IOController"/>.</param>
        public void InitializeIO(IOController io1, IOController io2)
        {
            // IOPosition's first character picks the controller ('1' means primary, anything else
            // secondary) and its second character the position: L, R or U. For example, "2R" gives
            // io2 and OvenName.right, and an unknown second character keeps the constructor's
            // ovenName. IOPosition therefore needs at least two characters.
            string ovenPosition = string.Empty;
            if (chamberInfo != null)
            {
                ovenPosition = chamberInfo.IOPosition;
                target = (ovenPosition.Substring(0, 1) == "1") ? TargetController.PRIMARY : TargetController.SECONDARY;
            }

            // Even without chamberInfo, the constructor's target picks a controller, but the
            // method then returns before any command table is built.
            ioController = (target == TargetController.PRIMARY) ? io1 : io2;
            if (chamberInfo == null)
            {
                return;
            }      

            switch (ovenPosition.Substring(1, 1))
            {
                case "L":
                    ovenName = OvenName.left;
                    break;
                case "R":
                    ovenName = OvenName.right;
                    break;
                case "U":
                    ovenName = OvenName.rear1;
                    break;
            }
            string plcVersion = ioController.controllerVersionStr;

            // The simulated controller stands in for the default IOC controller.
            if (ioController.version == ControllerVersion.IOC7007_REV1C || ioController.version == ControllerVersion.SIMULATED)
            {
                // IOC7007_REV1C and SIMULATED share one table. G7 and RIO47300S42B share the
                // other. Any other version leaves cmds unassigned.
                assignIOC_OvenCmd();
            }
            if (ioController.version == ControllerVersion.G7 )
            {
                assignRIO_OvenCmd();
            }
            if (ioController.version == ControllerVersion.RIO47300S42B)
            {
                assignRIO_OvenCmd();
            }
        }

        /// <summary>
        /// Initialize Firware from IO board
        /// </summary>
        public void InitializeSettings()
        {
            if (ioController == null || chamberInfo == null)
            {
                return;
            }

            // Settings are sent only to firmware new enough to have the variables. Revision 9 or
            // later gets the inner door type, and revision 11 or later also gets the voltage
            // adjustment, so revision 10 gets only the door setting.
            int plcRev = ioController.GetPLCRevision();
            if (plcRev >= 9)
            {
                string doorSetting = (chamberInfo.InnerDoorType == "Swinging") ? "0" : "1";     //0- Swinging, 1=Sliding
                string response = this.cmds.VAR_INNER_DOOR_SETTING + doorSetting;
                ioController.DMCCommand(response);
            }

            if (plcRev >= 11)
            {
                string response = this.cmds.VAR_VOLTAGE_ADJ + chamberInfo.VoltageAdj;
                ioController.DMCCommand(response);
            }
        }

        /// <summary>
        /// The InitializeUI.
        /// </summary>
        /// <param name="_UI">The _UI<see cref="OvenRegion.winforms"/>.</param>
        public void InitializeUI(OvenRegion.winforms _UI)
        {
            // Captions are built once here from nameStr. After this call the parent's methods
            // reach the controls through UI.
            this.UI = _UI;
            UI.updateUIName(nameStr);
        }

        /// <summary>
        /// Fills the positional OvenCmds constructor for each position. The three positions differ
        /// in IO indexes, the L, R or U variable prefix and the three trailing numbers. Argument
        /// order must match that constructor exactly. An empty string leaves a command blank, and
        /// setDryVacuumPump, for example, returns early when its chosen command is blank.
        /// </summary>
        private void assignRIO_OvenCmd()
        {
            switch (ovenName)
            {
                case OvenName.left:
                    cmds = new OvenCmds("MG @IN[1]", "MG @IN[5]", "MG @OUT[5]", "MG @OUT[3]", "MG @OUT[4]",
                        "MG @IN[6]", "", "SB5", "CB5", "SB3", "CB3", "", "", "SB4", "CB4",
                        "LOVEN=1", "LOVEN=0", "LBKDONE=1", "LBKDONE=0", "STATUS[10]=0", "MG STATUS[74]",
                        "LVACSP=", "LLWR=", "LOVTRSH={0}", "LOVTEMP={0}", "LSLIDE=", "LVADJ=", 22, 25, 23);
                    break;       
                
                case OvenName.right:
                    cmds = new OvenCmds("MG @IN[9]", "MG @IN[13]", "MG @OUT[13]", "MG @OUT[11]", "MG @OUT[12]",
                        "MG @IN[14]", "", "SB13", "CB13", "SB11", "CB11", "", "", "SB12", "CB12",
                        "ROVEN=1", "ROVEN=0", "RBKDONE=1", "RBKDONE=0", "STATUS[30]=0","MG STATUS[75]" ,
                        "RVACSP=", "RLWR=", "ROVTRSH={0}", "ROVTEMP={0}", "RSLIDE=", "RVADJ=",32, 35, 33);
                    break;
                case OvenName.rear1:
                    cmds = new OvenCmds("MG @IN[17]", "MG @IN[21]", "", "MG @OUT[19]", "MG @OUT[20]",
                        "MG @IN[22]", "", "SB21", "CB21", "SB19", "CB19", "", "", "SB20", "CB20",
                        "UOVEN=1", "UOVEN=0", "UBKDONE=1", "UBKDONE=0", "STATUS[50]=0" ,"MG STATUS[76]",
                        "UVACSP=", "UVLWR=", "UOVTRSH={0}", "UOVTEMP={0}", "USLIDE=", "UVADJ=",42, 45, 43);
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// Same layout as assignRIO_OvenCmd, with different IO indexes. The last two string
        /// commands are blank, and the three trailing numbers come in a different order. Any
        /// ovenName outside the three cases leaves cmds unchanged.
        /// </summary>
        private void assignIOC_OvenCmd()
        {
            switch (ovenName)
            {
                case OvenName.left:
                    cmds = new OvenCmds("MG @IN[1]", "MG @IN[4]", "MG @OUT[39]", "MG @OUT[35]", "MG @OUT[36]",
                        "MG @IN[5]", "MG @OUT[165]", "SB39", "CB39", "SB35", "CB35", "SB165", "CB165", "SB36", "CB36",
                        "LOVEN=1", "LOVEN=0", "LBKDONE=1", "LBKDONE=0", "STATUS[10]=0" , "MG STATUS[74]",
                        "LVACSP=", "LLWR=", "LOVTRSH={0}", "LOVTEMP={0}", "", "", 22, 23, 25);
                    break;
                case OvenName.right:
                    cmds = new OvenCmds("MG @IN[9]", "MG @IN[12]", "MG @OUT[103]", "MG @OUT[99]", "MG @OUT[100]",
                        "MG @IN[13]", "MG @OUT[167]", "SB103", "CB103", "SB99", "CB99", "SB167", "CB167", "SB100", "CB100",
                        "ROVEN=1", "ROVEN=0", "RBKDONE=1", "RBKDONE=0", "STATUS[30]=0" , "MG STATUS[75]",
                        "RVACSP=", "RLWR=", "ROVTRSH={0}", "ROVTEMP={0}", "", "", 32, 33, 35);
                    break;
                case OvenName.rear1:
                    cmds = new OvenCmds("MG @IN[129]", "MG @IN[132]", "MG @OUT[167]", "MG @OUT[163]", "MG @OUT[164]",
                        "MG @IN[133]", "", "SB167", "CB167", "SB163", "CB163", "", "", "SB164", "CB164",
                        "UOVEN=1", "UOVEN=0", "UBKDONE=1", "UBKDONE=0", "STATUS[50]=0" ,"MG STATUS[76]",
                        "UVACSP=", "UVLWR=", "UOVTRSH={0}", "UOVTEMP={0}", "", "", 42, 43, 45);
                    break;
                default:
                    return;
            }
        }


        /// <summary>
        /// Cycles temperature controller power: off, a half-second wait, then on. It is skipped on
        /// RIO47300S42B and for chambers that are not ovens. The controller kind shown on the
        /// splash screen depends only on whether ComPort contains "COM".
        /// </summary>
        public void RebootTempController()
        {
            if (ioController.version == ControllerVersion.RIO47300S42B) 
            {
                return;
            }
            if (isTempControllerPresent)
            {
                string response = string.Empty;
                string tempController = chamberInfo.ComPort.Contains("COM") ? "Omega" : "Watlow";

                SplashForm.UpdateProgress(("Rebooting " + nameStr + " " + tempController + " Temp. Controller..."), false);
                ioController.DMCCommand(cmds.CMD_TEMPCTRL_OFF, out response);
                System.Threading.Thread.Sleep(500);
                ioController.DMCCommand(cmds.CMD_TEMPCTRL_ON, out response);
            }
        }

        /// <summary>
        /// Builds a TemperatureController and checks the static CommOpenFailure flag, retrying once
        /// per second. counter starts at 0 and the give-up test is counter &gt; 30, so there are up
        /// to 32 attempts and 31 one-second waits before the error box. With bDisableTempController
        /// set, it returns after the first construction and clears the flag.
        /// </summary>
        public void Initialize(GloveboxController glovebox)
        {
            if (isTempControllerPresent)
            {
                bool isUsingCOMconnection = chamberInfo.ComPort.Contains("COM");
                DialogResult dr = DialogResult.Retry;
                int retries = 30;
                int counter = 0;
                while (dr == DialogResult.Retry)
                {

                    SplashForm.UpdateProgress(("Waiting for " + nameStr + " Temp. Controller Reboot (" + counter + ")"), false);
                    // A new controller object is built on every attempt. tempOutputs needs
                    // chamberInfo, which the isTempControllerPresent check guarantees.
                    tempController = new TemperatureController(nameStr, Convert.ToInt16(chamberInfo.OvenID), chamberInfo.ComPort, glovebox.iModbusPortNumber,
                        glovebox.sFilterTemperature, this.ioController, this.tempOutputs, false);

                    if (glovebox.bDisableTempController)
                    {
                        TemperatureController.CommOpenFailure = false;
                        return;
                    }

                    //Initial check is after commited COM port permission
                    if (TemperatureController.CommOpenFailure)
                    {
                        if (counter > retries)
                        {
                            dr = MessageBox.Show(nameStr + " temperature controller failed to connect. Please contact support.", "Device connection error", MessageBoxButtons.OK);
                            return;
                        }
                        else
                        {
                            counter++;
                            Thread.Sleep(1 * 1000);
                        }
                    }
                    else
                    {
                        ioController.DMCCommand("WATCHDG=1");       //Start Watchdog Timer at Glovebox startup
                        ioController.DMCCommand("WATCHEN=1");       //Send Watchdog Ticks to DMC
                        SplashForm.UpdateProgress((nameStr + " Temp Controller Connected"), true);
                        // ovenStatus is replaced only on a successful connection; the
                        // disabled-controller and failure paths keep the existing status.
                        ovenStatus = new OvenStatus();       // reset the oven status struct as we are starting a new operation.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Five bands cover 0-50, 51-100, 101-150, 151-200 and 201-300, and the setpoint bands
        /// match them. offsetRange starts at zero, so every lookup gives 0 until it is filled.
        /// lastTemp starts at -2 in each zone, the no-reading value.
        /// </summary>
        private void InitializeZoneTemp()
        {
            this.zoneTemp.lastTemp = new int[] { -2, -2, -2, -2, -2 };
            this.zoneTemp.offset = new int[5];
            this.zoneTemp.offsetRange = new int[5];
            this.zoneTemp.lowerRange = new int[] { 0, 51, 101, 151, 201 };
            this.zoneTemp.upperRange = new int[] { 50, 100, 150, 200, 300 };
            this.zoneTemp.spOffsetLowerRange = new int[] { 0, 51, 101, 151, 201 };
            this.zoneTemp.spOffsetUpperRange = new int[] { 50, 100, 150, 200, 300 };
        }

        /// <summary>
        /// Replaces the current timer with a 5000 ms one that stays disabled until enabled
        /// elsewhere. System.Timers.Timer raises Elapsed on a thread-pool thread, so a handler that
        /// touches controls must hand that work to the UI thread.
        /// </summary>
        public void InitializeOvenTimer(Action<object, ElapsedEventArgs> timeElapsedFunc)
        {
            this.ovenBatchTimer = new System.Timers.Timer(5000);
            this.ovenBatchTimer.Elapsed += timeElapsedFunc.Invoke;
            this.ovenBatchTimer.Enabled = false;
        }

        /// <summary>
        /// For each zone, copies the offset of the band that holds its temperature; 120 falls in
        /// 101-150 and gets offsetRange[2]. Values outside 0-300, such as -2, match no band and
        /// keep their previous offset. Five entries of temps are always read.
        /// </summary>
        public void DetermineRangeForTempOffset(int[] temps, int length)
        {
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (temps[j] >= this.zoneTemp.lowerRange[i] && temps[j] <= this.zoneTemp.upperRange[i])
                    {
                        this.zoneTemp.offset[j] = this.zoneTemp.offsetRange[i];
                    }
                }
            }
        }

        /// <summary>
        /// tempSP is either a comma list, whose first length entries are parsed and whose later
        /// zones stay 0, or a single number used for all five zones. For example, "100,150" with
        /// length 2 gives 100, 150, 0, 0, 0, so zones 3 to 5 take the 0-50 band's offset.
        /// Non-numeric parts, or a length beyond the list, throw.
        /// </summary>
        public void DetermineRangeForTempSPOffset(string tempSP, int length)
        {
            int[] temp = new int[5];

            if (tempSP.IndexOf(",") > -1)
            {
                string[] sp = null;
                char[] split = { ',' };
                sp = tempSP.Split(split);

                for (int i = 0; i < length; i++)
                {
                    temp[i] = Convert.ToInt32(sp[i]);
                }
            }
            else
            {
                temp[0] = temp[1] = temp[2] = temp[3] = temp[4] = Convert.ToInt32(tempSP);
            }

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (temp[j] >= this.zoneTemp.spOffsetLowerRange[i] && temp[j] <= this.zoneTemp.spOffsetUpperRange[i])
                    {
                        this.zoneTemp.offset[j] = this.zoneTemp.offsetRange[i];
                    }
                }
            }
        }

        /// <summary>
        /// Disposes and nulls the timer; a second call does nothing.
        /// </summary>
        public void destroyOvenTimer()
        {
            if (this.ovenBatchTimer != null)
            {
                this.ovenBatchTimer.Dispose();
                this.ovenBatchTimer = null;
                return;
            }
        }

        /// <summary>
        /// Same as destroyOvenTimer, but for vacTimer.
        /// </summary>
        public void destroyVacTimer()
        {
            if (this.vacTimer != null)
            {
                this.vacTimer.Dispose();
                this.vacTimer = null;
                return;
            }
        }

        /// <summary>
        /// length is clamped to the CoolDowns array, so 8 with a 5-entry array clears 5 flags. A
        /// zero or negative length clears no flags but still resets isCoolDown.
        /// </summary>
        public void resetCooldown(int length)
        {
            if (length > this.ovenStatus.CoolDowns.Length)
            {
                length = this.ovenStatus.CoolDowns.Length;
            }
            this.isCoolDown = false;
            for (int i = 0; i < length; i++)
            {
                this.ovenStatus.CoolDowns[i] = false;
            }
        }

        /// <summary>
        /// isCoolDown ends true only when all of the first length flags are true. A length of 0
        /// checks nothing and leaves it true.
        /// </summary>
        public void updateCooldown(int length)
        {
            if (length > this.ovenStatus.CoolDowns.Length)
            {
                length = this.ovenStatus.CoolDowns.Length;
            }

            this.isCoolDown = true;

            for (int i = 0; i < length; i++)
            {
                if (this.ovenStatus.CoolDowns[i] == false)
                {
                    this.isCoolDown = false;
                }
            }
        }

        /// <summary>
        /// Acts only while a controller exists. It powers the controller off for COM setups, sends
        /// the airlock off command only when airLockOff is false, stops the dry vacuum pump, and
        /// then closes and drops the controller.
        /// </summary>
        public void destroyTempController(bool airLockOff)
        {
            string response = "";
            if (tempController != null)
            {
                if (this.chamberInfo.ComPort.Contains("COM"))
                { 
                    ioController.DMCCommand(this.cmds.CMD_TEMPCTRL_OFF, out response);
                }
                if (!airLockOff)
                {
                    ioController.DMCCommand(this.cmds.CMD_AIRLOCK_OFF, out response);
                }
                setDryVacuumPump(false);

                tempController.Close();
                tempController = null;
            }
        }



        /// <summary>
        /// Sends the query and parses the reply's first two characters as an integer, and only the
        /// value 1 counts as on. A reply shorter than two characters leaves the prefix empty and
        /// gives false. A two-character prefix that does not parse as an integer throws from
        /// Convert.ToInt32.
        /// </summary>
        public bool isIOStateOn(string cmd)
        {
            string stsResponse;
            string stsBit = "";
            ioController.DMCCommand(cmd, out stsResponse);
            try
            {
                stsBit = stsResponse.Substring(0, 2);
            }
            catch
            { /*fails if : is returned. Meaning robot jog commands has been sent during heatup */ }
            if (stsBit == string.Empty)
            {
                return false;
            }
            else if (Convert.ToInt32(stsBit) != 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the on or off command only when the status bit differs from the wanted state, so
        /// repeated calls send nothing once the pump matches. A blank command or a RIO47300S42B
        /// controller returns without any IO.
        /// </summary>
        public void setDryVacuumPump(bool state)
        {
            string statusCmd = this.cmds.STS_DRY_VACUUM_PUMP;
            string stateCmd = "";

            if (state)
            {
                stateCmd = this.cmds.CMD_DRY_VACUUM_PUMP_ON;
            }
            else
            {
                stateCmd = this.cmds.CMD_DRY_VACUUM_PUMP_OFF;
            }

            if (stateCmd == string.Empty)
            {
                return;
            }

            if (ioController.version == ControllerVersion.RIO47300S42B) 
            {
                return;
            }

            if (state != isIOStateOn(statusCmd))
            {
                string response;
                this.ioController.DMCCommand(stateCmd, out response);
            }
        }
        /// <summary>
        /// A reply of exactly ':' counts as accepted. Only then is isRunning updated, and that same
        /// test is returned. For state true, isNewSegStarted is cleared whatever the reply.
        /// </summary>
        public bool setOvenFlag(bool state)
        {
            string oven_flagCmd = "";

            if (state)
            {
                oven_flagCmd = this.cmds.VAR_OVEN_FLAG_ON;
            }
            else
            {
                oven_flagCmd = this.cmds.VAR_OVEN_FLAG_OFF;
            }

            string response = "";
            ioController.DMCCommand(oven_flagCmd, out response);
            if (state)
            {
                isNewSegStarted = false;    //prevents "set temp" from running twice during manual starts (due to the "empty cycle" check). Otherwise, the issue arises during automated starts.
            }

            if (response == ":")
            {
                isRunning = state;
            }

            return (response == ":");
        }
        /// <summary>
        /// When marking done, the chamber clean command is also sent. Its reply, not the bake-done
        /// reply, then decides isBakeDone and the result. When clearing, only the bake-done reply
        /// counts.
        /// </summary>
        public bool setOvenBakeDoneFlag(bool state)
        {
            string oven_bakedoneCmd = "";
            string cleanflagCmd = this.cmds.VAR_CHAMBER_CLEAN;
            //active low. done = 0
            if (state)
            {
                oven_bakedoneCmd = this.cmds.VAR_OVEN_BAKE_ON;        //done=1
            }
            else
            {
                oven_bakedoneCmd = this.cmds.VAR_OVEN_BAKE_OFF;     //notDone=0
            }

            string response = "";
            ioController.DMCCommand(oven_bakedoneCmd, out response);
            if (state)
            {
                ioController.DMCCommand(cleanflagCmd, out response);    //done=1
            }

            if (response == ":")
            {
                isBakeDone = state;
            }

            return (response == ":");
        }
        /// <summary>
        /// On each of retries+1 passes, zero setpoints are sent and read back, followed by a
        /// one-second pause. Only on the pass where i is 3, a COM controller whose reply is not the
        /// expected COM reply is powered off, given a second, and reconnected through
        /// verifyTempControllerConnection. That call's message becomes the result, which is
        /// otherwise empty.
        /// </summary>
        public string setTempSetpointToZero(int retries)
        {
            string tempResponse = string.Empty;
            for (int i = 0; i <= retries; i++)
            {
                tempController.SendZeroTempSetpoints();
                string response = tempController.ReceiveSetpoints();
                if (response != "000000000000000000000000" || response != "00200020002000200020")     //wait for response from omega controller
                {
                    System.Threading.Thread.Sleep(1000);
                    if (i == 3)
                    {
                        if (isUseCOMPort == true)
                        {
                            //in event Temp Controller dies during bake
                            if (response != "000000000000000000000000")
                            {
                                ioController.LogMsg("StopRear1Oven::REBOOT/POWER OFF OMEGA CONTROLLER DUE TO NOT RESPONDING TO SETPOINT.");
                                setTempControllerPowerOff();
                                System.Threading.Thread.Sleep(1000);
                                ioController.LogMsg("StopRear1Oven::REBOOT/POWER ON OMEGA CONTROLLER.");
                                tempResponse = verifyTempControllerConnection();
                            }
                        }
                    }
                }
            }

            return tempResponse;
        }
        /// <summary>
        /// Skipped for chambers that are not ovens. The controller's reply is not checked.
        /// </summary>
        public void setTempControllerPowerOff()
        {
            if (!isTempControllerPresent)
            {
                return;
            }

            string stateCmd = this.cmds.CMD_TEMPCTRL_OFF;
            string response;

            ioController.DMCCommand(stateCmd, out response);

        }

        /// <summary>
        /// Runs only for COM setups on controllers other than RIO47300S42B, and returns false
        /// without IO otherwise. After powering on, it waits six seconds and returns true. If the
        /// retry in the catch block also throws, that exception reaches the caller.
        /// </summary>
        public bool tempControllerPowerOn()
        {
            if (!isUseCOMPort)
            {
                return false;
            }
            if (ioController.version == ControllerVersion.RIO47300S42B) 
            {
                return false;
            }

            string powerOnCmd = this.cmds.CMD_TEMPCTRL_ON;
            string powerOffCmd = this.cmds.CMD_TEMPCTRL_OFF;
            string response;

            //Turn On Temp Controller
            try
            {
                // If the on command throws, the controller is sent off and then on again, after a
                // pause of one second.
                ioController.DMCCommand(powerOnCmd, out response);
            }
            catch
            {
                Thread.Sleep(1000);
                //In event PLC has been rebooted, PID was left in manual mode, so we have to turn off then on to re-initialize PID
                ioController.DMCCommand(powerOffCmd, out response);
                ioController.DMCCommand(powerOnCmd, out response);
            }

            if (isUseCOMPort == true)
            {
                System.Threading.Thread.Sleep(6000);        //at least 6sec timeout has to be made from Temp Controller to accept COM connection
            }
            return true;
        }

        /// <summary>
        /// Torr mode adds only the offset, while mbar mode scales the raw reading first. For
        /// example, raw 2.0 with factor 1.333 and offset 0.1 gives 2.766. Negative results become
        /// 0.000001, a small positive value rather than zero.
        /// </summary>
        public void updateCalibratedPressure(bool isTorr, double CHAMBER_MBARPRESS_FACTOR)
        {
            if (!isChamberPresent)
            {
                return;
            }
            double phsyPressure = 0;
            if (isTorr)
            {
                phsyPressure = chamber.VacuumPressure + vaccumPressureOffset;
            }
            else
            {
                //PRESSURE CALIBRATION SETTING (mbar)
                phsyPressure = (chamber.VacuumPressure * CHAMBER_MBARPRESS_FACTOR + vaccumPressureOffset);
            }

            if (phsyPressure < 0)   // < 0 mBar should not happen as burned onchip serial number can't be negative value
            {
                phsyPressure = 0.000001;
            }
            vacuumPressure = phsyPressure;

        }

        /// <summary>
        /// Sends zero setpoints and reads them back, at most twice per pass, waiting 6 s for COM
        /// setups or 0.5 s otherwise. COM setups repeat passes until any reply arrives, while the
        /// others make one pass. The reply is then compared with the fixed reply expected for that
        /// link type, and an empty return means it matched.
        /// </summary>
        public string verifyTempControllerConnection()
        {
            string tempResponse = ""; 
            string offTempController = this.cmds.CMD_TEMPCTRL_OFF;

            try
            {
                do
                {
                    tempController.SendZeroTempSetpoints();
                    if (this.isUseCOMPort == true)
                    {
                        System.Threading.Thread.Sleep(6000);        //at least 6sec timeout has to be made from Temp Controller to accept COM connection (we test twice)
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    tempResponse = tempController.ReceiveSetpoints();

                    if (tempResponse != "")
                    {
                        break;
                    }
                    else
                    {
                        tempController.SendZeroTempSetpoints();
                        if (this.isUseCOMPort == true)
                        {
                            System.Threading.Thread.Sleep(6000);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        tempResponse = tempController.ReceiveSetpoints();
                    }

                } while (tempResponse == "" && this.isUseCOMPort);
            }
            catch
            {
                MessageBox.Show("Could not get a response from " + nameStr + " Temperature Controller");   //comm lost! exit completely.
            }

            //test 1st/2nd time for any response, if none shows from Temp Controller then
            string response;
            string desc = string.Empty;
            if (isUseCOMPort)
            {
                // On a mismatch, a COM controller is also powered off. On a match, the
                // controller's parameters are sent.
                if (tempResponse != "000000000000000000000000")     //wait for response from omega controller
                {
                    desc = "Cannot communicate with " + nameStr + " Temp Controller! Check RS-232 cable connection or the Temp Controller shelf Circuit Breaker.";
                    ioController.DMCCommand(offTempController, out response);
                }
                else
                {
                    tempController.SendParameters();
                }
            }
            else
            {
                if (tempResponse != "00200020002000200020")     //wait for response from omega controller
                {
                    desc = "Cannot communicate with " + nameStr + " Temp Controller! Check Ethernet cable connection or the Temp Controller shelf Circuit Breaker.";
                }
            }
            return desc;
        }

        /// <summary>
        /// Returns true when the IO controller answers ':'.
        /// </summary>
        public bool setBackfill(bool state)
        {
            string cmd = state ? cmds.CMD_BACKFILL_ON : cmds.CMD_BACKFILL_OFF;
            return (ioController.DMCCommand(cmd) == ":");
        }

        /// <summary>
        /// Writes 10 to the pumpdown setpoint, then writes 10 to the lower-vacuum setpoint and,
        /// half a second later, 0. The result reflects only the last command's reply.
        /// </summary>
        public bool stopPumpDown()
        {
            string response;
            ioController.DMCCommand(cmds.VAR_OVEN_PUMPDOWN_SP + "10", out response);      //OvenPumpDown SP (VACSP=10)
            ioController.DMCCommand(cmds.VAR_LOWER_VAC_SP + "10", out response);          //LowerVac SP (LVAC=1) off
            System.Threading.Thread.Sleep(500);
            ioController.DMCCommand(cmds.VAR_LOWER_VAC_SP + "0", out response);            //LowerVac SP (LVAC=0) on
            return (response == ":");
        }

        /// <summary>
        /// The openLogger.
        /// </summary>
        /// <param name="Type">The Type<see cref="string"/>.</param>
        /// <param name="Profile">The Profile<see cref="string"/>.</param>
        public void openLogger(string Type, string Profile)
        {
            // Creates a buffered log named after BatchID under Logs\Batch in the startup folder.
            // It writes a header of type, operator, oven, profile and start time, then the column
            // line, and closeLogger later renames the file to .CSV. BatchID and Operator must be
            // set first. StartTime is recorded after the header.
            try
            {
                string batchFile = Application.StartupPath + "\\Logs\\Batch\\" + ovenStatus.BatchID + ".TXT";
                this.logger = NSpring.Logging.Logger.CreateFileLogger(batchFile, "{msg}");
                logger.IsBufferingEnabled = true;
                logger.BufferSize = 1000;
                logger.Open();
                logger.Log("TYPE=" + Type.ToUpper());
                logger.Log("OPERATOR=" + ovenStatus.Operator.ToUpper());
                logger.Log("OVEN=" + nameStr.ToUpper());
                logger.Log("PROFILE=" + Profile.ToUpper());
                logger.Log("STARTED=" + DateTime.Now.ToString());
                logger.Log("SEGMENT,DATE,PRESSURE,TEMPERATURE");

                ovenStatus.StartTime = DateTime.Now;
            }
            catch (Exception LogFileException)
            {
                throw LogFileException;
            }
        }

        /// <summary>
        /// The closeLogger.
        /// </summary>
        public void closeLogger()
        {
            // Writes END and then either the stop reason or CYCLE COMPLETED. It waits for the
            // buffer to drain, pumping UI messages every 100 ms, then closes the log, waits two
            // seconds and renames .TXT to .CSV. BatchID and stopReason are reset only after the
            // rename succeeds. File.Move throws if the .CSV already exists.
            string txtfile = Application.StartupPath + "\\Logs\\Batch\\" + ovenStatus.BatchID + ".TXT";
            string csvfile = Application.StartupPath + "\\Logs\\Batch\\" + ovenStatus.BatchID + ".CSV";
            try
            {
                logger.Log("END");
                if (this.stopReason != stopStatus.NONE)
                {
                    logger.Log(stopReason.ToString());
                }
                else
                {
                    logger.Log("CYCLE COMPLETED");
                }

                while (logger.BufferCount > 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                logger.Flush();
                logger.Close();
                logger = null;

                Thread.Sleep(2000);
                File.Move(txtfile, csvfile);

                ovenStatus.BatchID = string.Empty;
                stopReason = stopStatus.NONE;

            }
            catch (Exception LogFileException)
            {
                throw LogFileException;
            }
        }
        /// <summary>
        /// NONE means a normal finish. closeLogger writes any other value into the batch log by its
        /// enum name, such as USER_ABORT.
        /// </summary>
        public enum stopStatus
        {
            NONE,
            USER_ABORT,
            OVERTEMP_ABORT,
            TEMP_CONTROLLER_ERROR
        };
    }
}
