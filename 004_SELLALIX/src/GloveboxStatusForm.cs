/*
 * Holds the state of a Windows Forms status screen: designer controls laid out per chamber (left,
 * right and rear1 to rear4) and for shared gauges, plus fields for setpoints, offsets, file
 * watchers, schedule datasets and two IOController references. Apart from declarations, the code
 * is three pass-through properties and two methods. crashHandler and the failure path of
 * RebootIOController both call GloveBoxStatusForm_Cleanup_OnClosing, so teardown added there
 * serves a crash and a failed reboot alike. RebootIOController skips a controller with no address,
 * reports progress on SplashForm and re-initializes through glovebox.InitializeGalilController. It
 * then either closes the form or warns about two controller versions.
 */
using ZalroNo;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NineRays.Win.Widgets;
using NSpring.Logging;
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;
namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {
        /// <summary>
        /// All seven values are const, so the compiler copies them into every expression that uses
        /// them; changing one needs a rebuild, and no setting read at run time can alter them.
        /// </summary>
        private const int TotalAlarms = 4;
        /// <summary>
        /// The name gives the unit as milliseconds, so 4000 is four seconds.
        /// </summary>
        private const int logLevelDataIntervalMiliSeconds = 4000;
        /// <summary>
        /// The three factors are double, so a product such as an int reading of 10 times
        /// HELIUM_FACTOR is computed in double arithmetic and gives 25.0, with no integer
        /// truncation.
        /// </summary>
        private const double HELIUM_FACTOR = 2.5;
        private const double CHAMBER_MBARPRESS_FACTOR = 1.33;
        private const double ENVPRESS_MBAR_FACTOR = 2.49;
        private const int FALSE_TEMP_CHECK_THRESHOLD = 100;
        private const int MAX_FALSE_TEMP_READ = 300;

        /// <summary>
        /// Container for designer-created non-visual components; like every field here without an
        /// initializer, it is null until something assigns it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel alarmPanel;
        /// <summary>
        /// Ten AdvancedThermometer gauges are declared: moisture, helium, oxygen and
        /// envPressureLevel for shared readings, plus one vacuum-pressure gauge for each of the
        /// left, right and rear1 to rear4 chambers.
        /// </summary>
        private AdvancedThermometer moistureLevel;
        private AdvancedThermometer heliumLevel;
        private AdvancedThermometer oxygenLevel;
        private System.Windows.Forms.Label moistPurgingProgressBarLbl;
        private System.Windows.Forms.TextBox underPurgingMoistProgressTextBox;
        private System.Windows.Forms.ProgressBar moistPurgingProgressBar;
        private System.Windows.Forms.ImageList lockSmallImageList;
        private System.Windows.Forms.ImageList lockMediumImageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label rightOvenTempsLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label leftVacPressureUnitLabel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label MoistureLevelLabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label oxygenLevelHighLabel;
        private System.Windows.Forms.Label oxygenLevelMidHighLabel;
        private System.Windows.Forms.Label oxygenLevelMidLowLabel;
        private System.Windows.Forms.Label heliumLevelPercentLowLabel;
        private System.Windows.Forms.Label heliumLevelPercentMidLowLabel;
        private System.Windows.Forms.Label heliumLevelPercentMidHighLabel;
        private System.Windows.Forms.Label heliumLevelPercentHighLabel;
        private System.Windows.Forms.Label leftLabel5;
        private System.Windows.Forms.Label rightLabel5;
        private System.Windows.Forms.Label envPressureMaxLabel;
        private System.Windows.Forms.Label moistureLevelMaxLabel;
        private System.Windows.Forms.Label oxygenLevelMaxLabel;
        private System.Windows.Forms.Label envPressureMinLabel;
        private System.Windows.Forms.Label moistureLevelMinLabel;
        private System.Windows.Forms.Label oxygenLevelMinLabel;
        private System.Windows.Forms.Label heliumLevelPercentMinLabel;
        private System.Windows.Forms.Label leftVacPressureMinLabel;
        private System.Windows.Forms.Label leftVacPressureMaxLabel;
        private System.Windows.Forms.Label heliumLevelPercentMaxLabel;
        /// <summary>
        /// Each of the six chambers has an outer door button, an inner door button and an air-lock
        /// button (btnLeftAirLock and its siblings), but the three are declared in scattered
        /// places, so search by chamber prefix when changing one chamber's door controls.
        /// </summary>
        private System.Windows.Forms.Button leftOuterDoorButton;
        /// <summary>
        /// The left and right chambers have five oven temperature boxes and five numbered labels
        /// each, with leftOvenTemp1TextBox declared at the very end of the list. The rear1 to rear4
        /// chambers have four of each, so code that walks temperatures per chamber cannot assume
        /// one count for all six.
        /// </summary>
        private System.Windows.Forms.TextBox leftOvenTemp2TextBox;
        private System.Windows.Forms.TextBox leftOvenTemp3TextBox;
        private System.Windows.Forms.TextBox leftOvenTemp4TextBox;
        private System.Windows.Forms.TextBox leftOvenTemp5TextBox;
        private System.Windows.Forms.TextBox rightOvenTemp1TextBox;
        private System.Windows.Forms.TextBox rightOvenTemp2TextBox;
        private System.Windows.Forms.TextBox rightOvenTemp3TextBox;
        private System.Windows.Forms.TextBox rightOvenTemp4TextBox;
        private System.Windows.Forms.TextBox rightOvenTemp5TextBox;
        private System.Windows.Forms.TextBox leftVacPressureCurrTextBox;
        private System.Windows.Forms.TextBox leftSegmentTextBox;
        private System.Windows.Forms.TextBox rightSegmentTextBox;
        private System.Windows.Forms.TextBox leftSegTimeRemainingTextBox;
        private System.Windows.Forms.TextBox leftChamberStatusTextBox;
        private System.Windows.Forms.TextBox envPressureCurrTextBox;
        private System.Windows.Forms.TextBox heliumLevelCurrTextBox;
        private System.Windows.Forms.TextBox oxygenLevelCurrTextBox;
        private System.Windows.Forms.TextBox moistureLevelCurrTextBox;
        private System.Windows.Forms.TextBox rightSegTimeRemainingTextBox;
        private System.Windows.Forms.PictureBox evvoliaLogoPictureBox;
        private System.Windows.Forms.PictureBox benchmarkLogoPictureBox;
        private System.Windows.Forms.Label heliumLevelLabel;
        private System.Windows.Forms.Label leftStatusLabel;
        private System.Windows.Forms.Label leftOvenTempsLabel;
        private System.Windows.Forms.Label oxygenLevelLabel;
        private System.Windows.Forms.Button leftOvenStartButton;
        /// <summary>
        /// Every chamber has the same four inner-door pictures: closed, open, closed top bar and
        /// closed bottom bar. The right and rear sets are spread through the list rather than kept
        /// together as these left ones are.
        /// </summary>
        private System.Windows.Forms.PictureBox leftInnerDoorClosedPictureBox;
        private System.Windows.Forms.PictureBox leftInnerDoorOpenPictureBox;
        private System.Windows.Forms.PictureBox leftInnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox leftInnerDoorClosedTopBarPictureBox;
        /// <summary>
        /// Each chamber has an oven schedule combo and a pump-down schedule combo, each inside its
        /// own group box, alongside a start button, status box, segment box and two time-remaining
        /// boxes for the oven.
        /// </summary>
        private System.Windows.Forms.ComboBox leftOvenScheduleComboBox;
        private System.Windows.Forms.GroupBox leftPumpDownScheduleGroupBox;
        private System.Windows.Forms.GroupBox leftOvenScheduleGroupBox;
        private System.Windows.Forms.ComboBox leftPumpDownScheduleComboBox;
        private System.Windows.Forms.GroupBox rightOvenScheduleGroupBox;
        private System.Windows.Forms.ComboBox rightOvenScheduleComboBox;
        private System.Windows.Forms.Button rightOvenStartButton;
        private System.Windows.Forms.GroupBox rightPumpDownScheduleGroupBox;
        private System.Windows.Forms.ComboBox rightPumpDownScheduleComboBox;
        private System.Windows.Forms.PictureBox rightInnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox rightInnerDoorClosedTopBarPictureBox;
        private System.Windows.Forms.TextBox rightChamberStatusTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label rightVacPressureUnitLabel;
        private System.Windows.Forms.PictureBox rightInnerDoorClosedPictureBox;
        private System.Windows.Forms.TextBox rightVacPressureCurrTextBox;
        private System.Windows.Forms.Button rightOuterDoorButton;
        private System.Windows.Forms.TextBox rear1VacPressureCurrTextBox;
        private System.Windows.Forms.Button rear1OuterDoorButton;
        private AdvancedThermometer envPressureLevel;
        private AdvancedThermometer leftVacPressureLevel;
        private AdvancedThermometer rightVacPressureLevel;
        private System.Windows.Forms.Label rightVacMinLabel;
        private System.Windows.Forms.Label rightVacPressureMaxLabel;
        private System.Windows.Forms.Label leftVacPressureMidLabel;
        private System.Windows.Forms.Label message;
        private System.Windows.Forms.ComboBox errorComboBox;
        private System.Windows.Forms.Label errors;
        private System.Windows.Forms.Label errorMessage;
        private System.Windows.Forms.Label rightChamber;
        private System.Windows.Forms.Label leftChamber;
        private System.Windows.Forms.Label leftLabel4;
        private System.Windows.Forms.Label leftLabel3;
        private System.Windows.Forms.Label leftLabel2;
        private System.Windows.Forms.Label rightLabel2;
        private System.Windows.Forms.Label rightLabel1;
        private System.Windows.Forms.Label rightLabel3;
        private System.Windows.Forms.Label rightLabel4;
        private System.Windows.Forms.Label rear1OvenTempsLabel;
        private System.Windows.Forms.Label rear1VacPressureMidLabel;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label rear1VacPressureUnitLabel;
        private System.Windows.Forms.GroupBox rear1PumpDownScheduleGroupBox;
        private System.Windows.Forms.GroupBox rear1OvenScheduleGroupBox;
        private System.Windows.Forms.TextBox rear1SegmentTextBox;
        private System.Windows.Forms.TextBox rear1SegTimeRemainingTextBox;
        private System.Windows.Forms.ComboBox rear1OvenScheduleComboBox;
        private System.Windows.Forms.Button rear1OvenStartButton;
        private System.Windows.Forms.TextBox rear1OvenTemp4TextBox;
        private System.Windows.Forms.TextBox rear1OvenTemp3TextBox;
        private System.Windows.Forms.TextBox rear1OvenTemp2TextBox;
        private System.Windows.Forms.TextBox rear1OvenTemp1TextBox;
        private System.Windows.Forms.Label rear1Label2;
        private System.Windows.Forms.Label rear1Label1;
        private System.Windows.Forms.Label rear1Label3;
        private System.Windows.Forms.Label rear1Label4;
        private System.Windows.Forms.ComboBox rear1PumpDownScheduleComboBox;
        private System.Windows.Forms.TextBox rear1ChamberStatusTextBox;
        private AdvancedThermometer rear1VacPressureLevel;
        private System.Windows.Forms.Label rear1Chamber;
        private System.Windows.Forms.Label rear1VacMinLabel;
        private System.Windows.Forms.Label rear1VacPressureMaxLabel;
        private System.Windows.Forms.Button rear1InnerDoorButton;
        private System.Windows.Forms.Label rightVacPressureMidLabel;
        private System.Windows.Forms.ProgressBar dosingProgressBar;
        private System.Windows.Forms.TextBox heDosingProgressTextBox;
        private System.Windows.Forms.Label heDosingLabel;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label rear1InnerDoorButtonLbl;
        private System.Windows.Forms.TextBox leftOvenStatusTextBox;
        private System.Windows.Forms.Label oxygenLevelLowLabel;
        /// <summary>
        /// A System.Timers.Timer rather than a Windows Forms timer: unless its SynchronizingObject
        /// is set, its Elapsed handler runs on a thread-pool thread, and any control it updates
        /// must then be reached through Invoke or BeginInvoke.
        /// </summary>
        private System.Timers.Timer SystemStatusTimer;
        private System.Windows.Forms.TextBox rightOvenStatusTextBox;
        private System.Windows.Forms.Button btnLeftAirLock;
        private System.Windows.Forms.Button btnRear1AirLock;
        private System.Windows.Forms.Button btnRightAirLock;
        private System.Windows.Forms.Label LeftOvenBatchIdLabel;
        private System.Windows.Forms.Label Rear1OvenBatchIdLabel;
        private System.Windows.Forms.Label RightOvenBatchIdLabel;
        private System.Windows.Forms.GroupBox productionMoistureGroupBox;
        private System.Windows.Forms.Button moistureStartButton;
        private System.Windows.Forms.Button moistureStopButton;
        private System.Windows.Forms.TextBox moistureStartTextBox;
        private System.Windows.Forms.TextBox moistureStopTextBox;
        private System.Windows.Forms.Label moistureBatchIDlabel;
        private System.Windows.Forms.Label moistureOperLabel;
        private System.Windows.Forms.TextBox oxyDosingProgressTextBox;
        private System.Windows.Forms.Label oxyDosingLabel;
        private System.Windows.Forms.ProgressBar dosing2ProgressBar;
        private System.Windows.Forms.PictureBox BrandLogoTop;
        private System.Windows.Forms.PictureBox BrandLogoBot;
        private System.Windows.Forms.ProgressBar heliumPurgingProgressBar;
        private System.Windows.Forms.Label hePurgingLbl;
        private System.Windows.Forms.TextBox underPurgingHeliumProgressTextBox;
        private System.Windows.Forms.TextBox leftTotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rightTotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rear1TotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rear1OvenStatusTextBox;
        /// <summary>
        /// These fields have no initializers, so bools start false and ints and doubles start at
        /// zero until assigned.
        /// </summary>
        private bool doneValidatingControllerAnomaly;
        private bool oxygenTypeDelta;
        private double oxygenRFillOffSP;
        private double oxygenRFillOnSP;
        private double dOxygenOffset;
        private double dPressureOffset;
        private double _moisture1;
        private double _moisture2;
        private double dMoistureOffset;
        private double heliumFillOffSP;
        private double heliumFillOnSP;
        private double dHeliumOffset;
        private int iHeliumOffState;
        private int iLastHeliumOffState;
        private bool bHeliumDisabled;
        private int LightStatus;
        /// <summary>
        /// Backs UnitConversion; with no initializer, the property reads 0.0 until a caller assigns
        /// it.
        /// </summary>
        private double _unitConversion;
        /// <summary>
        /// Each of these three timestamps starts at DateTime.MinValue, which compares earlier than
        /// any other DateTime value.
        /// </summary>
        private DateTime lastEnvSettingsChangeTD;
        private DateTime lastOvenScheduleChangeTD;
        private DateTime lastPumpScheduleChangeTD;
        /// <summary>
        /// With batchLogIntervalFileWatch below, there are four FileChangeWatcher fields, all null
        /// until constructed.
        /// </summary>
        private FileChangeWatcher envSettingsFileWatch;
        private FileChangeWatcher ovenScheduleFileWatch;
        private FileChangeWatcher pumpDownScheduleFileWatch;
        private OvenScheduleDS ovenScheduleDS;
        private PumpDownScheduleDS pumpDownScheduleDS;
        /// <summary>
        /// Two controller references. RebootIOController takes its controller as a parameter, so
        /// either one can be passed to it.
        /// </summary>
        private IOController ioController;
        private IOController ioController2;
        private int logLevelDataIdleMiliSeconds;
        private int logLevelDataUnsavedRows;
        /// <summary>
        /// The six presence flags start false and stay false until something sets them.
        /// </summary>
        private bool oxygenAnalyzerPresentInXml;
        private bool oxygenDosingValvePresentInXml;
        private bool heliumAnalyzerPresentInXml;
        private bool heliumDosingValvePresentInXml;
        private bool welderPresentInXml;
        private bool VacuumDurationPresentInXml;
        private DateTime dtProdMoistureStartTime;
        private DateTime dtProdMoistureStopTime;
        private bool _checkBatchBusy;
        private FileChangeWatcher batchLogIntervalFileWatch;
        /// <summary>
        /// Null until assigned; calling a member on it before then throws NullReferenceException.
        /// </summary>
        private NSpring.Logging.Logger _MoistureLogger;
        private int _EnvCalibOffsetCounter;
        /// <summary>
        /// These four doubles have no initializer and read 0.0 until assigned.
        /// </summary>
        private double _environmentPressure;
        private double _moistureLevel;
        private double _oxygenLevel;
        private double _heliumLevel;
        private System.Windows.Forms.Label leftLabel1;
        private System.Windows.Forms.Label leftInnerDoorButtonLbl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button leftInnerDoorButton;
        private System.Windows.Forms.Label rightInnerDoorButtonLbl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button rightInnerDoorButton;
        private System.Windows.Forms.GroupBox rear2PumpDownScheduleGroupBox;
        private System.Windows.Forms.Label rear2InnerDoorButtonLbl;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label rear2VacPressureMidLabel;
        private System.Windows.Forms.ComboBox rear2PumpDownScheduleComboBox;
        private System.Windows.Forms.TextBox rear2ChamberStatusTextBox;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label rear2VacMinLabel;
        private System.Windows.Forms.Label rear2VacPressureMaxLabel;
        private System.Windows.Forms.Label rear2VacPressureUnitLabel;
        private System.Windows.Forms.TextBox rear2VacPressureCurrTextBox;
        private System.Windows.Forms.Button rear2InnerDoorButton;
        private AdvancedThermometer rear2VacPressureLevel;
        private System.Windows.Forms.Label rear2Chamber;
        private System.Windows.Forms.Button rear2OuterDoorButton;
        private System.Windows.Forms.Button btnRear2AirLock;
        private System.Windows.Forms.GroupBox rear2OvenScheduleGroupBox;
        private System.Windows.Forms.TextBox rear2OvenStatusTextBox;
        private System.Windows.Forms.TextBox rear2TotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rear2SegmentTextBox;
        private System.Windows.Forms.TextBox rear2SegTimeRemainingTextBox;
        private System.Windows.Forms.ComboBox rear2OvenScheduleComboBox;
        private System.Windows.Forms.Button rear2OvenStartButton;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox rear2OvenTemp4TextBox;
        private System.Windows.Forms.TextBox rear2OvenTemp3TextBox;
        private System.Windows.Forms.TextBox rear2OvenTemp2TextBox;
        private System.Windows.Forms.TextBox rear2OvenTemp1TextBox;
        private System.Windows.Forms.Label rear2Label2;
        private System.Windows.Forms.Label rear2Label1;
        private System.Windows.Forms.Label rear2Label3;
        private System.Windows.Forms.Label rear2Label4;
        private System.Windows.Forms.Label Rear2OvenBatchIdLabel;
        private System.Windows.Forms.PictureBox rightInnerDoorOpenPictureBox;
        private System.Windows.Forms.PictureBox rear1InnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox rear1InnerDoorClosedTopBarPictureBox;
        private System.Windows.Forms.PictureBox rear1InnerDoorClosedPictureBox;
        private System.Windows.Forms.PictureBox rear1InnerDoorOpenPictureBox;
        private System.Windows.Forms.PictureBox rear2InnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox rear2InnerDoorClosedTopBarPictureBox;
        private System.Windows.Forms.PictureBox rear2InnerDoorClosedPictureBox;
        private System.Windows.Forms.PictureBox rear2InnerDoorOpenPictureBox;
        private System.Windows.Forms.GroupBox rear4PumpDownScheduleGroupBox;
        private System.Windows.Forms.PictureBox rear4InnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox rear4InnerDoorClosedTopBarPictureBox;
        private System.Windows.Forms.PictureBox rear4InnerDoorClosedPictureBox;
        private System.Windows.Forms.PictureBox rear4InnerDoorOpenPictureBox;
        private System.Windows.Forms.Label rear4InnerDoorButtonLbl;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label rear4VacPressureMidLabel;
        private System.Windows.Forms.ComboBox rear4PumpDownScheduleComboBox;
        private System.Windows.Forms.TextBox rear4ChamberStatusTextBox;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label rear4VacMinLabel;
        private System.Windows.Forms.Label rear4VacPressureMaxLabel;
        private System.Windows.Forms.Label rear4VacPressureUnitLabel;
        private System.Windows.Forms.TextBox rear4VacPressureCurrTextBox;
        private System.Windows.Forms.Button rear4InnerDoorButton;
        private AdvancedThermometer rear4VacPressureLevel;
        private System.Windows.Forms.Label rear4Chamber;
        private System.Windows.Forms.Button rear4OuterDoorButton;
        private System.Windows.Forms.Button btnRear4AirLock;
        private System.Windows.Forms.GroupBox rear4OvenScheduleGroupBox;
        private System.Windows.Forms.TextBox rear4OvenStatusTextBox;
        private System.Windows.Forms.TextBox rear4TotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rear4SegmentTextBox;
        private System.Windows.Forms.TextBox rear4SegTimeRemainingTextBox;
        private System.Windows.Forms.ComboBox rear4OvenScheduleComboBox;
        private System.Windows.Forms.Button rear4OvenStartButton;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox rear4OvenTemp4TextBox;
        private System.Windows.Forms.TextBox rear4OvenTemp3TextBox;
        private System.Windows.Forms.TextBox rear4OvenTemp2TextBox;
        private System.Windows.Forms.TextBox rear4OvenTemp1TextBox;
        private System.Windows.Forms.Label rear4Label2;
        private System.Windows.Forms.Label rear4Label1;
        private System.Windows.Forms.Label rear4Label3;
        private System.Windows.Forms.Label rear4Label4;
        private System.Windows.Forms.Label Rear4OvenBatchIdLabel;
        private System.Windows.Forms.GroupBox rear3PumpDownScheduleGroupBox;
        private System.Windows.Forms.PictureBox rear3InnerDoorClosedBottomBarPictureBox;
        private System.Windows.Forms.PictureBox rear3InnerDoorClosedTopBarPictureBox;
        private System.Windows.Forms.PictureBox rear3InnerDoorClosedPictureBox;
        private System.Windows.Forms.PictureBox rear3InnerDoorOpenPictureBox;
        private System.Windows.Forms.Label rear3InnerDoorButtonLbl;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label rear3VacPressureMidLabel;
        private System.Windows.Forms.ComboBox rear3PumpDownScheduleComboBox;
        private System.Windows.Forms.TextBox rear3ChamberStatusTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label rear3VacMinLabel;
        private System.Windows.Forms.Label rear3VacPressureMaxLabel;
        private System.Windows.Forms.Label rear3VacPressureUnitLabel;
        private System.Windows.Forms.TextBox rear3VacPressureCurrTextBox;
        private System.Windows.Forms.Button rear3InnerDoorButton;
        private AdvancedThermometer rear3VacPressureLevel;
        private System.Windows.Forms.Label rear3Chamber;
        private System.Windows.Forms.Button rear3OuterDoorButton;
        private System.Windows.Forms.Button btnRear3AirLock;
        private System.Windows.Forms.GroupBox rear3OvenScheduleGroupBox;
        private System.Windows.Forms.TextBox rear3OvenStatusTextBox;
        private System.Windows.Forms.TextBox rear3TotalTimeRemainingTextBox;
        private System.Windows.Forms.TextBox rear3SegmentTextBox;
        private System.Windows.Forms.TextBox rear3SegTimeRemainingTextBox;
        private System.Windows.Forms.ComboBox rear3OvenScheduleComboBox;
        private System.Windows.Forms.Button rear3OvenStartButton;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox rear3OvenTemp4TextBox;
        private System.Windows.Forms.TextBox rear3OvenTemp3TextBox;
        private System.Windows.Forms.TextBox rear3OvenTemp2TextBox;
        private System.Windows.Forms.TextBox rear3OvenTemp1TextBox;
        private System.Windows.Forms.Label rear3Label2;
        private System.Windows.Forms.Label rear3Label1;
        private System.Windows.Forms.Label rear3Label3;
        private System.Windows.Forms.Label rear3Label4;
        private System.Windows.Forms.Label Rear3OvenBatchIdLabel;
        private System.Windows.Forms.TextBox leftOvenTemp1TextBox;

        /// <summary>
        /// Moisture1 and Moisture2 read and write their backing fields directly, with no range
        /// check and no change notification, so any double, including NaN or a negative value, is
        /// stored exactly as given.
        /// </summary>
        public double Moisture1
        {
            get { return _moisture1; }
            set { _moisture1 = value; }
        }

        public double Moisture2
        {
            get { return _moisture2; }
            set { _moisture2 = value; }
        }

        /// <summary>
        /// No validation is done: assigning zero or a negative value stores it unchanged, and
        /// reading before any assignment returns 0.0.
        /// </summary>
        public double UnitConversion
        {
            get { return _unitConversion; }
            set { _unitConversion = value; }
        }

        /// <summary>
        /// The signature matches UnhandledExceptionEventHandler, so it can be attached to
        /// AppDomain.CurrentDomain.UnhandledException. It ignores both sender and args, so the
        /// exception object is neither shown nor logged here; the user sees only fixed text.
        /// </summary>
        private void crashHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Cleanup runs first because MessageBox.Show blocks until the user dismisses it; in
            // the other order, teardown would wait on the user.
            this.GloveBoxStatusForm_Cleanup_OnClosing();
            MessageBox.Show("Critical Application Error.", "Crash Handler");
            // When raised by AppDomain.UnhandledException with IsTerminating set, returning from
            // the handler does not stop the process from ending, so the cleanup above is the last
            // chance this handler has to act.
            return;
        }
        /// <summary>
        /// Reboot IOController
        /// </summary>
        /// <param name="io">IOController type</param>
        private void RebootIOController(IOController io)
        {
            // A controller whose IPAddress equals string.Empty is skipped before any splash text
            // or reboot, so a caller can pass an unaddressed controller and this method does
            // nothing with it.
            if (io.IPAddress == string.Empty)
                return;

            // Progress goes to SplashForm before the reboot, and the text includes the
            // controller's address in parentheses, so with two controllers the user can tell which
            // one is being rebooted.
            SplashForm.UpdateProgress("Rebooting Controller (" + io.IPAddress + ")...", false);
            // The bool result is the only failure signal this method checks. No exception handling
            // wraps the call, so an exception thrown from it goes straight to the caller without
            // the cleanup below.
            bool result = glovebox.InitializeGalilController(io);

            // A failed download closes the form, and no firmware warning follows.
            if (result == false)
            {
                // The error box is modal, so cleanup and Close wait until the user acknowledges
                // it.
                MessageBox.Show("Error: Failed to download file to controller.", "Critical Application Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // This is the same cleanup crashHandler runs, called explicitly before Close so
                // its teardown also happens on this failure path.
                this.GloveBoxStatusForm_Cleanup_OnClosing();
                this.Close();
                // The method returns void, so a caller cannot tell this failure from success by
                // the return value; the only signs are the message, the cleanup and the form
                // closing.
                return;
            }
            // The firmware checks read the version of the controller just rebooted.
            if (io.version == ControllerVersion.RIO47300S42A)
                MessageBox.Show("Invalid firmware in Galil RIO.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // The two checks are separate ifs, but io.version holds one value, so at most one
            // warning appears. Both are warnings only: the method then returns normally and the
            // form stays open.
            if (io.version == ControllerVersion.IOC7007_REV1C) //for IOC only
                MessageBox.Show("Unsupported controller used, [Default: IOC]", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
