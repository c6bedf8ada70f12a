/*
 * Builds the glovebox status window: it loads the settings XML into per-position oven regions,
 * connects and configures two I/O controllers, and binds each present chamber to one of six
 * prebuilt UI groups. The constructor sets the order. ReadSystemConfigInfo and the schedule loads
 * in InitializeMain run first, then the controllers are created, then each configured oven is
 * initialized in several passes before any temperature controller is powered on. Shared fields
 * such as _MaxHeliumPercent, the moisture settings and the schedule-changed flags are filled while
 * the settings are read and consumed later in the constructor. ReloadScheduleDS refills a schedule
 * DataSet and flags every oven to reload it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using ZalroNo;

namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {
        /// <summary>
        /// Shared glovebox controller. It is initialized in the constructor before any oven region
        /// exists in use, and later handed to every oven and given controller 1.
        /// </summary>
        public GloveboxController glovebox = new GloveboxController();

        /// <summary>
        /// Six fixed regions, one per settings Position value ("Left", "Right", "Optional 1" to
        /// "Optional 4"). A region only becomes active when ReadSystemConfigInfo assigns its
        /// chamberInfo.
        /// </summary>
        private OvenRegion leftOven  = new OvenRegion(OvenRegion.OvenName.left, OvenRegion.TargetController.PRIMARY, "");
        private OvenRegion rightOven = new OvenRegion(OvenRegion.OvenName.right, OvenRegion.TargetController.PRIMARY, "");
 
        private OvenRegion rear1Oven = new OvenRegion(OvenRegion.OvenName.rear1, OvenRegion.TargetController.PRIMARY, "");
        private OvenRegion rear2Oven = new OvenRegion(OvenRegion.OvenName.left, OvenRegion.TargetController.PRIMARY, "");
        private OvenRegion rear3Oven = new OvenRegion(OvenRegion.OvenName.right, OvenRegion.TargetController.PRIMARY, "");
        private OvenRegion rear4Oven = new OvenRegion(OvenRegion.OvenName.rear1, OvenRegion.TargetController.PRIMARY, "");
        
        /// <summary>
        /// Oxygen analyzer type text from the settings file, trimmed. It is also compared against
        /// fixed names to pick the gauge scale.
        /// </summary>
        private String oxygenTypeName = String.Empty;

        /// <summary>
        /// Default sensor index, replaced by the settings row's PressureIndex when the settings
        /// file is read.
        /// </summary>
        private int pressureSensorType = 1;
        private string pressureTypeName = String.Empty;

        private string moistureTypeName = String.Empty;
        private string moistureDevice = String.Empty;

        /// <summary>
        /// These flags start true so the first ReloadScheduleDS call in InitializeMain reads the
        /// files. Each flag is cleared once its own schedule has loaded.
        /// </summary>
        private bool envSettingsFileChanged = true;
        private bool ovenScheduleFileChanged = true;
        private bool pumpDownScheduleFileChanged = true;
        private bool bTempOffsetByZone = true;

        /// <summary>
        /// Kept as text because it is copied straight from the chamber rows. When several chambers
        /// are listed, the last row read wins. It is parsed with Convert.ToInt32, so non-numeric
        /// text throws at that point.
        /// </summary>
        private string _MaxHeliumPercent = "0";


        private string _MaxOxygenPercent = "0";

        private string sMoistureBatchID = "";
        private string sMoistureOperator = "";
        private string sProdMoistureStartInput = "0";
        private string sProdMoistureStopInput = "0";

        /// <summary>
        /// Starting value. The constructor calls ReadBatchLogInterval once the oven batch timers
        /// are set up.
        /// </summary>
        private int _batchLogInterval = 5000;

        private int _batchMaxFiles = 50;

        private int _maxOverTempRetry = 5;

        private System.Timers.Timer rightVacTimer = new System.Timers.Timer();
        private System.Timers.Timer rear1VacTimer = new System.Timers.Timer();

        /// <summary>
        /// The constructor is the whole startup sequence. If InitializeMain returned false, nothing
        /// past the settings read would run, but as shown it returns true whenever it finishes.
        /// </summary>
        public GloveboxStatusForm()
        {   
            #region Error Log Handler
            // The crash handler is hooked before InitializeComponent, so exceptions thrown
            // anywhere later in startup reach crashHandler.
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Add a handler for UnhandledException.
            currentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler(crashHandler);
            #endregion
            InitializeComponent();
            glovebox.Initialize();
            // Integration is created from the tag output and integration files before any settings
            // are read.
            glovebox.CreateIntegration("tagoutput.xml", "Integration.ini");

            
            // bDisableController is known after glovebox.Initialize. In this mode both
            // IOControllers are later built in disabled form, and their version is forced to
            // SIMULATED.
            if (glovebox.bDisableController)
            {
                MessageBox.Show("Warning: Application is in Controller Disabled mode.");
            }

            if (InitializeMain())
            {
                SplashForm.UpdateProgress("Connecting to Controller (" + glovebox.sController1IPAddress + ")...", true);
                // Both IOControllers are built before the settings values below are pushed into
                // them. ReadSystemConfigInfo and InitializeMain run earlier, while ioController
                // is not assigned yet, so an exception there goes unlogged.
                ioController = new IOController(1, glovebox.sController1IPAddress, glovebox.bDisableController);

                SplashForm.UpdateProgress("Connecting to Controller (" + glovebox.sController2IPAddress + ")...", true);
                // Only controller 1 is given to the glovebox. Controller 2 reaches the ovens only
                // through InitializeIO further down.
                ioController2 = new IOController(2, glovebox.sController2IPAddress, glovebox.bDisableController);
                glovebox.ioController = ioController;

                // Every region in the static ovens collection gets the glovebox reference, whether
                // or not a chamber is configured for it.
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    oven.glovebox = glovebox;
                }

                // An empty MaxHeliumPercent from the settings would make Convert.ToInt32 throw, so
                // it falls back to "0".
                if (_MaxHeliumPercent == "") { _MaxHeliumPercent = "0"; }

                ioController.MaxHeliumPercent = Convert.ToInt32(_MaxHeliumPercent);
                ioController.MaxOxygenPercent = Convert.ToInt32(_MaxOxygenPercent);
                // oxygenTypeDelta, Moisture1 and Moisture2 were set in ReadSystemConfigInfo. These
                // assignments must follow that read, or the controller would keep the defaults.
                ioController.OxygenType = oxygenTypeDelta;
                ioController.OxygenTypeName = oxygenTypeName;
                ioController.PressureTypeName = pressureTypeName;
                ioController.MoistureTypeName = moistureTypeName;
                ioController.Moisture1 = Moisture1;
                ioController.Moisture2 = Moisture2;
                ioController.PressureSensorType = pressureSensorType;
                SplashForm.UpdateProgress("Reading Configurations...", false);
                // Environment offsets are read only after controller 1 exists and has its sensor
                // settings.
                ReadEnvironmentOffsetInfo();

                if (!glovebox.bDisableController)
                {
                    // Real hardware is rebooted first. In disabled mode no reboot happens, and the
                    // version is fixed to SIMULATED so later version checks still have a value.
                    RebootIOController(ioController);
                    RebootIOController(ioController2);
                }
                else
                {
                    ioController.version = ControllerVersion.SIMULATED;
                    ioController2.version = ControllerVersion.SIMULATED;
                }
                              
                // Initialize the UI for each oven region.
                OvenRegion.winforms leftOvenUI = new OvenRegion.winforms(leftOven,
                        leftOvenScheduleGroupBox, leftPumpDownScheduleGroupBox,
                        leftOvenScheduleComboBox, leftPumpDownScheduleComboBox,
                        leftOvenStartButton, btnLeftAirLock,
                        leftInnerDoorButtonLbl, leftInnerDoorButton, leftOuterDoorButton,
                        leftOvenStatusTextBox, leftChamberStatusTextBox,
                        leftOvenTemp1TextBox, leftOvenTemp2TextBox, leftOvenTemp3TextBox,
                        leftOvenTemp4TextBox, leftOvenTemp5TextBox,
                        leftSegmentTextBox, leftSegTimeRemainingTextBox, leftTotalTimeRemainingTextBox,
                        leftVacPressureCurrTextBox, leftChamber,
                        leftLabel1, leftLabel2, leftLabel3, leftLabel4, leftLabel5,
                        LeftOvenBatchIdLabel, leftVacPressureUnitLabel, leftVacPressureMidLabel, leftVacPressureMaxLabel,
                        leftInnerDoorOpenPictureBox, leftInnerDoorClosedPictureBox, leftInnerDoorClosedTopBarPictureBox, leftInnerDoorClosedBottomBarPictureBox, leftVacPressureLevel
                    );

                OvenRegion.winforms rightOvenUI = new OvenRegion.winforms(rightOven,
                        rightOvenScheduleGroupBox, rightPumpDownScheduleGroupBox,
                        rightOvenScheduleComboBox, rightPumpDownScheduleComboBox,
                        rightOvenStartButton, btnRightAirLock, 
                        rightInnerDoorButtonLbl, rightInnerDoorButton, rightOuterDoorButton,
                        rightOvenStatusTextBox, rightChamberStatusTextBox,
                        rightOvenTemp1TextBox, rightOvenTemp2TextBox, rightOvenTemp3TextBox,
                        rightOvenTemp4TextBox, rightOvenTemp5TextBox,
                        rightSegmentTextBox, rightSegTimeRemainingTextBox, rightTotalTimeRemainingTextBox,
                        rightVacPressureCurrTextBox, rightChamber,
                        rightLabel1, rightLabel2, rightLabel3, rightLabel4, rightLabel5,
                        RightOvenBatchIdLabel, rightVacPressureUnitLabel, rightVacPressureMidLabel, rightVacPressureMaxLabel,
                        rightInnerDoorOpenPictureBox, rightInnerDoorClosedPictureBox, rightInnerDoorClosedTopBarPictureBox, rightInnerDoorClosedBottomBarPictureBox, rightVacPressureLevel
                    );

                OvenRegion.winforms rear1OvenUI = new OvenRegion.winforms(rear1Oven,
                        rear1OvenScheduleGroupBox, rear1PumpDownScheduleGroupBox,
                        rear1OvenScheduleComboBox, rear1PumpDownScheduleComboBox,
                        rear1OvenStartButton, btnRear1AirLock, 
                        rear1InnerDoorButtonLbl, rear1InnerDoorButton, rear1OuterDoorButton,
                        rear1OvenStatusTextBox, rear1ChamberStatusTextBox,
                        rear1OvenTemp1TextBox, rear1OvenTemp2TextBox, rear1OvenTemp3TextBox,
                        rear1OvenTemp4TextBox, null,
                        rear1SegmentTextBox, rear1SegTimeRemainingTextBox, rear1TotalTimeRemainingTextBox,
                        rear1VacPressureCurrTextBox, rear1Chamber,
                        rear1Label1, rear1Label2, rear1Label3, rear1Label4, null, 
                        Rear1OvenBatchIdLabel, rear1VacPressureUnitLabel, rear1VacPressureMidLabel, rear1VacPressureMaxLabel,
                        rear1InnerDoorOpenPictureBox, rear1InnerDoorClosedPictureBox, rear1InnerDoorClosedTopBarPictureBox, rear1InnerDoorClosedBottomBarPictureBox, rear1VacPressureLevel
                    );

                OvenRegion.winforms rear2OvenUI = new OvenRegion.winforms(rear2Oven,
                        rear2OvenScheduleGroupBox, rear2PumpDownScheduleGroupBox,
                        rear2OvenScheduleComboBox, rear2PumpDownScheduleComboBox,
                        rear2OvenStartButton, btnRear2AirLock, 
                        rear2InnerDoorButtonLbl, rear2InnerDoorButton, rear2OuterDoorButton,
                        rear2OvenStatusTextBox, rear2ChamberStatusTextBox,
                        rear2OvenTemp1TextBox, rear2OvenTemp2TextBox, rear2OvenTemp3TextBox,
                        rear2OvenTemp4TextBox, null,
                        rear2SegmentTextBox, rear2SegTimeRemainingTextBox, rear2TotalTimeRemainingTextBox,
                        rear2VacPressureCurrTextBox, rear2Chamber,
                        rear2Label1, rear2Label2, rear2Label3, rear2Label4, null,
                        Rear2OvenBatchIdLabel, rear2VacPressureUnitLabel, rear2VacPressureMidLabel, rear2VacPressureMaxLabel,
                        rear2InnerDoorOpenPictureBox, rear2InnerDoorClosedPictureBox, rear2InnerDoorClosedTopBarPictureBox, rear2InnerDoorClosedBottomBarPictureBox, rear2VacPressureLevel
                    );

                OvenRegion.winforms rear3OvenUI = new OvenRegion.winforms(rear3Oven,
                        rear3OvenScheduleGroupBox, rear3PumpDownScheduleGroupBox,
                        rear3OvenScheduleComboBox, rear3PumpDownScheduleComboBox,
                        rear3OvenStartButton, btnRear3AirLock,
                        rear3InnerDoorButtonLbl, rear3InnerDoorButton, rear3OuterDoorButton,
                        rear3OvenStatusTextBox, rear3ChamberStatusTextBox,
                        rear3OvenTemp1TextBox, rear3OvenTemp2TextBox, rear3OvenTemp3TextBox,
                        rear3OvenTemp4TextBox, null,
                        rear3SegmentTextBox, rear3SegTimeRemainingTextBox, rear3TotalTimeRemainingTextBox,
                        rear3VacPressureCurrTextBox, rear3Chamber,
                        rear3Label1, rear3Label2, rear3Label3, rear3Label4, null,
                        Rear3OvenBatchIdLabel, rear3VacPressureUnitLabel, rear3VacPressureMidLabel, rear3VacPressureMaxLabel,
                        rear3InnerDoorOpenPictureBox, rear3InnerDoorClosedPictureBox, rear3InnerDoorClosedTopBarPictureBox, rear3InnerDoorClosedBottomBarPictureBox, rear3VacPressureLevel
                    );

                OvenRegion.winforms rear4OvenUI = new OvenRegion.winforms(rear4Oven,
                        rear4OvenScheduleGroupBox, rear4PumpDownScheduleGroupBox,
                        rear4OvenScheduleComboBox, rear4PumpDownScheduleComboBox,
                        rear4OvenStartButton, btnRear4AirLock, 
                        rear4InnerDoorButtonLbl, rear4InnerDoorButton, rear4OuterDoorButton,
                        rear4OvenStatusTextBox, rear4ChamberStatusTextBox,
                        rear4OvenTemp1TextBox, rear4OvenTemp2TextBox, rear4OvenTemp3TextBox,
                        rear4OvenTemp4TextBox, null,
                        rear4SegmentTextBox, rear4SegTimeRemainingTextBox, rear4TotalTimeRemainingTextBox,
                        rear4VacPressureCurrTextBox, rear4Chamber,
                        rear4Label1, rear4Label2, rear4Label3, rear4Label4, null,
                        Rear4OvenBatchIdLabel, rear4VacPressureUnitLabel, rear4VacPressureMidLabel, rear4VacPressureMaxLabel,
                        rear4InnerDoorOpenPictureBox, rear4InnerDoorClosedPictureBox, rear4InnerDoorClosedTopBarPictureBox, rear4InnerDoorClosedBottomBarPictureBox, rear4VacPressureLevel
                    );

                // chamberIndex counts present chambers in ovens-collection order, so the nth
                // present chamber gets the nth UI group. For example, if the first two regions
                // have no chamber and the third does, that third region gets the left UI group.
                // Regions without a chamber do not advance the count.
                int chamberIndex = 0;
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    if (oven.isChamberPresent)
                    {
                        chamberIndex++;
                    }
                    else
                    {
                        oven.InitializeUI(rear4OvenUI);
                        continue;
                    }
                    
                    switch (chamberIndex)
                    {
                        case 1: oven.InitializeUI(leftOvenUI);
                            break;
                        case 2: oven.InitializeUI(rightOvenUI);
                            break;
                        case 3: oven.InitializeUI(rear1OvenUI);
                            break;
                        case 4: oven.InitializeUI(rear2OvenUI);
                            break;
                        case 5: oven.InitializeUI(rear3OvenUI);
                            break;
                        case 6: oven.InitializeUI(rear4OvenUI);
                            break;
                    }
                }
                #region Adjust UI
                // Width grows by 200 pixels per oven past the first, with at least two ovens
                // counted. For example, 4 ovens gives 635 + 3 × 200 = 1235, and 0 or 1 oven gives
                // 835. MaximumSize is pinned to the new size, which replaces any maximum set in
                // InitializeMain.
                int ovenCount = OvenRegion.ovenCount >= 2 ? OvenRegion.ovenCount : 2;
                
                int GloveboxStatusForm_WIDTH = 635 + (ovenCount - 1) * 200;
                Size = new Size( GloveboxStatusForm_WIDTH, Size.Height );
                this.MaximumSize = Size;
                #endregion
                SplashForm.UpdateProgress("Applying DMC Settings...", true);
                // The DMC command goes to controller 1 once, after the UI mapping and before any
                // per-oven I/O setup.
                ioController.DMCCommand("APPTO=60000");

                // Only regions given chamberInfo by a matching settings row are set up.
                // InitializeIO must come first because it gives the oven its controller
                // references, which the later steps and the logging in
                // InitializeDoorOpeningThreshold use.
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    if (oven.chamberInfo != null)
                    {
                        // Finish initializing oven with expanded I/O controller knowledge.
                        oven.InitializeIO(ioController, ioController2);
                        oven.InitializeSettings();
                        oven.RebootTempController();
                    }
                }

                // This message repeats the disabled-mode warning, this time after the temperature
                // controller reboot pass.
                if (glovebox.bDisableController)
                {
                    MessageBox.Show("Warning: Temperature Controllers are disabled by registry key.");
                }
                 
                // This is the second pass over configured ovens. The door threshold needs
                // oven.ioController from InitializeIO. The dry vacuum pump is switched off before
                // oven.Initialize, and the UI and pump-down setup come last.
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    if (oven.chamberInfo != null)
                    {
                        InitializeDoorOpeningThreshold(oven);
                        oven.setDryVacuumPump(false);
                        oven.Initialize(glovebox);
                        oven.UI.Initialize();
                        initializePumpDown(oven);
                    }
                }



                // Power on the controllers, but only after I/O controller state has been thourougly initialized.
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    // Power-on waits until both earlier passes have finished for every configured
                    // oven.
                    oven.tempControllerPowerOn();
                }

                string sTcErr = "";

                // Progress text is shown for every region, but a connection check runs only where
                // a temperature controller is present. Each check's result is passed to
                // UpdateErrMsg before the next check overwrites sTcErr.
                foreach (OvenRegion oven in OvenRegion.ovens)
                {
                    SplashForm.UpdateProgress("Connecting to " + oven.nameStr + " Temp. Controller...", true);
                    if (oven.isTempControllerPresent)
                    {
                        sTcErr = oven.verifyTempControllerConnection();
                        UpdateErrMsg(sTcErr);
                    }
                }
                // Enclosure and alarms are initialized after the oven connections are checked, and
                // the status timer starts only after that.
                InitializeEnclosure();
                InitializeAlarms();

                SystemStatusTimer.Interval = 1000;
                SystemStatusTimer.Enabled = true;

                // The helium gauge shows the same percentage that was pushed to controller 1
                // above, which is the last chamber row's value.
                heliumLevel.Value = Convert.ToInt32(_MaxHeliumPercent);
                
                // The parent Logs folder is created before its Batch subfolder.
                Common.CreateDirectoryInPath(@"\Logs\");
                Common.CreateDirectoryInPath(@"\Logs\Batch\");

                // Each region's batch timer is bound to its own elapsed handler, including regions
                // with no configured chamber.
                leftOven.InitializeOvenTimer(_leftOvenBatchTimer_Elapsed);
                rightOven.InitializeOvenTimer(_rightOvenBatchTimer_Elapsed);

                rear1Oven.InitializeOvenTimer(_rear1OvenBatchTimer_Elapsed);
                rear2Oven.InitializeOvenTimer(_rear2OvenBatchTimer_Elapsed);
                rear3Oven.InitializeOvenTimer(_rear3OvenBatchTimer_Elapsed);
                rear4Oven.InitializeOvenTimer(_rear4OvenBatchTimer_Elapsed);

                ReadBatchLogInterval();

                // Batch settings are read once now, and the watcher re-triggers
                // OnBatchLogIntervalFileChanged when BatchSettings.txt in the startup folder
                // changes.
                batchLogIntervalFileWatch = new FileChangeWatcher(Application.StartupPath
                    , "BatchSettings.txt"
                    , OnBatchLogIntervalFileChanged);

                // All production moisture controls share a single flag, so they are shown or
                // hidden together.
                bool bProductionMoistureVisible = (glovebox.bHideProductionMoisture == false);
                productionMoistureGroupBox.Visible = bProductionMoistureVisible;
                moistureOperLabel.Visible = bProductionMoistureVisible;
                moistureBatchIDlabel.Visible = bProductionMoistureVisible;
                moistureStopTextBox.Visible = bProductionMoistureVisible;
                moistureStartTextBox.Visible = bProductionMoistureVisible;
                moistureStopButton.Visible = bProductionMoistureVisible;
                moistureStartButton.Visible = bProductionMoistureVisible;

                // An orange background flags a SIMULATED controller. In disabled mode this always
                // applies, because the version was set to SIMULATED above.
                if (ioController.version == ControllerVersion.SIMULATED)
                {
                    this.BackColor = Color.Orange;
                }

                // Runs last, after the temperature controller checks have reported through
                // UpdateErrMsg.
                resetErrMsg();
            }
        }

        /// <summary>
        /// Lazily creates one form and returns the same instance on later calls. EnableVisualStyles
        /// runs on every call, including calls that only return the existing form.
        /// </summary>
        public static GloveboxStatusForm GetInstance()
        {
            Application.EnableVisualStyles();

            if (SingletonForm == null)
            {
                SingletonForm = new GloveboxStatusForm();
            }
            return SingletonForm;
        }

        /// <summary>
        /// Reads the settings and loads both schedule DataSets with their file watchers. A failure
        /// in either schedule block is logged only when controller 1 exists, which is not the case
        /// during startup. Execution then continues, and the method still returns true.
        /// </summary>
        private bool InitializeMain()
        {
            ReadSystemConfigInfo();
            // When the first optional chamber exists and neither an oxygen nor a helium analyzer
            // is configured, its schedule boxes move into the space those gauges would use. The
            // form is fixed at 1038×888, with minimum equal to maximum. The constructor later
            // replaces the width and the maximum size.
            if (rear1Oven.chamberInfo != null && !oxygenAnalyzerPresentInXml && !heliumAnalyzerPresentInXml)
            {
                rear1OvenScheduleGroupBox.Location = new Point(824, 90);
                rear1PumpDownScheduleGroupBox.Location = new Point(824, 365);
                this.MaximumSize = new Size(1038, 888);
                Size = this.MaximumSize;
                this.MinimumSize = this.MaximumSize;
            }
            #region Initialize Oven Schedule DataSet
            try
            {
                // The write time is recorded before the read and stored in
                // lastOvenScheduleChangeTD.
                lastOvenScheduleChangeTD = File.GetLastWriteTime(OvenScheduleXmlFilePath);
				ovenScheduleDS = new OvenScheduleDS();
				// At startup both changed flags are still true, so the reload runs and sets
				// cmdReloadOvenSchedule on every oven.
				ReloadScheduleDS(ovenScheduleDS, OvenScheduleXmlFilePath, true);
                // Clearing this flag here does not stop the pump-down load below, because
                // ReloadScheduleDS reloads while either flag is still set.
                ovenScheduleFileChanged = false;
                ovenScheduleFileWatch = new FileChangeWatcher(Application.StartupPath
                    , OvenScheduleXmlFileName
                    , OnOvenScheduleFileChanged);
            }
            catch (Exception ex)
            {
                if (ioController != null)
                    ioController.LogMsg(string.Format("[InitializeMain()] Exception0: {0}", ex.Message));
            }
            #endregion
            #region Initialize PumpDown Schedule DataSet
            try
            {
                lastPumpScheduleChangeTD = File.GetLastWriteTime(PumpDownScheduleXmlFilePath);
                pumpDownScheduleDS = new PumpDownScheduleDS();
                // pumpDownScheduleFileChanged is still true at this point, so this read happens
                // and every oven gets cmdReloadPumpDownSchedule.
                ReloadScheduleDS(pumpDownScheduleDS, PumpDownScheduleXmlFilePath, false);
                // After both flags are false, ReloadScheduleDS does nothing until a change handler
                // sets one of them again.
                pumpDownScheduleFileChanged = false;
                pumpDownScheduleFileWatch = new FileChangeWatcher(Application.StartupPath
                                                                , PumpDownScheduleXmlFileName
                                                                , OnPumpDownScheduleFileChanged);
            }
            catch (Exception ex)
            {
                if (ioController != null)
                    ioController.LogMsg(string.Format("[InitializeMain()] Exception1: {0}", ex.Message));
            }
            #endregion
            return true;
        }

        /// <summary>
        /// The door opening limit is applied through setMaxOpeningDoorTemp. An exception is logged
        /// through the oven's own controller, so this must run after InitializeIO.
        /// </summary>
        private void InitializeDoorOpeningThreshold( OvenRegion oven )
        {
            #region Update Oven Door Open threshold From Settings

            try
            {
                setMaxOpeningDoorTemp(oven);
            }
            catch (System.Exception ex)
            {
                oven.ioController.LogMsg(string.Format("[InitializeDoorOpeningThreshold()] Exception1: {0}", ex.Message));
            }
            #endregion
        }

        /// <summary>
        /// Only the first Setting row is used. Its fields set the analyzer and valve presence flags
        /// and the gauge scales and units, and its chamber rows become chamberInfo on the regions
        /// whose Position text matches.
        /// </summary>
        private void ReadSystemConfigInfo()
        {
            SplashForm.UpdateProgress("Reading system configuration...", true);
            #region Read setting info from Setting XML file.
            try
            {
                GloveboxSettingsDS settingDS = new GloveboxSettingsDS();
                settingDS.ReadXml(GloveboxSettigsXmlFilePath);
                // Both the null check and the row count guard the Rows[0] access. With no setting
                // rows, every oven keeps a null chamberInfo and the later per-oven setup skips
                // them all.
                if (settingDS.Setting.Rows != null)
                {
                    if (settingDS.Setting.Rows.Count > 0)
                    {
                        GloveboxSettingsDS.SettingRow settingRow = settingDS.Setting.Rows[0] as GloveboxSettingsDS.SettingRow;

                        if (settingRow != null)
                        {
                            oxygenAnalyzerPresentInXml = settingRow.OxygenAnaPresent;
                            oxygenDosingValvePresentInXml = settingRow.OxygenDosingPresent;
                            heliumAnalyzerPresentInXml = settingRow.HeliumAnaPresent;
                            heliumDosingValvePresentInXml = settingRow.HeliumDosingPresent;
                            welderPresentInXml = settingRow.WelderPresent;
                            VacuumDurationPresentInXml = settingRow.VacuumDurationPresent;
                            genVersion = settingRow.HardwareVersion;


                            // oxygenTypeDelta is only ever set to true here. Any other type leaves
                            // it at its existing value.
                            if (settingRow.OxygenType == "Delta")
                            {
                                oxygenTypeDelta = true;
                            }
                            oxygenTypeName = settingRow.OxygenType.Trim();
                            pressureTypeName = settingRow.PressureType.Trim();
                            pressType = settingRow.PressureType.Trim();

                            // "Bar" switches the environment pressure gauge to a different scale,
                            // tick layout and labels. Any other pressure type keeps the designer
                            // layout.
                            if (pressType == "Bar")
                            {
                                label12.Text = "Pressure (mBar)";
                                label12.Location = new Point(label12.Location.X, 27);
                                envPressureLevel.Labels = new string[0];
                                envPressureLevel.LabelsCount = 6;
                                envPressureLevel.LabelsPosition = NineRays.Win.Widgets.SliderElementsPosition.Left;
                                envPressureLevel.LiquidColor = Color.DarkViolet;
                                envPressureLevel.Maximum = 90;
                                envPressureLevel.TicksCount = 9;
                                envPressureLevel.TicksLenght = 12;
                                envPressureLevel.TicksSubDivisionsCount = 5;
                                envPressureMaxLabel.Text = "9";
                                label2.Text = "3";
                                label1.Text = "6";
                            }
                            // Only this exact trimmed name rescales the oxygen gauge, to a 0–25
                            // range with labels at steps of 5.
                            if (oxygenTypeName == "Teledyne (%)")
                            {
                                oxygenLevelLabel.Text = "Oxygen (%)";
                                oxygenLevelMaxLabel.Text = "25";
                                oxygenLevelHighLabel.Text = "20";
                                oxygenLevelMidHighLabel.Text = "15";
                                oxygenLevelMidLowLabel.Text = "10";
                                oxygenLevelLowLabel.Text = "5";
                                oxygenLevel.Maximum = 25;
                            }
                            moistureTypeName = settingRow.MoistureType.Trim();
                            moistureDevice = settingRow.MoistureDevice.Trim();
                            // The PPM case sets the scale to 0–1000 and sets the conversion values
                            // that the constructor later copies to controller 1. Every other
                            // moisture type, including an empty one, uses the -100 to -20 scale
                            // with UnitConversion 1.0 and both moisture values at 0.
                            if (moistureTypeName == "Volume (PPM)")
                            {
                                MoistureLevelLabel.Text = "Moisture (ppm)";
                                moistureLevelMaxLabel.Text = "1000";
                                label8.Text = Convert.ToString(Math.Round(750.00));
                                label9.Text = Convert.ToString(Math.Round(500.00));
                                label15.Text = Convert.ToString(Math.Round(250.00));
                                moistureLevelMinLabel.Text = "0";
                                UnitConversion = 2.491;
                                Moisture1 = 124.9325;
                                Moisture2 = 0.54;
                                moistureLevel.Maximum = 1000;
                                moistureLevel.Minimum = 0;

                            }
                            else
                            {
                                MoistureLevelLabel.Text = "Moisture (DPC)";
                                moistureLevelMaxLabel.Text = "-20";
                                label8.Text = "-40";
                                label9.Text = "-60";
                                label15.Text = "-80";
                                moistureLevelMinLabel.Text = "-100";
                                UnitConversion = 1.0;
                                Moisture1 = 0;
                                Moisture2 = 0;
                                moistureLevel.Maximum = -20;
                                moistureLevel.Minimum = -100;
                            }

                            // Replaces the default of 1 and is passed to controller 1 as
                            // PressureSensorType.
                            pressureSensorType = settingRow.PressureIndex;

                            GloveboxSettingsDS.ChamberRow[] chamberRows = settingRow.GetChamberRows();
                            OvenRegion oven;

                            // Each chamber row fills in defaults first. An empty COMPort inherits
                            // the setting-level port, and an empty MaxOpeningTemp becomes "150".
                            // The row is then mapped to a region by its Position.
                            foreach (GloveboxSettingsDS.ChamberRow row in chamberRows)
                            {
                                if (row.COMPort == String.Empty)
                                {
                                    row.COMPort = settingRow.COMPort;
                                }
                                if (row.MaxOpeningTemp == String.Empty)
                                {
                                    row.MaxOpeningTemp = "150";
                                }
                                oven = null;
                                // Position text must match exactly. A row with any other value
                                // is skipped.
                                if (row.Position == "Left")
                                {
                                    oven = leftOven;
                                }
                                if (row.Position == "Right")
                                {
                                    oven = rightOven;
                                }
                                if (row.Position == "Optional 1")
                                {
                                    oven = rear1Oven;
                                }
                                if (row.Position == "Optional 2")
                                {
                                    oven = rear2Oven;
                                }
                                if (row.Position == "Optional 3")
                                {
                                    oven = rear3Oven;
                                }
                                if (row.Position == "Optional 4")
                                {
                                    oven = rear4Oven;
                                }
                                // If two rows name the same Position, the later row replaces the
                                // earlier chamberInfo and name.
                                if (oven == null)
                                {
                                    continue;
                                }

                                oven.chamberInfo = new ChamberConfigInfo(row.Name,
                                row.Type,
                                row.Position,
                                row.OvenType,
                                row.InnerDoorType,
                                row.OvenID,
                                row.COMPort,
                                row.BackfillTimeout,
                                row.VacuumTimeout,
                                row.VacuumHighRes,
                                row.DoorOpenPressure,
                                row.MaxTempSP,
                                row.MaxHeliumPercent,
                                row.VacuumDuration,
                                row.MaxOpeningTemp,
                                row.IOPosition,
                                row.VoltageAdj);
                                oven.nameStr = row.Name;
                                // Overwritten for every accepted row, so the value used afterwards
                                // comes from the last chamber row read.
                                _MaxHeliumPercent = row.MaxHeliumPercent;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The controllers are built after the settings are read, so there may be no log
                // yet.
                if (ioController != null)
                    ioController.LogMsg(string.Format("[ReadSystemConfigInfo()] Exception1: {0}", ex.Message));
            }
            #endregion
        }

        #region Schedule Paging
        /// <summary>
        /// Reloads only while at least one schedule-changed flag is set. The DataSet is cleared
        /// first so ReadXml does not merge the new rows into the old ones. Afterwards, every oven
        /// is flagged to reload either the oven schedule or the pump-down schedule, chosen by
        /// isReloadOvenSchedule. A failed read is logged only if controller 1 exists, and the
        /// DataSet may then be left empty.
        /// </summary>
        private void ReloadScheduleDS(DataSet ds, string scheduleFilePath, bool isReloadOvenSchedule)
        {
            try
            {
                if (ovenScheduleFileChanged || pumpDownScheduleFileChanged)
                {
                    // Clear comes before ReadXml. Without it, repeated reloads would stack the
                    // rows from each read.
                    ds.Clear();
                    ds.ReadXml(scheduleFilePath);
                    // The reload flags are set only after a read that did not throw. This is
                    // because an exception in ReadXml skips straight to the catch block.
                    foreach (OvenRegion oven in OvenRegion.ovens)
                    {
                        if( isReloadOvenSchedule )
                        {
                            oven.cmdReloadOvenSchedule = true;
                        }
                        else
                        {
                            oven.cmdReloadPumpDownSchedule = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ioController != null)
                    ioController.LogMsg(string.Format("[ReloadScheduleDS(File: {0})] Exception: {1}", scheduleFilePath, ex.Message));
            }
        }
        #endregion
    }
}
