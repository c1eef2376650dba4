/*
 * Builds a formatted, read-only summary of a device's configuration in a rich text box, then lets
 * the user print it or save it as an RTF file. The constructor does all the building. It masks and
 * shifts bits out of the passed parameter objects and picks one of three mode sections from the
 * two-bit operating state. It then appends each heading in bold and each value in regular type,
 * switching fonts through ModifyRTBFont. Intervals given in minutes are split into days, hours and
 * minutes with the same three-step arithmetic everywhere, reusing shared scratch fields. Printing
 * takes two handlers: OnBeginPrint turns the text into a line array and resets a counter, and
 * OnPrintPage draws from that counter until the page is full.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QUATAZA
{
    public class displayParametersForm : Form
    {
        /// <summary>
        /// The operating state and motion bit of the GallaZo B flags. The C-suffixed pair holds
        /// the same bits for GallaZo C.
        /// </summary>
        byte myStatesOfOperation;
        /// <summary>
        /// Both pairs are masked but never shifted. Each operation field holds 0 to 3, and each
        /// motion field holds only 0x00 or 0x80; the constructor's tests compare against exactly
        /// those values.
        /// </summary>
        byte myStatesOfMotion;

        byte myStatesOfOperationC;
        byte myStatesOfMotionC;

        private cGeminiConfigParameters passedGeminiConfigParameters = new cGeminiConfigParameters();
        private cMotionCOLParameters passedMotionCOLParameters = new cMotionCOLParameters();
        private cS1CMotionCOLParameters passedS1CMotionCOLParameters = new cS1CMotionCOLParameters();
        private cAccumCountParameters passedAccumCountParameters = new cAccumCountParameters();
        private cGallaZoCAccelerometerParameters passedGallaZoCAccelerometerParameters = new cGallaZoCAccelerometerParameters();

        private string[] passedGMT_TimesArray = new string[12];

        /// <summary>
        /// Scratch results of the most recent split of minutes into days, hours and minutes. Each
        /// interval in the constructor overwrites all three just before printing them, so the
        /// values only mean something right after that computation.
        /// </summary>
        private int days;
        private int minutes;
        private int hours;

        /// <summary>
        /// The same split as days, hours and minutes, kept apart for the health-check interval,
        /// which is computed once near the end of the constructor.
        /// </summary>
        private int healthCheckDays;
        private int healthCheckMinutes;
        private int healthCheckHours;

        /// <summary>
        /// Designer-created controls. InitializeComponent builds them and wires their events, and
        /// Dispose releases the container.
        /// </summary>
        private IContainer components;
        private PrintDialog configPrintDialog;
        private MenuStrip configMenuStrip;
        private ToolStripMenuItem printParametersToolStripMenuItem;
        private ToolStripMenuItem saveTextToFileToolStripMenuItem;
        private RichTextBox parametersDisplayRichTextBox;
        private System.Drawing.Printing.PrintDocument configPrintDocument;

        /// <summary>
        /// Index of the next line to draw. It carries over from one PrintPage call to the next, so
        /// a new page resumes where the last one stopped; OnBeginPrint resets it to zero for each
        /// job.
        /// </summary>
        private int linesPrinted = 0;
        /// <summary>
        /// The text to print, one entry per line with carriage returns removed, filled by
        /// OnBeginPrint before any page is drawn.
        /// </summary>
        private string[] lines;

        /// <summary>
        /// Fills the text box in a fixed order: a mode section chosen from the operating state,
        /// both inputs, vibration-as-input when set, power-on, battery and diagnostic messages,
        /// then solar, health-check and C-side settings. Sections mostly append a bold heading
        /// followed by regular text, so the order of the appends is the order on screen.
        /// </summary>
        public displayParametersForm(cGeminiConfigParameters passedGeminiConfigParameters, 
                                     string[] passedGMT_TimesArray, 
                                     cMotionCOLParameters passedMotionCOLParameters, 
                                     beaconingInterval displayBeaconingInterval, 
                                     healthCheckInterval displayHealthCheckInterval,
                                     cS1CMotionCOLParameters passedS1CMotionCOLParameters,
                                     cAccumCountParameters passedAccumCountParameters,
                                     cGallaZoCAccelerometerParameters passedGallaZoCAccelerometerParameters,
                                     bool showSpeedAndHeading,
                                     bool isInput1Wet,
                                     bool isInput2Wet,
                                     bool isPinPowerSelected,
                                     bool isBeaconing,
                                     bool isAirFinder,
                                     bool isBLESensor,
                                     string enteredStringID,
                                     bool fromRead,
                                     string stringIdValue,
                                     bool esnStatus,
                                     bool sensorKey,
                                     bool defaultCheckBox,
                                     bool isAuthenticated,
                                     bool isGPSOn, // GallaZo C Continuous GPS mode
                                     bool isAuthenticatedForGPS, // GallaZo C authentication for Continuous GPS
                                     cGallaZoCInputTriggerparameters inputStatus)
        {
            // Must run first: the text box and its fonts are created here, and every later line
            // writes to the box.
            InitializeComponent();
            // Under Mono the box's window must exist before text is appended: made afterwards, a
            // second summary in the same run throws in Mono's shared text-measure cache.
            IntPtr textBoxHandle = parametersDisplayRichTextBox.Handle;

            // The low two bits give the operating state. For example, flags 0xB1 give 0xB1 & 0x03
            // = 1, which selects the theft-alert section below.
            myStatesOfOperation = Convert.ToByte((passedMotionCOLParameters.MotionBitFlags & 0x03));
            myStatesOfOperationC = Convert.ToByte((passedS1CMotionCOLParameters.MotionBitFlagsC & 0x03));

            // Only bit 7 is kept, so a set bit reads as 0x80 rather than 1; the motion test
            // further down compares against 0x80 for that reason.
            myStatesOfMotion = Convert.ToByte((passedMotionCOLParameters.MotionBitFlags & 0x80));
            myStatesOfMotionC = Convert.ToByte((passedS1CMotionCOLParameters.MotionBitFlagsC & 0x80));

            // The B and C states are combined with OR, and the branches are tested in order. The
            // standard section wins whenever either state is 0. Theft alert needs one state at 1
            // and neither at 0. Reduced messaging is reached only when both states are 2 or 3. For
            // example, B state 1 with C state 0 still prints the standard section.
            if ((myStatesOfOperation == 0x00) || (myStatesOfOperationC == 0x00))
            {
                // XOR flips only the bold bit of the current style. With regular text, the first
                // word of the title goes in bold through SelectedText, and the second XOR turns
                // bold off again for the rest of the title.
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.SelectedText = "SMART";
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("ONE Configuration - Standard Messaging ");
                // These compare the whole byte, not a mask. A value of 0x30 on either side reads
                // as without motion. With motion matches 0xB0 on the B side but 0x90 on the C
                // side.
                if ((passedMotionCOLParameters.MotionBitFlags == 0x30) || (passedS1CMotionCOLParameters.MotionBitFlagsC == 0x30))
                {
                    this.parametersDisplayRichTextBox.AppendText("Without Motion\n\n");
                }
                else if ((passedMotionCOLParameters.MotionBitFlags == 0xB0) || (passedS1CMotionCOLParameters.MotionBitFlagsC == 0x90))
                {
                    this.parametersDisplayRichTextBox.AppendText("With Motion\n\n");
                }
                // ModifyRTBFont sets the font for the next inserted text, so each heading sits
                // between a bold call before it and a regular call after it.
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Hysteresis: \n");
                ModifyRTBFont(8, FontStyle.Regular);
                // The cast after the shift drops the remainder: a stored 10 shows as 2 min(s).
                this.parametersDisplayRichTextBox.AppendText("   " + ((byte)(passedGeminiConfigParameters.Hysteresis >> 2)) + " min(s) \n\n");   // Hysteresis is in 15-second intervals.  Show in minutes to customer so divide by 4.

                // Printed only in the standard section; the other two sections ignore this flag.
                if (showSpeedAndHeading)
                {
                    this.parametersDisplayRichTextBox.AppendText("Speed and Heading is enabled." + "\n\n");
                }

                // Returns to 8-point regular while keeping the font family, so whatever is
                // appended next is plain body text.
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 8, FontStyle.Regular);

                // Bit 7 of Channel_Interval selects time-of-day reporting. When the bit is clear,
                // Interval1 is shown as a periodic interval instead.
                if ((passedGeminiConfigParameters.Channel_Interval & 0x80) == 0x80)
                {
                    ModifyRTBFont(8, FontStyle.Bold);
                    this.parametersDisplayRichTextBox.AppendText("Time(s) of Day Reporting: \n");
                    ModifyRTBFont(8, FontStyle.Regular);

                    // The string "65535" marks an unused time slot. A sentinel in the first slot
                    // prints the disabled line. Otherwise each non-sentinel slot is printed in
                    // array order and every sentinel is skipped, wherever it sits.
                    if (passedGMT_TimesArray[0] != "65535")
                    {
                        foreach (string myTime in passedGMT_TimesArray)
                        {
                            if (myTime != "65535")
                            {
                                this.parametersDisplayRichTextBox.AppendText("   " + myTime + "\n");
                            }
                        }
                        this.parametersDisplayRichTextBox.AppendText("\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Time(s) of Day Reporting Disabled\n\n");
                    }
                }
                else
                {
                    ModifyRTBFont(8, FontStyle.Bold);
                    this.parametersDisplayRichTextBox.AppendText("Interval Reporting: \n");
                    ModifyRTBFont(8, FontStyle.Regular);
                    // Interval1 is a count of minutes, split by floor division on decimals. For
                    // 1500: days = floor(1500 / 1440) = 1, hours = floor((1500 - 1440) / 60) = 1,
                    // minutes = 1500 - 1440 - 60 = 0. That prints as 1 day(s), 1 hour(s), 0
                    // min(s). Zero or less prints the disabled line.
                    if (passedGeminiConfigParameters.Interval1 > 0)
                    {
                        days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) / 1440));
                        hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) - (days * 1440)) / 60));
                        minutes = Convert.ToInt32(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) - (days * 1440) - (hours * 60));
                        this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Interval Reporting Disabled\n\n");
                    }
                }
                // Motion details appear in this section only when bit 7 is set on either side. The
                // two sensitivity lines below read bits 2 to 6, giving 0 to 31. For example, 0xB0
                // & 0x7C = 0x30, and shifting right by 2 gives 12.
                if ((myStatesOfMotion == 0x80) || (myStatesOfMotionC == 0x80))
                {
                    ModifyRTBFont(8, FontStyle.Bold);
                    this.parametersDisplayRichTextBox.AppendText("Motion Parameters:\n");
                    ModifyRTBFont(8, FontStyle.Regular);
                    this.parametersDisplayRichTextBox.AppendText("   GallaZo B: Vibration Sensor Sensitivity - " + ((passedMotionCOLParameters.MotionBitFlags & 0x7C) >> 2) + "\n");
                    this.parametersDisplayRichTextBox.AppendText("   GallaZo C/Solar: Accelerometer Sensor Sensitivity - " + ((passedS1CMotionCOLParameters.MotionBitFlagsC & 0x7C) >> 2) + "\n");
                    // Attack and Decay come from the B-side object only and are printed as stored,
                    // with min(s) appended.
                    this.parametersDisplayRichTextBox.AppendText("   Time to be in a State of Vibration - " + (passedMotionCOLParameters.Attack) + " min(s)" + "\n");
                    this.parametersDisplayRichTextBox.AppendText("   Time to be in a State of Lacking Vibration - " + (passedMotionCOLParameters.Decay) + " min(s)" + "\n");
                    
                    // Entered when either side has a nonzero in-motion interval. The B value is
                    // split first. For B = 0 and C = 90, the C split below prints 0 day(s), 1
                    // hour(s), 30 min(s).
                    if ((passedMotionCOLParameters.InMotionInterval > 0) || (passedS1CMotionCOLParameters.InMotionInterval > 0))
                    {
                        days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) / 1440));
                        hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440)) / 60));
                        minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440) - (hours * 60));

                        // The C interval is shown only when B has none.
                        if (passedMotionCOLParameters.InMotionInterval == 0)
                        {
                            days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedS1CMotionCOLParameters.InMotionInterval) / 1440));
                            hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedS1CMotionCOLParameters.InMotionInterval) - (days * 1440)) / 60));
                            minutes = Convert.ToInt32(Convert.ToDecimal(passedS1CMotionCOLParameters.InMotionInterval) - (days * 1440) - (hours * 60));
                        }

                        this.parametersDisplayRichTextBox.AppendText("   In Motion Interval - " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)" + "\n\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   In Motion Interval Disabled" + "\n\n");
                    }
                }
            }
            else if ((myStatesOfOperation == 0x01) || (myStatesOfOperationC == 0x01))
            {
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.SelectedText = "SMART";
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("ONE Configuration - Theft Alert\n\n");
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 8, FontStyle.Regular);
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Change of Location Range:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // COLSquareSize is printed as stored, with meters appended; no conversion is
                // applied.
                this.parametersDisplayRichTextBox.AppendText("   Change of Location Range - " + passedMotionCOLParameters.COLSquareSize + " meters" + "\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Inside Change of Location Area Message Interval:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Zero or less prints the disabled line; otherwise the usual minutes split is
                // shown.
                if (passedMotionCOLParameters.InCOLSOLVInterval > 0)
                {
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Inside Change of Location Area Message Interval Disabled\n\n");
                }

                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Inside Change of Location Area Position Check Interval while in a State of Vibration:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Printed without a zero test: a zero interval shows as 0 day(s), 0 hour(s), 0
                // min(s) rather than a disabled line.
                days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) / 1440));
                hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) - (days * 1440)) / 60));
                minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) - (days * 1440) - (hours * 60));
                this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Motion Parameters:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Same sensitivity extraction as in the standard section: bits 2 to 6 of each
                // side's flags, shifted down by 2.
                this.parametersDisplayRichTextBox.AppendText("   GallaZo B: Vibration Sensor Sensitivity - " + ((passedMotionCOLParameters.MotionBitFlags & 0x7C) >> 2) + "\n");
                this.parametersDisplayRichTextBox.AppendText("   GallaZo C/Solar: Accelerometer Sensor Sensitivity - " + ((passedS1CMotionCOLParameters.MotionBitFlagsC & 0x7C) >> 2) + "\n");
                this.parametersDisplayRichTextBox.AppendText("   Time to be in a State Of Vibration - " + passedMotionCOLParameters.Attack + " min(s)" + "\n");
                this.parametersDisplayRichTextBox.AppendText("   Time to be in a State Of Lacking Vibration - " + passedMotionCOLParameters.Decay + " min(s)" + "\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Outside Change of Location Area In Motion Message Interval:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Only the B-side InMotionInterval is read here; unlike the standard section,
                // there is no C-side fallback.
                if (passedMotionCOLParameters.InMotionInterval > 0)
                {
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Outside Change of Location Area In Motion Message Interval Disabled" + "\n\n");
                }
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Outside Change of Location Area At Rest Message Interval:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Interval1 is reused here as the at-rest interval outside the area, with the same
                // disabled line for zero.
                if (passedGeminiConfigParameters.Interval1 > 0)
                {
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedGeminiConfigParameters.Interval1) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Outside Change of Location Area At Rest Message Interval Disabled" + "\n\n");
                }
            }
            else if ((myStatesOfOperation >= 0x02) || (myStatesOfOperationC >= 0x02))
            {
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.SelectedText = "SMART";
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 10, parametersDisplayRichTextBox.SelectionFont.Style ^ FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("ONE Configuration - Reduced Messaging\n\n");
                this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, 8, FontStyle.Regular);
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Asset Re-Centering Message:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                this.parametersDisplayRichTextBox.AppendText("   Asset");
                // This branch needs the B state to be 2 or 3, so exactly one of the two words is
                // always appended before the fixed end of the sentence.
                if (((passedMotionCOLParameters.MotionBitFlags & 0x03) == 0x02) || ((passedMotionCOLParameters.MotionBitFlagsC & 0x03) == 0x02))
                {
                    this.parametersDisplayRichTextBox.AppendText(" will not ");
                }
                else if (((passedMotionCOLParameters.MotionBitFlags & 0x03) == 0x03) || ((passedMotionCOLParameters.MotionBitFlagsC & 0x03) == 0x03))
                {
                    this.parametersDisplayRichTextBox.AppendText(" will ");
                }
                this.parametersDisplayRichTextBox.AppendText("send a message when it is determined to be At Rest outside its Change of Location Area\n\n");
                
                // From here on the section repeats the theft-alert layout with the same fields,
                // except that it has no outside-area at-rest interval.
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Change of Location Range:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                this.parametersDisplayRichTextBox.AppendText("   Change of Location Range - " + passedMotionCOLParameters.COLSquareSize + " meters" + "\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Inside Change of Location Area Message Interval:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                if (passedMotionCOLParameters.InCOLSOLVInterval > 0)
                {
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOLVInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Inside Change of Location Message Area Interval Disabled\n\n");
                }

                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Inside Change of Location Area Position Check Interval while in a State of Vibration:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // As in theft alert, there is no zero test, so a zero interval prints as all
                // zeros.
                days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) / 1440));
                hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) - (days * 1440)) / 60));
                minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InCOLSOVInterval) - (days * 1440) - (hours * 60));
                this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Motion Parameters:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                this.parametersDisplayRichTextBox.AppendText("   GallaZo B: Vibration Sensor Sensitivity - " + ((passedMotionCOLParameters.MotionBitFlags & 0x7C) >> 2) + "\n");
                this.parametersDisplayRichTextBox.AppendText("   GallaZo C/Solar: Accelerometer Sensor Sensitivity - " + ((passedS1CMotionCOLParameters.MotionBitFlagsC & 0x7C) >> 2) + "\n");
                this.parametersDisplayRichTextBox.AppendText("   Time to be in a State of Vibration - " + passedMotionCOLParameters.Attack + " min(s)" + "\n");
                this.parametersDisplayRichTextBox.AppendText("   Time to be in a State of Lacking Vibration - " + passedMotionCOLParameters.Decay + " min(s)" + "\n\n");
                
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Outside Change of Location Area In Motion Message Interval:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                // Again reads only the B-side interval, with the disabled line for zero.
                if (passedMotionCOLParameters.InMotionInterval > 0)
                {
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.InMotionInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Outside Change of Location Area In Motion Message Interval Disabled\n\n");
                }
            }

            // The input sections sit outside the mode branches, so they print for every operating
            // state.
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Input 1 Parameters:\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // Input1Setup bits as read below. Bits 0 and 1 choose which transitions report, bit 2
            // suppresses GPS, bit 3 accumulates time and bit 5 counts events. Bit 4 picks open or
            // closed for both accumulate and count, bit 6 enables the undesired-state interval,
            // and bit 7 picks its position. The section counts as enabled when any of bits 0, 1,
            // 3, 5 or 6 is set (0x28 covers 3 and 5). Bit 2, 4 or 7 alone prints Input 1 Disabled.
            if (((passedGeminiConfigParameters.Input1Setup & 0x03) != 0x00) || ((passedGeminiConfigParameters.Input1Setup & 0x40) > 0x00) || ((passedGeminiConfigParameters.Input1Setup & 0x28) > 0x00))
            {
                // 0x03 reports both transitions, 0x02 open only and 0x01 closed only; the GPS
                // suffix then finishes the same line. With both bits clear, none of these prints
                // and the else below writes a full line of its own.
                if ((passedGeminiConfigParameters.Input1Setup & 0x03) == 0x03)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Open and Closed Transitions ");
                }
                else if ((passedGeminiConfigParameters.Input1Setup & 0x03) == 0x02)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Open Transitions ");
                }
                else if ((passedGeminiConfigParameters.Input1Setup & 0x03) == 0x01)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Closed Transitions ");
                }
                if ((passedGeminiConfigParameters.Input1Setup & 0x03) > 0x00)
                {
                    // A set bit 2 means the transition report is sent without GPS; a clear bit
                    // means with GPS.
                    if ((passedGeminiConfigParameters.Input1Setup & 0x04) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Without GPS\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("With GPS\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Input 1 Transition Disabled\n");
                }

                // For example, Input1Setup 0xC0 sets bits 6 and 7, so this prints the Open
                // Position line followed by the interval.
                if ((passedGeminiConfigParameters.Input1Setup & 0x40) > 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Enter Undesired Input State Interval when Input 1 is in the ");
                    if ((passedGeminiConfigParameters.Input1Setup & 0x80) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Open Position\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closed Position\n");
                    }

                    this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval:  ");
                    // ContactNotNormalInterval is a single shared value: Input 2 and
                    // vibration-as-input print the same number in their own undesired-state lines.
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval Disabled\n");
                }
                
                // Bit 4 is shared by accumulate and count, so both lines always name the same
                // position: set means open, clear means closed.
                if ((passedGeminiConfigParameters.Input1Setup & 0x08) != 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate Time when Input 1 is in the ");
                    if ((passedGeminiConfigParameters.Input1Setup & 0x10) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Open Position\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closed Position\n");
                    }


                    // The threshold is divided by 6 to show hours; for example, 12 gives 2
                    // Hour(s). Zero leaves the line out, with no disabled message.
                    if (passedAccumCountParameters.Contact1AccumModulo > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Send Accumulate/Count Message every " + (passedAccumCountParameters.Contact1AccumModulo / 6) + " Hour(s) of Accumulation\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate Time Disabled\n");
                }
                
                if ((passedGeminiConfigParameters.Input1Setup & 0x20) > 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Count Events when Input 1 ");
                    if ((passedGeminiConfigParameters.Input1Setup & 0x10) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Opens\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closes\n");
                    }

                    // The count threshold is printed as stored; zero leaves the line out.
                    if (passedAccumCountParameters.Contact1CountModulo > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Send Accumulate/Count Message every " + passedAccumCountParameters.Contact1CountModulo + " Event(s)\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Count Events Disabled\n");
                }
                // AccumTXRate is a single shared value printed in every input section. Only values
                // above 0 and below 0xFFFF show as an interval. Otherwise, any positive
                // time-of-day message type selects the time-of-day wording. With all six at zero,
                // the interval reads as disabled.
                if ((passedAccumCountParameters.AccumTXRate > 0) && (passedAccumCountParameters.AccumTXRate < 0xFFFF))
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message Interval:  ");
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n");
                }
                else if ((passedAccumCountParameters.MessageTypeToD01 > 0) || (passedAccumCountParameters.MessageTypeToD23 > 0) || (passedAccumCountParameters.MessageTypeToD45 > 0) || (passedAccumCountParameters.MessageTypeToD67 > 0) ||
                         (passedAccumCountParameters.MessageTypeToD89 > 0) || (passedAccumCountParameters.MessageTypeToD1011 > 0))
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message in Time of Day Mode\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message Interval Disabled\n");
                }
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 1 Disabled\n");
            }

            // Printed whether or not the input is enabled, because it comes from a separate flag.
            if (isInput1Wet)
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 1 Type: Wetted Voltage\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 1 Type: Dry Contact\n");
            }

            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Input 2 Parameters:\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // Input 2 follows the Input 1 layout bit for bit, reading Input2Setup and the Contact2
            // thresholds, and ends with a blank line after its type.
            if (((passedGeminiConfigParameters.Input2Setup & 0x03) != 0x00) || ((passedGeminiConfigParameters.Input2Setup & 0x40) > 0x00) || ((passedGeminiConfigParameters.Input2Setup & 0x28) > 0x00))
            {
                if ((passedGeminiConfigParameters.Input2Setup & 0x03) == 0x03)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Open and Closed Transitions ");
                }
                else if ((passedGeminiConfigParameters.Input2Setup & 0x03) == 0x02)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Open Transitions ");
                }
                else if ((passedGeminiConfigParameters.Input2Setup & 0x03) == 0x01)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Closed Transitions ");
                }
                if ((passedGeminiConfigParameters.Input2Setup & 0x03) > 0x00)
                {
                    if ((passedGeminiConfigParameters.Input2Setup & 0x04) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Without GPS\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("With GPS\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Report on Input 2 Transition Disabled\n");
                }

                if ((passedGeminiConfigParameters.Input2Setup & 0x40) > 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Enter Undesired Input State Interval when Input 2 is in the ");
                    if ((passedGeminiConfigParameters.Input2Setup & 0x80) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Open Position\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closed Position\n");
                    }

                    this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval:  ");
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval Disabled\n");
                }
                
                if ((passedGeminiConfigParameters.Input2Setup & 0x08) > 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate Time when Input 2 is in the ");
                    if ((passedGeminiConfigParameters.Input2Setup & 0x10) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Open Position\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closed Position\n");
                    }

                    if (passedAccumCountParameters.Contact2AccumModulo > 0x00)
                    {
                        // Same division by 6 as for Input 1: a threshold of 18 shows as 3 Hour(s).
                        this.parametersDisplayRichTextBox.AppendText("   Send Accumulate/Count Message every " + (passedAccumCountParameters.Contact2AccumModulo / 6) + " Hour(s) of Accumulation\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate Time Disabled\n");
                }
                
                if ((passedGeminiConfigParameters.Input2Setup & 0x20) > 0x00)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Count Events when Input 2 ");
                    if ((passedGeminiConfigParameters.Input2Setup & 0x10) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("Opens\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("Closes\n");
                    }

                    if (passedAccumCountParameters.Contact2CountModulo > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Send Accumulate/Count Message every " + passedAccumCountParameters.Contact2CountModulo + " Event(s)\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Count Events Disabled\n");
                }
                if ((passedAccumCountParameters.AccumTXRate > 0) && (passedAccumCountParameters.AccumTXRate < 0xFFFF))
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message Interval:  ");
                    days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) / 1440));
                    hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440)) / 60));
                    minutes = Convert.ToInt32(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440) - (hours * 60));
                    this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n");
                }
                else if ((passedAccumCountParameters.MessageTypeToD01 > 0) || (passedAccumCountParameters.MessageTypeToD23 > 0) || (passedAccumCountParameters.MessageTypeToD45 > 0) || (passedAccumCountParameters.MessageTypeToD67 > 0) ||
                         (passedAccumCountParameters.MessageTypeToD89 > 0) || (passedAccumCountParameters.MessageTypeToD1011 > 0))
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message in Time of Day Mode\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message Interval Disabled\n");
                }
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 2 Disabled\n");
            }

            // The type line of the second input ends with a blank line, which closes the inputs
            // block.
            if (isInput2Wet)
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 2 Type: Wetted Voltage\n\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Input 2 Type: Dry Contact\n\n");
            }


            // Mask 0x4B covers bits 0, 1, 3 and 6. Unlike the inputs, the whole section, heading
            // included, is left out when none of them is set; counting bit 5 is not part of the
            // mask.
            if ((passedAccumCountParameters.VibInputSetup & 0x4B) > 0x00)
            {
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("Vibration as Input Parameters:\n");
                ModifyRTBFont(8, FontStyle.Regular);
                if (((passedAccumCountParameters.VibInputSetup & 0x03) != 0x00) || ((passedAccumCountParameters.VibInputSetup & 0x40) > 0x00) || ((passedAccumCountParameters.VibInputSetup & 0x08) > 0x00))
                {
                    // Bits 0 and 1 follow the input pattern: 0x03 reports entering and exiting,
                    // 0x02 exiting only and 0x01 entering only. A set bit 2 drops GPS.
                    if ((passedAccumCountParameters.VibInputSetup & 0x03) == 0x03)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Report when unit Enters and Exits Vibration ");
                    }
                    else if ((passedAccumCountParameters.VibInputSetup & 0x03) == 0x02)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Report when unit Exits Vibration ");
                    }
                    else if ((passedAccumCountParameters.VibInputSetup & 0x03) == 0x01)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Report when unit Enters Vibration ");
                    }
                    if ((passedAccumCountParameters.VibInputSetup & 0x03) > 0x00)
                    {
                        if ((passedAccumCountParameters.VibInputSetup & 0x04) > 0x00)
                        {
                            this.parametersDisplayRichTextBox.AppendText("Without GPS\n");
                        }
                        else
                        {
                            this.parametersDisplayRichTextBox.AppendText("With GPS\n");
                        }
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Report on Vibration Transition Disabled\n");
                    }

                    if ((passedAccumCountParameters.VibInputSetup & 0x40) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Enter Undesired Input State Interval when unit is in a ");
                        // Bit 7 set reads as lacking vibration and clear as vibration; bit 4 has
                        // the same meaning for accumulation below.
                        if ((passedAccumCountParameters.VibInputSetup & 0x80) > 0x00)
                        {
                            this.parametersDisplayRichTextBox.AppendText("State of Lacking Vibration\n");
                        }
                        else
                        {
                            this.parametersDisplayRichTextBox.AppendText("State of Vibration\n");
                        }

                        this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval:  ");
                        days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) / 1440));
                        hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440)) / 60));
                        minutes = Convert.ToInt32(Convert.ToDecimal(passedGeminiConfigParameters.ContactNotNormalInterval) - (days * 1440) - (hours * 60));
                        this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Undesired Input State Interval Disabled\n");
                    }
                    
                    // Accumulation is the only tally in this section; there is no count line for
                    // vibration.
                    if ((passedAccumCountParameters.VibInputSetup & 0x08) > 0x00)
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Accumulate Time when unit is in a ");
                        if ((passedAccumCountParameters.VibInputSetup & 0x10) > 0x00)
                        {
                            this.parametersDisplayRichTextBox.AppendText("State of Lacking Vibration\n");
                        }
                        else
                        {
                            this.parametersDisplayRichTextBox.AppendText("State of Vibration\n");
                        }

                        if (passedAccumCountParameters.VibrationAccumModulo > 0x00)
                        {
                            // VibrationAccumModulo is divided by 6 like the input thresholds; for
                            // example, 24 gives 4 Hour(s).
                            this.parametersDisplayRichTextBox.AppendText("   Send Accumulate Message every " + (passedAccumCountParameters.VibrationAccumModulo / 6) + " Hour(s) of Accumulation\n");
                        }
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Accumulate Time Disabled\n");
                    }
                    
                    // Uses the same shared AccumTXRate and time-of-day fallback as the inputs,
                    // here ending with a blank line to close the section.
                    if ((passedAccumCountParameters.AccumTXRate > 0) && (passedAccumCountParameters.AccumTXRate < 0xFFFF))
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Accumulate Message Interval:  ");
                        days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) / 1440));
                        hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440)) / 60));
                        minutes = Convert.ToInt32(Convert.ToDecimal(passedAccumCountParameters.AccumTXRate) - (days * 1440) - (hours * 60));
                        this.parametersDisplayRichTextBox.AppendText(days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
                    }
                    else if ((passedAccumCountParameters.MessageTypeToD01 > 0) || (passedAccumCountParameters.MessageTypeToD23 > 0) || (passedAccumCountParameters.MessageTypeToD45 > 0) || (passedAccumCountParameters.MessageTypeToD67 > 0) ||
                             (passedAccumCountParameters.MessageTypeToD89 > 0) || (passedAccumCountParameters.MessageTypeToD1011 > 0))
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message in Time of Day Mode\n\n");
                    }
                    else
                    {
                        this.parametersDisplayRichTextBox.AppendText("   Accumulate/Count Message Interval Disabled\n\n");
                    }
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Vibration as Input Disabled\n\n");
                }

            }

            // Every section from here on prints regardless of the operating state.
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Device Turned On Message:\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // Bit 4 of Channel_Interval enables the power-on message, independent of the bit 7
            // reporting choice above.
            if ((passedGeminiConfigParameters.Channel_Interval & 0x10) > 0x00)
            {
                this.parametersDisplayRichTextBox.AppendText("   Device Turned On Message Enabled" + "\n\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Device Turned On Message Disabled" + "\n\n");
            }
            
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Replace Battery Message Interval:\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // ReplaceBatteryInterval uses the shared minutes split; zero or less prints the
            // disabled line.
            if (passedMotionCOLParameters.ReplaceBatteryInterval > 0)
            {
                days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.ReplaceBatteryInterval) / 1440));
                hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.ReplaceBatteryInterval) - (days * 1440)) / 60));
                minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.ReplaceBatteryInterval) - (days * 1440) - (hours * 60));
                this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)\n\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Replace Battery Message Disabled" + "\n\n");
            }
            
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Diagnostic Message Interval:" + "\n");
            ModifyRTBFont(8, FontStyle.Regular);
            
            // StatisticsInterval is shown under the diagnostic heading. Neither branch ends with a
            // newline because the solar heading below starts with two.
            if (passedMotionCOLParameters.StatisticsInterval > 0)
            {
                days = Convert.ToInt32(Math.Floor(Convert.ToDecimal(passedMotionCOLParameters.StatisticsInterval) / 1440));
                hours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(passedMotionCOLParameters.StatisticsInterval) - (days * 1440)) / 60));
                minutes = Convert.ToInt32(Convert.ToDecimal(passedMotionCOLParameters.StatisticsInterval) - (days * 1440) - (hours * 60));
                this.parametersDisplayRichTextBox.AppendText("   " + days + " day(s), " + hours + " hour(s), " + minutes + " min(s)");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Diagnostic Message Disabled");
            }

            /* GallaZo Solar configuration window */
            ModifyRTBFont(8, FontStyle.Bold);
            // The two leading newlines end the diagnostic line and leave a blank line before this
            // heading.
            this.parametersDisplayRichTextBox.AppendText("\n\nGallaZo Solar Parameters:\n");
            ModifyRTBFont(8, FontStyle.Regular);

            // The solar settings come straight from the boolean arguments, not from the parameter
            // objects.
            if (isPinPowerSelected)
            {
                this.parametersDisplayRichTextBox.AppendText("   Pin 1 Power Enabled." + "\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Pin 1 Power Disabled." + "\n");
            }
            if (isBeaconing)
            {
                this.parametersDisplayRichTextBox.AppendText("   Beaconing Mode On." + "\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Beaconing Mode Off." + "\n");
            }
            // A single & on two bools evaluates both and is true only when both are true, so the
            // interval shows only with beaconing and Bluetooth sensor mode both on.
            // beaconingIntervalhex is printed in its string form with Seconds appended.
            if (isBeaconing & isBLESensor)
            {
                this.parametersDisplayRichTextBox.AppendText("   Beaconing Interval is set to " + displayBeaconingInterval.beaconingIntervalhex + " Seconds." + "\n");
            }

            if (isBLESensor)
            {
                // Settings that were read back (fromRead) or left at the default show
                // stringIdValue; otherwise the user-entered enteredStringID is shown. Both paths
                // print the same mode-on line first.
                if (fromRead || defaultCheckBox)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Bluetooth Sensor Mode On." + "\n");
                    this.parametersDisplayRichTextBox.AppendText("   Bluetooth Sensor String ID - " + stringIdValue + "\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Bluetooth Sensor Mode On." + "\n");
                    this.parametersDisplayRichTextBox.AppendText("   Bluetooth Sensor String ID - " + enteredStringID + "\n");
                }
                
                // The verification and sensor-key lines appear only when Bluetooth sensor mode is
                // on.
                if (esnStatus)
                {
                    this.parametersDisplayRichTextBox.AppendText("   StringID Verification with ESN is Enabled." + "\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   StringID Verification with ESN is Disabled." + "\n");
                }

                if (sensorKey)
                {
                    this.parametersDisplayRichTextBox.AppendText("   Development sensor key is Enabled." + "\n");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("   Development sensor key is Disabled." + "\n");
                }
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Bluetooth Sensor Mode Off." + "\n");
            }
            
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Health Check Interval is set to:" + "\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // Always printed, even for zero. For example, healthCheckIntervalhex 10080 gives 7
            // day(s), 0 hour(s), 0 min(s). The results go to the healthCheck fields, not the
            // shared scratch ones.
            healthCheckDays = Convert.ToInt32(Math.Floor(Convert.ToDecimal(displayHealthCheckInterval.healthCheckIntervalhex) / 1440));
            healthCheckHours = Convert.ToInt32(Math.Floor(Convert.ToDecimal(Convert.ToDecimal(displayHealthCheckInterval.healthCheckIntervalhex) - (healthCheckDays * 1440)) / 60));
            healthCheckMinutes = Convert.ToInt32(Convert.ToDecimal(displayHealthCheckInterval.healthCheckIntervalhex) - (healthCheckDays * 1440) - (healthCheckHours * 60));
            this.parametersDisplayRichTextBox.AppendText("   " + healthCheckDays + " day(s), " + healthCheckHours + " hour(s), " + healthCheckMinutes + " min(s)");
            
            // The isAirFinder line is written only when isAuthenticated is true; otherwise nothing
            // follows the health-check interval here.
            if (isAuthenticated)
            {
                if (isAirFinder)
                {
                    this.parametersDisplayRichTextBox.AppendText("\n   AirFinder is Enabled.");
                }
                else
                {
                    this.parametersDisplayRichTextBox.AppendText("\n   AirFinder is Disabled.");
                }
            }


            /* GallaZo C CONFIG Window */
            ModifyRTBFont(8, FontStyle.Bold);
            // Starts with two newlines because the line before it ends without one.
            this.parametersDisplayRichTextBox.AppendText("\n\nGallaZo C Parameters:\n");
            ModifyRTBFont(8, FontStyle.Bold);
            this.parametersDisplayRichTextBox.AppendText("Input State Capture Settings(Only valid for S1C FW >= 1.9)\n");
            ModifyRTBFont(8, FontStyle.Regular);
            // InputMessage equal to 0x01 selects capture at trigger time; any other value, zero
            // included, prints the transmission-time line.
            if (inputStatus.InputMessage == 0x01)
            {
                this.parametersDisplayRichTextBox.AppendText("   Capture Input State at Time of Message Trigger Enabled." + "\n");
            }
            else
            {
                this.parametersDisplayRichTextBox.AppendText("   Capture Input State at Time of Message Transmission Enabled." + "\n");

            }
            
            // There are three outcomes: GPS on prints enabled, GPS off but authenticated prints
            // disabled, and GPS off without authentication prints nothing.
            if (isGPSOn)
            {
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("   Continuous GPS is Enabled.\n\n");
            }
            else if (!isGPSOn && isAuthenticatedForGPS) // Continuous GPS authentication and disabled GPS
            {
                ModifyRTBFont(8, FontStyle.Bold);
                this.parametersDisplayRichTextBox.AppendText("   Continuous GPS is Disabled.\n\n");
            }
        }

        /// <summary>
        /// Replaces the selection font with a new one of the same family at the given size and
        /// style. Unlike the XOR calls in the constructor, the style is set outright, so any
        /// earlier bold is dropped.
        /// </summary>
        private void ModifyRTBFont(float size, FontStyle style)
        {
            this.parametersDisplayRichTextBox.SelectionFont = new Font(parametersDisplayRichTextBox.SelectionFont.FontFamily, size, style);
        }

        /// <summary>
        /// Brings the form forward and collapses the selection to the start, so the view opens at
        /// the top with no text highlighted after all the constructor's appends.
        /// </summary>
        private void displayParametersForm_Load(object sender, EventArgs e)
        {
            this.Activate();
            parametersDisplayRichTextBox.Select(0, 0);
        }

        /// <summary>
        /// Runs once per print job, before the first PrintPage. It resets linesPrinted and splits
        /// text on '\n': the highlighted text when Selection was chosen in the dialog, otherwise
        /// the whole box. For "A\r\nB" the split gives "A\r" and "B", and the trim below leaves "A"
        /// and "B".
        /// </summary>
        private void OnBeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            char[] param = {'\n'};

            linesPrinted = 0;

            if (configPrintDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
                lines = parametersDisplayRichTextBox.SelectedText.Split(param);
            else
                lines = parametersDisplayRichTextBox.Text.Split(param);

            // Remove carriage returns
            int i = 0;
            char[] param2 = {'\r'};
            // Writing elements of an array inside a foreach over it is allowed; the length stays
            // fixed and i follows the loop position.
            foreach (string s in lines)
                lines[i++] = s.TrimEnd(param2);
        }

        // Per page printing
        private void OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // A new brush and font are made for each page and disposed on both exits below, so
            // neither outlives the call.
            Brush colorBrush = new SolidBrush(parametersDisplayRichTextBox.ForeColor);
            // Mono's printer page counts points (1/72 in) where MarginBounds counts 1/100 in: the
            // scale keeps every line on the page and the larger font keeps the printed size.
            float toPoints = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;
            // Resetting first keeps the scale from compounding with any transform the graphics
            // object already carries.
            e.Graphics.ResetTransform();
            e.Graphics.ScaleTransform(toPoints, toPoints);
            // Sized from the box's base font rather than its per-run formatting, so headings print
            // in regular type. Under Mono, 8.25 pt / 0.72 is about 11.46 pt before the scale
            // brings it back down; elsewhere the size is unchanged.
            Font printFont = new Font(parametersDisplayRichTextBox.Font.FontFamily, parametersDisplayRichTextBox.Font.SizeInPoints / toPoints);

            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;

            // Print each line of the text.
            while (linesPrinted < lines.Length)
            {
                e.Graphics.DrawString(lines[linesPrinted++], printFont,
                                      colorBrush, x, y);
                // Each line advances a fixed 15 units, and the check runs after drawing. With
                // MarginBounds top 100 and bottom 1000, a page holds lines at 100, 115, up to 985,
                // which is 60 lines.
                y += 15;
                if (y >= e.MarginBounds.Bottom)
                {
                    // Setting HasMorePages makes the print document call this handler again for a
                    // new page, which resumes from linesPrinted.
                    e.HasMorePages = true;
                    colorBrush.Dispose();
                    printFont.Dispose();
                    return;
                }
            }
            // Every line has been drawn, so no further page is requested.
            e.HasMorePages = false;
            colorBrush.Dispose();
            printFont.Dispose();
        }

        /// <summary>
        /// UseEXDialog asks for the newer dialog style. Print raises BeginPrint and then PrintPage
        /// until HasMorePages is false; cancelling the dialog prints nothing.
        /// </summary>
        private void printParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configPrintDialog.UseEXDialog = true;
            configPrintDialog.Document = configPrintDocument;
            if (configPrintDialog.ShowDialog() == DialogResult.OK)
            {
                configPrintDocument.Print();
            }
        }

        /// <summary>
        /// Saves the box as RTF, so, unlike printing, the bold headings are kept. The using block
        /// disposes the dialog whatever the user chooses.
        /// </summary>
        private void saveTextToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sf = new SaveFileDialog())
            {
                // AddExtension with DefaultExt appends .rtf when the typed name has no extension.
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                sf.AddExtension = true;
                sf.DefaultExt = "rtf";
                sf.Filter = "Rich Text File|*.rtf";
                sf.InitialDirectory = "C:/";
                sf.RestoreDirectory = true;
                sf.Title = "Save Configuration as Rich Text File";

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    // RichText mode writes the formatting as well as the text.
                    parametersDisplayRichTextBox.SaveFile(sf.FileName, RichTextBoxStreamType.RichText);
                }
            }
        }

        /// <summary>
        /// Standard form disposal: the component container is released only when disposing is true,
        /// and then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It creates the menu, the read-only text box that fills the client area,
        /// and the print dialog and document. It connects both menu clicks, BeginPrint, PrintPage
        /// and Load to the handlers in this class. Layout is suspended while properties are set and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(displayParametersForm));
            this.configPrintDialog = new System.Windows.Forms.PrintDialog();
            this.configMenuStrip = new System.Windows.Forms.MenuStrip();
            this.printParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTextToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametersDisplayRichTextBox = new System.Windows.Forms.RichTextBox();
            this.configPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.configMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // configPrintDialog
            // 
            this.configPrintDialog.Document = this.configPrintDocument;
            // 
            // configMenuStrip
            // 
            this.configMenuStrip.BackColor = System.Drawing.Color.White;
            this.configMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printParametersToolStripMenuItem,
            this.saveTextToFileToolStripMenuItem});
            this.configMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.configMenuStrip.Name = "configMenuStrip";
            this.configMenuStrip.Size = new System.Drawing.Size(531, 24);
            this.configMenuStrip.TabIndex = 1;
            this.configMenuStrip.Text = "menuStrip1";

            // 
            // printParametersToolStripMenuItem
            // 
            this.printParametersToolStripMenuItem.Name = "printParametersToolStripMenuItem";
            this.printParametersToolStripMenuItem.Size = new System.Drawing.Size(99, 20);
            this.printParametersToolStripMenuItem.Text = "Print Parameters";
            this.printParametersToolStripMenuItem.Click += new System.EventHandler(this.printParametersToolStripMenuItem_Click);
            // 
            // saveTextToFileToolStripMenuItem
            // 
            this.saveTextToFileToolStripMenuItem.Name = "saveTextToFileToolStripMenuItem";
            this.saveTextToFileToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
            this.saveTextToFileToolStripMenuItem.Text = "Save Text to File";
            this.saveTextToFileToolStripMenuItem.Click += new System.EventHandler(this.saveTextToFileToolStripMenuItem_Click);
            // 
            // parametersDisplayRichTextBox
            // 
            this.parametersDisplayRichTextBox.BackColor = System.Drawing.Color.White;
            this.parametersDisplayRichTextBox.DetectUrls = false;
            this.parametersDisplayRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parametersDisplayRichTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parametersDisplayRichTextBox.ForeColor = System.Drawing.Color.Black;
            this.parametersDisplayRichTextBox.Location = new System.Drawing.Point(0, 24);
            this.parametersDisplayRichTextBox.MaxLength = 5000;
            this.parametersDisplayRichTextBox.Name = "parametersDisplayRichTextBox";
            this.parametersDisplayRichTextBox.ReadOnly = true;
            this.parametersDisplayRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.parametersDisplayRichTextBox.Size = new System.Drawing.Size(531, 563);
            this.parametersDisplayRichTextBox.TabIndex = 0;
            this.parametersDisplayRichTextBox.Text = "";
            // 
            // configPrintDocument
            // 
            this.configPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            this.configPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
            // 
            // displayParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(531, 587);
            this.Controls.Add(this.parametersDisplayRichTextBox);
            this.Controls.Add(this.configMenuStrip);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.configMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "displayParametersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Parameters";
            this.Load += new System.EventHandler(this.displayParametersForm_Load);
            this.configMenuStrip.ResumeLayout(false);
            this.configMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
