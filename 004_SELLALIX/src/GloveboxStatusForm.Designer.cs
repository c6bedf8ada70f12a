using System.Timers;
using System.Windows.Forms;
using ZalroNo;

namespace SELLALIX
{
    partial class GloveboxStatusForm {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lockSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.lockMediumImageList = new System.Windows.Forms.ImageList(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.envPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.envPressureMaxLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.envPressureMinLabel = new System.Windows.Forms.Label();
            this.envPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.MoistureLevelLabel = new System.Windows.Forms.Label();
            this.moistureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.moistureLevelMaxLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.moistureLevelMinLabel = new System.Windows.Forms.Label();
            this.moistureLevelCurrTextBox = new System.Windows.Forms.TextBox();
            this.moistPurgingProgressBar = new System.Windows.Forms.ProgressBar();
            this.oxygenLevelLabel = new System.Windows.Forms.Label();
            this.oxygenLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.oxygenLevelMaxLabel = new System.Windows.Forms.Label();
            this.oxygenLevelHighLabel = new System.Windows.Forms.Label();
            this.oxygenLevelMidHighLabel = new System.Windows.Forms.Label();
            this.oxygenLevelMidLowLabel = new System.Windows.Forms.Label();
            this.oxygenLevelLowLabel = new System.Windows.Forms.Label();
            this.oxygenLevelMinLabel = new System.Windows.Forms.Label();
            this.oxygenLevelCurrTextBox = new System.Windows.Forms.TextBox();
            this.oxyDosingLabel = new System.Windows.Forms.Label();
            this.oxyDosingProgressTextBox = new System.Windows.Forms.TextBox();
            this.dosing2ProgressBar = new System.Windows.Forms.ProgressBar();
            this.heliumLevelLabel = new System.Windows.Forms.Label();
            this.heliumLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.heliumLevelPercentMaxLabel = new System.Windows.Forms.Label();
            this.heliumLevelPercentHighLabel = new System.Windows.Forms.Label();
            this.heliumLevelPercentMidHighLabel = new System.Windows.Forms.Label();
            this.heliumLevelPercentMidLowLabel = new System.Windows.Forms.Label();
            this.heliumLevelPercentLowLabel = new System.Windows.Forms.Label();
            this.heliumLevelPercentMinLabel = new System.Windows.Forms.Label();
            this.heliumLevelCurrTextBox = new System.Windows.Forms.TextBox();
            this.heDosingLabel = new System.Windows.Forms.Label();
            this.heDosingProgressTextBox = new System.Windows.Forms.TextBox();
            this.dosingProgressBar = new System.Windows.Forms.ProgressBar();
            this.productionMoistureGroupBox = new System.Windows.Forms.GroupBox();
            this.moistureStartButton = new System.Windows.Forms.Button();
            this.moistureStartTextBox = new System.Windows.Forms.TextBox();
            this.moistureBatchIDlabel = new System.Windows.Forms.Label();
            this.moistureStopButton = new System.Windows.Forms.Button();
            this.moistureStopTextBox = new System.Windows.Forms.TextBox();
            this.moistureOperLabel = new System.Windows.Forms.Label();
            this.alarmPanel = new System.Windows.Forms.Panel();
            this.message = new System.Windows.Forms.Label();
            this.errorMessage = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.Label();
            this.errorComboBox = new System.Windows.Forms.ComboBox();
            this.evvoliaLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.leftOuterDoorButton = new System.Windows.Forms.Button();
            this.leftInnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.leftInnerDoorButton = new System.Windows.Forms.Button();
            this.leftInnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.leftInnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.leftInnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.leftInnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.leftOvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.leftOvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.leftOvenStartButton = new System.Windows.Forms.Button();
            this.leftOvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.leftOvenTempsLabel = new System.Windows.Forms.Label();
            this.leftLabel1 = new System.Windows.Forms.Label();
            this.leftLabel2 = new System.Windows.Forms.Label();
            this.leftLabel3 = new System.Windows.Forms.Label();
            this.leftLabel4 = new System.Windows.Forms.Label();
            this.leftLabel5 = new System.Windows.Forms.Label();
            this.leftOvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.leftOvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.leftOvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.leftOvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.leftOvenTemp5TextBox = new System.Windows.Forms.TextBox();
            this.leftStatusLabel = new System.Windows.Forms.Label();
            this.leftSegmentTextBox = new System.Windows.Forms.TextBox();
            this.leftSegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.leftTotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.LeftOvenBatchIdLabel = new System.Windows.Forms.Label();
            this.leftPumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.leftPumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnLeftAirLock = new System.Windows.Forms.Button();
            this.leftChamber = new System.Windows.Forms.Label();
            this.leftChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.leftVacPressureUnitLabel = new System.Windows.Forms.Label();
            this.leftVacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.leftVacPressureMaxLabel = new System.Windows.Forms.Label();
            this.leftVacPressureMidLabel = new System.Windows.Forms.Label();
            this.leftVacPressureMinLabel = new System.Windows.Forms.Label();
            this.leftVacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rightOuterDoorButton = new System.Windows.Forms.Button();
            this.rightInnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.rightInnerDoorButton = new System.Windows.Forms.Button();
            this.rightInnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rightInnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.rightInnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.rightInnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rightOvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rightOvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.rightOvenStartButton = new System.Windows.Forms.Button();
            this.rightOvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.rightOvenTempsLabel = new System.Windows.Forms.Label();
            this.rightLabel1 = new System.Windows.Forms.Label();
            this.rightLabel2 = new System.Windows.Forms.Label();
            this.rightLabel3 = new System.Windows.Forms.Label();
            this.rightLabel4 = new System.Windows.Forms.Label();
            this.rightLabel5 = new System.Windows.Forms.Label();
            this.rightOvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.rightOvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.rightOvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.rightOvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.rightOvenTemp5TextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rightSegmentTextBox = new System.Windows.Forms.TextBox();
            this.rightSegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.rightTotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.RightOvenBatchIdLabel = new System.Windows.Forms.Label();
            this.rightPumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rightPumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnRightAirLock = new System.Windows.Forms.Button();
            this.rightChamber = new System.Windows.Forms.Label();
            this.rightChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.rightVacPressureUnitLabel = new System.Windows.Forms.Label();
            this.rightVacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.rightVacPressureMaxLabel = new System.Windows.Forms.Label();
            this.rightVacPressureMidLabel = new System.Windows.Forms.Label();
            this.rightVacMinLabel = new System.Windows.Forms.Label();
            this.rightVacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.rear1OuterDoorButton = new System.Windows.Forms.Button();
            this.rear1InnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.rear1InnerDoorButton = new System.Windows.Forms.Button();
            this.rear1InnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear1InnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.rear1InnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.rear1InnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear1OvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear1OvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.rear1OvenStartButton = new System.Windows.Forms.Button();
            this.rear1OvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.rear1OvenTempsLabel = new System.Windows.Forms.Label();
            this.rear1Label1 = new System.Windows.Forms.Label();
            this.rear1Label2 = new System.Windows.Forms.Label();
            this.rear1Label3 = new System.Windows.Forms.Label();
            this.rear1Label4 = new System.Windows.Forms.Label();
            this.rear1OvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.rear1OvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.rear1OvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.rear1OvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.rear1SegmentTextBox = new System.Windows.Forms.TextBox();
            this.rear1SegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.rear1TotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.Rear1OvenBatchIdLabel = new System.Windows.Forms.Label();
            this.rear1PumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear1PumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnRear1AirLock = new System.Windows.Forms.Button();
            this.rear1Chamber = new System.Windows.Forms.Label();
            this.rear1ChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.rear1VacPressureUnitLabel = new System.Windows.Forms.Label();
            this.rear1VacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.rear1VacPressureMaxLabel = new System.Windows.Forms.Label();
            this.rear1VacPressureMidLabel = new System.Windows.Forms.Label();
            this.rear1VacMinLabel = new System.Windows.Forms.Label();
            this.rear1VacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.rear2OuterDoorButton = new System.Windows.Forms.Button();
            this.rear2InnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.rear2InnerDoorButton = new System.Windows.Forms.Button();
            this.rear2InnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear2InnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.rear2InnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.rear2InnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear2OvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear2OvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.rear2OvenStartButton = new System.Windows.Forms.Button();
            this.rear2OvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rear2Label1 = new System.Windows.Forms.Label();
            this.rear2Label2 = new System.Windows.Forms.Label();
            this.rear2Label3 = new System.Windows.Forms.Label();
            this.rear2Label4 = new System.Windows.Forms.Label();
            this.rear2OvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.rear2OvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.rear2OvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.rear2OvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.rear2SegmentTextBox = new System.Windows.Forms.TextBox();
            this.rear2SegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.rear2TotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.Rear2OvenBatchIdLabel = new System.Windows.Forms.Label();
            this.rear2PumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear2PumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnRear2AirLock = new System.Windows.Forms.Button();
            this.rear2Chamber = new System.Windows.Forms.Label();
            this.rear2ChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.rear2VacPressureUnitLabel = new System.Windows.Forms.Label();
            this.rear2VacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.rear2VacPressureMaxLabel = new System.Windows.Forms.Label();
            this.rear2VacPressureMidLabel = new System.Windows.Forms.Label();
            this.rear2VacMinLabel = new System.Windows.Forms.Label();
            this.rear2VacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rear3OuterDoorButton = new System.Windows.Forms.Button();
            this.rear3InnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.rear3InnerDoorButton = new System.Windows.Forms.Button();
            this.rear3InnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear3InnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.rear3InnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.rear3InnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear3OvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear3OvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.rear3OvenStartButton = new System.Windows.Forms.Button();
            this.rear3OvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.rear3Label1 = new System.Windows.Forms.Label();
            this.rear3Label2 = new System.Windows.Forms.Label();
            this.rear3Label3 = new System.Windows.Forms.Label();
            this.rear3Label4 = new System.Windows.Forms.Label();
            this.rear3OvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.rear3OvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.rear3OvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.rear3OvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.rear3SegmentTextBox = new System.Windows.Forms.TextBox();
            this.rear3SegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.rear3TotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.Rear3OvenBatchIdLabel = new System.Windows.Forms.Label();
            this.rear3PumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear3PumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnRear3AirLock = new System.Windows.Forms.Button();
            this.rear3Chamber = new System.Windows.Forms.Label();
            this.rear3ChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.rear3VacPressureUnitLabel = new System.Windows.Forms.Label();
            this.rear3VacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.rear3VacPressureMaxLabel = new System.Windows.Forms.Label();
            this.rear3VacPressureMidLabel = new System.Windows.Forms.Label();
            this.rear3VacMinLabel = new System.Windows.Forms.Label();
            this.rear3VacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.rear4OuterDoorButton = new System.Windows.Forms.Button();
            this.rear4InnerDoorButtonLbl = new System.Windows.Forms.Label();
            this.rear4InnerDoorButton = new System.Windows.Forms.Button();
            this.rear4InnerDoorClosedTopBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear4InnerDoorClosedPictureBox = new System.Windows.Forms.PictureBox();
            this.rear4InnerDoorOpenPictureBox = new System.Windows.Forms.PictureBox();
            this.rear4InnerDoorClosedBottomBarPictureBox = new System.Windows.Forms.PictureBox();
            this.rear4OvenScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear4OvenScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.rear4OvenStartButton = new System.Windows.Forms.Button();
            this.rear4OvenStatusTextBox = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.rear4Label1 = new System.Windows.Forms.Label();
            this.rear4Label2 = new System.Windows.Forms.Label();
            this.rear4Label3 = new System.Windows.Forms.Label();
            this.rear4Label4 = new System.Windows.Forms.Label();
            this.rear4OvenTemp1TextBox = new System.Windows.Forms.TextBox();
            this.rear4OvenTemp2TextBox = new System.Windows.Forms.TextBox();
            this.rear4OvenTemp3TextBox = new System.Windows.Forms.TextBox();
            this.rear4OvenTemp4TextBox = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.rear4SegmentTextBox = new System.Windows.Forms.TextBox();
            this.rear4SegTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.rear4TotalTimeRemainingTextBox = new System.Windows.Forms.TextBox();
            this.Rear4OvenBatchIdLabel = new System.Windows.Forms.Label();
            this.rear4PumpDownScheduleGroupBox = new System.Windows.Forms.GroupBox();
            this.rear4PumpDownScheduleComboBox = new System.Windows.Forms.ComboBox();
            this.btnRear4AirLock = new System.Windows.Forms.Button();
            this.rear4Chamber = new System.Windows.Forms.Label();
            this.rear4ChamberStatusTextBox = new System.Windows.Forms.TextBox();
            this.rear4VacPressureUnitLabel = new System.Windows.Forms.Label();
            this.rear4VacPressureLevel = new NineRays.Win.Widgets.AdvancedThermometer();
            this.rear4VacPressureMaxLabel = new System.Windows.Forms.Label();
            this.rear4VacPressureMidLabel = new System.Windows.Forms.Label();
            this.rear4VacMinLabel = new System.Windows.Forms.Label();
            this.rear4VacPressureCurrTextBox = new System.Windows.Forms.TextBox();
            this.SystemStatusTimer = new System.Timers.Timer();
            this.productionMoistureGroupBox.SuspendLayout();
            this.leftOvenScheduleGroupBox.SuspendLayout();
            this.leftPumpDownScheduleGroupBox.SuspendLayout();
            this.rightOvenScheduleGroupBox.SuspendLayout();
            this.rightPumpDownScheduleGroupBox.SuspendLayout();
            this.rear1OvenScheduleGroupBox.SuspendLayout();
            this.rear1PumpDownScheduleGroupBox.SuspendLayout();
            this.rear2OvenScheduleGroupBox.SuspendLayout();
            this.rear2PumpDownScheduleGroupBox.SuspendLayout();
            this.rear3OvenScheduleGroupBox.SuspendLayout();
            this.rear3PumpDownScheduleGroupBox.SuspendLayout();
            this.rear4OvenScheduleGroupBox.SuspendLayout();
            this.rear4PumpDownScheduleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evvoliaLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedTopBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorOpenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedBottomBarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemStatusTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // lockSmallImageList
            // 
            this.lockSmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lockSmallImageList.ImageSize = new System.Drawing.Size(24, 24);
            this.lockSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // Door lock images: 0 = closed, 1 = open (blank placeholders, no art in the repository).
            this.lockSmallImageList.Images.Add(new System.Drawing.Bitmap(24, 24));
            this.lockSmallImageList.Images.Add(new System.Drawing.Bitmap(24, 24));
            // 
            // lockMediumImageList
            // 
            this.lockMediumImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lockMediumImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.lockMediumImageList.TransparentColor = System.Drawing.Color.Transparent;
            // Door lock images: 0 = closed, 1 = open (blank placeholders, no art in the repository).
            this.lockMediumImageList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.lockMediumImageList.Images.Add(new System.Drawing.Bitmap(32, 32));
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(4, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 30);
            this.label12.TabIndex = 0;
            this.label12.Text = "Env. Pressure\r\n(in. W.C.)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // envPressureLevel
            // 
            this.envPressureLevel.Labels = new string[0];
            this.envPressureLevel.LabelsCount = 0;
            this.envPressureLevel.LiquidColor = System.Drawing.Color.DarkViolet;
            this.envPressureLevel.Location = new System.Drawing.Point(54, 60);
            this.envPressureLevel.Maximum = 30;
            this.envPressureLevel.Minimum = 0;
            this.envPressureLevel.Name = "envPressureLevel";
            this.envPressureLevel.Size = new System.Drawing.Size(40, 290);
            this.envPressureLevel.TabIndex = 1;
            this.envPressureLevel.TicksCount = 3;
            this.envPressureLevel.TicksLenght = 8;
            this.envPressureLevel.TicksSubDivisionsCount = 5;
            this.envPressureLevel.Value = 0;
            // 
            // envPressureMaxLabel
            // 
            this.envPressureMaxLabel.Location = new System.Drawing.Point(6, 68);
            this.envPressureMaxLabel.Name = "envPressureMaxLabel";
            this.envPressureMaxLabel.Size = new System.Drawing.Size(46, 14);
            this.envPressureMaxLabel.TabIndex = 2;
            this.envPressureMaxLabel.Text = "3";
            this.envPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 150);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // envPressureMinLabel
            // 
            this.envPressureMinLabel.Location = new System.Drawing.Point(6, 313);
            this.envPressureMinLabel.Name = "envPressureMinLabel";
            this.envPressureMinLabel.Size = new System.Drawing.Size(46, 14);
            this.envPressureMinLabel.TabIndex = 5;
            this.envPressureMinLabel.Text = "0";
            this.envPressureMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // envPressureCurrTextBox
            // 
            this.envPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.envPressureCurrTextBox.Location = new System.Drawing.Point(12, 358);
            this.envPressureCurrTextBox.Name = "envPressureCurrTextBox";
            this.envPressureCurrTextBox.ReadOnly = true;
            this.envPressureCurrTextBox.Size = new System.Drawing.Size(86, 20);
            this.envPressureCurrTextBox.TabIndex = 6;
            this.envPressureCurrTextBox.TabStop = false;
            this.envPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MoistureLevelLabel
            // 
            this.MoistureLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MoistureLevelLabel.Location = new System.Drawing.Point(107, 27);
            this.MoistureLevelLabel.Name = "MoistureLevelLabel";
            this.MoistureLevelLabel.Size = new System.Drawing.Size(100, 16);
            this.MoistureLevelLabel.TabIndex = 7;
            this.MoistureLevelLabel.Text = "Moisture (DPC)";
            this.MoistureLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // moistureLevel
            // 
            this.moistureLevel.Labels = new string[0];
            this.moistureLevel.LabelsCount = 0;
            this.moistureLevel.LiquidColor = System.Drawing.Color.DodgerBlue;
            this.moistureLevel.Location = new System.Drawing.Point(157, 60);
            this.moistureLevel.Maximum = -20;
            this.moistureLevel.Minimum = -100;
            this.moistureLevel.Name = "moistureLevel";
            this.moistureLevel.Size = new System.Drawing.Size(40, 290);
            this.moistureLevel.TabIndex = 8;
            this.moistureLevel.TicksCount = 4;
            this.moistureLevel.TicksLenght = 8;
            this.moistureLevel.TicksSubDivisionsCount = 5;
            this.moistureLevel.Value = -100;
            // 
            // moistureLevelMaxLabel
            // 
            this.moistureLevelMaxLabel.Location = new System.Drawing.Point(109, 68);
            this.moistureLevelMaxLabel.Name = "moistureLevelMaxLabel";
            this.moistureLevelMaxLabel.Size = new System.Drawing.Size(46, 14);
            this.moistureLevelMaxLabel.TabIndex = 9;
            this.moistureLevelMaxLabel.Text = "-20";
            this.moistureLevelMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(109, 129);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 14);
            this.label8.TabIndex = 10;
            this.label8.Text = "-40";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(109, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 14);
            this.label9.TabIndex = 11;
            this.label9.Text = "-60";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(109, 252);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 14);
            this.label15.TabIndex = 12;
            this.label15.Text = "-80";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moistureLevelMinLabel
            // 
            this.moistureLevelMinLabel.Location = new System.Drawing.Point(109, 313);
            this.moistureLevelMinLabel.Name = "moistureLevelMinLabel";
            this.moistureLevelMinLabel.Size = new System.Drawing.Size(46, 14);
            this.moistureLevelMinLabel.TabIndex = 13;
            this.moistureLevelMinLabel.Text = "-100";
            this.moistureLevelMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moistureLevelCurrTextBox
            // 
            this.moistureLevelCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moistureLevelCurrTextBox.Location = new System.Drawing.Point(115, 358);
            this.moistureLevelCurrTextBox.Name = "moistureLevelCurrTextBox";
            this.moistureLevelCurrTextBox.ReadOnly = true;
            this.moistureLevelCurrTextBox.Size = new System.Drawing.Size(86, 20);
            this.moistureLevelCurrTextBox.TabIndex = 14;
            this.moistureLevelCurrTextBox.TabStop = false;
            this.moistureLevelCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // moistPurgingProgressBar
            // 
            this.moistPurgingProgressBar.Location = new System.Drawing.Point(113, 404);
            this.moistPurgingProgressBar.Name = "moistPurgingProgressBar";
            this.moistPurgingProgressBar.Size = new System.Drawing.Size(90, 16);
            this.moistPurgingProgressBar.TabIndex = 15;
            this.moistPurgingProgressBar.Visible = false;
            // 
            // oxygenLevelLabel
            // 
            this.oxygenLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oxygenLevelLabel.Location = new System.Drawing.Point(210, 27);
            this.oxygenLevelLabel.Name = "oxygenLevelLabel";
            this.oxygenLevelLabel.Size = new System.Drawing.Size(100, 16);
            this.oxygenLevelLabel.TabIndex = 16;
            this.oxygenLevelLabel.Text = "Oxygen (ppm)";
            this.oxygenLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oxygenLevel
            // 
            this.oxygenLevel.Labels = new string[0];
            this.oxygenLevel.LabelsCount = 0;
            this.oxygenLevel.LiquidColor = System.Drawing.Color.Red;
            this.oxygenLevel.Location = new System.Drawing.Point(260, 60);
            this.oxygenLevel.Maximum = 1000;
            this.oxygenLevel.Minimum = 0;
            this.oxygenLevel.Name = "oxygenLevel";
            this.oxygenLevel.Size = new System.Drawing.Size(40, 290);
            this.oxygenLevel.TabIndex = 17;
            this.oxygenLevel.TicksCount = 5;
            this.oxygenLevel.TicksLenght = 8;
            this.oxygenLevel.TicksSubDivisionsCount = 5;
            this.oxygenLevel.Value = 0;
            // 
            // oxygenLevelMaxLabel
            // 
            this.oxygenLevelMaxLabel.Location = new System.Drawing.Point(212, 68);
            this.oxygenLevelMaxLabel.Name = "oxygenLevelMaxLabel";
            this.oxygenLevelMaxLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelMaxLabel.TabIndex = 18;
            this.oxygenLevelMaxLabel.Text = "1000";
            this.oxygenLevelMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelHighLabel
            // 
            this.oxygenLevelHighLabel.Location = new System.Drawing.Point(212, 117);
            this.oxygenLevelHighLabel.Name = "oxygenLevelHighLabel";
            this.oxygenLevelHighLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelHighLabel.TabIndex = 19;
            this.oxygenLevelHighLabel.Text = "800";
            this.oxygenLevelHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelMidHighLabel
            // 
            this.oxygenLevelMidHighLabel.Location = new System.Drawing.Point(212, 166);
            this.oxygenLevelMidHighLabel.Name = "oxygenLevelMidHighLabel";
            this.oxygenLevelMidHighLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelMidHighLabel.TabIndex = 20;
            this.oxygenLevelMidHighLabel.Text = "600";
            this.oxygenLevelMidHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelMidLowLabel
            // 
            this.oxygenLevelMidLowLabel.Location = new System.Drawing.Point(212, 215);
            this.oxygenLevelMidLowLabel.Name = "oxygenLevelMidLowLabel";
            this.oxygenLevelMidLowLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelMidLowLabel.TabIndex = 21;
            this.oxygenLevelMidLowLabel.Text = "400";
            this.oxygenLevelMidLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelLowLabel
            // 
            this.oxygenLevelLowLabel.Location = new System.Drawing.Point(212, 264);
            this.oxygenLevelLowLabel.Name = "oxygenLevelLowLabel";
            this.oxygenLevelLowLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelLowLabel.TabIndex = 22;
            this.oxygenLevelLowLabel.Text = "200";
            this.oxygenLevelLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelMinLabel
            // 
            this.oxygenLevelMinLabel.Location = new System.Drawing.Point(212, 313);
            this.oxygenLevelMinLabel.Name = "oxygenLevelMinLabel";
            this.oxygenLevelMinLabel.Size = new System.Drawing.Size(46, 14);
            this.oxygenLevelMinLabel.TabIndex = 23;
            this.oxygenLevelMinLabel.Text = "0";
            this.oxygenLevelMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oxygenLevelCurrTextBox
            // 
            this.oxygenLevelCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oxygenLevelCurrTextBox.Location = new System.Drawing.Point(218, 358);
            this.oxygenLevelCurrTextBox.Name = "oxygenLevelCurrTextBox";
            this.oxygenLevelCurrTextBox.ReadOnly = true;
            this.oxygenLevelCurrTextBox.Size = new System.Drawing.Size(86, 20);
            this.oxygenLevelCurrTextBox.TabIndex = 24;
            this.oxygenLevelCurrTextBox.TabStop = false;
            this.oxygenLevelCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // oxyDosingLabel
            // 
            this.oxyDosingLabel.Location = new System.Drawing.Point(214, 386);
            this.oxyDosingLabel.Name = "oxyDosingLabel";
            this.oxyDosingLabel.Size = new System.Drawing.Size(94, 14);
            this.oxyDosingLabel.TabIndex = 25;
            this.oxyDosingLabel.Text = "O2 Dosing";
            this.oxyDosingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oxyDosingProgressTextBox
            // 
            this.oxyDosingProgressTextBox.Location = new System.Drawing.Point(214, 402);
            this.oxyDosingProgressTextBox.Name = "oxyDosingProgressTextBox";
            this.oxyDosingProgressTextBox.ReadOnly = true;
            this.oxyDosingProgressTextBox.Size = new System.Drawing.Size(94, 20);
            this.oxyDosingProgressTextBox.TabIndex = 26;
            this.oxyDosingProgressTextBox.TabStop = false;
            this.oxyDosingProgressTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dosing2ProgressBar
            // 
            this.dosing2ProgressBar.Location = new System.Drawing.Point(216, 404);
            this.dosing2ProgressBar.Name = "dosing2ProgressBar";
            this.dosing2ProgressBar.Size = new System.Drawing.Size(90, 16);
            this.dosing2ProgressBar.TabIndex = 27;
            this.dosing2ProgressBar.Visible = false;
            // 
            // heliumLevelLabel
            // 
            this.heliumLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heliumLevelLabel.Location = new System.Drawing.Point(313, 27);
            this.heliumLevelLabel.Name = "heliumLevelLabel";
            this.heliumLevelLabel.Size = new System.Drawing.Size(100, 16);
            this.heliumLevelLabel.TabIndex = 28;
            this.heliumLevelLabel.Text = "Helium (%)";
            this.heliumLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // heliumLevel
            // 
            this.heliumLevel.Labels = new string[0];
            this.heliumLevel.LabelsCount = 0;
            this.heliumLevel.LiquidColor = System.Drawing.Color.Gold;
            this.heliumLevel.Location = new System.Drawing.Point(363, 60);
            this.heliumLevel.Maximum = 25;
            this.heliumLevel.Minimum = 0;
            this.heliumLevel.Name = "heliumLevel";
            this.heliumLevel.Size = new System.Drawing.Size(40, 290);
            this.heliumLevel.TabIndex = 29;
            this.heliumLevel.TicksCount = 5;
            this.heliumLevel.TicksLenght = 8;
            this.heliumLevel.TicksSubDivisionsCount = 5;
            this.heliumLevel.Value = 0;
            // 
            // heliumLevelPercentMaxLabel
            // 
            this.heliumLevelPercentMaxLabel.Location = new System.Drawing.Point(315, 68);
            this.heliumLevelPercentMaxLabel.Name = "heliumLevelPercentMaxLabel";
            this.heliumLevelPercentMaxLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentMaxLabel.TabIndex = 30;
            this.heliumLevelPercentMaxLabel.Text = "25";
            this.heliumLevelPercentMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelPercentHighLabel
            // 
            this.heliumLevelPercentHighLabel.Location = new System.Drawing.Point(315, 117);
            this.heliumLevelPercentHighLabel.Name = "heliumLevelPercentHighLabel";
            this.heliumLevelPercentHighLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentHighLabel.TabIndex = 31;
            this.heliumLevelPercentHighLabel.Text = "20";
            this.heliumLevelPercentHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelPercentMidHighLabel
            // 
            this.heliumLevelPercentMidHighLabel.Location = new System.Drawing.Point(315, 166);
            this.heliumLevelPercentMidHighLabel.Name = "heliumLevelPercentMidHighLabel";
            this.heliumLevelPercentMidHighLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentMidHighLabel.TabIndex = 32;
            this.heliumLevelPercentMidHighLabel.Text = "15";
            this.heliumLevelPercentMidHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelPercentMidLowLabel
            // 
            this.heliumLevelPercentMidLowLabel.Location = new System.Drawing.Point(315, 215);
            this.heliumLevelPercentMidLowLabel.Name = "heliumLevelPercentMidLowLabel";
            this.heliumLevelPercentMidLowLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentMidLowLabel.TabIndex = 33;
            this.heliumLevelPercentMidLowLabel.Text = "10";
            this.heliumLevelPercentMidLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelPercentLowLabel
            // 
            this.heliumLevelPercentLowLabel.Location = new System.Drawing.Point(315, 264);
            this.heliumLevelPercentLowLabel.Name = "heliumLevelPercentLowLabel";
            this.heliumLevelPercentLowLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentLowLabel.TabIndex = 34;
            this.heliumLevelPercentLowLabel.Text = "5";
            this.heliumLevelPercentLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelPercentMinLabel
            // 
            this.heliumLevelPercentMinLabel.Location = new System.Drawing.Point(315, 313);
            this.heliumLevelPercentMinLabel.Name = "heliumLevelPercentMinLabel";
            this.heliumLevelPercentMinLabel.Size = new System.Drawing.Size(46, 14);
            this.heliumLevelPercentMinLabel.TabIndex = 35;
            this.heliumLevelPercentMinLabel.Text = "0";
            this.heliumLevelPercentMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // heliumLevelCurrTextBox
            // 
            this.heliumLevelCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heliumLevelCurrTextBox.Location = new System.Drawing.Point(321, 358);
            this.heliumLevelCurrTextBox.Name = "heliumLevelCurrTextBox";
            this.heliumLevelCurrTextBox.ReadOnly = true;
            this.heliumLevelCurrTextBox.Size = new System.Drawing.Size(86, 20);
            this.heliumLevelCurrTextBox.TabIndex = 36;
            this.heliumLevelCurrTextBox.TabStop = false;
            this.heliumLevelCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // heDosingLabel
            // 
            this.heDosingLabel.Location = new System.Drawing.Point(317, 386);
            this.heDosingLabel.Name = "heDosingLabel";
            this.heDosingLabel.Size = new System.Drawing.Size(94, 14);
            this.heDosingLabel.TabIndex = 37;
            this.heDosingLabel.Text = "He Dosing";
            this.heDosingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // heDosingProgressTextBox
            // 
            this.heDosingProgressTextBox.Location = new System.Drawing.Point(317, 402);
            this.heDosingProgressTextBox.Name = "heDosingProgressTextBox";
            this.heDosingProgressTextBox.ReadOnly = true;
            this.heDosingProgressTextBox.Size = new System.Drawing.Size(94, 20);
            this.heDosingProgressTextBox.TabIndex = 38;
            this.heDosingProgressTextBox.TabStop = false;
            this.heDosingProgressTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dosingProgressBar
            // 
            this.dosingProgressBar.Location = new System.Drawing.Point(319, 404);
            this.dosingProgressBar.Name = "dosingProgressBar";
            this.dosingProgressBar.Size = new System.Drawing.Size(90, 16);
            this.dosingProgressBar.TabIndex = 39;
            this.dosingProgressBar.Visible = false;
            // 
            // productionMoistureGroupBox
            // 
            this.productionMoistureGroupBox.Controls.Add(this.moistureStartButton);
            this.productionMoistureGroupBox.Controls.Add(this.moistureStartTextBox);
            this.productionMoistureGroupBox.Controls.Add(this.moistureBatchIDlabel);
            this.productionMoistureGroupBox.Controls.Add(this.moistureStopButton);
            this.productionMoistureGroupBox.Controls.Add(this.moistureStopTextBox);
            this.productionMoistureGroupBox.Controls.Add(this.moistureOperLabel);
            this.productionMoistureGroupBox.Location = new System.Drawing.Point(8, 432);
            this.productionMoistureGroupBox.Name = "productionMoistureGroupBox";
            this.productionMoistureGroupBox.Size = new System.Drawing.Size(404, 90);
            this.productionMoistureGroupBox.TabIndex = 40;
            this.productionMoistureGroupBox.Text = "Production Moisture";
            // 
            // moistureStartButton
            // 
            this.moistureStartButton.Location = new System.Drawing.Point(10, 22);
            this.moistureStartButton.Name = "moistureStartButton";
            this.moistureStartButton.Size = new System.Drawing.Size(70, 26);
            this.moistureStartButton.TabIndex = 0;
            this.moistureStartButton.Text = "Start";
            this.moistureStartButton.Click += new System.EventHandler(this.moistureStartButton_Click);
            // 
            // moistureStartTextBox
            // 
            this.moistureStartTextBox.Location = new System.Drawing.Point(86, 25);
            this.moistureStartTextBox.Name = "moistureStartTextBox";
            this.moistureStartTextBox.ReadOnly = true;
            this.moistureStartTextBox.Size = new System.Drawing.Size(90, 20);
            this.moistureStartTextBox.TabIndex = 1;
            this.moistureStartTextBox.TabStop = false;
            this.moistureStartTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // moistureBatchIDlabel
            // 
            this.moistureBatchIDlabel.Location = new System.Drawing.Point(184, 25);
            this.moistureBatchIDlabel.Name = "moistureBatchIDlabel";
            this.moistureBatchIDlabel.Size = new System.Drawing.Size(212, 20);
            this.moistureBatchIDlabel.TabIndex = 2;
            this.moistureBatchIDlabel.Text = "Batch Id:";
            this.moistureBatchIDlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // moistureStopButton
            // 
            this.moistureStopButton.Location = new System.Drawing.Point(10, 56);
            this.moistureStopButton.Name = "moistureStopButton";
            this.moistureStopButton.Size = new System.Drawing.Size(70, 26);
            this.moistureStopButton.TabIndex = 3;
            this.moistureStopButton.Text = "Stop";
            this.moistureStopButton.Click += new System.EventHandler(this.moistureStopButton_Click);
            // 
            // moistureStopTextBox
            // 
            this.moistureStopTextBox.Location = new System.Drawing.Point(86, 59);
            this.moistureStopTextBox.Name = "moistureStopTextBox";
            this.moistureStopTextBox.ReadOnly = true;
            this.moistureStopTextBox.Size = new System.Drawing.Size(90, 20);
            this.moistureStopTextBox.TabIndex = 4;
            this.moistureStopTextBox.TabStop = false;
            this.moistureStopTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // moistureOperLabel
            // 
            this.moistureOperLabel.Location = new System.Drawing.Point(184, 59);
            this.moistureOperLabel.Name = "moistureOperLabel";
            this.moistureOperLabel.Size = new System.Drawing.Size(212, 20);
            this.moistureOperLabel.TabIndex = 5;
            this.moistureOperLabel.Text = "Operator:";
            this.moistureOperLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // alarmPanel
            // 
            this.alarmPanel.Location = new System.Drawing.Point(8, 530);
            this.alarmPanel.Name = "alarmPanel";
            this.alarmPanel.Size = new System.Drawing.Size(404, 86);
            this.alarmPanel.TabIndex = 41;
            // 
            // message
            // 
            this.message.BackColor = System.Drawing.Color.Yellow;
            this.message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.message.Location = new System.Drawing.Point(8, 624);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(404, 44);
            this.message.TabIndex = 42;
            this.message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.message.Visible = false;
            this.message.Click += new System.EventHandler(this.message_Click);
            // 
            // errorMessage
            // 
            this.errorMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.errorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorMessage.Location = new System.Drawing.Point(8, 672);
            this.errorMessage.Name = "errorMessage";
            this.errorMessage.Size = new System.Drawing.Size(404, 44);
            this.errorMessage.TabIndex = 43;
            this.errorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.errorMessage.Visible = false;
            this.errorMessage.Click += new System.EventHandler(this.errorMessage_Click);
            // 
            // errors
            // 
            this.errors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errors.ForeColor = System.Drawing.Color.Red;
            this.errors.Location = new System.Drawing.Point(8, 724);
            this.errors.Name = "errors";
            this.errors.Size = new System.Drawing.Size(56, 21);
            this.errors.TabIndex = 44;
            this.errors.Text = "Errors:";
            this.errors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.errors.Visible = false;
            // 
            // errorComboBox
            // 
            this.errorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorComboBox.Location = new System.Drawing.Point(66, 724);
            this.errorComboBox.Name = "errorComboBox";
            this.errorComboBox.Size = new System.Drawing.Size(346, 21);
            this.errorComboBox.TabIndex = 45;
            this.errorComboBox.Visible = false;
            // 
            // evvoliaLogoPictureBox
            // 
            this.evvoliaLogoPictureBox.Location = new System.Drawing.Point(8, 754);
            this.evvoliaLogoPictureBox.Name = "evvoliaLogoPictureBox";
            this.evvoliaLogoPictureBox.Size = new System.Drawing.Size(404, 88);
            this.evvoliaLogoPictureBox.TabIndex = 46;
            this.evvoliaLogoPictureBox.TabStop = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(428, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 14);
            this.label14.TabIndex = 47;
            this.label14.Text = "Outer Door";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftOuterDoorButton
            // 
            this.leftOuterDoorButton.ImageIndex = 0;
            this.leftOuterDoorButton.ImageList = this.lockMediumImageList;
            this.leftOuterDoorButton.Location = new System.Drawing.Point(450, 20);
            this.leftOuterDoorButton.Name = "leftOuterDoorButton";
            this.leftOuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.leftOuterDoorButton.TabIndex = 48;
            this.leftOuterDoorButton.TabStop = false;
            // 
            // leftInnerDoorButtonLbl
            // 
            this.leftInnerDoorButtonLbl.Location = new System.Drawing.Point(520, 4);
            this.leftInnerDoorButtonLbl.Name = "leftInnerDoorButtonLbl";
            this.leftInnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.leftInnerDoorButtonLbl.TabIndex = 49;
            this.leftInnerDoorButtonLbl.Text = "Inner Door";
            this.leftInnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftInnerDoorButton
            // 
            this.leftInnerDoorButton.ImageIndex = 0;
            this.leftInnerDoorButton.ImageList = this.lockSmallImageList;
            this.leftInnerDoorButton.Location = new System.Drawing.Point(546, 24);
            this.leftInnerDoorButton.Name = "leftInnerDoorButton";
            this.leftInnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.leftInnerDoorButton.TabIndex = 50;
            this.leftInnerDoorButton.TabStop = false;
            // 
            // leftInnerDoorClosedTopBarPictureBox
            // 
            this.leftInnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.leftInnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(528, 8);
            this.leftInnerDoorClosedTopBarPictureBox.Name = "leftInnerDoorClosedTopBarPictureBox";
            this.leftInnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.leftInnerDoorClosedTopBarPictureBox.TabIndex = 51;
            this.leftInnerDoorClosedTopBarPictureBox.TabStop = false;
            this.leftInnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // leftInnerDoorClosedPictureBox
            // 
            this.leftInnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.leftInnerDoorClosedPictureBox.Location = new System.Drawing.Point(530, 15);
            this.leftInnerDoorClosedPictureBox.Name = "leftInnerDoorClosedPictureBox";
            this.leftInnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.leftInnerDoorClosedPictureBox.TabIndex = 52;
            this.leftInnerDoorClosedPictureBox.TabStop = false;
            this.leftInnerDoorClosedPictureBox.Visible = false;
            // 
            // leftInnerDoorOpenPictureBox
            // 
            this.leftInnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.leftInnerDoorOpenPictureBox.Location = new System.Drawing.Point(568, 15);
            this.leftInnerDoorOpenPictureBox.Name = "leftInnerDoorOpenPictureBox";
            this.leftInnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.leftInnerDoorOpenPictureBox.TabIndex = 53;
            this.leftInnerDoorOpenPictureBox.TabStop = false;
            this.leftInnerDoorOpenPictureBox.Visible = false;
            // 
            // leftInnerDoorClosedBottomBarPictureBox
            // 
            this.leftInnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.leftInnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(528, 79);
            this.leftInnerDoorClosedBottomBarPictureBox.Name = "leftInnerDoorClosedBottomBarPictureBox";
            this.leftInnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.leftInnerDoorClosedBottomBarPictureBox.TabIndex = 54;
            this.leftInnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.leftInnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // leftOvenScheduleGroupBox
            // 
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenScheduleComboBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenStartButton);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenStatusTextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTempsLabel);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftLabel1);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftLabel2);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftLabel3);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftLabel4);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftLabel5);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTemp1TextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTemp2TextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTemp3TextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTemp4TextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftOvenTemp5TextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftStatusLabel);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftSegmentTextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftSegTimeRemainingTextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.leftTotalTimeRemainingTextBox);
            this.leftOvenScheduleGroupBox.Controls.Add(this.LeftOvenBatchIdLabel);
            this.leftOvenScheduleGroupBox.Location = new System.Drawing.Point(424, 90);
            this.leftOvenScheduleGroupBox.Name = "leftOvenScheduleGroupBox";
            this.leftOvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.leftOvenScheduleGroupBox.TabIndex = 55;
            this.leftOvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // leftOvenScheduleComboBox
            // 
            this.leftOvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leftOvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.leftOvenScheduleComboBox.Name = "leftOvenScheduleComboBox";
            this.leftOvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.leftOvenScheduleComboBox.TabIndex = 0;
            this.leftOvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.leftOvenScheduleComboBox_SelectedIndexChanged);
            // 
            // leftOvenStartButton
            // 
            this.leftOvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.leftOvenStartButton.Name = "leftOvenStartButton";
            this.leftOvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.leftOvenStartButton.TabIndex = 1;
            this.leftOvenStartButton.Text = "Start Oven";
            this.leftOvenStartButton.Click += new System.EventHandler(this.leftOvenStartButton_Click);
            // 
            // leftOvenStatusTextBox
            // 
            this.leftOvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftOvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.leftOvenStatusTextBox.Name = "leftOvenStatusTextBox";
            this.leftOvenStatusTextBox.ReadOnly = true;
            this.leftOvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.leftOvenStatusTextBox.TabIndex = 2;
            this.leftOvenStatusTextBox.TabStop = false;
            this.leftOvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftOvenTempsLabel
            // 
            this.leftOvenTempsLabel.Location = new System.Drawing.Point(8, 102);
            this.leftOvenTempsLabel.Name = "leftOvenTempsLabel";
            this.leftOvenTempsLabel.Size = new System.Drawing.Size(176, 14);
            this.leftOvenTempsLabel.TabIndex = 3;
            this.leftOvenTempsLabel.Text = "Oven Temps (C)";
            this.leftOvenTempsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftLabel1
            // 
            this.leftLabel1.Location = new System.Drawing.Point(8, 118);
            this.leftLabel1.Name = "leftLabel1";
            this.leftLabel1.Size = new System.Drawing.Size(33, 14);
            this.leftLabel1.TabIndex = 4;
            this.leftLabel1.Text = "Z1";
            this.leftLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftLabel2
            // 
            this.leftLabel2.Location = new System.Drawing.Point(43, 118);
            this.leftLabel2.Name = "leftLabel2";
            this.leftLabel2.Size = new System.Drawing.Size(33, 14);
            this.leftLabel2.TabIndex = 5;
            this.leftLabel2.Text = "Z2";
            this.leftLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftLabel3
            // 
            this.leftLabel3.Location = new System.Drawing.Point(78, 118);
            this.leftLabel3.Name = "leftLabel3";
            this.leftLabel3.Size = new System.Drawing.Size(33, 14);
            this.leftLabel3.TabIndex = 6;
            this.leftLabel3.Text = "Z3";
            this.leftLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftLabel4
            // 
            this.leftLabel4.Location = new System.Drawing.Point(113, 118);
            this.leftLabel4.Name = "leftLabel4";
            this.leftLabel4.Size = new System.Drawing.Size(33, 14);
            this.leftLabel4.TabIndex = 7;
            this.leftLabel4.Text = "Z4";
            this.leftLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftLabel5
            // 
            this.leftLabel5.Location = new System.Drawing.Point(148, 118);
            this.leftLabel5.Name = "leftLabel5";
            this.leftLabel5.Size = new System.Drawing.Size(33, 14);
            this.leftLabel5.TabIndex = 8;
            this.leftLabel5.Text = "Z5";
            this.leftLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftOvenTemp1TextBox
            // 
            this.leftOvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.leftOvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.leftOvenTemp1TextBox.Name = "leftOvenTemp1TextBox";
            this.leftOvenTemp1TextBox.ReadOnly = true;
            this.leftOvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.leftOvenTemp1TextBox.TabIndex = 9;
            this.leftOvenTemp1TextBox.TabStop = false;
            this.leftOvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftOvenTemp2TextBox
            // 
            this.leftOvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.leftOvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.leftOvenTemp2TextBox.Name = "leftOvenTemp2TextBox";
            this.leftOvenTemp2TextBox.ReadOnly = true;
            this.leftOvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.leftOvenTemp2TextBox.TabIndex = 10;
            this.leftOvenTemp2TextBox.TabStop = false;
            this.leftOvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftOvenTemp3TextBox
            // 
            this.leftOvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.leftOvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.leftOvenTemp3TextBox.Name = "leftOvenTemp3TextBox";
            this.leftOvenTemp3TextBox.ReadOnly = true;
            this.leftOvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.leftOvenTemp3TextBox.TabIndex = 11;
            this.leftOvenTemp3TextBox.TabStop = false;
            this.leftOvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftOvenTemp4TextBox
            // 
            this.leftOvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.leftOvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftOvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.leftOvenTemp4TextBox.Name = "leftOvenTemp4TextBox";
            this.leftOvenTemp4TextBox.ReadOnly = true;
            this.leftOvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.leftOvenTemp4TextBox.TabIndex = 12;
            this.leftOvenTemp4TextBox.TabStop = false;
            this.leftOvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftOvenTemp5TextBox
            // 
            this.leftOvenTemp5TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.leftOvenTemp5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftOvenTemp5TextBox.Location = new System.Drawing.Point(148, 134);
            this.leftOvenTemp5TextBox.Name = "leftOvenTemp5TextBox";
            this.leftOvenTemp5TextBox.ReadOnly = true;
            this.leftOvenTemp5TextBox.Size = new System.Drawing.Size(33, 20);
            this.leftOvenTemp5TextBox.TabIndex = 13;
            this.leftOvenTemp5TextBox.TabStop = false;
            this.leftOvenTemp5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftStatusLabel
            // 
            this.leftStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftStatusLabel.Location = new System.Drawing.Point(8, 162);
            this.leftStatusLabel.Name = "leftStatusLabel";
            this.leftStatusLabel.Size = new System.Drawing.Size(176, 14);
            this.leftStatusLabel.TabIndex = 14;
            this.leftStatusLabel.Text = "Segment    Seg. Time    Total Time";
            this.leftStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // leftSegmentTextBox
            // 
            this.leftSegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.leftSegmentTextBox.Name = "leftSegmentTextBox";
            this.leftSegmentTextBox.ReadOnly = true;
            this.leftSegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.leftSegmentTextBox.TabIndex = 15;
            this.leftSegmentTextBox.TabStop = false;
            this.leftSegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftSegTimeRemainingTextBox
            // 
            this.leftSegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.leftSegTimeRemainingTextBox.Name = "leftSegTimeRemainingTextBox";
            this.leftSegTimeRemainingTextBox.ReadOnly = true;
            this.leftSegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.leftSegTimeRemainingTextBox.TabIndex = 16;
            this.leftSegTimeRemainingTextBox.TabStop = false;
            this.leftSegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftTotalTimeRemainingTextBox
            // 
            this.leftTotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.leftTotalTimeRemainingTextBox.Name = "leftTotalTimeRemainingTextBox";
            this.leftTotalTimeRemainingTextBox.ReadOnly = true;
            this.leftTotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.leftTotalTimeRemainingTextBox.TabIndex = 17;
            this.leftTotalTimeRemainingTextBox.TabStop = false;
            this.leftTotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LeftOvenBatchIdLabel
            // 
            this.LeftOvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LeftOvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.LeftOvenBatchIdLabel.Name = "LeftOvenBatchIdLabel";
            this.LeftOvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.LeftOvenBatchIdLabel.TabIndex = 18;
            this.LeftOvenBatchIdLabel.Text = "Batch Id: ";
            this.LeftOvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftPumpDownScheduleGroupBox
            // 
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftPumpDownScheduleComboBox);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.btnLeftAirLock);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftChamber);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftChamberStatusTextBox);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureUnitLabel);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureLevel);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureMaxLabel);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureMidLabel);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureMinLabel);
            this.leftPumpDownScheduleGroupBox.Controls.Add(this.leftVacPressureCurrTextBox);
            this.leftPumpDownScheduleGroupBox.Location = new System.Drawing.Point(424, 365);
            this.leftPumpDownScheduleGroupBox.Name = "leftPumpDownScheduleGroupBox";
            this.leftPumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.leftPumpDownScheduleGroupBox.TabIndex = 56;
            this.leftPumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // leftPumpDownScheduleComboBox
            // 
            this.leftPumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leftPumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.leftPumpDownScheduleComboBox.Name = "leftPumpDownScheduleComboBox";
            this.leftPumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.leftPumpDownScheduleComboBox.TabIndex = 0;
            this.leftPumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.leftPumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnLeftAirLock
            // 
            this.btnLeftAirLock.Location = new System.Drawing.Point(8, 44);
            this.btnLeftAirLock.Name = "btnLeftAirLock";
            this.btnLeftAirLock.Size = new System.Drawing.Size(176, 28);
            this.btnLeftAirLock.TabIndex = 1;
            this.btnLeftAirLock.Text = "Air Lock";
            this.btnLeftAirLock.Click += new System.EventHandler(this.btnLeftAirLock_Click);
            // 
            // leftChamber
            // 
            this.leftChamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftChamber.Location = new System.Drawing.Point(8, 80);
            this.leftChamber.Name = "leftChamber";
            this.leftChamber.Size = new System.Drawing.Size(176, 16);
            this.leftChamber.TabIndex = 2;
            this.leftChamber.Text = "Standby";
            this.leftChamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftChamberStatusTextBox
            // 
            this.leftChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.leftChamberStatusTextBox.Name = "leftChamberStatusTextBox";
            this.leftChamberStatusTextBox.ReadOnly = true;
            this.leftChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.leftChamberStatusTextBox.TabIndex = 3;
            this.leftChamberStatusTextBox.TabStop = false;
            this.leftChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // leftVacPressureUnitLabel
            // 
            this.leftVacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.leftVacPressureUnitLabel.Name = "leftVacPressureUnitLabel";
            this.leftVacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.leftVacPressureUnitLabel.TabIndex = 4;
            this.leftVacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.leftVacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // leftVacPressureLevel
            // 
            this.leftVacPressureLevel.Labels = new string[0];
            this.leftVacPressureLevel.LabelsCount = 0;
            this.leftVacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.leftVacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.leftVacPressureLevel.Maximum = 1100;
            this.leftVacPressureLevel.Minimum = 0;
            this.leftVacPressureLevel.Name = "leftVacPressureLevel";
            this.leftVacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.leftVacPressureLevel.TabIndex = 5;
            this.leftVacPressureLevel.TicksCount = 2;
            this.leftVacPressureLevel.TicksLenght = 8;
            this.leftVacPressureLevel.TicksSubDivisionsCount = 5;
            this.leftVacPressureLevel.Value = 0;
            // 
            // leftVacPressureMaxLabel
            // 
            this.leftVacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.leftVacPressureMaxLabel.Name = "leftVacPressureMaxLabel";
            this.leftVacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.leftVacPressureMaxLabel.TabIndex = 6;
            this.leftVacPressureMaxLabel.Text = "1100";
            this.leftVacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // leftVacPressureMidLabel
            // 
            this.leftVacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.leftVacPressureMidLabel.Name = "leftVacPressureMidLabel";
            this.leftVacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.leftVacPressureMidLabel.TabIndex = 7;
            this.leftVacPressureMidLabel.Text = "550";
            this.leftVacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // leftVacPressureMinLabel
            // 
            this.leftVacPressureMinLabel.Location = new System.Drawing.Point(8, 383);
            this.leftVacPressureMinLabel.Name = "leftVacPressureMinLabel";
            this.leftVacPressureMinLabel.Size = new System.Drawing.Size(66, 14);
            this.leftVacPressureMinLabel.TabIndex = 8;
            this.leftVacPressureMinLabel.Text = "0";
            this.leftVacPressureMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // leftVacPressureCurrTextBox
            // 
            this.leftVacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftVacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.leftVacPressureCurrTextBox.Name = "leftVacPressureCurrTextBox";
            this.leftVacPressureCurrTextBox.ReadOnly = true;
            this.leftVacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.leftVacPressureCurrTextBox.TabIndex = 9;
            this.leftVacPressureCurrTextBox.TabStop = false;
            this.leftVacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(628, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 14);
            this.label7.TabIndex = 57;
            this.label7.Text = "Outer Door";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightOuterDoorButton
            // 
            this.rightOuterDoorButton.ImageIndex = 0;
            this.rightOuterDoorButton.ImageList = this.lockMediumImageList;
            this.rightOuterDoorButton.Location = new System.Drawing.Point(650, 20);
            this.rightOuterDoorButton.Name = "rightOuterDoorButton";
            this.rightOuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.rightOuterDoorButton.TabIndex = 58;
            this.rightOuterDoorButton.TabStop = false;
            // 
            // rightInnerDoorButtonLbl
            // 
            this.rightInnerDoorButtonLbl.Location = new System.Drawing.Point(720, 4);
            this.rightInnerDoorButtonLbl.Name = "rightInnerDoorButtonLbl";
            this.rightInnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.rightInnerDoorButtonLbl.TabIndex = 59;
            this.rightInnerDoorButtonLbl.Text = "Inner Door";
            this.rightInnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightInnerDoorButton
            // 
            this.rightInnerDoorButton.ImageIndex = 0;
            this.rightInnerDoorButton.ImageList = this.lockSmallImageList;
            this.rightInnerDoorButton.Location = new System.Drawing.Point(746, 24);
            this.rightInnerDoorButton.Name = "rightInnerDoorButton";
            this.rightInnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.rightInnerDoorButton.TabIndex = 60;
            this.rightInnerDoorButton.TabStop = false;
            // 
            // rightInnerDoorClosedTopBarPictureBox
            // 
            this.rightInnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rightInnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(728, 8);
            this.rightInnerDoorClosedTopBarPictureBox.Name = "rightInnerDoorClosedTopBarPictureBox";
            this.rightInnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rightInnerDoorClosedTopBarPictureBox.TabIndex = 61;
            this.rightInnerDoorClosedTopBarPictureBox.TabStop = false;
            this.rightInnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // rightInnerDoorClosedPictureBox
            // 
            this.rightInnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.rightInnerDoorClosedPictureBox.Location = new System.Drawing.Point(730, 15);
            this.rightInnerDoorClosedPictureBox.Name = "rightInnerDoorClosedPictureBox";
            this.rightInnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rightInnerDoorClosedPictureBox.TabIndex = 62;
            this.rightInnerDoorClosedPictureBox.TabStop = false;
            this.rightInnerDoorClosedPictureBox.Visible = false;
            // 
            // rightInnerDoorOpenPictureBox
            // 
            this.rightInnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.rightInnerDoorOpenPictureBox.Location = new System.Drawing.Point(768, 15);
            this.rightInnerDoorOpenPictureBox.Name = "rightInnerDoorOpenPictureBox";
            this.rightInnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rightInnerDoorOpenPictureBox.TabIndex = 63;
            this.rightInnerDoorOpenPictureBox.TabStop = false;
            this.rightInnerDoorOpenPictureBox.Visible = false;
            // 
            // rightInnerDoorClosedBottomBarPictureBox
            // 
            this.rightInnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rightInnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(728, 79);
            this.rightInnerDoorClosedBottomBarPictureBox.Name = "rightInnerDoorClosedBottomBarPictureBox";
            this.rightInnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rightInnerDoorClosedBottomBarPictureBox.TabIndex = 64;
            this.rightInnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.rightInnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // rightOvenScheduleGroupBox
            // 
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenScheduleComboBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenStartButton);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenStatusTextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTempsLabel);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightLabel1);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightLabel2);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightLabel3);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightLabel4);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightLabel5);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTemp1TextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTemp2TextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTemp3TextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTemp4TextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightOvenTemp5TextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.label6);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightSegmentTextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightSegTimeRemainingTextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.rightTotalTimeRemainingTextBox);
            this.rightOvenScheduleGroupBox.Controls.Add(this.RightOvenBatchIdLabel);
            this.rightOvenScheduleGroupBox.Location = new System.Drawing.Point(624, 90);
            this.rightOvenScheduleGroupBox.Name = "rightOvenScheduleGroupBox";
            this.rightOvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.rightOvenScheduleGroupBox.TabIndex = 65;
            this.rightOvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // rightOvenScheduleComboBox
            // 
            this.rightOvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rightOvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rightOvenScheduleComboBox.Name = "rightOvenScheduleComboBox";
            this.rightOvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rightOvenScheduleComboBox.TabIndex = 0;
            this.rightOvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rightOvenScheduleComboBox_SelectedIndexChanged);
            // 
            // rightOvenStartButton
            // 
            this.rightOvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.rightOvenStartButton.Name = "rightOvenStartButton";
            this.rightOvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.rightOvenStartButton.TabIndex = 1;
            this.rightOvenStartButton.Text = "Start Oven";
            this.rightOvenStartButton.Click += new System.EventHandler(this.rightOvenStartButton_Click);
            // 
            // rightOvenStatusTextBox
            // 
            this.rightOvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightOvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.rightOvenStatusTextBox.Name = "rightOvenStatusTextBox";
            this.rightOvenStatusTextBox.ReadOnly = true;
            this.rightOvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rightOvenStatusTextBox.TabIndex = 2;
            this.rightOvenStatusTextBox.TabStop = false;
            this.rightOvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightOvenTempsLabel
            // 
            this.rightOvenTempsLabel.Location = new System.Drawing.Point(8, 102);
            this.rightOvenTempsLabel.Name = "rightOvenTempsLabel";
            this.rightOvenTempsLabel.Size = new System.Drawing.Size(176, 14);
            this.rightOvenTempsLabel.TabIndex = 3;
            this.rightOvenTempsLabel.Text = "Oven Temps (C)";
            this.rightOvenTempsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightLabel1
            // 
            this.rightLabel1.Location = new System.Drawing.Point(8, 118);
            this.rightLabel1.Name = "rightLabel1";
            this.rightLabel1.Size = new System.Drawing.Size(33, 14);
            this.rightLabel1.TabIndex = 4;
            this.rightLabel1.Text = "Z1";
            this.rightLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightLabel2
            // 
            this.rightLabel2.Location = new System.Drawing.Point(43, 118);
            this.rightLabel2.Name = "rightLabel2";
            this.rightLabel2.Size = new System.Drawing.Size(33, 14);
            this.rightLabel2.TabIndex = 5;
            this.rightLabel2.Text = "Z2";
            this.rightLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightLabel3
            // 
            this.rightLabel3.Location = new System.Drawing.Point(78, 118);
            this.rightLabel3.Name = "rightLabel3";
            this.rightLabel3.Size = new System.Drawing.Size(33, 14);
            this.rightLabel3.TabIndex = 6;
            this.rightLabel3.Text = "Z3";
            this.rightLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightLabel4
            // 
            this.rightLabel4.Location = new System.Drawing.Point(113, 118);
            this.rightLabel4.Name = "rightLabel4";
            this.rightLabel4.Size = new System.Drawing.Size(33, 14);
            this.rightLabel4.TabIndex = 7;
            this.rightLabel4.Text = "Z4";
            this.rightLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightLabel5
            // 
            this.rightLabel5.Location = new System.Drawing.Point(148, 118);
            this.rightLabel5.Name = "rightLabel5";
            this.rightLabel5.Size = new System.Drawing.Size(33, 14);
            this.rightLabel5.TabIndex = 8;
            this.rightLabel5.Text = "Z5";
            this.rightLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightOvenTemp1TextBox
            // 
            this.rightOvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rightOvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.rightOvenTemp1TextBox.Name = "rightOvenTemp1TextBox";
            this.rightOvenTemp1TextBox.ReadOnly = true;
            this.rightOvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.rightOvenTemp1TextBox.TabIndex = 9;
            this.rightOvenTemp1TextBox.TabStop = false;
            this.rightOvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightOvenTemp2TextBox
            // 
            this.rightOvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rightOvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.rightOvenTemp2TextBox.Name = "rightOvenTemp2TextBox";
            this.rightOvenTemp2TextBox.ReadOnly = true;
            this.rightOvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.rightOvenTemp2TextBox.TabIndex = 10;
            this.rightOvenTemp2TextBox.TabStop = false;
            this.rightOvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightOvenTemp3TextBox
            // 
            this.rightOvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rightOvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.rightOvenTemp3TextBox.Name = "rightOvenTemp3TextBox";
            this.rightOvenTemp3TextBox.ReadOnly = true;
            this.rightOvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.rightOvenTemp3TextBox.TabIndex = 11;
            this.rightOvenTemp3TextBox.TabStop = false;
            this.rightOvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightOvenTemp4TextBox
            // 
            this.rightOvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rightOvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightOvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.rightOvenTemp4TextBox.Name = "rightOvenTemp4TextBox";
            this.rightOvenTemp4TextBox.ReadOnly = true;
            this.rightOvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.rightOvenTemp4TextBox.TabIndex = 12;
            this.rightOvenTemp4TextBox.TabStop = false;
            this.rightOvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightOvenTemp5TextBox
            // 
            this.rightOvenTemp5TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rightOvenTemp5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightOvenTemp5TextBox.Location = new System.Drawing.Point(148, 134);
            this.rightOvenTemp5TextBox.Name = "rightOvenTemp5TextBox";
            this.rightOvenTemp5TextBox.ReadOnly = true;
            this.rightOvenTemp5TextBox.Size = new System.Drawing.Size(33, 20);
            this.rightOvenTemp5TextBox.TabIndex = 13;
            this.rightOvenTemp5TextBox.TabStop = false;
            this.rightOvenTemp5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 14);
            this.label6.TabIndex = 14;
            this.label6.Text = "Segment    Seg. Time    Total Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rightSegmentTextBox
            // 
            this.rightSegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.rightSegmentTextBox.Name = "rightSegmentTextBox";
            this.rightSegmentTextBox.ReadOnly = true;
            this.rightSegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.rightSegmentTextBox.TabIndex = 15;
            this.rightSegmentTextBox.TabStop = false;
            this.rightSegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightSegTimeRemainingTextBox
            // 
            this.rightSegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.rightSegTimeRemainingTextBox.Name = "rightSegTimeRemainingTextBox";
            this.rightSegTimeRemainingTextBox.ReadOnly = true;
            this.rightSegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.rightSegTimeRemainingTextBox.TabIndex = 16;
            this.rightSegTimeRemainingTextBox.TabStop = false;
            this.rightSegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightTotalTimeRemainingTextBox
            // 
            this.rightTotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.rightTotalTimeRemainingTextBox.Name = "rightTotalTimeRemainingTextBox";
            this.rightTotalTimeRemainingTextBox.ReadOnly = true;
            this.rightTotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.rightTotalTimeRemainingTextBox.TabIndex = 17;
            this.rightTotalTimeRemainingTextBox.TabStop = false;
            this.rightTotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RightOvenBatchIdLabel
            // 
            this.RightOvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RightOvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.RightOvenBatchIdLabel.Name = "RightOvenBatchIdLabel";
            this.RightOvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.RightOvenBatchIdLabel.TabIndex = 18;
            this.RightOvenBatchIdLabel.Text = "Batch Id: ";
            this.RightOvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightPumpDownScheduleGroupBox
            // 
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightPumpDownScheduleComboBox);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.btnRightAirLock);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightChamber);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightChamberStatusTextBox);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacPressureUnitLabel);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacPressureLevel);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacPressureMaxLabel);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacPressureMidLabel);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacMinLabel);
            this.rightPumpDownScheduleGroupBox.Controls.Add(this.rightVacPressureCurrTextBox);
            this.rightPumpDownScheduleGroupBox.Location = new System.Drawing.Point(624, 365);
            this.rightPumpDownScheduleGroupBox.Name = "rightPumpDownScheduleGroupBox";
            this.rightPumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.rightPumpDownScheduleGroupBox.TabIndex = 66;
            this.rightPumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // rightPumpDownScheduleComboBox
            // 
            this.rightPumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rightPumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rightPumpDownScheduleComboBox.Name = "rightPumpDownScheduleComboBox";
            this.rightPumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rightPumpDownScheduleComboBox.TabIndex = 0;
            this.rightPumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rightPumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnRightAirLock
            // 
            this.btnRightAirLock.Location = new System.Drawing.Point(8, 44);
            this.btnRightAirLock.Name = "btnRightAirLock";
            this.btnRightAirLock.Size = new System.Drawing.Size(176, 28);
            this.btnRightAirLock.TabIndex = 1;
            this.btnRightAirLock.Text = "Air Lock";
            this.btnRightAirLock.Click += new System.EventHandler(this.btnRightAirLock_Click);
            // 
            // rightChamber
            // 
            this.rightChamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightChamber.Location = new System.Drawing.Point(8, 80);
            this.rightChamber.Name = "rightChamber";
            this.rightChamber.Size = new System.Drawing.Size(176, 16);
            this.rightChamber.TabIndex = 2;
            this.rightChamber.Text = "Standby";
            this.rightChamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightChamberStatusTextBox
            // 
            this.rightChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.rightChamberStatusTextBox.Name = "rightChamberStatusTextBox";
            this.rightChamberStatusTextBox.ReadOnly = true;
            this.rightChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rightChamberStatusTextBox.TabIndex = 3;
            this.rightChamberStatusTextBox.TabStop = false;
            this.rightChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rightVacPressureUnitLabel
            // 
            this.rightVacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.rightVacPressureUnitLabel.Name = "rightVacPressureUnitLabel";
            this.rightVacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.rightVacPressureUnitLabel.TabIndex = 4;
            this.rightVacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.rightVacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rightVacPressureLevel
            // 
            this.rightVacPressureLevel.Labels = new string[0];
            this.rightVacPressureLevel.LabelsCount = 0;
            this.rightVacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.rightVacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.rightVacPressureLevel.Maximum = 1100;
            this.rightVacPressureLevel.Minimum = 0;
            this.rightVacPressureLevel.Name = "rightVacPressureLevel";
            this.rightVacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.rightVacPressureLevel.TabIndex = 5;
            this.rightVacPressureLevel.TicksCount = 2;
            this.rightVacPressureLevel.TicksLenght = 8;
            this.rightVacPressureLevel.TicksSubDivisionsCount = 5;
            this.rightVacPressureLevel.Value = 0;
            // 
            // rightVacPressureMaxLabel
            // 
            this.rightVacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.rightVacPressureMaxLabel.Name = "rightVacPressureMaxLabel";
            this.rightVacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.rightVacPressureMaxLabel.TabIndex = 6;
            this.rightVacPressureMaxLabel.Text = "1100";
            this.rightVacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightVacPressureMidLabel
            // 
            this.rightVacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.rightVacPressureMidLabel.Name = "rightVacPressureMidLabel";
            this.rightVacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.rightVacPressureMidLabel.TabIndex = 7;
            this.rightVacPressureMidLabel.Text = "550";
            this.rightVacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightVacMinLabel
            // 
            this.rightVacMinLabel.Location = new System.Drawing.Point(8, 383);
            this.rightVacMinLabel.Name = "rightVacMinLabel";
            this.rightVacMinLabel.Size = new System.Drawing.Size(66, 14);
            this.rightVacMinLabel.TabIndex = 8;
            this.rightVacMinLabel.Text = "0";
            this.rightVacMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rightVacPressureCurrTextBox
            // 
            this.rightVacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightVacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.rightVacPressureCurrTextBox.Name = "rightVacPressureCurrTextBox";
            this.rightVacPressureCurrTextBox.ReadOnly = true;
            this.rightVacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.rightVacPressureCurrTextBox.TabIndex = 9;
            this.rightVacPressureCurrTextBox.TabStop = false;
            this.rightVacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(828, 4);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 14);
            this.label26.TabIndex = 67;
            this.label26.Text = "Outer Door";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1OuterDoorButton
            // 
            this.rear1OuterDoorButton.ImageIndex = 0;
            this.rear1OuterDoorButton.ImageList = this.lockMediumImageList;
            this.rear1OuterDoorButton.Location = new System.Drawing.Point(850, 20);
            this.rear1OuterDoorButton.Name = "rear1OuterDoorButton";
            this.rear1OuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.rear1OuterDoorButton.TabIndex = 68;
            this.rear1OuterDoorButton.TabStop = false;
            // 
            // rear1InnerDoorButtonLbl
            // 
            this.rear1InnerDoorButtonLbl.Location = new System.Drawing.Point(920, 4);
            this.rear1InnerDoorButtonLbl.Name = "rear1InnerDoorButtonLbl";
            this.rear1InnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.rear1InnerDoorButtonLbl.TabIndex = 69;
            this.rear1InnerDoorButtonLbl.Text = "Inner Door";
            this.rear1InnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1InnerDoorButton
            // 
            this.rear1InnerDoorButton.ImageIndex = 0;
            this.rear1InnerDoorButton.ImageList = this.lockSmallImageList;
            this.rear1InnerDoorButton.Location = new System.Drawing.Point(946, 24);
            this.rear1InnerDoorButton.Name = "rear1InnerDoorButton";
            this.rear1InnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.rear1InnerDoorButton.TabIndex = 70;
            this.rear1InnerDoorButton.TabStop = false;
            // 
            // rear1InnerDoorClosedTopBarPictureBox
            // 
            this.rear1InnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear1InnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(928, 8);
            this.rear1InnerDoorClosedTopBarPictureBox.Name = "rear1InnerDoorClosedTopBarPictureBox";
            this.rear1InnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear1InnerDoorClosedTopBarPictureBox.TabIndex = 71;
            this.rear1InnerDoorClosedTopBarPictureBox.TabStop = false;
            this.rear1InnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // rear1InnerDoorClosedPictureBox
            // 
            this.rear1InnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.rear1InnerDoorClosedPictureBox.Location = new System.Drawing.Point(930, 15);
            this.rear1InnerDoorClosedPictureBox.Name = "rear1InnerDoorClosedPictureBox";
            this.rear1InnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear1InnerDoorClosedPictureBox.TabIndex = 72;
            this.rear1InnerDoorClosedPictureBox.TabStop = false;
            this.rear1InnerDoorClosedPictureBox.Visible = false;
            // 
            // rear1InnerDoorOpenPictureBox
            // 
            this.rear1InnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.rear1InnerDoorOpenPictureBox.Location = new System.Drawing.Point(968, 15);
            this.rear1InnerDoorOpenPictureBox.Name = "rear1InnerDoorOpenPictureBox";
            this.rear1InnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear1InnerDoorOpenPictureBox.TabIndex = 73;
            this.rear1InnerDoorOpenPictureBox.TabStop = false;
            this.rear1InnerDoorOpenPictureBox.Visible = false;
            // 
            // rear1InnerDoorClosedBottomBarPictureBox
            // 
            this.rear1InnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear1InnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(928, 79);
            this.rear1InnerDoorClosedBottomBarPictureBox.Name = "rear1InnerDoorClosedBottomBarPictureBox";
            this.rear1InnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear1InnerDoorClosedBottomBarPictureBox.TabIndex = 74;
            this.rear1InnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.rear1InnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // rear1OvenScheduleGroupBox
            // 
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenScheduleComboBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenStartButton);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenStatusTextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenTempsLabel);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1Label1);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1Label2);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1Label3);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1Label4);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenTemp1TextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenTemp2TextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenTemp3TextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1OvenTemp4TextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.label31);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1SegmentTextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1SegTimeRemainingTextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.rear1TotalTimeRemainingTextBox);
            this.rear1OvenScheduleGroupBox.Controls.Add(this.Rear1OvenBatchIdLabel);
            this.rear1OvenScheduleGroupBox.Location = new System.Drawing.Point(824, 90);
            this.rear1OvenScheduleGroupBox.Name = "rear1OvenScheduleGroupBox";
            this.rear1OvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.rear1OvenScheduleGroupBox.TabIndex = 75;
            this.rear1OvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // rear1OvenScheduleComboBox
            // 
            this.rear1OvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear1OvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear1OvenScheduleComboBox.Name = "rear1OvenScheduleComboBox";
            this.rear1OvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear1OvenScheduleComboBox.TabIndex = 0;
            this.rear1OvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear1OvenScheduleComboBox_SelectedIndexChanged);
            // 
            // rear1OvenStartButton
            // 
            this.rear1OvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.rear1OvenStartButton.Name = "rear1OvenStartButton";
            this.rear1OvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.rear1OvenStartButton.TabIndex = 1;
            this.rear1OvenStartButton.Text = "Start Oven";
            this.rear1OvenStartButton.Click += new System.EventHandler(this.rear1OvenStartButton_Click);
            // 
            // rear1OvenStatusTextBox
            // 
            this.rear1OvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear1OvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.rear1OvenStatusTextBox.Name = "rear1OvenStatusTextBox";
            this.rear1OvenStatusTextBox.ReadOnly = true;
            this.rear1OvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear1OvenStatusTextBox.TabIndex = 2;
            this.rear1OvenStatusTextBox.TabStop = false;
            this.rear1OvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1OvenTempsLabel
            // 
            this.rear1OvenTempsLabel.Location = new System.Drawing.Point(8, 102);
            this.rear1OvenTempsLabel.Name = "rear1OvenTempsLabel";
            this.rear1OvenTempsLabel.Size = new System.Drawing.Size(176, 14);
            this.rear1OvenTempsLabel.TabIndex = 3;
            this.rear1OvenTempsLabel.Text = "Oven Temps (C)";
            this.rear1OvenTempsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1Label1
            // 
            this.rear1Label1.Location = new System.Drawing.Point(8, 118);
            this.rear1Label1.Name = "rear1Label1";
            this.rear1Label1.Size = new System.Drawing.Size(33, 14);
            this.rear1Label1.TabIndex = 4;
            this.rear1Label1.Text = "Z1";
            this.rear1Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1Label2
            // 
            this.rear1Label2.Location = new System.Drawing.Point(43, 118);
            this.rear1Label2.Name = "rear1Label2";
            this.rear1Label2.Size = new System.Drawing.Size(33, 14);
            this.rear1Label2.TabIndex = 5;
            this.rear1Label2.Text = "Z2";
            this.rear1Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1Label3
            // 
            this.rear1Label3.Location = new System.Drawing.Point(78, 118);
            this.rear1Label3.Name = "rear1Label3";
            this.rear1Label3.Size = new System.Drawing.Size(33, 14);
            this.rear1Label3.TabIndex = 6;
            this.rear1Label3.Text = "Z3";
            this.rear1Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1Label4
            // 
            this.rear1Label4.Location = new System.Drawing.Point(113, 118);
            this.rear1Label4.Name = "rear1Label4";
            this.rear1Label4.Size = new System.Drawing.Size(33, 14);
            this.rear1Label4.TabIndex = 7;
            this.rear1Label4.Text = "Z4";
            this.rear1Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1OvenTemp1TextBox
            // 
            this.rear1OvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear1OvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.rear1OvenTemp1TextBox.Name = "rear1OvenTemp1TextBox";
            this.rear1OvenTemp1TextBox.ReadOnly = true;
            this.rear1OvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear1OvenTemp1TextBox.TabIndex = 8;
            this.rear1OvenTemp1TextBox.TabStop = false;
            this.rear1OvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1OvenTemp2TextBox
            // 
            this.rear1OvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear1OvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.rear1OvenTemp2TextBox.Name = "rear1OvenTemp2TextBox";
            this.rear1OvenTemp2TextBox.ReadOnly = true;
            this.rear1OvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear1OvenTemp2TextBox.TabIndex = 9;
            this.rear1OvenTemp2TextBox.TabStop = false;
            this.rear1OvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1OvenTemp3TextBox
            // 
            this.rear1OvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear1OvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.rear1OvenTemp3TextBox.Name = "rear1OvenTemp3TextBox";
            this.rear1OvenTemp3TextBox.ReadOnly = true;
            this.rear1OvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear1OvenTemp3TextBox.TabIndex = 10;
            this.rear1OvenTemp3TextBox.TabStop = false;
            this.rear1OvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1OvenTemp4TextBox
            // 
            this.rear1OvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear1OvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear1OvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.rear1OvenTemp4TextBox.Name = "rear1OvenTemp4TextBox";
            this.rear1OvenTemp4TextBox.ReadOnly = true;
            this.rear1OvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear1OvenTemp4TextBox.TabIndex = 11;
            this.rear1OvenTemp4TextBox.TabStop = false;
            this.rear1OvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 162);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(176, 14);
            this.label31.TabIndex = 12;
            this.label31.Text = "Segment    Seg. Time    Total Time";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rear1SegmentTextBox
            // 
            this.rear1SegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.rear1SegmentTextBox.Name = "rear1SegmentTextBox";
            this.rear1SegmentTextBox.ReadOnly = true;
            this.rear1SegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear1SegmentTextBox.TabIndex = 13;
            this.rear1SegmentTextBox.TabStop = false;
            this.rear1SegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1SegTimeRemainingTextBox
            // 
            this.rear1SegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.rear1SegTimeRemainingTextBox.Name = "rear1SegTimeRemainingTextBox";
            this.rear1SegTimeRemainingTextBox.ReadOnly = true;
            this.rear1SegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.rear1SegTimeRemainingTextBox.TabIndex = 14;
            this.rear1SegTimeRemainingTextBox.TabStop = false;
            this.rear1SegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1TotalTimeRemainingTextBox
            // 
            this.rear1TotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.rear1TotalTimeRemainingTextBox.Name = "rear1TotalTimeRemainingTextBox";
            this.rear1TotalTimeRemainingTextBox.ReadOnly = true;
            this.rear1TotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear1TotalTimeRemainingTextBox.TabIndex = 15;
            this.rear1TotalTimeRemainingTextBox.TabStop = false;
            this.rear1TotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Rear1OvenBatchIdLabel
            // 
            this.Rear1OvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rear1OvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.Rear1OvenBatchIdLabel.Name = "Rear1OvenBatchIdLabel";
            this.Rear1OvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.Rear1OvenBatchIdLabel.TabIndex = 16;
            this.Rear1OvenBatchIdLabel.Text = "Batch Id: ";
            this.Rear1OvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1PumpDownScheduleGroupBox
            // 
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1PumpDownScheduleComboBox);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.btnRear1AirLock);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1Chamber);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1ChamberStatusTextBox);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacPressureUnitLabel);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacPressureLevel);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacPressureMaxLabel);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacPressureMidLabel);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacMinLabel);
            this.rear1PumpDownScheduleGroupBox.Controls.Add(this.rear1VacPressureCurrTextBox);
            this.rear1PumpDownScheduleGroupBox.Location = new System.Drawing.Point(824, 365);
            this.rear1PumpDownScheduleGroupBox.Name = "rear1PumpDownScheduleGroupBox";
            this.rear1PumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.rear1PumpDownScheduleGroupBox.TabIndex = 76;
            this.rear1PumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // rear1PumpDownScheduleComboBox
            // 
            this.rear1PumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear1PumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear1PumpDownScheduleComboBox.Name = "rear1PumpDownScheduleComboBox";
            this.rear1PumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear1PumpDownScheduleComboBox.TabIndex = 0;
            this.rear1PumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear1PumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnRear1AirLock
            // 
            this.btnRear1AirLock.Location = new System.Drawing.Point(8, 44);
            this.btnRear1AirLock.Name = "btnRear1AirLock";
            this.btnRear1AirLock.Size = new System.Drawing.Size(176, 28);
            this.btnRear1AirLock.TabIndex = 1;
            this.btnRear1AirLock.Text = "Air Lock";
            this.btnRear1AirLock.Click += new System.EventHandler(this.btnRear1AirLock_Click);
            // 
            // rear1Chamber
            // 
            this.rear1Chamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear1Chamber.Location = new System.Drawing.Point(8, 80);
            this.rear1Chamber.Name = "rear1Chamber";
            this.rear1Chamber.Size = new System.Drawing.Size(176, 16);
            this.rear1Chamber.TabIndex = 2;
            this.rear1Chamber.Text = "Standby";
            this.rear1Chamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1ChamberStatusTextBox
            // 
            this.rear1ChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear1ChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.rear1ChamberStatusTextBox.Name = "rear1ChamberStatusTextBox";
            this.rear1ChamberStatusTextBox.ReadOnly = true;
            this.rear1ChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear1ChamberStatusTextBox.TabIndex = 3;
            this.rear1ChamberStatusTextBox.TabStop = false;
            this.rear1ChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear1VacPressureUnitLabel
            // 
            this.rear1VacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.rear1VacPressureUnitLabel.Name = "rear1VacPressureUnitLabel";
            this.rear1VacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.rear1VacPressureUnitLabel.TabIndex = 4;
            this.rear1VacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.rear1VacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear1VacPressureLevel
            // 
            this.rear1VacPressureLevel.Labels = new string[0];
            this.rear1VacPressureLevel.LabelsCount = 0;
            this.rear1VacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.rear1VacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.rear1VacPressureLevel.Maximum = 1100;
            this.rear1VacPressureLevel.Minimum = 0;
            this.rear1VacPressureLevel.Name = "rear1VacPressureLevel";
            this.rear1VacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.rear1VacPressureLevel.TabIndex = 5;
            this.rear1VacPressureLevel.TicksCount = 2;
            this.rear1VacPressureLevel.TicksLenght = 8;
            this.rear1VacPressureLevel.TicksSubDivisionsCount = 5;
            this.rear1VacPressureLevel.Value = 0;
            // 
            // rear1VacPressureMaxLabel
            // 
            this.rear1VacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.rear1VacPressureMaxLabel.Name = "rear1VacPressureMaxLabel";
            this.rear1VacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.rear1VacPressureMaxLabel.TabIndex = 6;
            this.rear1VacPressureMaxLabel.Text = "1100";
            this.rear1VacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear1VacPressureMidLabel
            // 
            this.rear1VacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.rear1VacPressureMidLabel.Name = "rear1VacPressureMidLabel";
            this.rear1VacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.rear1VacPressureMidLabel.TabIndex = 7;
            this.rear1VacPressureMidLabel.Text = "550";
            this.rear1VacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear1VacMinLabel
            // 
            this.rear1VacMinLabel.Location = new System.Drawing.Point(8, 383);
            this.rear1VacMinLabel.Name = "rear1VacMinLabel";
            this.rear1VacMinLabel.Size = new System.Drawing.Size(66, 14);
            this.rear1VacMinLabel.TabIndex = 8;
            this.rear1VacMinLabel.Text = "0";
            this.rear1VacMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear1VacPressureCurrTextBox
            // 
            this.rear1VacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear1VacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.rear1VacPressureCurrTextBox.Name = "rear1VacPressureCurrTextBox";
            this.rear1VacPressureCurrTextBox.ReadOnly = true;
            this.rear1VacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear1VacPressureCurrTextBox.TabIndex = 9;
            this.rear1VacPressureCurrTextBox.TabStop = false;
            this.rear1VacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(1028, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 14);
            this.label25.TabIndex = 77;
            this.label25.Text = "Outer Door";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2OuterDoorButton
            // 
            this.rear2OuterDoorButton.ImageIndex = 0;
            this.rear2OuterDoorButton.ImageList = this.lockMediumImageList;
            this.rear2OuterDoorButton.Location = new System.Drawing.Point(1050, 20);
            this.rear2OuterDoorButton.Name = "rear2OuterDoorButton";
            this.rear2OuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.rear2OuterDoorButton.TabIndex = 78;
            this.rear2OuterDoorButton.TabStop = false;
            // 
            // rear2InnerDoorButtonLbl
            // 
            this.rear2InnerDoorButtonLbl.Location = new System.Drawing.Point(1120, 4);
            this.rear2InnerDoorButtonLbl.Name = "rear2InnerDoorButtonLbl";
            this.rear2InnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.rear2InnerDoorButtonLbl.TabIndex = 79;
            this.rear2InnerDoorButtonLbl.Text = "Inner Door";
            this.rear2InnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2InnerDoorButton
            // 
            this.rear2InnerDoorButton.ImageIndex = 0;
            this.rear2InnerDoorButton.ImageList = this.lockSmallImageList;
            this.rear2InnerDoorButton.Location = new System.Drawing.Point(1146, 24);
            this.rear2InnerDoorButton.Name = "rear2InnerDoorButton";
            this.rear2InnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.rear2InnerDoorButton.TabIndex = 80;
            this.rear2InnerDoorButton.TabStop = false;
            // 
            // rear2InnerDoorClosedTopBarPictureBox
            // 
            this.rear2InnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear2InnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(1128, 8);
            this.rear2InnerDoorClosedTopBarPictureBox.Name = "rear2InnerDoorClosedTopBarPictureBox";
            this.rear2InnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear2InnerDoorClosedTopBarPictureBox.TabIndex = 81;
            this.rear2InnerDoorClosedTopBarPictureBox.TabStop = false;
            this.rear2InnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // rear2InnerDoorClosedPictureBox
            // 
            this.rear2InnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.rear2InnerDoorClosedPictureBox.Location = new System.Drawing.Point(1130, 15);
            this.rear2InnerDoorClosedPictureBox.Name = "rear2InnerDoorClosedPictureBox";
            this.rear2InnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear2InnerDoorClosedPictureBox.TabIndex = 82;
            this.rear2InnerDoorClosedPictureBox.TabStop = false;
            this.rear2InnerDoorClosedPictureBox.Visible = false;
            // 
            // rear2InnerDoorOpenPictureBox
            // 
            this.rear2InnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.rear2InnerDoorOpenPictureBox.Location = new System.Drawing.Point(1168, 15);
            this.rear2InnerDoorOpenPictureBox.Name = "rear2InnerDoorOpenPictureBox";
            this.rear2InnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear2InnerDoorOpenPictureBox.TabIndex = 83;
            this.rear2InnerDoorOpenPictureBox.TabStop = false;
            this.rear2InnerDoorOpenPictureBox.Visible = false;
            // 
            // rear2InnerDoorClosedBottomBarPictureBox
            // 
            this.rear2InnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear2InnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(1128, 79);
            this.rear2InnerDoorClosedBottomBarPictureBox.Name = "rear2InnerDoorClosedBottomBarPictureBox";
            this.rear2InnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear2InnerDoorClosedBottomBarPictureBox.TabIndex = 84;
            this.rear2InnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.rear2InnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // rear2OvenScheduleGroupBox
            // 
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenScheduleComboBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenStartButton);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenStatusTextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.label18);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2Label1);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2Label2);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2Label3);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2Label4);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenTemp1TextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenTemp2TextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenTemp3TextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2OvenTemp4TextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.label28);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2SegmentTextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2SegTimeRemainingTextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.rear2TotalTimeRemainingTextBox);
            this.rear2OvenScheduleGroupBox.Controls.Add(this.Rear2OvenBatchIdLabel);
            this.rear2OvenScheduleGroupBox.Location = new System.Drawing.Point(1024, 90);
            this.rear2OvenScheduleGroupBox.Name = "rear2OvenScheduleGroupBox";
            this.rear2OvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.rear2OvenScheduleGroupBox.TabIndex = 85;
            this.rear2OvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // rear2OvenScheduleComboBox
            // 
            this.rear2OvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear2OvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear2OvenScheduleComboBox.Name = "rear2OvenScheduleComboBox";
            this.rear2OvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear2OvenScheduleComboBox.TabIndex = 0;
            this.rear2OvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear2OvenScheduleComboBox_SelectedIndexChanged);
            // 
            // rear2OvenStartButton
            // 
            this.rear2OvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.rear2OvenStartButton.Name = "rear2OvenStartButton";
            this.rear2OvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.rear2OvenStartButton.TabIndex = 1;
            this.rear2OvenStartButton.Text = "Start Oven";
            this.rear2OvenStartButton.Click += new System.EventHandler(this.rear2OvenStartButton_Click);
            // 
            // rear2OvenStatusTextBox
            // 
            this.rear2OvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear2OvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.rear2OvenStatusTextBox.Name = "rear2OvenStatusTextBox";
            this.rear2OvenStatusTextBox.ReadOnly = true;
            this.rear2OvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear2OvenStatusTextBox.TabIndex = 2;
            this.rear2OvenStatusTextBox.TabStop = false;
            this.rear2OvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 102);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(176, 14);
            this.label18.TabIndex = 3;
            this.label18.Text = "Oven Temps (C)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2Label1
            // 
            this.rear2Label1.Location = new System.Drawing.Point(8, 118);
            this.rear2Label1.Name = "rear2Label1";
            this.rear2Label1.Size = new System.Drawing.Size(33, 14);
            this.rear2Label1.TabIndex = 4;
            this.rear2Label1.Text = "Z1";
            this.rear2Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2Label2
            // 
            this.rear2Label2.Location = new System.Drawing.Point(43, 118);
            this.rear2Label2.Name = "rear2Label2";
            this.rear2Label2.Size = new System.Drawing.Size(33, 14);
            this.rear2Label2.TabIndex = 5;
            this.rear2Label2.Text = "Z2";
            this.rear2Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2Label3
            // 
            this.rear2Label3.Location = new System.Drawing.Point(78, 118);
            this.rear2Label3.Name = "rear2Label3";
            this.rear2Label3.Size = new System.Drawing.Size(33, 14);
            this.rear2Label3.TabIndex = 6;
            this.rear2Label3.Text = "Z3";
            this.rear2Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2Label4
            // 
            this.rear2Label4.Location = new System.Drawing.Point(113, 118);
            this.rear2Label4.Name = "rear2Label4";
            this.rear2Label4.Size = new System.Drawing.Size(33, 14);
            this.rear2Label4.TabIndex = 7;
            this.rear2Label4.Text = "Z4";
            this.rear2Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2OvenTemp1TextBox
            // 
            this.rear2OvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear2OvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.rear2OvenTemp1TextBox.Name = "rear2OvenTemp1TextBox";
            this.rear2OvenTemp1TextBox.ReadOnly = true;
            this.rear2OvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear2OvenTemp1TextBox.TabIndex = 8;
            this.rear2OvenTemp1TextBox.TabStop = false;
            this.rear2OvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2OvenTemp2TextBox
            // 
            this.rear2OvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear2OvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.rear2OvenTemp2TextBox.Name = "rear2OvenTemp2TextBox";
            this.rear2OvenTemp2TextBox.ReadOnly = true;
            this.rear2OvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear2OvenTemp2TextBox.TabIndex = 9;
            this.rear2OvenTemp2TextBox.TabStop = false;
            this.rear2OvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2OvenTemp3TextBox
            // 
            this.rear2OvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear2OvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.rear2OvenTemp3TextBox.Name = "rear2OvenTemp3TextBox";
            this.rear2OvenTemp3TextBox.ReadOnly = true;
            this.rear2OvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear2OvenTemp3TextBox.TabIndex = 10;
            this.rear2OvenTemp3TextBox.TabStop = false;
            this.rear2OvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2OvenTemp4TextBox
            // 
            this.rear2OvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear2OvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear2OvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.rear2OvenTemp4TextBox.Name = "rear2OvenTemp4TextBox";
            this.rear2OvenTemp4TextBox.ReadOnly = true;
            this.rear2OvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear2OvenTemp4TextBox.TabIndex = 11;
            this.rear2OvenTemp4TextBox.TabStop = false;
            this.rear2OvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(8, 162);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(176, 14);
            this.label28.TabIndex = 12;
            this.label28.Text = "Segment    Seg. Time    Total Time";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rear2SegmentTextBox
            // 
            this.rear2SegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.rear2SegmentTextBox.Name = "rear2SegmentTextBox";
            this.rear2SegmentTextBox.ReadOnly = true;
            this.rear2SegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear2SegmentTextBox.TabIndex = 13;
            this.rear2SegmentTextBox.TabStop = false;
            this.rear2SegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2SegTimeRemainingTextBox
            // 
            this.rear2SegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.rear2SegTimeRemainingTextBox.Name = "rear2SegTimeRemainingTextBox";
            this.rear2SegTimeRemainingTextBox.ReadOnly = true;
            this.rear2SegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.rear2SegTimeRemainingTextBox.TabIndex = 14;
            this.rear2SegTimeRemainingTextBox.TabStop = false;
            this.rear2SegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2TotalTimeRemainingTextBox
            // 
            this.rear2TotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.rear2TotalTimeRemainingTextBox.Name = "rear2TotalTimeRemainingTextBox";
            this.rear2TotalTimeRemainingTextBox.ReadOnly = true;
            this.rear2TotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear2TotalTimeRemainingTextBox.TabIndex = 15;
            this.rear2TotalTimeRemainingTextBox.TabStop = false;
            this.rear2TotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Rear2OvenBatchIdLabel
            // 
            this.Rear2OvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rear2OvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.Rear2OvenBatchIdLabel.Name = "Rear2OvenBatchIdLabel";
            this.Rear2OvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.Rear2OvenBatchIdLabel.TabIndex = 16;
            this.Rear2OvenBatchIdLabel.Text = "Batch Id: ";
            this.Rear2OvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2PumpDownScheduleGroupBox
            // 
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2PumpDownScheduleComboBox);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.btnRear2AirLock);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2Chamber);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2ChamberStatusTextBox);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacPressureUnitLabel);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacPressureLevel);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacPressureMaxLabel);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacPressureMidLabel);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacMinLabel);
            this.rear2PumpDownScheduleGroupBox.Controls.Add(this.rear2VacPressureCurrTextBox);
            this.rear2PumpDownScheduleGroupBox.Location = new System.Drawing.Point(1024, 365);
            this.rear2PumpDownScheduleGroupBox.Name = "rear2PumpDownScheduleGroupBox";
            this.rear2PumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.rear2PumpDownScheduleGroupBox.TabIndex = 86;
            this.rear2PumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // rear2PumpDownScheduleComboBox
            // 
            this.rear2PumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear2PumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear2PumpDownScheduleComboBox.Name = "rear2PumpDownScheduleComboBox";
            this.rear2PumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear2PumpDownScheduleComboBox.TabIndex = 0;
            this.rear2PumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear2PumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnRear2AirLock
            // 
            this.btnRear2AirLock.Location = new System.Drawing.Point(8, 44);
            this.btnRear2AirLock.Name = "btnRear2AirLock";
            this.btnRear2AirLock.Size = new System.Drawing.Size(176, 28);
            this.btnRear2AirLock.TabIndex = 1;
            this.btnRear2AirLock.Text = "Air Lock";
            this.btnRear2AirLock.Click += new System.EventHandler(this.btnRear2AirLock_Click);
            // 
            // rear2Chamber
            // 
            this.rear2Chamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear2Chamber.Location = new System.Drawing.Point(8, 80);
            this.rear2Chamber.Name = "rear2Chamber";
            this.rear2Chamber.Size = new System.Drawing.Size(176, 16);
            this.rear2Chamber.TabIndex = 2;
            this.rear2Chamber.Text = "Standby";
            this.rear2Chamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2ChamberStatusTextBox
            // 
            this.rear2ChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear2ChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.rear2ChamberStatusTextBox.Name = "rear2ChamberStatusTextBox";
            this.rear2ChamberStatusTextBox.ReadOnly = true;
            this.rear2ChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear2ChamberStatusTextBox.TabIndex = 3;
            this.rear2ChamberStatusTextBox.TabStop = false;
            this.rear2ChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear2VacPressureUnitLabel
            // 
            this.rear2VacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.rear2VacPressureUnitLabel.Name = "rear2VacPressureUnitLabel";
            this.rear2VacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.rear2VacPressureUnitLabel.TabIndex = 4;
            this.rear2VacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.rear2VacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear2VacPressureLevel
            // 
            this.rear2VacPressureLevel.Labels = new string[0];
            this.rear2VacPressureLevel.LabelsCount = 0;
            this.rear2VacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.rear2VacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.rear2VacPressureLevel.Maximum = 1100;
            this.rear2VacPressureLevel.Minimum = 0;
            this.rear2VacPressureLevel.Name = "rear2VacPressureLevel";
            this.rear2VacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.rear2VacPressureLevel.TabIndex = 5;
            this.rear2VacPressureLevel.TicksCount = 2;
            this.rear2VacPressureLevel.TicksLenght = 8;
            this.rear2VacPressureLevel.TicksSubDivisionsCount = 5;
            this.rear2VacPressureLevel.Value = 0;
            // 
            // rear2VacPressureMaxLabel
            // 
            this.rear2VacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.rear2VacPressureMaxLabel.Name = "rear2VacPressureMaxLabel";
            this.rear2VacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.rear2VacPressureMaxLabel.TabIndex = 6;
            this.rear2VacPressureMaxLabel.Text = "1100";
            this.rear2VacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear2VacPressureMidLabel
            // 
            this.rear2VacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.rear2VacPressureMidLabel.Name = "rear2VacPressureMidLabel";
            this.rear2VacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.rear2VacPressureMidLabel.TabIndex = 7;
            this.rear2VacPressureMidLabel.Text = "550";
            this.rear2VacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear2VacMinLabel
            // 
            this.rear2VacMinLabel.Location = new System.Drawing.Point(8, 383);
            this.rear2VacMinLabel.Name = "rear2VacMinLabel";
            this.rear2VacMinLabel.Size = new System.Drawing.Size(66, 14);
            this.rear2VacMinLabel.TabIndex = 8;
            this.rear2VacMinLabel.Text = "0";
            this.rear2VacMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear2VacPressureCurrTextBox
            // 
            this.rear2VacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear2VacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.rear2VacPressureCurrTextBox.Name = "rear2VacPressureCurrTextBox";
            this.rear2VacPressureCurrTextBox.ReadOnly = true;
            this.rear2VacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear2VacPressureCurrTextBox.TabIndex = 9;
            this.rear2VacPressureCurrTextBox.TabStop = false;
            this.rear2VacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(1228, 4);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 14);
            this.label20.TabIndex = 87;
            this.label20.Text = "Outer Door";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3OuterDoorButton
            // 
            this.rear3OuterDoorButton.ImageIndex = 0;
            this.rear3OuterDoorButton.ImageList = this.lockMediumImageList;
            this.rear3OuterDoorButton.Location = new System.Drawing.Point(1250, 20);
            this.rear3OuterDoorButton.Name = "rear3OuterDoorButton";
            this.rear3OuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.rear3OuterDoorButton.TabIndex = 88;
            this.rear3OuterDoorButton.TabStop = false;
            // 
            // rear3InnerDoorButtonLbl
            // 
            this.rear3InnerDoorButtonLbl.Location = new System.Drawing.Point(1320, 4);
            this.rear3InnerDoorButtonLbl.Name = "rear3InnerDoorButtonLbl";
            this.rear3InnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.rear3InnerDoorButtonLbl.TabIndex = 89;
            this.rear3InnerDoorButtonLbl.Text = "Inner Door";
            this.rear3InnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3InnerDoorButton
            // 
            this.rear3InnerDoorButton.ImageIndex = 0;
            this.rear3InnerDoorButton.ImageList = this.lockSmallImageList;
            this.rear3InnerDoorButton.Location = new System.Drawing.Point(1346, 24);
            this.rear3InnerDoorButton.Name = "rear3InnerDoorButton";
            this.rear3InnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.rear3InnerDoorButton.TabIndex = 90;
            this.rear3InnerDoorButton.TabStop = false;
            // 
            // rear3InnerDoorClosedTopBarPictureBox
            // 
            this.rear3InnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear3InnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(1328, 8);
            this.rear3InnerDoorClosedTopBarPictureBox.Name = "rear3InnerDoorClosedTopBarPictureBox";
            this.rear3InnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear3InnerDoorClosedTopBarPictureBox.TabIndex = 91;
            this.rear3InnerDoorClosedTopBarPictureBox.TabStop = false;
            this.rear3InnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // rear3InnerDoorClosedPictureBox
            // 
            this.rear3InnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.rear3InnerDoorClosedPictureBox.Location = new System.Drawing.Point(1330, 15);
            this.rear3InnerDoorClosedPictureBox.Name = "rear3InnerDoorClosedPictureBox";
            this.rear3InnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear3InnerDoorClosedPictureBox.TabIndex = 92;
            this.rear3InnerDoorClosedPictureBox.TabStop = false;
            this.rear3InnerDoorClosedPictureBox.Visible = false;
            // 
            // rear3InnerDoorOpenPictureBox
            // 
            this.rear3InnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.rear3InnerDoorOpenPictureBox.Location = new System.Drawing.Point(1368, 15);
            this.rear3InnerDoorOpenPictureBox.Name = "rear3InnerDoorOpenPictureBox";
            this.rear3InnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear3InnerDoorOpenPictureBox.TabIndex = 93;
            this.rear3InnerDoorOpenPictureBox.TabStop = false;
            this.rear3InnerDoorOpenPictureBox.Visible = false;
            // 
            // rear3InnerDoorClosedBottomBarPictureBox
            // 
            this.rear3InnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear3InnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(1328, 79);
            this.rear3InnerDoorClosedBottomBarPictureBox.Name = "rear3InnerDoorClosedBottomBarPictureBox";
            this.rear3InnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear3InnerDoorClosedBottomBarPictureBox.TabIndex = 94;
            this.rear3InnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.rear3InnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // rear3OvenScheduleGroupBox
            // 
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenScheduleComboBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenStartButton);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenStatusTextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.label37);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3Label1);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3Label2);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3Label3);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3Label4);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenTemp1TextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenTemp2TextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenTemp3TextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3OvenTemp4TextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.label22);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3SegmentTextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3SegTimeRemainingTextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.rear3TotalTimeRemainingTextBox);
            this.rear3OvenScheduleGroupBox.Controls.Add(this.Rear3OvenBatchIdLabel);
            this.rear3OvenScheduleGroupBox.Location = new System.Drawing.Point(1224, 90);
            this.rear3OvenScheduleGroupBox.Name = "rear3OvenScheduleGroupBox";
            this.rear3OvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.rear3OvenScheduleGroupBox.TabIndex = 95;
            this.rear3OvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // rear3OvenScheduleComboBox
            // 
            this.rear3OvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear3OvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear3OvenScheduleComboBox.Name = "rear3OvenScheduleComboBox";
            this.rear3OvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear3OvenScheduleComboBox.TabIndex = 0;
            this.rear3OvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear3OvenScheduleComboBox_SelectedIndexChanged);
            // 
            // rear3OvenStartButton
            // 
            this.rear3OvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.rear3OvenStartButton.Name = "rear3OvenStartButton";
            this.rear3OvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.rear3OvenStartButton.TabIndex = 1;
            this.rear3OvenStartButton.Text = "Start Oven";
            this.rear3OvenStartButton.Click += new System.EventHandler(this.rear3OvenStartButton_Click);
            // 
            // rear3OvenStatusTextBox
            // 
            this.rear3OvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear3OvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.rear3OvenStatusTextBox.Name = "rear3OvenStatusTextBox";
            this.rear3OvenStatusTextBox.ReadOnly = true;
            this.rear3OvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear3OvenStatusTextBox.TabIndex = 2;
            this.rear3OvenStatusTextBox.TabStop = false;
            this.rear3OvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 102);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(176, 14);
            this.label37.TabIndex = 3;
            this.label37.Text = "Oven Temps (C)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3Label1
            // 
            this.rear3Label1.Location = new System.Drawing.Point(8, 118);
            this.rear3Label1.Name = "rear3Label1";
            this.rear3Label1.Size = new System.Drawing.Size(33, 14);
            this.rear3Label1.TabIndex = 4;
            this.rear3Label1.Text = "Z1";
            this.rear3Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3Label2
            // 
            this.rear3Label2.Location = new System.Drawing.Point(43, 118);
            this.rear3Label2.Name = "rear3Label2";
            this.rear3Label2.Size = new System.Drawing.Size(33, 14);
            this.rear3Label2.TabIndex = 5;
            this.rear3Label2.Text = "Z2";
            this.rear3Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3Label3
            // 
            this.rear3Label3.Location = new System.Drawing.Point(78, 118);
            this.rear3Label3.Name = "rear3Label3";
            this.rear3Label3.Size = new System.Drawing.Size(33, 14);
            this.rear3Label3.TabIndex = 6;
            this.rear3Label3.Text = "Z3";
            this.rear3Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3Label4
            // 
            this.rear3Label4.Location = new System.Drawing.Point(113, 118);
            this.rear3Label4.Name = "rear3Label4";
            this.rear3Label4.Size = new System.Drawing.Size(33, 14);
            this.rear3Label4.TabIndex = 7;
            this.rear3Label4.Text = "Z4";
            this.rear3Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3OvenTemp1TextBox
            // 
            this.rear3OvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear3OvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.rear3OvenTemp1TextBox.Name = "rear3OvenTemp1TextBox";
            this.rear3OvenTemp1TextBox.ReadOnly = true;
            this.rear3OvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear3OvenTemp1TextBox.TabIndex = 8;
            this.rear3OvenTemp1TextBox.TabStop = false;
            this.rear3OvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3OvenTemp2TextBox
            // 
            this.rear3OvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear3OvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.rear3OvenTemp2TextBox.Name = "rear3OvenTemp2TextBox";
            this.rear3OvenTemp2TextBox.ReadOnly = true;
            this.rear3OvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear3OvenTemp2TextBox.TabIndex = 9;
            this.rear3OvenTemp2TextBox.TabStop = false;
            this.rear3OvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3OvenTemp3TextBox
            // 
            this.rear3OvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear3OvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.rear3OvenTemp3TextBox.Name = "rear3OvenTemp3TextBox";
            this.rear3OvenTemp3TextBox.ReadOnly = true;
            this.rear3OvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear3OvenTemp3TextBox.TabIndex = 10;
            this.rear3OvenTemp3TextBox.TabStop = false;
            this.rear3OvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3OvenTemp4TextBox
            // 
            this.rear3OvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear3OvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear3OvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.rear3OvenTemp4TextBox.Name = "rear3OvenTemp4TextBox";
            this.rear3OvenTemp4TextBox.ReadOnly = true;
            this.rear3OvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear3OvenTemp4TextBox.TabIndex = 11;
            this.rear3OvenTemp4TextBox.TabStop = false;
            this.rear3OvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(8, 162);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(176, 14);
            this.label22.TabIndex = 12;
            this.label22.Text = "Segment    Seg. Time    Total Time";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rear3SegmentTextBox
            // 
            this.rear3SegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.rear3SegmentTextBox.Name = "rear3SegmentTextBox";
            this.rear3SegmentTextBox.ReadOnly = true;
            this.rear3SegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear3SegmentTextBox.TabIndex = 13;
            this.rear3SegmentTextBox.TabStop = false;
            this.rear3SegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3SegTimeRemainingTextBox
            // 
            this.rear3SegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.rear3SegTimeRemainingTextBox.Name = "rear3SegTimeRemainingTextBox";
            this.rear3SegTimeRemainingTextBox.ReadOnly = true;
            this.rear3SegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.rear3SegTimeRemainingTextBox.TabIndex = 14;
            this.rear3SegTimeRemainingTextBox.TabStop = false;
            this.rear3SegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3TotalTimeRemainingTextBox
            // 
            this.rear3TotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.rear3TotalTimeRemainingTextBox.Name = "rear3TotalTimeRemainingTextBox";
            this.rear3TotalTimeRemainingTextBox.ReadOnly = true;
            this.rear3TotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear3TotalTimeRemainingTextBox.TabIndex = 15;
            this.rear3TotalTimeRemainingTextBox.TabStop = false;
            this.rear3TotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Rear3OvenBatchIdLabel
            // 
            this.Rear3OvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rear3OvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.Rear3OvenBatchIdLabel.Name = "Rear3OvenBatchIdLabel";
            this.Rear3OvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.Rear3OvenBatchIdLabel.TabIndex = 16;
            this.Rear3OvenBatchIdLabel.Text = "Batch Id: ";
            this.Rear3OvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3PumpDownScheduleGroupBox
            // 
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3PumpDownScheduleComboBox);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.btnRear3AirLock);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3Chamber);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3ChamberStatusTextBox);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacPressureUnitLabel);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacPressureLevel);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacPressureMaxLabel);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacPressureMidLabel);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacMinLabel);
            this.rear3PumpDownScheduleGroupBox.Controls.Add(this.rear3VacPressureCurrTextBox);
            this.rear3PumpDownScheduleGroupBox.Location = new System.Drawing.Point(1224, 365);
            this.rear3PumpDownScheduleGroupBox.Name = "rear3PumpDownScheduleGroupBox";
            this.rear3PumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.rear3PumpDownScheduleGroupBox.TabIndex = 96;
            this.rear3PumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // rear3PumpDownScheduleComboBox
            // 
            this.rear3PumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear3PumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear3PumpDownScheduleComboBox.Name = "rear3PumpDownScheduleComboBox";
            this.rear3PumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear3PumpDownScheduleComboBox.TabIndex = 0;
            this.rear3PumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear3PumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnRear3AirLock
            // 
            this.btnRear3AirLock.Location = new System.Drawing.Point(8, 44);
            this.btnRear3AirLock.Name = "btnRear3AirLock";
            this.btnRear3AirLock.Size = new System.Drawing.Size(176, 28);
            this.btnRear3AirLock.TabIndex = 1;
            this.btnRear3AirLock.Text = "Air Lock";
            this.btnRear3AirLock.Click += new System.EventHandler(this.btnRear3AirLock_Click);
            // 
            // rear3Chamber
            // 
            this.rear3Chamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear3Chamber.Location = new System.Drawing.Point(8, 80);
            this.rear3Chamber.Name = "rear3Chamber";
            this.rear3Chamber.Size = new System.Drawing.Size(176, 16);
            this.rear3Chamber.TabIndex = 2;
            this.rear3Chamber.Text = "Standby";
            this.rear3Chamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3ChamberStatusTextBox
            // 
            this.rear3ChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear3ChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.rear3ChamberStatusTextBox.Name = "rear3ChamberStatusTextBox";
            this.rear3ChamberStatusTextBox.ReadOnly = true;
            this.rear3ChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear3ChamberStatusTextBox.TabIndex = 3;
            this.rear3ChamberStatusTextBox.TabStop = false;
            this.rear3ChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear3VacPressureUnitLabel
            // 
            this.rear3VacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.rear3VacPressureUnitLabel.Name = "rear3VacPressureUnitLabel";
            this.rear3VacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.rear3VacPressureUnitLabel.TabIndex = 4;
            this.rear3VacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.rear3VacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear3VacPressureLevel
            // 
            this.rear3VacPressureLevel.Labels = new string[0];
            this.rear3VacPressureLevel.LabelsCount = 0;
            this.rear3VacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.rear3VacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.rear3VacPressureLevel.Maximum = 1100;
            this.rear3VacPressureLevel.Minimum = 0;
            this.rear3VacPressureLevel.Name = "rear3VacPressureLevel";
            this.rear3VacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.rear3VacPressureLevel.TabIndex = 5;
            this.rear3VacPressureLevel.TicksCount = 2;
            this.rear3VacPressureLevel.TicksLenght = 8;
            this.rear3VacPressureLevel.TicksSubDivisionsCount = 5;
            this.rear3VacPressureLevel.Value = 0;
            // 
            // rear3VacPressureMaxLabel
            // 
            this.rear3VacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.rear3VacPressureMaxLabel.Name = "rear3VacPressureMaxLabel";
            this.rear3VacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.rear3VacPressureMaxLabel.TabIndex = 6;
            this.rear3VacPressureMaxLabel.Text = "1100";
            this.rear3VacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear3VacPressureMidLabel
            // 
            this.rear3VacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.rear3VacPressureMidLabel.Name = "rear3VacPressureMidLabel";
            this.rear3VacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.rear3VacPressureMidLabel.TabIndex = 7;
            this.rear3VacPressureMidLabel.Text = "550";
            this.rear3VacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear3VacMinLabel
            // 
            this.rear3VacMinLabel.Location = new System.Drawing.Point(8, 383);
            this.rear3VacMinLabel.Name = "rear3VacMinLabel";
            this.rear3VacMinLabel.Size = new System.Drawing.Size(66, 14);
            this.rear3VacMinLabel.TabIndex = 8;
            this.rear3VacMinLabel.Text = "0";
            this.rear3VacMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear3VacPressureCurrTextBox
            // 
            this.rear3VacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear3VacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.rear3VacPressureCurrTextBox.Name = "rear3VacPressureCurrTextBox";
            this.rear3VacPressureCurrTextBox.ReadOnly = true;
            this.rear3VacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear3VacPressureCurrTextBox.TabIndex = 9;
            this.rear3VacPressureCurrTextBox.TabStop = false;
            this.rear3VacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(1428, 4);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(92, 14);
            this.label44.TabIndex = 97;
            this.label44.Text = "Outer Door";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4OuterDoorButton
            // 
            this.rear4OuterDoorButton.ImageIndex = 0;
            this.rear4OuterDoorButton.ImageList = this.lockMediumImageList;
            this.rear4OuterDoorButton.Location = new System.Drawing.Point(1450, 20);
            this.rear4OuterDoorButton.Name = "rear4OuterDoorButton";
            this.rear4OuterDoorButton.Size = new System.Drawing.Size(48, 48);
            this.rear4OuterDoorButton.TabIndex = 98;
            this.rear4OuterDoorButton.TabStop = false;
            // 
            // rear4InnerDoorButtonLbl
            // 
            this.rear4InnerDoorButtonLbl.Location = new System.Drawing.Point(1520, 4);
            this.rear4InnerDoorButtonLbl.Name = "rear4InnerDoorButtonLbl";
            this.rear4InnerDoorButtonLbl.Size = new System.Drawing.Size(92, 14);
            this.rear4InnerDoorButtonLbl.TabIndex = 99;
            this.rear4InnerDoorButtonLbl.Text = "Inner Door";
            this.rear4InnerDoorButtonLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4InnerDoorButton
            // 
            this.rear4InnerDoorButton.ImageIndex = 0;
            this.rear4InnerDoorButton.ImageList = this.lockSmallImageList;
            this.rear4InnerDoorButton.Location = new System.Drawing.Point(1546, 24);
            this.rear4InnerDoorButton.Name = "rear4InnerDoorButton";
            this.rear4InnerDoorButton.Size = new System.Drawing.Size(40, 40);
            this.rear4InnerDoorButton.TabIndex = 100;
            this.rear4InnerDoorButton.TabStop = false;
            // 
            // rear4InnerDoorClosedTopBarPictureBox
            // 
            this.rear4InnerDoorClosedTopBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear4InnerDoorClosedTopBarPictureBox.Location = new System.Drawing.Point(1528, 8);
            this.rear4InnerDoorClosedTopBarPictureBox.Name = "rear4InnerDoorClosedTopBarPictureBox";
            this.rear4InnerDoorClosedTopBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear4InnerDoorClosedTopBarPictureBox.TabIndex = 101;
            this.rear4InnerDoorClosedTopBarPictureBox.TabStop = false;
            this.rear4InnerDoorClosedTopBarPictureBox.Visible = false;
            // 
            // rear4InnerDoorClosedPictureBox
            // 
            this.rear4InnerDoorClosedPictureBox.BackColor = System.Drawing.Color.DimGray;
            this.rear4InnerDoorClosedPictureBox.Location = new System.Drawing.Point(1530, 15);
            this.rear4InnerDoorClosedPictureBox.Name = "rear4InnerDoorClosedPictureBox";
            this.rear4InnerDoorClosedPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear4InnerDoorClosedPictureBox.TabIndex = 102;
            this.rear4InnerDoorClosedPictureBox.TabStop = false;
            this.rear4InnerDoorClosedPictureBox.Visible = false;
            // 
            // rear4InnerDoorOpenPictureBox
            // 
            this.rear4InnerDoorOpenPictureBox.BackColor = System.Drawing.Color.Silver;
            this.rear4InnerDoorOpenPictureBox.Location = new System.Drawing.Point(1568, 15);
            this.rear4InnerDoorOpenPictureBox.Name = "rear4InnerDoorOpenPictureBox";
            this.rear4InnerDoorOpenPictureBox.Size = new System.Drawing.Size(36, 62);
            this.rear4InnerDoorOpenPictureBox.TabIndex = 103;
            this.rear4InnerDoorOpenPictureBox.TabStop = false;
            this.rear4InnerDoorOpenPictureBox.Visible = false;
            // 
            // rear4InnerDoorClosedBottomBarPictureBox
            // 
            this.rear4InnerDoorClosedBottomBarPictureBox.BackColor = System.Drawing.Color.Black;
            this.rear4InnerDoorClosedBottomBarPictureBox.Location = new System.Drawing.Point(1528, 79);
            this.rear4InnerDoorClosedBottomBarPictureBox.Name = "rear4InnerDoorClosedBottomBarPictureBox";
            this.rear4InnerDoorClosedBottomBarPictureBox.Size = new System.Drawing.Size(78, 5);
            this.rear4InnerDoorClosedBottomBarPictureBox.TabIndex = 104;
            this.rear4InnerDoorClosedBottomBarPictureBox.TabStop = false;
            this.rear4InnerDoorClosedBottomBarPictureBox.Visible = false;
            // 
            // rear4OvenScheduleGroupBox
            // 
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenScheduleComboBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenStartButton);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenStatusTextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.label54);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4Label1);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4Label2);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4Label3);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4Label4);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenTemp1TextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenTemp2TextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenTemp3TextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4OvenTemp4TextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.label46);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4SegmentTextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4SegTimeRemainingTextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.rear4TotalTimeRemainingTextBox);
            this.rear4OvenScheduleGroupBox.Controls.Add(this.Rear4OvenBatchIdLabel);
            this.rear4OvenScheduleGroupBox.Location = new System.Drawing.Point(1424, 90);
            this.rear4OvenScheduleGroupBox.Name = "rear4OvenScheduleGroupBox";
            this.rear4OvenScheduleGroupBox.Size = new System.Drawing.Size(192, 240);
            this.rear4OvenScheduleGroupBox.TabIndex = 105;
            this.rear4OvenScheduleGroupBox.Text = "Oven Schedule";
            // 
            // rear4OvenScheduleComboBox
            // 
            this.rear4OvenScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear4OvenScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear4OvenScheduleComboBox.Name = "rear4OvenScheduleComboBox";
            this.rear4OvenScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear4OvenScheduleComboBox.TabIndex = 0;
            this.rear4OvenScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear4OvenScheduleComboBox_SelectedIndexChanged);
            // 
            // rear4OvenStartButton
            // 
            this.rear4OvenStartButton.Location = new System.Drawing.Point(8, 44);
            this.rear4OvenStartButton.Name = "rear4OvenStartButton";
            this.rear4OvenStartButton.Size = new System.Drawing.Size(176, 28);
            this.rear4OvenStartButton.TabIndex = 1;
            this.rear4OvenStartButton.Text = "Start Oven";
            this.rear4OvenStartButton.Click += new System.EventHandler(this.rear4OvenStartButton_Click);
            // 
            // rear4OvenStatusTextBox
            // 
            this.rear4OvenStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear4OvenStatusTextBox.Location = new System.Drawing.Point(8, 78);
            this.rear4OvenStatusTextBox.Name = "rear4OvenStatusTextBox";
            this.rear4OvenStatusTextBox.ReadOnly = true;
            this.rear4OvenStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear4OvenStatusTextBox.TabIndex = 2;
            this.rear4OvenStatusTextBox.TabStop = false;
            this.rear4OvenStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 102);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(176, 14);
            this.label54.TabIndex = 3;
            this.label54.Text = "Oven Temps (C)";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4Label1
            // 
            this.rear4Label1.Location = new System.Drawing.Point(8, 118);
            this.rear4Label1.Name = "rear4Label1";
            this.rear4Label1.Size = new System.Drawing.Size(33, 14);
            this.rear4Label1.TabIndex = 4;
            this.rear4Label1.Text = "Z1";
            this.rear4Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4Label2
            // 
            this.rear4Label2.Location = new System.Drawing.Point(43, 118);
            this.rear4Label2.Name = "rear4Label2";
            this.rear4Label2.Size = new System.Drawing.Size(33, 14);
            this.rear4Label2.TabIndex = 5;
            this.rear4Label2.Text = "Z2";
            this.rear4Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4Label3
            // 
            this.rear4Label3.Location = new System.Drawing.Point(78, 118);
            this.rear4Label3.Name = "rear4Label3";
            this.rear4Label3.Size = new System.Drawing.Size(33, 14);
            this.rear4Label3.TabIndex = 6;
            this.rear4Label3.Text = "Z3";
            this.rear4Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4Label4
            // 
            this.rear4Label4.Location = new System.Drawing.Point(113, 118);
            this.rear4Label4.Name = "rear4Label4";
            this.rear4Label4.Size = new System.Drawing.Size(33, 14);
            this.rear4Label4.TabIndex = 7;
            this.rear4Label4.Text = "Z4";
            this.rear4Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4OvenTemp1TextBox
            // 
            this.rear4OvenTemp1TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear4OvenTemp1TextBox.Location = new System.Drawing.Point(8, 134);
            this.rear4OvenTemp1TextBox.Name = "rear4OvenTemp1TextBox";
            this.rear4OvenTemp1TextBox.ReadOnly = true;
            this.rear4OvenTemp1TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear4OvenTemp1TextBox.TabIndex = 8;
            this.rear4OvenTemp1TextBox.TabStop = false;
            this.rear4OvenTemp1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4OvenTemp2TextBox
            // 
            this.rear4OvenTemp2TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear4OvenTemp2TextBox.Location = new System.Drawing.Point(43, 134);
            this.rear4OvenTemp2TextBox.Name = "rear4OvenTemp2TextBox";
            this.rear4OvenTemp2TextBox.ReadOnly = true;
            this.rear4OvenTemp2TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear4OvenTemp2TextBox.TabIndex = 9;
            this.rear4OvenTemp2TextBox.TabStop = false;
            this.rear4OvenTemp2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4OvenTemp3TextBox
            // 
            this.rear4OvenTemp3TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear4OvenTemp3TextBox.Location = new System.Drawing.Point(78, 134);
            this.rear4OvenTemp3TextBox.Name = "rear4OvenTemp3TextBox";
            this.rear4OvenTemp3TextBox.ReadOnly = true;
            this.rear4OvenTemp3TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear4OvenTemp3TextBox.TabIndex = 10;
            this.rear4OvenTemp3TextBox.TabStop = false;
            this.rear4OvenTemp3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4OvenTemp4TextBox
            // 
            this.rear4OvenTemp4TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.rear4OvenTemp4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear4OvenTemp4TextBox.Location = new System.Drawing.Point(113, 134);
            this.rear4OvenTemp4TextBox.Name = "rear4OvenTemp4TextBox";
            this.rear4OvenTemp4TextBox.ReadOnly = true;
            this.rear4OvenTemp4TextBox.Size = new System.Drawing.Size(33, 20);
            this.rear4OvenTemp4TextBox.TabIndex = 11;
            this.rear4OvenTemp4TextBox.TabStop = false;
            this.rear4OvenTemp4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(8, 162);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(176, 14);
            this.label46.TabIndex = 12;
            this.label46.Text = "Segment    Seg. Time    Total Time";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rear4SegmentTextBox
            // 
            this.rear4SegmentTextBox.Location = new System.Drawing.Point(8, 178);
            this.rear4SegmentTextBox.Name = "rear4SegmentTextBox";
            this.rear4SegmentTextBox.ReadOnly = true;
            this.rear4SegmentTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear4SegmentTextBox.TabIndex = 13;
            this.rear4SegmentTextBox.TabStop = false;
            this.rear4SegmentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4SegTimeRemainingTextBox
            // 
            this.rear4SegTimeRemainingTextBox.Location = new System.Drawing.Point(67, 178);
            this.rear4SegTimeRemainingTextBox.Name = "rear4SegTimeRemainingTextBox";
            this.rear4SegTimeRemainingTextBox.ReadOnly = true;
            this.rear4SegTimeRemainingTextBox.Size = new System.Drawing.Size(58, 20);
            this.rear4SegTimeRemainingTextBox.TabIndex = 14;
            this.rear4SegTimeRemainingTextBox.TabStop = false;
            this.rear4SegTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4TotalTimeRemainingTextBox
            // 
            this.rear4TotalTimeRemainingTextBox.Location = new System.Drawing.Point(128, 178);
            this.rear4TotalTimeRemainingTextBox.Name = "rear4TotalTimeRemainingTextBox";
            this.rear4TotalTimeRemainingTextBox.ReadOnly = true;
            this.rear4TotalTimeRemainingTextBox.Size = new System.Drawing.Size(56, 20);
            this.rear4TotalTimeRemainingTextBox.TabIndex = 15;
            this.rear4TotalTimeRemainingTextBox.TabStop = false;
            this.rear4TotalTimeRemainingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Rear4OvenBatchIdLabel
            // 
            this.Rear4OvenBatchIdLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Rear4OvenBatchIdLabel.Location = new System.Drawing.Point(8, 208);
            this.Rear4OvenBatchIdLabel.Name = "Rear4OvenBatchIdLabel";
            this.Rear4OvenBatchIdLabel.Size = new System.Drawing.Size(176, 20);
            this.Rear4OvenBatchIdLabel.TabIndex = 16;
            this.Rear4OvenBatchIdLabel.Text = "Batch Id: ";
            this.Rear4OvenBatchIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4PumpDownScheduleGroupBox
            // 
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4PumpDownScheduleComboBox);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.btnRear4AirLock);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4Chamber);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4ChamberStatusTextBox);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacPressureUnitLabel);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacPressureLevel);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacPressureMaxLabel);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacPressureMidLabel);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacMinLabel);
            this.rear4PumpDownScheduleGroupBox.Controls.Add(this.rear4VacPressureCurrTextBox);
            this.rear4PumpDownScheduleGroupBox.Location = new System.Drawing.Point(1424, 365);
            this.rear4PumpDownScheduleGroupBox.Name = "rear4PumpDownScheduleGroupBox";
            this.rear4PumpDownScheduleGroupBox.Size = new System.Drawing.Size(192, 462);
            this.rear4PumpDownScheduleGroupBox.TabIndex = 106;
            this.rear4PumpDownScheduleGroupBox.Text = "Pump Down Schedule";
            // 
            // rear4PumpDownScheduleComboBox
            // 
            this.rear4PumpDownScheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rear4PumpDownScheduleComboBox.Location = new System.Drawing.Point(8, 18);
            this.rear4PumpDownScheduleComboBox.Name = "rear4PumpDownScheduleComboBox";
            this.rear4PumpDownScheduleComboBox.Size = new System.Drawing.Size(176, 21);
            this.rear4PumpDownScheduleComboBox.TabIndex = 0;
            this.rear4PumpDownScheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.rear4PumpDownScheduleComboBox_SelectedIndexChanged);
            // 
            // btnRear4AirLock
            // 
            this.btnRear4AirLock.Location = new System.Drawing.Point(8, 44);
            this.btnRear4AirLock.Name = "btnRear4AirLock";
            this.btnRear4AirLock.Size = new System.Drawing.Size(176, 28);
            this.btnRear4AirLock.TabIndex = 1;
            this.btnRear4AirLock.Text = "Air Lock";
            this.btnRear4AirLock.Click += new System.EventHandler(this.btnRear4AirLock_Click);
            // 
            // rear4Chamber
            // 
            this.rear4Chamber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear4Chamber.Location = new System.Drawing.Point(8, 80);
            this.rear4Chamber.Name = "rear4Chamber";
            this.rear4Chamber.Size = new System.Drawing.Size(176, 16);
            this.rear4Chamber.TabIndex = 2;
            this.rear4Chamber.Text = "Standby";
            this.rear4Chamber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4ChamberStatusTextBox
            // 
            this.rear4ChamberStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear4ChamberStatusTextBox.Location = new System.Drawing.Point(8, 98);
            this.rear4ChamberStatusTextBox.Name = "rear4ChamberStatusTextBox";
            this.rear4ChamberStatusTextBox.ReadOnly = true;
            this.rear4ChamberStatusTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear4ChamberStatusTextBox.TabIndex = 3;
            this.rear4ChamberStatusTextBox.TabStop = false;
            this.rear4ChamberStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rear4VacPressureUnitLabel
            // 
            this.rear4VacPressureUnitLabel.Location = new System.Drawing.Point(8, 126);
            this.rear4VacPressureUnitLabel.Name = "rear4VacPressureUnitLabel";
            this.rear4VacPressureUnitLabel.Size = new System.Drawing.Size(176, 16);
            this.rear4VacPressureUnitLabel.TabIndex = 4;
            this.rear4VacPressureUnitLabel.Text = "Vacuum Press (mBar)";
            this.rear4VacPressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rear4VacPressureLevel
            // 
            this.rear4VacPressureLevel.Labels = new string[0];
            this.rear4VacPressureLevel.LabelsCount = 0;
            this.rear4VacPressureLevel.LiquidColor = System.Drawing.Color.SteelBlue;
            this.rear4VacPressureLevel.Location = new System.Drawing.Point(78, 150);
            this.rear4VacPressureLevel.Maximum = 1100;
            this.rear4VacPressureLevel.Minimum = 0;
            this.rear4VacPressureLevel.Name = "rear4VacPressureLevel";
            this.rear4VacPressureLevel.Size = new System.Drawing.Size(40, 270);
            this.rear4VacPressureLevel.TabIndex = 5;
            this.rear4VacPressureLevel.TicksCount = 2;
            this.rear4VacPressureLevel.TicksLenght = 8;
            this.rear4VacPressureLevel.TicksSubDivisionsCount = 5;
            this.rear4VacPressureLevel.Value = 0;
            // 
            // rear4VacPressureMaxLabel
            // 
            this.rear4VacPressureMaxLabel.Location = new System.Drawing.Point(8, 158);
            this.rear4VacPressureMaxLabel.Name = "rear4VacPressureMaxLabel";
            this.rear4VacPressureMaxLabel.Size = new System.Drawing.Size(66, 14);
            this.rear4VacPressureMaxLabel.TabIndex = 6;
            this.rear4VacPressureMaxLabel.Text = "1100";
            this.rear4VacPressureMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear4VacPressureMidLabel
            // 
            this.rear4VacPressureMidLabel.Location = new System.Drawing.Point(8, 270);
            this.rear4VacPressureMidLabel.Name = "rear4VacPressureMidLabel";
            this.rear4VacPressureMidLabel.Size = new System.Drawing.Size(66, 14);
            this.rear4VacPressureMidLabel.TabIndex = 7;
            this.rear4VacPressureMidLabel.Text = "550";
            this.rear4VacPressureMidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear4VacMinLabel
            // 
            this.rear4VacMinLabel.Location = new System.Drawing.Point(8, 383);
            this.rear4VacMinLabel.Name = "rear4VacMinLabel";
            this.rear4VacMinLabel.Size = new System.Drawing.Size(66, 14);
            this.rear4VacMinLabel.TabIndex = 8;
            this.rear4VacMinLabel.Text = "0";
            this.rear4VacMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rear4VacPressureCurrTextBox
            // 
            this.rear4VacPressureCurrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rear4VacPressureCurrTextBox.Location = new System.Drawing.Point(8, 430);
            this.rear4VacPressureCurrTextBox.Name = "rear4VacPressureCurrTextBox";
            this.rear4VacPressureCurrTextBox.ReadOnly = true;
            this.rear4VacPressureCurrTextBox.Size = new System.Drawing.Size(176, 20);
            this.rear4VacPressureCurrTextBox.TabIndex = 9;
            this.rear4VacPressureCurrTextBox.TabStop = false;
            this.rear4VacPressureCurrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SystemStatusTimer
            // 
            this.SystemStatusTimer.SynchronizingObject = this;
            this.SystemStatusTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SystemStatusTimer_Elapsed);
            // 
            // GloveboxStatusForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1620, 850);
            this.Controls.Add(this.rear4PumpDownScheduleGroupBox);
            this.Controls.Add(this.rear4OvenScheduleGroupBox);
            this.Controls.Add(this.rear4InnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.rear4InnerDoorOpenPictureBox);
            this.Controls.Add(this.rear4InnerDoorClosedPictureBox);
            this.Controls.Add(this.rear4InnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.rear4InnerDoorButton);
            this.Controls.Add(this.rear4InnerDoorButtonLbl);
            this.Controls.Add(this.rear4OuterDoorButton);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.rear3PumpDownScheduleGroupBox);
            this.Controls.Add(this.rear3OvenScheduleGroupBox);
            this.Controls.Add(this.rear3InnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.rear3InnerDoorOpenPictureBox);
            this.Controls.Add(this.rear3InnerDoorClosedPictureBox);
            this.Controls.Add(this.rear3InnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.rear3InnerDoorButton);
            this.Controls.Add(this.rear3InnerDoorButtonLbl);
            this.Controls.Add(this.rear3OuterDoorButton);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.rear2PumpDownScheduleGroupBox);
            this.Controls.Add(this.rear2OvenScheduleGroupBox);
            this.Controls.Add(this.rear2InnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.rear2InnerDoorOpenPictureBox);
            this.Controls.Add(this.rear2InnerDoorClosedPictureBox);
            this.Controls.Add(this.rear2InnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.rear2InnerDoorButton);
            this.Controls.Add(this.rear2InnerDoorButtonLbl);
            this.Controls.Add(this.rear2OuterDoorButton);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.rear1PumpDownScheduleGroupBox);
            this.Controls.Add(this.rear1OvenScheduleGroupBox);
            this.Controls.Add(this.rear1InnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.rear1InnerDoorOpenPictureBox);
            this.Controls.Add(this.rear1InnerDoorClosedPictureBox);
            this.Controls.Add(this.rear1InnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.rear1InnerDoorButton);
            this.Controls.Add(this.rear1InnerDoorButtonLbl);
            this.Controls.Add(this.rear1OuterDoorButton);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.rightPumpDownScheduleGroupBox);
            this.Controls.Add(this.rightOvenScheduleGroupBox);
            this.Controls.Add(this.rightInnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.rightInnerDoorOpenPictureBox);
            this.Controls.Add(this.rightInnerDoorClosedPictureBox);
            this.Controls.Add(this.rightInnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.rightInnerDoorButton);
            this.Controls.Add(this.rightInnerDoorButtonLbl);
            this.Controls.Add(this.rightOuterDoorButton);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.leftPumpDownScheduleGroupBox);
            this.Controls.Add(this.leftOvenScheduleGroupBox);
            this.Controls.Add(this.leftInnerDoorClosedBottomBarPictureBox);
            this.Controls.Add(this.leftInnerDoorOpenPictureBox);
            this.Controls.Add(this.leftInnerDoorClosedPictureBox);
            this.Controls.Add(this.leftInnerDoorClosedTopBarPictureBox);
            this.Controls.Add(this.leftInnerDoorButton);
            this.Controls.Add(this.leftInnerDoorButtonLbl);
            this.Controls.Add(this.leftOuterDoorButton);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.evvoliaLogoPictureBox);
            this.Controls.Add(this.errorComboBox);
            this.Controls.Add(this.errors);
            this.Controls.Add(this.errorMessage);
            this.Controls.Add(this.message);
            this.Controls.Add(this.alarmPanel);
            this.Controls.Add(this.productionMoistureGroupBox);
            this.Controls.Add(this.dosingProgressBar);
            this.Controls.Add(this.heDosingProgressTextBox);
            this.Controls.Add(this.heDosingLabel);
            this.Controls.Add(this.heliumLevelCurrTextBox);
            this.Controls.Add(this.heliumLevelPercentMinLabel);
            this.Controls.Add(this.heliumLevelPercentLowLabel);
            this.Controls.Add(this.heliumLevelPercentMidLowLabel);
            this.Controls.Add(this.heliumLevelPercentMidHighLabel);
            this.Controls.Add(this.heliumLevelPercentHighLabel);
            this.Controls.Add(this.heliumLevelPercentMaxLabel);
            this.Controls.Add(this.heliumLevel);
            this.Controls.Add(this.heliumLevelLabel);
            this.Controls.Add(this.dosing2ProgressBar);
            this.Controls.Add(this.oxyDosingProgressTextBox);
            this.Controls.Add(this.oxyDosingLabel);
            this.Controls.Add(this.oxygenLevelCurrTextBox);
            this.Controls.Add(this.oxygenLevelMinLabel);
            this.Controls.Add(this.oxygenLevelLowLabel);
            this.Controls.Add(this.oxygenLevelMidLowLabel);
            this.Controls.Add(this.oxygenLevelMidHighLabel);
            this.Controls.Add(this.oxygenLevelHighLabel);
            this.Controls.Add(this.oxygenLevelMaxLabel);
            this.Controls.Add(this.oxygenLevel);
            this.Controls.Add(this.oxygenLevelLabel);
            this.Controls.Add(this.moistPurgingProgressBar);
            this.Controls.Add(this.moistureLevelCurrTextBox);
            this.Controls.Add(this.moistureLevelMinLabel);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.moistureLevelMaxLabel);
            this.Controls.Add(this.moistureLevel);
            this.Controls.Add(this.MoistureLevelLabel);
            this.Controls.Add(this.envPressureCurrTextBox);
            this.Controls.Add(this.envPressureMinLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.envPressureMaxLabel);
            this.Controls.Add(this.envPressureLevel);
            this.Controls.Add(this.label12);
            this.MaximizeBox = false;
            this.Name = "GloveboxStatusForm";
            this.Text = "AX5000 GLOVEBOX STATUS";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GloveboxStatusForm_Closing);
            this.Load += new System.EventHandler(this.GloveboxStatusForm_Load);
            this.productionMoistureGroupBox.ResumeLayout(false);
            this.productionMoistureGroupBox.PerformLayout();
            this.leftOvenScheduleGroupBox.ResumeLayout(false);
            this.leftOvenScheduleGroupBox.PerformLayout();
            this.leftPumpDownScheduleGroupBox.ResumeLayout(false);
            this.leftPumpDownScheduleGroupBox.PerformLayout();
            this.rightOvenScheduleGroupBox.ResumeLayout(false);
            this.rightOvenScheduleGroupBox.PerformLayout();
            this.rightPumpDownScheduleGroupBox.ResumeLayout(false);
            this.rightPumpDownScheduleGroupBox.PerformLayout();
            this.rear1OvenScheduleGroupBox.ResumeLayout(false);
            this.rear1OvenScheduleGroupBox.PerformLayout();
            this.rear1PumpDownScheduleGroupBox.ResumeLayout(false);
            this.rear1PumpDownScheduleGroupBox.PerformLayout();
            this.rear2OvenScheduleGroupBox.ResumeLayout(false);
            this.rear2OvenScheduleGroupBox.PerformLayout();
            this.rear2PumpDownScheduleGroupBox.ResumeLayout(false);
            this.rear2PumpDownScheduleGroupBox.PerformLayout();
            this.rear3OvenScheduleGroupBox.ResumeLayout(false);
            this.rear3OvenScheduleGroupBox.PerformLayout();
            this.rear3PumpDownScheduleGroupBox.ResumeLayout(false);
            this.rear3PumpDownScheduleGroupBox.PerformLayout();
            this.rear4OvenScheduleGroupBox.ResumeLayout(false);
            this.rear4OvenScheduleGroupBox.PerformLayout();
            this.rear4PumpDownScheduleGroupBox.ResumeLayout(false);
            this.rear4PumpDownScheduleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evvoliaLogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftInnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightInnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear1InnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear2InnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear3InnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedTopBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorOpenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rear4InnerDoorClosedBottomBarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemStatusTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// エラーメッセージ表示をクリアする
        /// </summary>
        private void resetErrMsg() {
            this.errorMessage.Text = string.Empty;
            this.errorMessage.Visible = false;
        }
        private void leftVacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.leftOven, leftVacTimer_Elapsed);
        }
        private void rightVacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rightOven, rightVacTimer_Elapsed);
        }
        private void rear1VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear1Oven, rear1VacTimer_Elapsed);
        }
        private void rear2VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear2Oven, rear2VacTimer_Elapsed);
        }
        private void rear3VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear3Oven, rear3VacTimer_Elapsed);
        }
        private void rear4VacTimer_Elapsed(object sender, ElapsedEventArgs e) {
            this.vacTimerElapsed(this.rear4Oven, rear4VacTimer_Elapsed);
        }
        private void alarmPanel_Resize(object sender, System.EventArgs e) {
            var width = this.alarmPanel.Width / this.alarmPanel.Controls.Count;

            var shortfall = this.alarmPanel.Width - (width * 4);
            var x = 0;
            for ( var o = 0; o < 4; o++ ) {
                if ( this.alarmPanel.Controls[o] is Button ) {
                    var btn = this.alarmPanel.Controls[o] as Button;
                    btn.Width = (o == 3) ? width - 1 + shortfall : width - 1;
                    btn.Location = new System.Drawing.Point(x, btn.Location.Y);
                    x += width;
                }
            }
        }
        /// <summary>
        /// スレッド連携の状態を確認する
        /// </summary>
        private void CheckIfDMCThreadIsRunning() {
            var isConnected = this.ioController.IsConnected;
        }
    }
}
