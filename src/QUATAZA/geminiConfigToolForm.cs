/*
 * Declares the state of one partial Windows Forms form. It holds connection and loading flags,
 * firmware and hardware version bytes, remembered interval values in minutes, string-ID buffers,
 * and a large set of tabs, panels, numeric pickers, check boxes, menus and timers. No method here
 * runs; the fields only fix types, default values and visibility. Every field except the constant
 * and the two static string-ID members belongs to a single form instance, while those two are
 * shared by all instances of the form. The control fields have no initializers, so each stays null
 * until assigned, and one Win32 function from user32 is imported.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Threading;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        #region Private Members
        /// <summary>
        /// A plain, non-volatile flag. Its explicit false initializer matches the value a bool
        /// field gets anyway, so removing it changes nothing.
        /// </summary>
        bool isListeningBluetoothEvent = false;
        /// <summary>
        /// Marked volatile so each read fetches the latest written value instead of one cached by
        /// the compiler or processor, which lets a loop on one thread notice a stop request set
        /// from another thread. Volatile orders single reads and writes but does not make a
        /// read-then-write sequence atomic, so a check-and-set on this flag can still interleave
        /// between threads.
        /// </summary>
        volatile bool _shouldStop;
        /// <summary>
        /// These flags, like every bool field here without an initializer, start false when the
        /// form is constructed.
        /// </summary>
        private bool UpdateFromDevice;
        private bool loading;
        private bool ProgOnceAlready;
        private bool gps_error_shown_once;
        private bool resetInputPageCall;
        /// <summary>
        /// Each version part is kept in its own byte, so each part is limited to 0 to 255. For
        /// example, major 2 and minor 15 are held as two separate bytes, 2 and 15, not as one
        /// combined number.
        /// </summary>
        private byte ARM_FW_Ver_Major;
        private byte ARM_FW_Ver_Minor;
        private byte ARM_FM_Ver_Patch;
        private byte ARM_FM_Ver_Release;
        /// <summary>
        /// These three parts follow the same one-byte rule, so none can exceed 255.
        /// </summary>
        private byte TI_FW_Ver_Major;
        private byte TI_FW_Ver_Minor;
        private byte TI_FW_Ver_RC;
        /// <summary>
        /// A single byte, so it holds 0 to 255.
        /// </summary>
        private byte HW_Version;
        /// <summary>
        /// An int, unlike the byte-sized version fields around it, so it is not held to the 0 to
        /// 255 range and can also be negative.
        /// </summary>
        private int HW_SKU_ID;
        /// <summary>
        /// A double can hold fractional readings that the two byte fields after it cannot; each of
        /// those bytes holds only 0 to 255.
        /// </summary>
        private double ADC_Response;
        private byte ADC_Response_High;
        private byte ADC_Response_Low;
        /// <summary>
        /// A byte counter, so it holds 0 to 255; an unchecked ++ at 255 wraps it back to 0 rather
        /// than throwing.
        /// </summary>
        private byte toolTimerCounter;
        /// <summary>
        /// Both ints start at 0 when the form is constructed.
        /// </summary>
        private int counter;
        private int timeIntervalArrayIndex;
        /// <summary>
        /// Unsigned 32-bit, so it holds 0 to 4,294,967,295. Values above int.MaxValue fit without
        /// turning negative, but assigning one to an int needs a cast.
        /// </summary>
        private UInt32 myESNVariable;
        private bool IsOldCOLRange; // boolen to hold for backwards compatibility
        private bool IsOldMotionDistance; // boolen to hold for backwards compatibility
        /// <summary>
        /// Enum fields start at the enum's zero value until assigned, whether or not the enum names
        /// a member with that value.
        /// </summary>
        private Mode_Of_Operation modeOfOperation;
        private Input1Type input1Type;
        private Input2Type input2Type;
        /// <summary>
        /// Being const, it is implicitly static and its value is copied into each use at compile
        /// time. Changing it therefore requires recompiling every assembly that reads it.
        /// </summary>
        const byte SMART_ONE_SOLAR_HARDWARE_VERSION = 4;
        /// <summary>
        /// Null until a thread object is created and assigned.
        /// </summary>
        System.Threading.Thread bluetoothScanThread;

        /// <summary>
        /// Decimal stores base-10 fractions exactly, so a value such as 0.5 or 1.25 minutes is held
        /// without binary rounding. Each of these six fields starts at 0.
        /// </summary>
        private decimal last_COL_At_Rest_time_in_minutes;
        private decimal last_COL_In_Motion_time_in_minutes;
        private decimal last_COL_Determination_time_in_minutes;
        private decimal last_COL_Interval_Inside_time_in_minutes;
        private decimal last_Regular_At_Rest_time_in_minutes;
        private decimal last_Regular_In_Motion_time_in_minutes;

        /// <summary>
        /// No initializer, so it is null until a message box instance is assigned.
        /// </summary>
        myMessageBox msgBox;

        #endregion

        #region Public variables
        public bool _areAnyQuataZa; // determined from unit model number
        public bool _areAnyGallaZoC; // determined from unit model number
        public bool readingConfigFromDevice; // false when loading file or by default, true when reading from device or connecting to device through serial port
        /// <summary>
        /// Public fields, so any other class in the program can read or change these flags
        /// directly, not only this form. Each one starts false.
        /// </summary>
        public bool fromRead;
        public bool saveDefaultStringId;
        public bool esnStatus;
        public bool sensorKey;
        public bool fromStringIDConfig;
        public bool switchIntervalMessage;
        /// <summary>
        /// Two separate flags; setting one does not affect the other.
        /// </summary>
        public bool errorFlaggedInMotLessThanUndState;
        public bool errorFlaggedInMotGrtThanAtRest;
        public bool engrVersion;
        /// <summary>
        /// A public decimal that starts at 0 until assigned.
        /// </summary>
        public decimal myGemFormTwoAxesDec;
        private int CENTERJ; //globaliser for the getMessagePos
        #endregion

        #region Variables
        /// <summary>
        /// Public and initialized, unlike most fields here, so a reader in another class gets a
        /// string object rather than null before any file name is set.
        /// </summary>
        public String fileName = string.Empty;
        /// <summary>
        /// These three have no access modifier, so they are private by default. All start false.
        /// </summary>
        bool drag = false;
        bool loadOrReset = false;
        bool successfullyExtractedData = false;
        /// <summary>
        /// Unsigned 16-bit, so it holds 0 to 65535. Assigning a larger int needs an explicit cast,
        /// which in an unchecked context keeps only the low 16 bits; for example, 65536 becomes 0.
        /// </summary>
        ushort tmpColSize;

        /// <summary>
        /// Static, so one ten-byte array is allocated when the type initializes and is shared by
        /// every form instance; a write from one form is seen by all. All ten bytes start at zero,
        /// and internal access lets any class in the same assembly reach it.
        /// </summary>
        internal static byte[] StringIdbyteArray = new byte[10];
        /// <summary>
        /// Static and shared like the array above, so reassigning it from any instance changes the
        /// value every instance sees. The default text has ten characters, the same count as the
        /// array's length.
        /// </summary>
        internal static string enteredStringID = "1234567890";
        /// <summary>
        /// These controls are public, so other classes can read and set them. The private labels
        /// and text controls in this block stay reachable only from this form.
        /// </summary>
        public CheckBox esnVerification;
        private Label esnVerficationLabel;
        private Label stringIDLabel;
        public RadioButton customCheckBox;
        public RadioButton defaultCheckBox;
        public RadioButton messageTrigger;     
        public Label inputTriggerStatus;
        private myNUD hysteresisNUD;
        public RadioButton transitionMessage;
        private Label useCustomLabel;
        private Label useDefaultLabel;
        private Label hysteresisLabel;
        private Label InputStatusTriggerLabel;
        private Label InputStatusFirmwareWarning;
        private Label hysteresisWarning;
        public TextBox customStringIDTextBox;
        private Button OKButton;
        #endregion

        #region Windows Form
        private System.ComponentModel.IContainer components;
        
        private TabControl mainTabControl;
        private TabPage locationMessagesTabPage;
        private TabPage motionSettingsTabPage;
        private TabPage inputSettingsTabPage;
        private TabPage optionsTabPage;
        private Button addButton;
        private Button clearButton;
        private Button removeButton;
        private Button viewConfigSummaryButton;
        private Button programButton;
        private Label minsLabel;
        private Label hoursLabel;
        private Label daysLabel;
        /// <summary>
        /// Fully qualified because both System.Windows.Forms and System.Threading are imported and
        /// each defines a Timer type. A bare Timer would therefore be ambiguous and fail to
        /// compile.
        /// </summary>
        private System.Windows.Forms.Timer TalteviaTimer;
        private Label motionTrackerInMotionLabel;
        private TabPage insideSquareTabPage;        
        private RadioButton timesOfDayMessageRadioButton;
        private RadioButton intervalMessageRadioButton; 
        private ListBox localTimeListBox;
        private ListBox GMTTimeListBox2;
        private Panel CPU_TimePanel;
        private GroupBox COL_RelAreaGroupBox;
        private Label distanceOutsideCOLSquareLabel;
        private Label insideCOLMinsLabel;
        private Label insideCOLHoursLabel;
        private Label insideCOLDaysLabel;
        private Label messageIntervalInsideCOLLabel;
        private ComboBox insideSquareDistanceComboBox;
        private Label statisticsIntervalLabel;
        private Label replaceBatteryIntervalLabel;
        private Label unitTurnedOnMessageLabel;
        private Label statisticsIntervalMinsLAbel;
        private Label replaceBattIntervalMinsLAbel;
        private Label statisticsIntervalHoursLAbel;
        private Label replaceBattIntervalHoursLAbel;
        private Label statisticsIntervalDaysLAbel;
        private Label replaceBattIntervalDaysLAbel;
        private GroupBox accumulateCountMessageGroupBox;
        private GroupBox inputMessageIntervalGroupBox;
        private GroupBox inputStateMessageGroupBox;
        private TabControl inputStateMessageTabControl;
        private TabPage inputStateMessageInput1TabPage;
        private TabPage inputStateMessageInput2TabPage;
        private TabControl accumulateCountMessageTabControl;
        private TabPage accumulateCountMessageInput1TabPage;
        private TabPage accumulateCountMessageInput2TabPage;
        private TabControl inputMessageIntervalTabControl;
        private TabPage inputMessageIntervalInput1TabPage;
        private TabPage inputMessageIntervalInput2TabPage;
        private Label accumCountIntervalMinsLabel;
        private Label accumCountIntervalHoursLabel;
        private Label accumCountIntervalDaysLabel;
        private Label input1StateLabel;
        private TabPage accumulateCountMessageVibTabPage;        
        private Button backButton;
        private Button nextButton;
        private Button refreshESNButton;
        private ListView firmwareESNListView;
        private ColumnHeader ESNColumnHeader;
        private ColumnHeader HWSKUIDHEADER;
        private ColumnHeader TIFWVersionColumnHeader;
        private GroupBox messageIntervalGroupBox;
        private CheckBox input1ChangeState_EnabledCheckBox;
        private Label input2StateLabel;
        private Label input1IntervalLabel;
        private Label input2IntervalLabel;
        private Label accumIntervalLabel;
        private Label input1AccumulateHoursLabel;
        private Label countEventsInput1Label;
        private Label accumHoursInput1Label;
        private Label sendAccumCountInput1Label;
        private Label accumCountVibrationLabel;
        private GroupBox motionSettingsGroupBox;
        private Label SOVHoursLabel;        
        private Label SOVDaysLabel;
        private Label SOVSecsLabel;        
        private Label insideCOLCheckRateLabel;
        private Label insideCOLUserConfiguration;
        private Label InMotionMinsLabel;
        private Label InMotionHoursLabel;
        private Label InMotionDaysLabel;
        private Label currentGMTTimeLabel;
        private Label currentLocalTimeLabel;
        private RadioButton input1OpensRadioButton;
        private RadioButton input1ClosesRadioButton;
        private CheckBox input1Interval_EnabledCheckBox;
        private RadioButton input1BothRadioButton;
        private CheckBox accumulateInput1CheckBox;
        private ComboBox input1SendMessage_ComboBox;
        private Panel input1Panel;
        private Panel input1SendMessagePanel;
        private RadioButton input1IntervalOpenedRadioButton;        
        private RadioButton input1IntervalClosedRadioButton;
        private Panel input2Panel;
        private RadioButton input2OpensRadioButton;
        private ComboBox input2SendMessage_ComboBox;
        private RadioButton input2ClosesRadioButton;
        private RadioButton input2BothRadioButton;
        private CheckBox input2ChangeState_EnabledCheckBox;
        private Panel input2SendMessagePanel;
        private RadioButton input2IntervalOpenedRadioButton;
        private RadioButton input2IntervalClosedRadioButton;
        private CheckBox input2Interval_EnabledCheckBox;
        private CheckBox accumulateInput2CheckBox;
        private Panel accumulateCountMessageInput1Panel;
        private RadioButton accumulateCountInput1OpenedRadioButton;
        private RadioButton accumulateCountInput1ClosedRadioButton;
        private Panel accumulateCountMessageInput2Panel;
        private RadioButton accumulateCountInput2OpenedRadioButton;
        private RadioButton accumulateCountInput2ClosedRadioButton;
        private CheckBox accumulateCountVibrationCheckBox;
        private Panel accumulateCountInput1SendPanel;
        private Panel accumulateCountInput2SendPanel;
        private Label sendAccumCountInput2Label;
        private Label countEventsInput2Label;
        private Label accumHoursInput2Label;
        private Panel accumulateCountVibrationSendPanel;
        private Label sendAccumCountVibrationLabel;
        private Label accumHoursVibrationLabel;
        private CheckBox statisticsIntervalCheckBox;
        private CheckBox replaceBatteryIntervalCheckBox;
        private Panel replaceBatteryIntervalPanel;
        private Panel statisticsIntervalPanel;
        private Label inputIntervalWhileMinsLabel;
        private Label InputIntervalLabel;        
        private Label inputIntervalWhileHoursLabel;
        private Label inputIntervalWhileDaysLabel;
        private CheckBox insideCOLIntervalEnabledCheckBox;
        private Panel insideCOLIntervalNumericPanel;
        private ColumnHeader COMSColumnHeader;
        private Panel accumCountMessageIntervalPanel;
        private CheckBox accumCountMessageIntervalCheckBox;
        private Panel accumulateCountMessageIntervalPanel;
        private Panel InputIntervalWhilePanel;
        /// <summary>
        /// Dialog fields that stay null until dialog objects are assigned.
        /// </summary>
        private OpenFileDialog geminiLoadFileDialog;
        private SaveFileDialog geminiSaveFileDialog;
        private GroupBox OptionsGroupBox;
        private Panel inMotionMessagePanel;
        private CheckBox inMotionMessageCheckBox;
        private TabPage modeOfOperationTabPage;
        private GroupBox modeOfOperationGroupBox;
        private Panel motionModePanel;
        private RadioButton wMotionReportingRadioButton;
        private RadioButton woMotionReportingRadioButton;
        private RadioButton trackingModeRadioButton;
        private RadioButton relocationModeRadioButton;
        private RadioButton changeOfLocationModeRadioButton;
        private PictureBox pictureBox1;        
        private Label dividerLabel;      
        private Panel geminiPanel;
        private Button redXButton;
        private Button questionMarkButton;
        private Button vibrationSettingsButton;
        private PictureBox pictureBox2;
        private Button vibeSensorSettingsButton2;
        private GroupBox leavingGeoRangeGroupBox;
        private Label inMotionOutsideHoursLAbel;
        private Label inMotionOutsideMinsLAbel;
        private Label inMotionOutsideDaysLAbel;
        private Panel relocationRecenteringMessagePanel;
        private CheckBox relocationAtRestMessageCheckBox;
        private Label COL_ReCenterMessageLabel;
        private Label messageIntervalOutsideCOLLabel;
        private Label SOVMinsLabel;
        private Panel changeOfLocationMessagePanel;
        private CheckBox outsideCOLAtRestIntervalCheckBox;
        private Label intervalOutsideCOLAtRestDaysLabel;
        private ListBox messageListBox;
        private Label input1CountEventsLabel;
        private CheckBox countInput1CheckBox;
        private Label input2CountEventsLabel;
        private Label input2AccumulateHoursLabel;
        private CheckBox countInput2CheckBox;
        private Button minimizeButton;
        private MenuStrip TalteviaMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newDefaultConfigurationToolStripMenuItem;
        private ToolStripMenuItem loadConfigurationToolStripMenuItem;
        private ToolStripMenuItem readConfigurationFromDeviceToolStripMenuItem;
        private ToolStripMenuItem saveConfigurationToolStripMenuItem;       
        private ToolStripMenuItem openProgrammingHistoryToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem deviceTestingToolStripMenuItem;
        private ToolStripMenuItem loadStatisticalInformationToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutTalteviaToolStripMenuItem;
        private ToolStripMenuItem fAQToolStripMenuItem;
        private ToolStripMenuItem testVibrationSensorSensitivityToolStripMenuItem;
        private Panel messagePanel;
        /// <summary>
        /// These three pickers split one time span into days, hours and minutes. For scale, 1 day,
        /// 2 hours and 30 minutes equal 1440 + 120 + 30 = 1590 minutes.
        /// </summary>
        private myNUD daysNUD;
        private myNUD minsNUD;
        private myNUD hoursNUD;
        private myNUD insideSquareDistanceNUD;
        private myNUD userconfigurationNUD;
        private myNUD intervalInsideCOLDaysNUD;
        private myNUD intervalInsideCOLMinsNUD;
        private myNUD intervalInsideCOLHoursNUD;
        private myNUD statisticsIntervalMinsNUD;
        private myNUD replaceBatteryIntervalMinsNUD;
        private myNUD statisticsIntervalHoursNUD;
        private myNUD replaceBatteryIntervalHoursNUD;
        private myNUD statisticsIntervalDaysNUD;
        private myNUD replaceBatteryIntervalDaysNUD;
        private myNUD accumulateCountMinsNUD;
        private myNUD accumulateCountHoursNUD;
        private myNUD accumulateCountDaysNUD;
        private myNUD input1AccumHoursNUD;
        private myNUD input1CountEventsNUD;
        /// <summary>
        /// Unlike the other myNUD groups here, this one also has a seconds picker.
        /// </summary>
        private myNUD COLDeterminationIntervalDaysNUD;
        private myNUD COLDeterminationIntervalMinsNUD;
        private myNUD COLDeterminationIntervalHoursNUD;
        private myNUD COLDeterminationIntervalSecsNUD;
        /// <summary>
        /// Days, hours and minutes pickers for another span, declared in minutes, hours, days
        /// order.
        /// </summary>
        private myNUD inMotionIntervalMinsNUD;
        private myNUD inMotionIntervalHoursNUD;
        private myNUD inMotionIntervalDaysNUD;
        private myNUD input2CountEventsNUD;
        private myNUD input2AccumHoursNUD;
        private myNUD vibrationAccumHoursNUD;
        private myNUD inputIntervalMinsNUD;
        private myNUD inputIntervalHoursNUD;
        private myNUD inputIntervalDaysNUD;
        /// <summary>
        /// Two more day, hour and minute picker sets follow, each with its own panel or labels.
        /// </summary>
        private myNUD intervalOutsideCOLInMotionMinsNUD;
        private myNUD intervalOutsideCOLInMotionDaysNUD;
        private myNUD intervalOutsideCOLInMotionHoursNUD;
        private Panel outsideCOLAtRestIntervalPanel;
        private myNUD intervalOutsideCOLAtRestMinsNUD;
        private Label atRestOutsideHoursLabel;
        private myNUD intervalOutsideCOLAtRestDaysNUD;
        private Label atRestOutsideMinsLabel;
        private myNUD intervalOutsideCOLAtRestHoursNUD;
        private Label atRestOutsideDaysLabel;
        /// <summary>
        /// A progress bar and an abort button declared next to each other, both null until
        /// assigned.
        /// </summary>
        private ProgressBar progressBar1;
        private Button abortSearchButton;
        /// <summary>
        /// Qualified for the same reason as TalteviaTimer. The Windows Forms timer is needed so Tick
        /// handlers can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer toolTipTimer;
        /// <summary>
        /// List boxes like this one hold items as objects, so whatever is added keeps its own type.
        /// </summary>
        private ListBox timeIntervalListBox;
        private Panel TimesOfDay_Panel;
        private RadioButton accumulationRB;
        private RadioButton locationRadioButton;
        private CheckBox TimeOfDay_CB;
        private Label AccumulateTimesOfDay_Label;
        private TabPage inputMessageIntervalVibTabPage;
        private Panel vibSendMessagePanel;
        private RadioButton vibIntervalSOLVRadioButton;
        private RadioButton vibIntervalSOVRadioButton;
        private CheckBox vibInterval_EnabledCheckBox;
        private Label label1;
        private TabPage inputStateMessageVibTabPage;
        private Label label2;
        private Panel vibPanel;
        private RadioButton vibExitsRadioButton;
        private ComboBox vibSendMessage_ComboBox;
        private RadioButton vibEntersRadioButton;
        private RadioButton vibBothRadioButton;
        private CheckBox vibChangeState_EnabledCheckBox;
        private Panel accumulateHoursRadioButtonPanel;
        private RadioButton accumulateCountVibSOLVRadioButton;
        private RadioButton accumulateCountVibSOVRadioButton;
        private Label label4;
        private Label label3;
        private Label label5;
        private ToolStripMenuItem productSpecificationToolStripMenuItem;
        private Button motDetectionSettingsButton;
        private ToolStripMenuItem test2ToolStripMenuItem;
        private ToolStripMenuItem mixedProductsWelcomeToolStripMenuItem;
        private ToolStripMenuItem quataZaToolStripMenuItem;
        private ToolStripMenuItem gallaZoCToolStripMenuItem;
        private ToolStripMenuItem quataZaToolStripMenuItem1;
        private ToolStripMenuItem gallaZoCToolStripMenuItem1;
        private ToolStripMenuItem gallaZoSolarToolStripMenuItem;
        private ToolStripMenuItem gallaZoSolarToolStripMenuItem1;
        private Panel panel1;
        private RadioButton bluetoothRadioButton;
        private RadioButton serialPortRadioButton;
        private Label connectByLabel;
        private Button dfuButton;
        private Label label6;
        /// <summary>
        /// Three independent check boxes; each keeps its own checked state.
        /// </summary>
        private CheckBox powerOnOffCheckbox;
        private CheckBox speedAndHeadingCheckbox;
        private CheckBox do_not_show;
        private ColumnHeader deviceStatus;
        private GroupBox InputContactGroup;
        private TabControl tabControlContact;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RadioButton wettedContactRadioButtonInput1;
        private RadioButton dryContactRadioButtonInput1;
        private RadioButton wettedContactRadioButtonInput2;
        private RadioButton dryContactRadioBoxInput2;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label label10;
        private GroupBox groupBox2;
        /// <summary>
        /// A second myNUD field distinct from hysteresisNUD; the two are separate fields, so
        /// assigning one does not assign the other.
        /// </summary>
        private myNUD hysteresisValue;
        private ToolStripMenuItem airFinderConfigurationToolStripMenuItem;
        private ToolStripMenuItem continousGPSMode;
        private Label label11;
        private CheckBox checkboxAirFinder;
        /// <summary>
        /// Public, unlike the neighbouring check boxes, so other classes can read or toggle it
        /// directly.
        /// </summary>
        public CheckBox checkBoxContinousGPSMode;
        private Label labelAirfinder;
        private Label labelContinousGps;
        private CheckBox checkBoxBeaconingEnabled;
        private Label bluetoothSensorLabel;
        private CheckBox bluetoothSensorCheckBox;
        private Label String_ID_Label;
        private Label String_ID_Value;
        private Label esnVerifyLabel;
        private CheckBox esnVerify;
        private CheckBox defaultStringIdCheckBox;
        private GroupBox groupBox5;
        private Label label7;
        private Label label12;
        /// <summary>
        /// Numeric picker of the shared myNUD type, like the interval pickers above.
        /// </summary>
        private myNUD beaconingIntervalNUD;
        private Label string_id_config;
        private CheckBox sensorKeyCheckBox;
        private Label sensorKeyLabel;
        private GroupBox groupBox6;
        private Label label14;
        private Label Input_Ch_Trigger;
        private ToolStripMenuItem hysteresisToolStripMenuItem;
        private Label label8;
        /// <summary>
        /// The last day, hour and minute picker set, grouped under its own panel with matching
        /// labels.
        /// </summary>
        private Panel healthCheckIntervalPanel;
        private myNUD healthCheckIntervalHoursNUD;
        private myNUD healthCheckIntervalDaysNUD;
        private myNUD healthCheckIntervalMinsNUD;
        private Label healthCheckIntervalMinsLAbel;
        private Label healthCheckIntervalDaysLAbel;
        private Label healthCheckIntervalHourLAbel;

        /// <summary>
        /// Imports DisableProcessWindowsGhosting from user32. Once called, Windows stops replacing
        /// this process's non-responding top-level windows with ghost windows for the rest of the
        /// process's life. The method is static extern with no body; the runtime binds it on first
        /// call, and a missing DLL or entry point surfaces as an exception at that call rather than
        /// at startup.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void DisableProcessWindowsGhosting();
        #endregion
    }
}
