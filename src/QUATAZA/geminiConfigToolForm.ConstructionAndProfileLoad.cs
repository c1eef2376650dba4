/*
 * Builds and runs part of a Windows Forms tool that configures tracking devices from binary
 * profiles. The constructor makes the working folders and log files. The message helpers show
 * centred boxes on the form's thread, and the field newMessageMessBox serves both as the thread
 * check and as the wait box. handleDragedFile reads a dragged profile into fileReadBuffer, picks
 * its length from the type byte, and checks the CRC and each parameter block. It then resets the
 * form, fills the parameter objects through updateParams and calls updateFormParametersFromDevice,
 * with loadOrReset held true meanwhile. mainTabControlIndexProcessing keeps the Back/Next buttons
 * and the vibration tab pages in step with the selected tab.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Management;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Security.Permissions;

using Bluetooth;

namespace QUATAZA {
	public partial class geminiConfigToolForm : Form {
		public bool readyToShowError = true;
		public bool latestRelease = true;
		public Dictionary<int, bool> fimwareListByESNSerial = new Dictionary<int, bool>();
		public bool isSelectedESNLatestFirmwareSerial = true;
		
		private BluetoothCommand bluetoothCommand = BluetoothCommand.getInstance();
		
		private byte esnRetry = 3; //GallaZoSolar helper to confirm the full ESN associated to a the selected string ID has been received.
        byte toolTimerDelaySecs = 4; // used to add a delay between retries for read and Open;
		myMessageBox toolMessageBox = new myMessageBox("This is the Toop Tip Window", "", false);
        /// <summary>
        /// newMessageMessBox is the wait box that handleDragedFile shows and hides, and its
        /// InvokeRequired decides whether the display helpers must marshal to the form's thread.
        /// </summary>
        myMessageBox newMessageMessBox = new myMessageBox("***", "*", true);
        myMessageBox myWhiteMessageBox = new myMessageBox("hello there; how are you?", "hello there", true);

		double insideCOLSquareMeters = 200;
		double insideCOLSquareKilometers = 0.2;
		double insideCOLSquareYards = 220;
		double insideCOLSquareMiles = 0.126;
		
		string days = "00";
		string hours = "00";
		string minutes = "00";

		string GMThours = "00";
		string GMTmins = "00";

        string previousUnits = "meters";

        Speed_And_Heading speedAndHeadingStatus = Speed_And_Heading.WithoutSpeedAndHeading;


        Power_On_Off powerOnOffCurrentOperation = Power_On_Off.PowerOff;


        ConnectivityType currentConnectivityOperationOnAirfinder = ConnectivityType.None;
        ConnectivityType currentConnectivityOperationOnBeaconing = ConnectivityType.None;
        ConnectivityType currentConnectivityOperartionOnBLESensor = ConnectivityType.None;
        
		/// <summary>
		/// handleDragedFile sets input and defaultStringIDEnabled when a Solar profile carries a
		/// custom string ID.
		/// </summary>
		string input = " ";
		bool defaultStringIDEnabled = true;

		bool firstTimeShown = true;
		private int LEFTJ = 1;

		cAccumCountParameters geminiAccumCountParameters = new cAccumCountParameters();
		cGeminiConfigParameters geminiOperationalConfigParameters = new cGeminiConfigParameters();
		cMotionCOLParameters geminiMotionCOLParameters = new cMotionCOLParameters();
		beaconingInterval beaconingIntervalParameters = new beaconingInterval();
		healthCheckInterval healthCheckIntervalParameters = new healthCheckInterval();
        cS1CMotionCOLParameters gallaZoCMotionCOLParameters = new cS1CMotionCOLParameters();
        cGallaZoCUserConfiguratioparameters cGallaZoCUserConfiguratioparameters = new cGallaZoCUserConfiguratioparameters();
        cGallaZoCInputTriggerparameters cGallaZoCInputTriggerparameters = new cGallaZoCInputTriggerparameters();


        cGallaZoCAccelerometerParameters gallaZoCAccelerometerParameters = new cGallaZoCAccelerometerParameters();
        cGallaZoSolarSensorKeyParameter gallazoSensorKeyParameter = new cGallaZoSolarSensorKeyParameter();

        cGallaZoSolarSpeedAndHeadingParameter gallaZoSolarSpeedAndHeadingParameter = new cGallaZoSolarSpeedAndHeadingParameter();
        cGallaZoSolarPowerOnOffParameter gallaZoSolarPowerOnOffParameter = new cGallaZoSolarPowerOnOffParameter();
        cGallaZoSolarESNVerificationParameter gallazoSolarESNParameters = new cGallaZoSolarESNVerificationParameter();
        gallaZoCGPSParameters gallaZoCGPSOnOffParameters = new gallaZoCGPSParameters();
        cGallaZoSolarBLEStringIdParameter bluetoothSensorStringID = new cGallaZoSolarBLEStringIdParameter();
	
		cAccumulateCountConfiguration myAccumConfig = new cAccumulateCountConfiguration();
        cOperationalConfiguration myOpConfig = new cOperationalConfiguration();
		cMotionCOLConfiguration myMotionConfig = new cMotionCOLConfiguration();
		s1sBeaconingIntervalConfig beaconingConfig = new s1sBeaconingIntervalConfig();
		s1sHealthCheckIntervalConfig healthCheckConfig  = new s1sHealthCheckIntervalConfig();
		cS1CMotionCOLConfiguration myS1CMotionConfig = new cS1CMotionCOLConfiguration();
		BLEStringIDConfiguration myblesensorstingid = new BLEStringIDConfiguration();
		ReservedBlock reservedBlock = new ReservedBlock();
        cGallaZoCAccelerometerConfiguration myAccelerometerConfig = new cGallaZoCAccelerometerConfiguration();

		/// <summary>
		/// Twelve slots, the same count as Interval1 to Interval12 that updateParams decodes.
		/// </summary>
		ushort[] timeIntervalArray = new ushort[12];
		cQueryStateResponse geminiQueryStateResponse = new cQueryStateResponse();

		byte[] setESNMessage = new byte[9];
		byte[] RXBuffer = new byte[50];
        /// <summary>
        /// 128 bytes is the longest record read: a gcfg6 Solar profile is one type byte plus 127.
        /// handleDragedFile resizes this buffer to each record's length, so after a load its Length
        /// is that record's length.
        /// </summary>
        byte[] fileReadBuffer = new byte[128];
        byte[] fileWriteBuffer = new byte[128];
		string[] GMT_TimesArray = new string[12];
		bool[] accum_loc_array = new bool[12];

		RichTextBox logErrorsRichTextBox = new RichTextBox();
		Point start_point = new Point(0, 0);
		/// <summary>
		/// Demand, called in the constructor, throws SecurityException if the caller lacks full
		/// access to this folder tree.
		/// </summary>
		FileIOPermission filePermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, Path.GetFullPath(@"C:/Taltevia"));
		GeneralLogWrite logWrite = GeneralLogWrite.getInstance();

        public geminiConfigToolForm() {
			InitializeComponent();

			// Static arrays are prepared before anything can report a comms error.
			sCOMSError.InstantiateArrays();

			if (!Directory.Exists(@"C:/Taltevia/Files/")) {
				Directory.CreateDirectory(@"C:/Taltevia/Files/");
			}
			if (!Directory.Exists(@"C:/Taltevia/Files/")) {
				Directory.CreateDirectory(@"C:/Taltevia/Files/");
			}

			// File.Create returns an open stream, and it is disposed at once so the empty file is
			// not left locked.
			if (!File.Exists(@"C:/Taltevia/Files/History.thist2")) {
				File.Create(@"C:/Taltevia/Files/History.thist2").Dispose();
			}
			if (!File.Exists(@"C:/Taltevia/Files/Error.log2")) {
				File.Create(@"C:/Taltevia/Files/Error.log2").Dispose();
			}
				
			// Runs after the folders and files exist, so a denied demand stops construction with
			// the files already in place.
			filePermission.Demand();
			AccumulateTimesOfDay_Label.Location = new System.Drawing.Point(304, 15);
        }
		
		/// <summary>
		/// Returns count spaces: 0 gives an empty string, and a negative count throws
		/// ArgumentOutOfRangeException from PadLeft.
		/// </summary>
		public static string Indent(int count)
		{
			return "".PadLeft(count);
		}

		private void ThreadProcSafe() {
			displayMessage("This text was set safely.", "title", CENTERJ);
		}

		/// <summary>
		/// Uses centred text when no alignment is given.
		/// </summary>
		public void displayMessage(string text, string title) {
			displayMessage(text, title, CENTERJ);
		}

		public void displayMessage(string text, string title, int myTextAlignment) {
			// A new box is built on each call, and this local hides the field of the same name,
			// which is used below only for the thread test.
			myMessageBox newMessageMessBox = new myMessageBox(text, title, true, myTextAlignment);
			
			// In the engineering build every message is also written to the general log.
			if (engrVersion){
					logWrite.generalLogWriting("Title " + title + " Text: " + text);
			}
			

			// From another thread the call is repeated on the form's thread with text and title,
			// and this call shows nothing itself.
			if (this.newMessageMessBox.InvokeRequired) {
				displayMessageCallback d = new displayMessageCallback(displayMessage);
				this.Invoke(d, new object[] { text, title });
			} else {

		        // Centres the box over the form: a form at X=100 and 800 wide with a 300-wide box
		        // gives X = 100 + (800-300)/2 = 350.
		        newMessageMessBox.Location = new System.Drawing.Point(this.Location.X + (this.Width - newMessageMessBox.Width) / 2, this.Location.Y + (this.Height - newMessageMessBox.Height) / 2);
		        newMessageMessBox.StartPosition = FormStartPosition.Manual;
                // The title goes to the form's own caption, and the box's label gets the text.
                this.Text = title;
                newMessageMessBox.myMessageBoxLabel.Text = text;
                newMessageMessBox.Show();
                newMessageMessBox.Activate();
                newMessageMessBox.Refresh();
		    }
		}

		/// <summary>
		/// Returns the box it shows so the caller can close it later through hideMessageBox.
		/// </summary>
		public myMessageBox displayMessageToHide(string text, string title, int myTextAlignment) {
			myMessageBox newMessageMessBox = new myMessageBox(text, title, false, myTextAlignment);

			if (engrVersion){
					logWrite.generalLogWriting("title " + title + " Text: " + text);
			}

			// From another thread the box is made and shown on the form's thread, and that box is
			// returned.
			if (this.newMessageMessBox.InvokeRequired) {
				return (myMessageBox)this.Invoke(new Func<string, string, int, myMessageBox>(displayMessageToHide), text, title, myTextAlignment);
			} else {

		        newMessageMessBox.Location = new System.Drawing.Point(this.Location.X + (this.Width - newMessageMessBox.Width) / 2, this.Location.Y + (this.Height - newMessageMessBox.Height) / 2);
		        newMessageMessBox.StartPosition = FormStartPosition.Manual;
                this.Text = title;
                newMessageMessBox.myMessageBoxLabel.Text = text;
                newMessageMessBox.Show();
                newMessageMessBox.Activate();
                newMessageMessBox.Refresh();
		    }
			return newMessageMessBox;
		}

		public void hideMessageBox(myMessageBox newMessageMessBox) {
			// Dispose runs on the box's own thread through Invoke, so this may be called from any
			// thread while the box still has a window handle.
			newMessageMessBox.Invoke(new Action(() => {
				newMessageMessBox.Dispose();
			}));
		}

		public Mode_Of_Operation getModeOfOperation() {
			return modeOfOperation;
		}

		private void distVincenty(double lat1, double lon1, double lat2, double lon2, out double distance) {
			distance = 0;
		}

		/// <summary>
		/// Adds the local UTC offset in minutes to a minute-of-day value and wraps the sum into 0
		/// to 1439, writing it back through the ref.
		/// </summary>
		private void GMT_Calc2(ref ushort OldTime) {
			// A ushort plus an int gives an int, so a negative sum is possible here before the
			// wrap.
			decimal newTime = Convert.ToDecimal(OldTime + (TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Minutes + TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours * 60));
			// One wrap is enough because offsets stay well under a day: 1380 (23:00) at +2 h gives
			// 1500, which becomes 60; 120 at -5 h gives -180, which becomes 1260.
			if (newTime >= 1440) {
				newTime -= 1440;
			} else if (newTime < 0) {
				newTime += 1440;
			}
			OldTime = Convert.ToUInt16(newTime);
		}

		private void GMT_ModeChanged() {
			// Clearing the list sets timeIntervalArrayIndex back to 0 (the count after the clear)
			// and enables Add again.
			timeIntervalListBox.Items.Clear();
			timeIntervalListBox.Refresh();
			timeIntervalArrayIndex = timeIntervalListBox.Items.Count;
			addButton.Enabled = true;
		}

		public string myGemFormVibSensorMotion = "12";
		public string myGemFormS1CMotion="4";        									

		/// <summary>
		/// 2.8 is also kept as its integer part 2 and its decimal digit 8, the same int/dec split
		/// that bytes 88 to 91 of a profile use.
		/// </summary>
		public decimal myGemFormOneAxis = 2.8M;
		public decimal myGemFormOneAxisInt = 2;
		public decimal myGemFormOneAxisDec = 8;

		public decimal myGemFormTwoAxes=2;
		public decimal myGemFormTwoAxesInt=2;
		public decimal myGemFormLackingVibMotion=5;
		public decimal myGemFormVibMotion = 5;

		string mixedProductAlertTextRead = "Configuration settings were requested for a QuataZa.\nFACTORY DEFAULT accelerometer settings for GallaZoC will be loaded onto form.\nPlease verify desired accelerometer settings before programming devices.";
		string mixedProductAlertTextOpen = "Configuration file returned FACTORY DEFAULT accelerometer settings   \n for GallaZoC; they have been loaded onto form.\nPlease verify desired accelerometer settings before programming devices.";
		string mixedProductsWithMotion = "Configuration settings were requested from chosen device.\nBoth GallaZo Bs and GallaZo Cs/Solars were detected.\nFACTORY DEFAULT vibration detection settings for alternate device will be loaded onto form.\nIf using motion, please verify desired motion detection settings before programming devices.";
		string mixedProductsWithMotionTitle = "Mixed Products Alert";

		/// <summary>
		/// The Indent calls use welcomeHeadingIndent and welcomeStepIndent as initial values, so
		/// the step list sits to the right of the heading.
		/// </summary>
		string mixedProductAlertTextWelcome = "The GallaZo Configuration Software has been updated to handle using GallaZo Bs,\n GallaZo Cs and GallaZo Solars for programming.\nThis software can also read the configuration from a GallaZo B for use in programming a \nGallaZo C. \n\n" +
			Indent(welcomeHeadingIndent) + "To use a GallaZo B Configuration, please perform the following steps:\n\n" +
			Indent(welcomeStepIndent) + "1.  Read the Configuration from the GallaZo B and save it to the new \n" +
			Indent(welcomeStepIndent +6) + "compatible format. (.gcfg6)\n"+
			Indent(welcomeStepIndent) + "2.  Save the Configuration File for later use. \n"+
			Indent(welcomeStepIndent) + "3.  Program all devices as needed.";
		
		/// <summary>
		/// Loads a dragged configuration profile into the form. The first byte picks the device
		/// type and record length, a 24-bit CRC guards the whole record, and each parameter block
		/// is range-checked before anything reaches the form. loadOrReset is forced true while the
		/// form is filled and put back at the end. Every early return hides the wait box and leaves
		/// the form as it was.
		/// </summary>
		private void handleDragedFile(string fileName) {
			// Saved here and restored at the end, because loadOrReset is forced true while the
			// form is filled.
			bool loadOrResetHolder = this.loadOrReset;

			string gcfgVersionValue = "";

			// EndsWith is case-sensitive, so a name ending in ".GCFG6" leaves the version empty,
			// and a Solar record then fails the type check.
			if (fileName.EndsWith(".gcfg5"))
			{
				gcfgVersionValue = "gcfg5";
			}
			else if (fileName.EndsWith(".gcfg6"))
			{
				gcfgVersionValue = "gcfg6";
			}

			// Both the stream and the reader are disposed before the checks run, so a refused
			// profile leaves the file closed.
			using (FileStream stream = File.OpenRead(fileName)) {
				using (BinaryReader reader = new BinaryReader(stream)) {
					// The type byte decides how many payload bytes follow, and the buffer is
					// resized to 1 + payload so the CRC check below covers exactly one record. For
					// an unknown type, or a Solar file whose name ends in neither .gcfg5 nor
					// .gcfg6, the buffer keeps its earlier size, cleared, and is refused below.
					Array.Clear(fileReadBuffer, 0, fileReadBuffer.Length);
					switch (stream.ReadByte()) {
						case 170: // QuataZa s1bCodeLength = 66
							Array.Resize(ref fileReadBuffer, 1 + 66);
							fileReadBuffer[0] = 170;
							// A short file makes Read return fewer bytes; the tail stays zero from
							// the clear, and the CRC check then judges the record as it is.
							stream.Read(fileReadBuffer, 1, 66);
							break;
						case 171: // GallaZoC s1cCodeLength = 94
							Array.Resize(ref fileReadBuffer, 1 + 94);
							fileReadBuffer[0] = 171;
							stream.Read(fileReadBuffer, 1, 94);
							break;
						case 172: // GallaZoSolar s1sCodeLength = 112
							if (gcfgVersionValue == "gcfg5")
							{
								Array.Resize(ref fileReadBuffer, 1 + 112);
								fileReadBuffer[0] = 172;
								stream.Read(fileReadBuffer, 1, 112);
							} else if (gcfgVersionValue=="gcfg6")
							{
								// A gcfg6 Solar record fills the 128 bytes that fileReadBuffer
								// starts with.
								Array.Resize(ref fileReadBuffer, 1 + 127);
								fileReadBuffer[0] = 172;
								stream.Read(fileReadBuffer, 1, 127);
							}
							break;
						default:
							// unknown device type
							break;
					};
				};
			};

			// The wait box is shown before any check; the success path also hides it at the end.
			newMessageMessBox.Location = new System.Drawing.Point(this.Location.X + (this.Width - newMessageMessBox.Width) / 2, this.Location.Y + (this.Height - newMessageMessBox.Height) / 2);
			newMessageMessBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            newMessageMessBox.myMessageBoxLabel.Text = "Unit loading Configuration from file.\nPlease wait until operation is complete.";
			newMessageMessBox.Show();	
			newMessageMessBox.Activate();
			newMessageMessBox.Refresh();
			System.Threading.Thread.Sleep(100);

			// && binds tighter than ||, so the record is refused when its type byte is none of
			// 170, 171, 172, or when the CRC over the whole resized buffer fails.
			if (fileReadBuffer[0] != 171 && fileReadBuffer[0] != 170 && fileReadBuffer[0] != 172 || !CRCFunctions.Check24CRC(fileReadBuffer, fileReadBuffer.Length))
            {
				this.displayMessage("Configuration file\nhas been incorrectly modified\nand/or damaged or the profile was built for different ESN Range", "Error 101");
				newMessageMessBox.Hide();	
				this.Refresh();
				return;
			}

			// Bytes 1 to 36 are the operational block: 8 single bytes plus 14 two-byte values, 8 +
			// 14×2 = 36, matching updateParams.
			byte[] parameterByte = new byte[36];
			Array.ConstrainedCopy(fileReadBuffer, 1, parameterByte, 0, parameterByte.Length);  // check the first 36 bytes
			if (!parameterChecking(parameterByte, "OpConfig")) {
				this.displayMessage("Configuration file\nhas invalid parameters", "Error");
				newMessageMessBox.Hide();
				this.Refresh();
				return;
			}
			Array.Resize(ref parameterByte, 27);  // resize it to 27 bytes for Motion
			Array.ConstrainedCopy(fileReadBuffer, 37, parameterByte, 0, parameterByte.Length);
			Array.Resize(ref parameterByte, 27);
			// The Motion checks below see the 27 bytes starting at offset 54.
			Array.ConstrainedCopy(fileReadBuffer, 54, parameterByte, 0, parameterByte.Length);

			// The mixed-products alert shows only when this block passes and both product flags
			// are set; loading still goes on.
			if (parameterChecking(parameterByte, "Motion") && (_areAnyQuataZa == true && _areAnyGallaZoC == true)) { this.displayMessage(mixedProductsWithMotion, mixedProductsWithMotionTitle); }
			
			if (!parameterChecking(parameterByte, "Motion")) {
				this.displayMessage("Configuration file\nhas invalid parameters", "Error");
				newMessageMessBox.Hide();	
				this.Refresh();
				return;
			}

            // A QuataZa record carries a 10-byte accumulate/count block (71-80). C and Solar
            // records carry 17 (71-87), which adds the time-of-day message types and the vibration
            // input setup.
            if (fileReadBuffer[0] == 170) {
				// A QuataZa accumulate/count block is three 2-byte modulos, two count bytes and a
				// 2-byte rate: 6 + 2 + 2 = 10 bytes, 71 to 80.
				Array.Resize(ref parameterByte, 10);
				Array.ConstrainedCopy(fileReadBuffer, 71, parameterByte, 0, parameterByte.Length);
				if (!parameterChecking(parameterByte, "Accum/Count")) {
					this.displayMessage("Configuration file\nhas invalid parameters", "Error");
					newMessageMessBox.Hide();	
					this.Refresh();
					return;
				}

				// The seven fields that only C and Solar records carry are zeroed for a QuataZa
				// record.
				geminiAccumCountParameters.MessageTypeToD01 = 0;
				geminiAccumCountParameters.MessageTypeToD23 = 0;
				geminiAccumCountParameters.MessageTypeToD45 = 0;
				geminiAccumCountParameters.MessageTypeToD67 = 0;
				geminiAccumCountParameters.MessageTypeToD89 = 0;
				geminiAccumCountParameters.MessageTypeToD1011 = 0;
                geminiAccumCountParameters.VibInputSetup = 0;

            } else {
				// The extra seven bytes, 81 to 87, are the six time-of-day message types and the
				// vibration input setup.
				Array.Resize(ref parameterByte, 17); // s1c or s1s
				Array.ConstrainedCopy(fileReadBuffer, 71, parameterByte, 0, parameterByte.Length);
				if (!parameterChecking(parameterByte, "Accum/Count")) {
					MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					newMessageMessBox.Hide();	
					this.Refresh();
					return;
				}

            }

            Array.Resize(ref parameterByte, 4);

			// Bytes 88 to 91 are the one-axis and two-axes thresholds, each as an integer byte
			// then a decimal byte.
			Array.ConstrainedCopy(fileReadBuffer, 88, parameterByte, 0, parameterByte.Length);
			if (!parameterChecking(parameterByte, "Accelerometer")) {
				MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				newMessageMessBox.Hide();	
				this.Refresh();
				return;
				
			}
			
			// Only a Solar record has its speed-and-heading byte, 104, checked.
			if (fileReadBuffer[0] == 172) {

				Array.Resize(ref parameterByte, 1);
				Array.Clear(parameterByte, 0, parameterByte.Length);

				Array.ConstrainedCopy(fileReadBuffer, 104, parameterByte, 0, parameterByte.Length);
				if (!parameterChecking(parameterByte, "SpeedAndHeading")) {
					MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					newMessageMessBox.Hide();	
					this.Refresh();
					return;
				}
			}

			// The form is reset and switched to tracking mode before the options below are set:
			// both clear them, and updateFormParametersFromDevice does not set them again.
			loadOrReset = true;
			resetFormParameters();

			trackingModeRadioButton.Checked = true;
			trackingModeRadioButton_Click(this, EventArgs.Empty);

			if (fileReadBuffer[0] == 172 && (gcfgVersionValue == "gcfg5" || gcfgVersionValue == "gcfg6")) {

				// The string ID block is 12 bytes from 92: byte 92 is the mode, byte 93 the text
				// length, and the UTF-8 text starts at 94.
				Array.Resize(ref parameterByte, 12);
				Array.ConstrainedCopy(fileReadBuffer, 92, parameterByte, 0, parameterByte.Length);

				// A length byte of 0 gives an empty string.
				Byte[] tempString = new Byte[parameterByte[1]];
				Array.ConstrainedCopy(parameterByte, 2, tempString, 0, tempString.Length);

				string string_id_copy = System.Text.Encoding.UTF8.GetString(tempString);

				String_ID_Label.Enabled = true;
				String_ID_Value.Visible = true;
				String_ID_Value.Enabled = true;

				// Mode 0 loads the custom text, and 1 selects the ESN default; any other value
				// leaves the string controls enabled with their reset text.
				if (parameterByte[0] == 0)
				{
					String_ID_Value.Text = string_id_copy;
					defaultStringIDEnabled = false;
					input = string_id_copy;

				}
				else if (parameterByte[0] == 1)
				{
					String_ID_Value.Text = "Default value:ESN";
					defaultStringIdCheckBox.Checked = true;
					defaultStringIDEnabled = true;
				}

				// Byte 106 turns ESN verification on only when it is 1.
				Array.Resize(ref parameterByte, 1);
				Array.ConstrainedCopy(fileReadBuffer, 106, parameterByte, 0, parameterByte.Length);
				if (parameterByte[0] == 1) {

					esnVerifyLabel.Enabled = true;
					esnVerify.Enabled = true;
					esnVerify.Checked = true;
				}

				// Byte 108 works the other way: 0 turns the sensor key option on.
				Array.Resize(ref parameterByte, 1);
				Array.ConstrainedCopy(fileReadBuffer, 108, parameterByte, 0, parameterByte.Length);
				if (parameterByte[0] == 0) {

					sensorKeyLabel.Enabled = true;
					sensorKeyCheckBox.Enabled = true;
					sensorKeyCheckBox.Checked = true;
				}
			}

            if (fileReadBuffer[0] == 172 && gcfgVersionValue == "gcfg5"){

                 // For gcfg5 the beaconing controls are enabled only when byte 107 is 1.
                 Array.Resize(ref parameterByte, 1);
                 Array.ConstrainedCopy(fileReadBuffer, 107, parameterByte, 0, parameterByte.Length);
                 if (parameterByte[0] == 1)
                 {
                     groupBox5.Enabled = true;
                     label7.Enabled = true;
                     beaconingIntervalNUD.Value = parameterByte[0];
                     label12.Enabled = true;
                 }
             }

            // Assigning a value outside the NumericUpDown's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so byte 107 must lie within the control's range.
            if (fileReadBuffer[0] == 172 && gcfgVersionValue == "gcfg6")
            {
                 // Byte 107 is the beaconing interval, read as the menu load reads it.
                 beaconingIntervalNUD.Value = fileReadBuffer[107];
                 // Byte 110 is the input trigger: 1 selects message trigger, and any other value
                 // selects transition; both radio buttons are set so neither keeps its earlier
                 // state.
                 Array.Resize(ref parameterByte, 1);
                 Array.ConstrainedCopy(fileReadBuffer, 110, parameterByte, 0, parameterByte.Length);
                 cGallaZoCInputTriggerparameters.InputMessage = parameterByte[0];
                    if (parameterByte[0] == 1)
                    {
                        messageTrigger.Checked = true;
                        transitionMessage.Checked = false;
                    }else
                    {
                        transitionMessage.Checked = true;
                        messageTrigger.Checked = false;
                    }
                 }

            // updateParams gets a copy of the whole record, and the record's length decides which
            // Solar fields it decodes.
            updateParams((byte[])fileReadBuffer.Clone());

			mainTabControl.SelectedIndex = 0;
			// The first tab is selected before the form is updated from the decoded parameters.
			updateFormParametersFromDevice(myESNVariable);
			

			// The COL range warning applies only in Reduced or Theft mode.
			if (IsOldCOLRange)
			{
				if (modeOfOperation == Mode_Of_Operation.Reduced || modeOfOperation == Mode_Of_Operation.Theft)
				{
					
                        MessageBox.Show("Change of Location Range of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				}
			}			 
			if (IsOldMotionDistance)
			{
				
                    MessageBox.Show("Motion Distance of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			newMessageMessBox.Hide();	
			this.Refresh();
			// Both flags are cleared so the next load starts with them false.
			IsOldCOLRange = false;
			IsOldMotionDistance = false;
			loadOrReset = loadOrResetHolder;
		}

		/// <summary>
		/// Decodes a profile record at fixed offsets into the parameter objects; each two-byte
		/// value is big-endian, high byte first.
		/// </summary>
		private void updateParams(byte[] passedArray) {

			geminiOperationalConfigParameters.Channel_Interval = passedArray[1];	
			geminiOperationalConfigParameters.NumTries = passedArray[2];
			geminiOperationalConfigParameters.MinInterval = passedArray[3];
			geminiOperationalConfigParameters.MaxInterval = passedArray[4];
			geminiOperationalConfigParameters.Dither = passedArray[5];
			geminiOperationalConfigParameters.Hysteresis = passedArray[6];
			geminiOperationalConfigParameters.Input1Setup = passedArray[7];
			geminiOperationalConfigParameters.Input2Setup = passedArray[8];
			// For example bytes 0x01 and 0x2C give (1 << 8) + 44 = 300, and 0xFF 0xFF gives 65535,
			// the largest ushort.
			geminiOperationalConfigParameters.ContactNotNormalInterval = (ushort)((passedArray[9] << 8) + passedArray[10]);
			geminiOperationalConfigParameters.DelayToStart = (ushort)((passedArray[11] << 8) + passedArray[12]);
			geminiOperationalConfigParameters.Interval1 = (ushort)((passedArray[13] << 8) + passedArray[14]);
			geminiOperationalConfigParameters.Interval2 = (ushort)((passedArray[15] << 8) + passedArray[16]);
			geminiOperationalConfigParameters.Interval3 = (ushort)((passedArray[17] << 8) + passedArray[18]);
			geminiOperationalConfigParameters.Interval4 = (ushort)((passedArray[19] << 8) + passedArray[20]);
			geminiOperationalConfigParameters.Interval5 = (ushort)((passedArray[21] << 8) + passedArray[22]);
			geminiOperationalConfigParameters.Interval6 = (ushort)((passedArray[23] << 8) + passedArray[24]);
			geminiOperationalConfigParameters.Interval7 = (ushort)((passedArray[25] << 8) + passedArray[26]);
			geminiOperationalConfigParameters.Interval8 = (ushort)((passedArray[27] << 8) + passedArray[28]);
			geminiOperationalConfigParameters.Interval9 = (ushort)((passedArray[29] << 8) + passedArray[30]);
			geminiOperationalConfigParameters.Interval10 = (ushort)((passedArray[31] << 8) + passedArray[32]);
			geminiOperationalConfigParameters.Interval11 = (ushort)((passedArray[33] << 8) + passedArray[34]);
			geminiOperationalConfigParameters.Interval12 = (ushort)((passedArray[35] << 8) + passedArray[36]);	


			geminiMotionCOLParameters.InMotionInterval = (ushort)((passedArray[37] << 8) + passedArray[38]);
			geminiMotionCOLParameters.StatisticsInterval = (ushort)((passedArray[39] << 8) + passedArray[40]);
			geminiMotionCOLParameters.ReplaceBatteryInterval = (ushort)((passedArray[41] << 8) + passedArray[42]);
			geminiMotionCOLParameters.InCOLSOLVInterval = (ushort)((passedArray[43] << 8) + passedArray[44]);
			geminiMotionCOLParameters.InCOLSOVInterval = (ushort)((passedArray[45] << 8) + passedArray[46]);
			geminiMotionCOLParameters.MotionBitFlags = passedArray[47];
			geminiMotionCOLParameters.Attack = passedArray[48];
			geminiMotionCOLParameters.Decay = passedArray[49];
			geminiMotionCOLParameters.MotionSquareSize = passedArray[50];
			geminiMotionCOLParameters.COLSquareSize = (ushort)((passedArray[51] << 8) + passedArray[52]);
			geminiMotionCOLParameters.TXTimesHighPriority = passedArray[53];

			// The GallaZoC motion block (54-70) mirrors the QuataZa block (37-53) field for
			// field, apart from the bit flags field.
			gallaZoCMotionCOLParameters.InMotionInterval = (ushort)((passedArray[54] << 8) + passedArray[55]);
			gallaZoCMotionCOLParameters.StatisticsInterval = (ushort)((passedArray[56] << 8) + passedArray[57]);
			gallaZoCMotionCOLParameters.ReplaceBatteryInterval = (ushort)((passedArray[58] << 8) + passedArray[59]);
			gallaZoCMotionCOLParameters.InCOLSOLVInterval = (ushort)((passedArray[60] << 8) + passedArray[61]);
			gallaZoCMotionCOLParameters.InCOLSOVInterval = (ushort)((passedArray[62] << 8) + passedArray[63]);
			gallaZoCMotionCOLParameters.MotionBitFlagsC = passedArray[64];
			gallaZoCMotionCOLParameters.Attack = passedArray[65];
			gallaZoCMotionCOLParameters.Decay = passedArray[66];
			gallaZoCMotionCOLParameters.MotionSquareSize = passedArray[67];
			gallaZoCMotionCOLParameters.COLSquareSize = (ushort)((passedArray[68] << 8) + passedArray[69]);
			gallaZoCMotionCOLParameters.TXTimesHighPriority = passedArray[70];

 

			geminiAccumCountParameters.Contact1AccumModulo = (ushort)((passedArray[71] << 8) + passedArray[72]);
			geminiAccumCountParameters.Contact2AccumModulo = (ushort)((passedArray[73] << 8) + passedArray[74]);
			geminiAccumCountParameters.VibrationAccumModulo = (ushort)((passedArray[75] << 8) + passedArray[76]);
			geminiAccumCountParameters.Contact1CountModulo = passedArray[77];
			geminiAccumCountParameters.Contact2CountModulo = passedArray[78];
			geminiAccumCountParameters.AccumTXRate = (ushort)((passedArray[79] << 8) + passedArray[80]);

			// The else branch zeroes the time-of-day message types and the vibration input setup.
			if (passedArray.Length > 80) {
				geminiAccumCountParameters.MessageTypeToD01 = passedArray[81];
				geminiAccumCountParameters.MessageTypeToD23 = passedArray[82];
				geminiAccumCountParameters.MessageTypeToD45 = passedArray[83];
				geminiAccumCountParameters.MessageTypeToD67 = passedArray[84];
				geminiAccumCountParameters.MessageTypeToD89 = passedArray[85];
				geminiAccumCountParameters.MessageTypeToD1011 = passedArray[86];
                geminiAccumCountParameters.VibInputSetup = passedArray[87];
            } else {
				geminiAccumCountParameters.MessageTypeToD01 = 0;
				geminiAccumCountParameters.MessageTypeToD23 = 0;
				geminiAccumCountParameters.MessageTypeToD45 = 0;
				geminiAccumCountParameters.MessageTypeToD67 = 0;
				geminiAccumCountParameters.MessageTypeToD89 = 0;
				geminiAccumCountParameters.MessageTypeToD1011 = 0;
                geminiAccumCountParameters.VibInputSetup = 0;
            }

			gallaZoCAccelerometerParameters.OneAxisInt = passedArray[88];
			gallaZoCAccelerometerParameters.OneAxisDec = passedArray[89];

			gallaZoCAccelerometerParameters.TwoAxesInt = passedArray[90];
			gallaZoCAccelerometerParameters.TwoAxesDec = passedArray[91];

			// Records longer than 107 bytes carry the Solar speed-and-heading, power, ESN and
			// beaconing bytes at 104 to 107.
			if (passedArray.Length > 107) {
				gallaZoSolarSpeedAndHeadingParameter.Enabled = passedArray[104];
				gallaZoSolarPowerOnOffParameter.Enabled = passedArray[105];

				gallazoSolarESNParameters.Enabled = passedArray[106];

				beaconingIntervalParameters.beaconingIntervalhex = passedArray[107];
			}

			// 113 is a gcfg5 Solar record (1 + 112) and 128 a gcfg6 one (1 + 127).
			if (passedArray.Length == 113) {

				gallaZoSolarSpeedAndHeadingParameter.Enabled = passedArray[104];
				gallaZoSolarPowerOnOffParameter.Enabled = passedArray[105];
				gallazoSolarESNParameters.Enabled = passedArray[106];
				beaconingIntervalParameters.beaconingIntervalhex = passedArray[107];
			} else if (passedArray.Length == 128)
            {
				gallaZoSolarSpeedAndHeadingParameter.Enabled = passedArray[104];
				gallaZoSolarPowerOnOffParameter.Enabled = passedArray[105];
				gallazoSolarESNParameters.Enabled = passedArray[106];
				beaconingIntervalParameters.beaconingIntervalhex = passedArray[107];
				// Only the 128-byte record carries the health-check interval, in bytes 111 and
				// 112.
				healthCheckIntervalParameters.healthCheckIntervalhex = (ushort)((passedArray[111] << 8) + passedArray[112 ]);
			}			
			
		}

        private void mainTabControlIndexProcessing()
        {

            int newIndex = mainTabControl.SelectedIndex;

            // A selected index of -1 also lands here; with five tabs, index 4 enables Back and
            // disables Next.
            if (newIndex <= 0)
            {
                backButton.Enabled = false;
                nextButton.Enabled = true;
            }
            else if (newIndex > 0 && newIndex < mainTabControl.TabCount - 1)
            {
                backButton.Enabled = true;
                nextButton.Enabled = true;
            }
            else if (newIndex == mainTabControl.TabCount - 1)
            {
                backButton.Enabled = true;
                nextButton.Enabled = false;
            }
			
			// When the motion or inside-square tab is present, the three vibration tab pages are
			// restored together, and only the accumulate control's page is tested, so the three
			// are treated as one group.
			if (this.mainTabControl.TabPages.Contains(this.motionSettingsTabPage) || this.mainTabControl.TabPages.Contains(this.insideSquareTabPage))
			{
				if (this.accumulateCountMessageTabControl.TabPages.Contains(this.accumulateCountMessageVibTabPage))
				{
					
				}
				else
				{
					// Insert at 2 needs each tab control to hold at least two pages already, or it
					// throws ArgumentOutOfRangeException.
					this.inputStateMessageTabControl.TabPages.Insert(2, this.inputStateMessageVibTabPage);
					this.inputMessageIntervalTabControl.TabPages.Insert(2, this.inputMessageIntervalVibTabPage);
					this.accumulateCountMessageTabControl.TabPages.Insert(2, this.accumulateCountMessageVibTabPage);
				}
				
				
			}
			
			
        }



	}
}
