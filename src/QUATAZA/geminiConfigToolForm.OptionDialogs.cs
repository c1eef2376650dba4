/*
 * Builds and runs modal dialogs for this form: feature unlocks, Bluetooth sensor string ID entry,
 * input-state capture settings and hysteresis settings. It also handles the checkbox changes that
 * keep beaconing, checkboxAirFinder and the Bluetooth sensor options consistent with each other.
 * The dialogs host controls and flags that are fields of the form (textBox, customStringIDTextBox,
 * defaultCheckBox, fromStringIDConfig, the isAuthenticated flags), so a button handler reads them
 * while the dialog is open and the caller reads them again after ShowDialog returns. Each
 * connectivity change updates the currentConnectivityOperation fields and writes them to the
 * general log. Further helpers check firmware-version replies, frame bytes read from a serial
 * port, stop a running Bluetooth scan, and attach or detach the bluetoothCommand events.
 */
using QUATAZA.Bluetooth.Events.UIEvents;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        /// <summary>
        /// Wraps the shared textBox field in a 300x100 dialog with masked input, pre-filled from
        /// input. The password is checked by OkButtonForContinousGPS while the dialog is still
        /// open. Because okButton carries DialogResult.OK, the dialog then closes whether or not
        /// the check passed. The textBox text is copied back into input whatever the result.
        /// </summary>
        private DialogResult ShowInputDialogForGPS(ref string input)
        {

            System.Drawing.Size size = new System.Drawing.Size(300, 100);
            Form inputBox = new Form();
            inputBox.FormClosing += new FormClosingEventHandler(inputBoxClosingForGPS);
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Unlock Continuous GPS";

            // textBox is a form field, not a new control, so OkButtonForContinousGPS and
            // okButtonAirFinder_Click can read the typed password from it after the click.
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location = new System.Drawing.Point(5, 5);
            textBox.PasswordChar = '*';
            // MaxLength only limits typing; the Text assigned just below is shown in full, masked,
            // even when it is longer than 14 characters (for example the 22-character prompt
            // passed by continousGPSMode_click).
            textBox.MaxLength = 14;
            textBox.Text = input;
            inputBox.Controls.Add(textBox);

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            // The buttons sit side by side at y=39: Cancel at x=220 (300-80) and OK at x=140
            // (300-160), each 75 wide, leaving a 5 px gap between them.
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            okButton.Click += new EventHandler(OkButtonForContinousGPS);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            cancelButton.Click += new EventHandler(cancelButtonContinousGPSMode_Click);
            inputBox.Controls.Add(cancelButton);

            // Enter triggers okButton and Esc triggers cancelButton, so keyboard use runs the same
            // click handlers as the mouse.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;
            DialogResult dialogResult = inputBox.ShowDialog();
            input = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Asks whether the sensor uses the default ESN-based string ID or a custom ID of 3 to 10
        /// ASCII characters. It validates the answer after the dialog closes and, on success,
        /// stores it in StringIdbyteArray, enteredStringID and the String_ID_Value label. The radio
        /// buttons, label and text box are recreated as form fields on each call, so the
        /// CheckedChanged handlers always act on the newest instances. When validation fails, the
        /// method shows an error and calls itself with the same ref arguments. The returned
        /// DialogResult is the one from this call's dialog, not from any reopened one.
        /// </summary>
        private DialogResult ShowInputDialogForBluetoothSensor(ref string input, ref bool defaultStringIDEnabled)
        {
            System.Drawing.Size size = new System.Drawing.Size(450, 230);
            Form inputBox = new Form();
            inputBox.FormClosing += new FormClosingEventHandler(inputBoxClosingForBluetoothSensor);
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Enter the String Id";
            // The resource manager is used only to load the dialog icon further down.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BLESensor1));
            this.stringIDLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            // Despite their names, customCheckBox and defaultCheckBox are RadioButtons in the same
            // container. Checking one therefore unchecks the other and fires both CheckedChanged
            // handlers.
            this.customCheckBox = new System.Windows.Forms.RadioButton();
            this.defaultCheckBox = new System.Windows.Forms.RadioButton();
            this.useDefaultLabel = new System.Windows.Forms.Label();
            this.useCustomLabel = new System.Windows.Forms.Label();
            this.customStringIDTextBox = new System.Windows.Forms.TextBox();
            stringIDLabel.AutoSize = true;
            stringIDLabel.Font = new Font("Arial", 9f);
            this.stringIDLabel.Location = new System.Drawing.Point(13, 64);
            this.stringIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.stringIDLabel.Name = "stringIDLabel";
            this.stringIDLabel.Size = new System.Drawing.Size(184, 22);
            this.stringIDLabel.TabIndex = 18;
            this.stringIDLabel.Text = "Select String ID type";

            this.defaultCheckBox.Location = new System.Drawing.Point(400, 103);
            this.defaultCheckBox.Name = "defaultCheckBox";
            this.defaultCheckBox.Size = new System.Drawing.Size(43, 19);
            this.defaultCheckBox.TabIndex = 3;
            // Checked is set before the handler is attached below, so
            // defaultCheckBox_CheckedChanged does not run for this initial value; the next
            // statement sets the main form's checkbox directly to match.
            this.defaultCheckBox.Checked = true;
            this.defaultCheckBox.CheckedChanged += new System.EventHandler(this.defaultCheckBox_CheckedChanged);

            this.defaultStringIdCheckBox.Checked = true;

            this.useDefaultLabel.AutoSize = true;
            this.useDefaultLabel.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useDefaultLabel.Location = new System.Drawing.Point(264, 105);
            this.useDefaultLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useDefaultLabel.Name = "useDefaultLabel";
            this.useDefaultLabel.Size = new System.Drawing.Size(144, 17);
            this.useDefaultLabel.TabIndex = 18;
            this.useDefaultLabel.Text = "Use Default String ID";

            this.useCustomLabel.AutoSize = true;
            this.useCustomLabel.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.useCustomLabel.Location = new System.Drawing.Point(13, 105);
            this.useCustomLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.useCustomLabel.Name = "useCustomLabel";
            this.useCustomLabel.Size = new System.Drawing.Size(150, 17);
            this.useCustomLabel.TabIndex = 18;
            this.useCustomLabel.Text = "Use Custom String ID";

            this.customCheckBox.Location = new System.Drawing.Point(160, 103);
            this.customCheckBox.Name = "customCheckBox";
            this.customCheckBox.Size = new System.Drawing.Size(43, 19);
            this.customCheckBox.TabIndex = 2;
            this.customCheckBox.CheckedChanged += new System.EventHandler(this.customCheckBox_CheckedChanged);
            this.customStringIDTextBox.Location = new System.Drawing.Point(17, 140);
            this.customStringIDTextBox.Name = "customStringIDTextBox";
            this.customStringIDTextBox.Size = new System.Drawing.Size(184, 22);
            this.customStringIDTextBox.TabIndex = 20;
            // Typing cannot exceed the upper bound of 10 that is checked after the dialog closes;
            // the lower bound of 3 is only enforced by that later check.
            this.customStringIDTextBox.MaxLength = 10;
            this.customStringIDTextBox.Visible = true;
            // The text box stays disabled until customCheckBox is checked, which
            // customCheckBox_CheckedChanged turns into Enabled = true.
            this.customStringIDTextBox.Enabled = false;

            // fromStringIDConfig is set only by string_id_config_Click. When set, the dialog
            // reopens with the previous choice, and for a custom ID with the previous text,
            // instead of the default selection.
            if (fromStringIDConfig)
            {
                defaultCheckBox.Checked = defaultStringIDEnabled;
                if (!defaultStringIDEnabled)
                {
                    // Checking the custom radio button unchecks defaultCheckBox and enables the
                    // text box through the CheckedChanged handlers before the text is filled in.
                    customCheckBox.Checked = true;
                    customStringIDTextBox.Text = input;
                }
            }

            // This button closes the dialog with DialogResult.Cancel, the same value as closing
            // the window. The code after ShowDialog validates the controls without looking at the
            // result.
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OKButton.FlatAppearance.BorderSize = 0;
            this.OKButton.Location = new System.Drawing.Point(308, 180);
            this.OKButton.Margin = new System.Windows.Forms.Padding(4);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(112, 29);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.okButtonBluetoothSensor_Click);

            inputBox.Controls.Add(this.useCustomLabel);
            inputBox.Controls.Add(this.useDefaultLabel);
            inputBox.Controls.Add(this.customCheckBox);
            inputBox.Controls.Add(this.defaultCheckBox);
            inputBox.Controls.Add(this.stringIDLabel);
            inputBox.Controls.Add(this.customStringIDTextBox);
            inputBox.Controls.Add(this.OKButton);
            inputBox.ForeColor = System.Drawing.Color.Black;
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            inputBox.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            inputBox.Margin = new System.Windows.Forms.Padding(4);
            inputBox.MaximizeBox = false;
            inputBox.MinimizeBox = false;
            inputBox.Name = "BLESensor1";
            inputBox.ShowInTaskbar = false;
            inputBox.StartPosition = FormStartPosition.CenterParent;
            inputBox.Text = "Bluetooth Sensor String ID";
            this.ResumeLayout(false);
            this.PerformLayout();
            DialogResult dialogResult = inputBox.ShowDialog();
            // The controls are still readable here because the dialog is disposed only afterwards.
            // The custom text is copied even when the default option is selected.
            input = customStringIDTextBox.Text;
            defaultStringIDEnabled = defaultCheckBox.Checked;
            inputBox.Dispose();
            // With the default option, only the label changes; StringIdbyteArray and
            // enteredStringID keep whatever they held before.
            if (defaultStringIDEnabled)
            {
                String_ID_Value.Text = "Default value:ESN";
            }
            else if (input.Length < 3 || input.Length > 10)
            {
                // Example: a custom ID of "ab" (length 2) or one longer than 10 characters reaches
                // this message, and the dialog is then shown again.
                DialogResult result = MessageBox.Show("String ID must be between 3 and 10 characters, please modify String ID or ensure Use Default String ID is checked before continuing.", "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // fromStringIDConfig is still true here because this call resets it only at
                    // its end. The reopened dialog therefore shows the custom option and the
                    // rejected text again, and the nested call does its own validation and storing
                    // through the same refs.
                    ShowInputDialogForBluetoothSensor(ref input, ref defaultStringIDEnabled);
                }
            }
            else
            {
                // Any character above 0x7F fails the check. For example, "abç" is flagged because
                // 'ç' is 0xE7. The loop keeps going after a hit, but the outcome is the same.
                bool hasNonAscii = false;
                for (int i = 0; i < input.Length; i++)
                {
                    if (input[i] > 0x7F)
                    {
                        hasNonAscii = true;
                    }
                }
                if (hasNonAscii)
                {
                    MessageBox.Show("String ID must contain ASCII characters, non-ASCII characters are not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Unlike the length branch, this reopens the dialog without checking the
                    // message box result.
                    ShowInputDialogForBluetoothSensor(ref input, ref defaultStringIDEnabled);
                }
                else
                {
                    // Every character is at most 0x7F at this point, so the ASCII encoding gives
                    // one byte per character: "ABC" becomes {0x41, 0x42, 0x43}.
                    StringIdbyteArray = System.Text.Encoding.ASCII.GetBytes(input);
                    enteredStringID = input;
                    String_ID_Value.Text = input;
                }
            }
            // Clearing the flag makes any later opening that does not come through
            // string_id_config_Click start from the default selection. A nested call clears it
            // before the outer call does.
            fromStringIDConfig = false;        
            return dialogResult;
        }

        /// <summary>
        /// Shows the form's existing input-state capture controls (messageTrigger,
        /// transitionMessage and the two labels) in a 500x200 dialog that has only an OK button.
        /// Edits go straight into those controls, so they remain whichever way the dialog is
        /// closed. The only value returned is the DialogResult.
        /// </summary>
        private DialogResult ShowInputDialogInputChTrigger()
        {
            System.Drawing.Size size = new System.Drawing.Size(500, 200);
            Form inputBox = new Form();
            inputBox.FormClosing += new FormClosingEventHandler(inputBoxClosingForInputChTrigger);
            inputBox.Text = "GallaZo C Input State Capture Settings";
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(15, 150);
            inputBox.Controls.Add(okButton);

            // A WinForms control has a single parent, so adding these fields moves them into this
            // dialog's control collection.
            inputBox.Controls.Add(this.messageTrigger);
            inputBox.Controls.Add(this.transitionMessage);
            inputBox.Controls.Add(this.InputStatusTriggerLabel);
            inputBox.Controls.Add(this.InputStatusFirmwareWarning);

            inputBox.AcceptButton = okButton;

            inputBox.StartPosition = FormStartPosition.CenterParent;
            DialogResult dialogResult = inputBox.ShowDialog();
            return dialogResult;
        }

        /// <summary>
        /// Shows hysteresisNUD and its label and warning in a 400x200 dialog. The numeric value is
        /// stored by HysteresisNUD_ValueChanged rather than by the OK button, so the dialog itself
        /// returns only the DialogResult.
        /// </summary>
        private DialogResult ShowInputDialogHysteresisConfiguration()
        {
            System.Drawing.Size size = new System.Drawing.Size(400, 200);
            Form inputBox = new Form();
            inputBox.FormClosing += new FormClosingEventHandler(inputBoxClosingForHysteresisConfiguration);
            inputBox.Text = "Hysteresis Configuration";
            inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(15, 125);
            okButton.Click += new EventHandler(OkButtonForHysteresisConfiguration);
            inputBox.Controls.Add(okButton);

            inputBox.Controls.Add(this.hysteresisNUD);
            inputBox.Controls.Add(this.hysteresisLabel);
            inputBox.Controls.Add(this.hysteresisWarning);

            inputBox.StartPosition = FormStartPosition.CenterParent;

            inputBox.AcceptButton = okButton;

            DialogResult dialogResult = inputBox.ShowDialog();
            return dialogResult;
        }
        private void inputBoxClosing(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (isAuthenticated == false)
                {
                }
            }
        }
        private void inputBoxClosingForGPS(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (isAuthenticatedForGPS == false)
                {
                }
            }
        }

        private void inputBoxClosingForBluetoothSensor(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (isAuthenticated == false)
                {
                }
            }
        }
        private void inputBoxClosingForInputChTrigger(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (isAuthenticated == false)
                {
                }
            }
        }
        private void inputBoxClosingForHysteresisConfiguration(object sender, FormClosingEventArgs e)
        {

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (isAuthenticated == false)
                {
                }
            }
        }

        /// <summary>
        /// Compares the shared textBox text with a fixed string using an exact, case-sensitive
        /// ordinal match. On success it reveals and enables checkboxAirFinder and disables the menu
        /// item that opens the prompt, so the prompt cannot be shown again. On failure
        /// isAuthenticated is set back to false, and airFinderConfigurationToolStripMenuItem_Click
        /// will offer the prompt again.
        /// </summary>
        private void okButtonAirFinder_Click(object sender, EventArgs e)
        {
            string pass = "<AIRFINDER_UNLOCK_PASSWORD>";
            if (textBox.Text.Equals(pass))
            {
                isAuthenticated = true;
                labelAirfinder.Visible = true;
                checkboxAirFinder.Visible = true;
                checkboxAirFinder.Enabled = true;
                airFinderConfigurationToolStripMenuItem.Enabled = false;
                MessageBox.Show("By selecting this feature, the GallaZo Solar device programmed with AirFinder functionality may be enabled. If enabled, the GallaZo Solar device will act as an AirFinder tag when in the presence of an AirFinder network. This capability will affect battery usage, so the user needs to be aware of that fact. Also, additional charges may be incurred by selecting the AirFinder functionality; check with your VAR or Renledex RSM.", "Authentication Success.");
            }
            else
            {
                isAuthenticated = false;
                MessageBox.Show("Please enter the correct password and try again.", "Authentication Failed.");
            }
        }
        /// <summary>
        /// Choosing the default radio button unchecks customCheckBox, which runs this handler and
        /// disables the text box. Any text already typed stays in the box and is still copied back
        /// after the dialog closes.
        /// </summary>
        private void customCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (customCheckBox.Checked)
            {
                customStringIDTextBox.Enabled = true;
            }
            else
            {
                customStringIDTextBox.Enabled = false;
            }
        }

        private void esnVerification_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the dialog's default radio button onto defaultStringIdCheckBox, which lives on
        /// the main form.
        /// </summary>
        private void defaultCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when the user picks the custom radio button: that unchecks this
            // button, and so defaultStringIdCheckBox on the main form is cleared.
            if (defaultCheckBox.Checked)
            {
                defaultStringIdCheckBox.Checked = true;
            }
            else
            {
                defaultStringIdCheckBox.Checked = false;
            }
        }

        private void okButtonBluetoothSensor_Click(object sender, EventArgs e)
        {
        }
        private void OkButtonForContinousGPS(object sender, EventArgs e)
        {
            // The typed text must match this string exactly. Because the dialog closes after this
            // handler either way, a failed attempt leaves isAuthenticatedForGPS false, and
            // continousGPSMode_click will show the prompt again.
            string pass = "<GPS_UNLOCK_PASSWORD>";
            bool flag = isGallaZoC(myESNVariable);
            if (textBox.Text.Equals(pass))
            {
                MessageBox.Show("By selecting this feature, the GallaZo C device will be programmed with functionality to enable/disable Continuous GPS mode. ", "Activation Success");
                isAuthenticatedForGPS = true;
                groupBox3.Enabled = true;
                groupBox3.Visible = true;
                labelContinousGps.Visible = true;
                checkBoxContinousGPSMode.Visible = true;
                // continousGPSMode is the entry whose click opens the password prompt; disabling
                // it after a successful unlock stops the prompt from being shown again.
                continousGPSMode.Enabled = false;
                // The Continuous GPS controls become visible, but they stay disabled unless
                // myESNVariable is a GallaZo C.
                if (!flag)
                {
                    groupBox3.Enabled = false;
                }
            }
            else
            {
                isAuthenticatedForGPS = false;
                MessageBox.Show("Please enter the correct password and try again.", "Activation Failed");
            }
        }
        private void OkButtonForHysteresisConfiguration(object sender, EventArgs e)
        {
        }
        private void cancelButtonAirFinder_Click(object sender, EventArgs e)
        {
            if (isAuthenticated == false)
            {
            }
        }
        private void cancelButtonContinousGPSMode_Click(object sender, EventArgs e)
        {
            if (isAuthenticatedForGPS == false)
            {
            }
        }

        private void cancelButtonBluetoothSensor_Click(object sender, EventArgs e)
        {
        }

        private void cancelButtonInputChTrigger(object sender, EventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The prompt opens only while isAuthenticated is false, which okButtonAirFinder_Click sets
        /// to true on a correct password.
        /// </summary>
        private void airFinderConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isAuthenticated == false)
            {
                // This prompt text becomes the initial content of the masked textBox, so it shows
                // as asterisks and has to be replaced by the user.
                string input = "Enter Password Here...";
                ShowInputDialog(ref input);
            }
        }
        private void continousGPSMode_click(object sender, EventArgs e)
        {
            if (isAuthenticatedForGPS == false)
            {
                // Same pattern as the other unlock prompt: the initial text is shown masked in
                // textBox, and the dialog is skipped once isAuthenticatedForGPS is true.
                string input = "Enter Password Here...";
                ShowInputDialogForGPS(ref input);
            }
        }


        /// <summary>
        /// Keeps beaconing and checkboxAirFinder mutually exclusive. The beaconing interval
        /// controls (groupBox5, label7, beaconingIntervalNUD, label12) are enabled only when both
        /// beaconing and bluetoothSensorCheckBox are checked, a rule the Bluetooth sensor handler
        /// also applies from its side.
        /// </summary>
        private void checkBoxBeaconingEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxBeaconingEnabled.Checked)
            {
                if (bluetoothSensorCheckBox.Checked == true)
                {
                    groupBox5.Enabled = true;
                    label7.Enabled = true;
                    beaconingIntervalNUD.Enabled = true;
                    label12.Enabled = true;
                }
                else
                {
                    groupBox5.Enabled = false;
                    label7.Enabled = false;
                    beaconingIntervalNUD.Enabled = false;
                    label12.Enabled = false;
                }
                // Both Enabled and Checked are cleared, so checkboxAirFinder cannot stay on, or be
                // turned on, while beaconing is on.
                checkboxAirFinder.Enabled = false;
                checkboxAirFinder.Checked = false;
                currentConnectivityOperationOnBeaconing = ConnectivityType.BeaconingOn;
                currentConnectivityOperationOnAirfinder = ConnectivityType.AirFinderOff;
            }
            else
            {
                checkboxAirFinder.Enabled = true;
                currentConnectivityOperationOnBeaconing = ConnectivityType.BeaconingOff;
                groupBox5.Enabled = false;
                label7.Enabled = false;
                beaconingIntervalNUD.Enabled = false;
                label12.Enabled = false;
            }
            // Only the beaconing state is logged here; the checkboxAirFinder field changes
            // silently.
            logWrite.generalLogWriting("Current Connectivity Status: " + currentConnectivityOperationOnBeaconing);
        }

        private void checkboxAirFinder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkboxAirFinder.Checked)
            {
                // Setting Checked to false on a checked box runs that box's own handler first. For
                // beaconing, its off branch re-enables checkboxAirFinder and sets BeaconingOff.
                // For the sensor, its off branch clears the string ID label, resets sensorKey and
                // ESN options and sets fromRead to false. The assignments below then set the final
                // connectivity state.
                checkBoxBeaconingEnabled.Checked = false;
                checkBoxBeaconingEnabled.Enabled = false;
                bluetoothSensorCheckBox.Checked = false;
                bluetoothSensorCheckBox.Enabled = false;
                currentConnectivityOperationOnAirfinder = ConnectivityType.AirFinderOn;
                currentConnectivityOperationOnBeaconing = ConnectivityType.BeaconingOff;
                currentConnectivityOperartionOnBLESensor = ConnectivityType.BLESensorOff;
            }
            else
            {
                checkBoxBeaconingEnabled.Enabled = true;
                bluetoothSensorCheckBox.Enabled = true;
                currentConnectivityOperationOnAirfinder = ConnectivityType.AirFinderOff;
            }
            // Only the checkboxAirFinder state is logged here, although the beaconing and sensor
            // fields may have changed as well.
            logWrite.generalLogWriting("Current Connectivity Status: " + currentConnectivityOperationOnAirfinder);
        }

        /// <summary>
        /// Turning the sensor on enables its string ID, ESN verification and sensor key controls
        /// and excludes checkboxAirFinder. Turning it off disables those controls and resets them
        /// to unchecked and empty. The interval controls are enabled only when beaconing is also
        /// on.
        /// </summary>
        private void checkboxBluetoothSensor_CheckedChanged(object sender, EventArgs e)
        {
            if (bluetoothSensorCheckBox.Checked)
            {
                if (checkBoxBeaconingEnabled.Checked == true)
                {
                    groupBox5.Enabled = true;
                    label7.Enabled = true;
                    beaconingIntervalNUD.Enabled = true;
                    label12.Enabled = true;
                }

                checkboxAirFinder.Enabled = false;
                checkboxAirFinder.Checked = false;
                currentConnectivityOperartionOnBLESensor = ConnectivityType.BLESensorOn;
                currentConnectivityOperationOnAirfinder = ConnectivityType.AirFinderOff;
                esnVerify.Enabled = true;
                esnVerifyLabel.Enabled = true;
                String_ID_Value.Visible = true;
                String_ID_Label.Enabled = true;
                String_ID_Value.Enabled = true;
                string_id_config.Enabled = true;
                sensorKeyLabel.Enabled = true;
                sensorKeyCheckBox.Enabled = true;

                // The label text is captured before it may be overwritten, so the comparison below
                // can tell whether a read filled in a real ID or left the placeholder.
                enteredStringID = String_ID_Value.Text;

                // The main form's default option is checked on every enable, including the branch
                // that keeps a value from a prior read.
                defaultStringIdCheckBox.Checked = true;
                // Without a prior read the label and the choice go back to the default. After a
                // read, the read value is kept unless it is still the "String ID Value" placeholder.
                if (fromRead == false)
                {
                    String_ID_Value.Text = "Default value:ESN";
                    defaultStringIDEnabled = true;
                    fromRead = false;
                }
                else
                {
                    if (enteredStringID == "String ID Value")
                    {
                        String_ID_Value.Text = "Default value:ESN";
                        enteredStringID = String_ID_Value.Text;
                    }
                    fromRead = true;
                }
            }
            else
            {
                checkboxAirFinder.Enabled = true;
                String_ID_Label.Enabled = false;
                String_ID_Value.Enabled = false;
                // Clearing the label means the next enable without a prior read shows the default
                // text again.
                String_ID_Value.Text = "";

                string_id_config.Enabled = false;
                sensorKeyLabel.Enabled = false;
                sensorKeyCheckBox.Enabled = false;
                // Unchecking a checked sensorKeyCheckBox or esnVerify runs their handlers, which
                // set sensorKey and esnStatus back to false.
                sensorKeyCheckBox.Checked = false;
                esnVerifyLabel.Enabled = false;
                esnVerify.Enabled = false;
                esnVerify.Checked = false;
                currentConnectivityOperartionOnBLESensor = ConnectivityType.BLESensorOff;
                groupBox5.Enabled = false;
                label7.Enabled = false;
                beaconingIntervalNUD.Enabled = false;
                label12.Enabled = false;
                // Resetting fromRead makes the next enable take the default-value branch.
                fromRead = false;
            }
            logWrite.generalLogWriting("Current Connectivity Status: " + currentConnectivityOperartionOnBLESensor);
        }

        /// <summary>
        /// Only warns when the box is checked; the box stays checked after the warning is
        /// dismissed.
        /// </summary>
        public void checkBoxContinousGPSMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxContinousGPSMode.Checked)
            {
                MessageBox.Show("Enabling this feature will cause the GallaZoC GPS to remain powered on continuously. This feature must be used with the device on line power, or the GallaZoC battery life will be severely impacted.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void COL_RelAreaGroupBox_Enter(object sender, EventArgs e)
        {
        }
        private void SOVSecsLabel_Click(object sender, EventArgs e)
        {
        }
        private void InsideCOLCheckRateLabel_Click(object sender, EventArgs e)
        {
        }

        private void LabelContinousGps_Click(object sender, EventArgs e)
        {
        }

        private void motionModePanel_Paint(object sender, PaintEventArgs e)
        {
        }


        private void groupBox5_Enter(object sender, EventArgs e)
        {

        }

        private void beaconingIntervalNUD_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// esnStatus always mirrors the esnVerify checkbox, including when the sensor handler
        /// unchecks it.
        /// </summary>
        private void esnVerify_CheckedChanged(object sender, EventArgs e)
        {
            if (esnVerify.Checked)
            {
                esnStatus = true;
            }
            else
            {
                esnStatus = false;
            }
        }

        private void String_ID_Value_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the default option is active, the field is cleared before opening. Otherwise it
        /// keeps the last custom ID, so the dialog can pre-fill it. Setting fromStringIDConfig
        /// makes the dialog restore the previous choice, and the dialog clears the flag again when
        /// it finishes.
        /// </summary>
        private void string_id_config_Click(object sender, EventArgs e)
        {
            if (defaultStringIDEnabled)
            {
                input = "";
            }
            else
            {
                input = input;
            }
            fromStringIDConfig = true;
            ShowInputDialogForBluetoothSensor(ref input, ref defaultStringIDEnabled);
        }

        /// <summary>
        /// Warns only when the box is checked, and sensorKey follows the box either way.
        /// </summary>
        private void sensorKeyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sensorKeyCheckBox.Checked)
            {
                MessageBox.Show("Enabling sensor development mode will not allow connections to sensors that do not use a development key.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sensorKey = true;
            }
            else
            {
                sensorKey = false;
            }
        }

        private void checkBoxContinousGPSMode_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void groupBox6_Enter_1(object sender, EventArgs e)
        {

        }

        private void Input_Ch_Trigger_Click(object sender, EventArgs e)
        {
            // The returned DialogResult is ignored, because the dialog's controls already hold any
            // changes.
            this.ShowInputDialogInputChTrigger();
        }

        private void hysteresisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowInputDialogHysteresisConfiguration();
        }

        private void inputIntervalDaysNUD_ValueChanged(object sender, EventArgs e)
        {

        }

        private void HysteresisNUD_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is converted to ushort, shifted left by 2 and cast to byte. For
            // example, 5 becomes 20 (0x14) and 63 becomes 252. 64 becomes 256, which in the
            // default unchecked context truncates to 0. So only values 0 to 63 keep their full
            // value, and a negative value makes Convert.ToUInt16 throw an OverflowException.
            this.geminiOperationalConfigParameters.Hysteresis = (byte)((int)System.Convert.ToUInt16(this.hysteresisNUD.Value) << 2);
        }

        private void label13_Click_1(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void inputMessageIntervalGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void welcome_Click(object sender, EventArgs e)
        {
            this.displayMessage(this.mixedProductAlertTextWelcome, "Mixed Products Welcome", LEFTJ);
        }

        /// <summary>
        /// A reply is accepted only when its 16-bit CRC checks and byte 2 echoes the command byte
        /// of the query. Bytes 3 to 8 are then copied into the six version fields, so rxBuffer must
        /// hold at least 9 bytes. Any other reply records the port name as a CRC error and logs it.
        /// </summary>
        private void setFirmwareVersionForGallaZoSolar(byte[] rxBuffer, byte[] queryFWMessage, ref byte thisErrorCOMsArrayIndex, string[] COMSArray, int COMSIndex)
        {
            if (CRCFunctions.Check16CRC(rxBuffer) && rxBuffer[2] == queryFWMessage[2])
            {
                TI_FW_Ver_Major = rxBuffer[3];
                TI_FW_Ver_Minor = rxBuffer[4];
                ARM_FW_Ver_Major = rxBuffer[5];
                ARM_FW_Ver_Minor = rxBuffer[6];
                ARM_FM_Ver_Patch = rxBuffer[7];
                ARM_FM_Ver_Release = rxBuffer[8];
                return;
            }

            // thisErrorCOMsArrayIndex is passed by ref, so the post-increment advances the
            // caller's index and the next failing port is stored in the following slot.
            sCOMSError.sErrorCOMsArray[thisErrorCOMsArrayIndex++] = COMSArray[COMSIndex];
            sCOMSError.sCRCErrorFlag = true;
            // ToString("X") prints the command byte in hex without padding: 0x1F gives "1F" and
            // 0x0A gives "A".
            errorLogWrite("|FW| CRC Error -> 0x" + queryFWMessage[2].ToString("X"), COMSArray[COMSIndex]);
        }

        /// <summary>
        /// Does nothing unless the scan thread exists and is alive. Otherwise it aborts the thread
        /// first, then tells bluetoothCommand to stop scanning, then closes the dongle's COM port.
        /// </summary>
        private void cancelBluetoothScan()
        {
            if (this.bluetoothScanThread != null && this.bluetoothScanThread.IsAlive)
            {
                this.bluetoothScanThread.Abort();
                this.bluetoothCommand.stopScanning();
                this.bluetoothCommand.closeDongleComPort();
            }
        }

        private void subscribeBluetoothEvent()
        {
            // The flag stops handlers from being added twice, which would make each one run twice
            // per event.
            if (this.isListeningBluetoothEvent)
            {
                return;
            }
            this.bluetoothCommand.deviceDetectionCompletedEvent += new DeviceDetectionCompletedEvent(this.deviceDetectionCompleted);
            this.bluetoothCommand.deviceDetectedEvent += new DeviceDetectedEvent(this.addDevice);
            this.bluetoothCommand.scanCanceledEvent += new ScanCanceledEvent(this.cancelScan);
            this.bluetoothCommand.updateProgressBarEvent += new ProgressBarUpdatedEvent(this.updateProgressBar);
            this.bluetoothCommand.configurationReadEvent += new ConfigurationReadEvent(this.updateConfiguration);
            this.bluetoothCommand.messageSentEvent += new MessageSentEvent(this.updateQueryStateResponse);
            this.bluetoothCommand.errorOccurredEvent += new ErrorEvent(this.showBluetoothError);
            this.isListeningBluetoothEvent = true;
        }

        private void unsubscribeBluetoothEvent()
        {
            if (!this.isListeningBluetoothEvent)
            {
                return;
            }
            // Removing a newly created delegate works because C# delegate removal matches on the
            // same target object and method, not on the delegate instance.
            this.bluetoothCommand.deviceDetectionCompletedEvent -= new DeviceDetectionCompletedEvent(this.deviceDetectionCompleted);
            this.bluetoothCommand.deviceDetectedEvent -= new DeviceDetectedEvent(this.addDevice);
            this.bluetoothCommand.scanCanceledEvent -= new ScanCanceledEvent(this.cancelScan);
            this.bluetoothCommand.updateProgressBarEvent -= new ProgressBarUpdatedEvent(this.updateProgressBar);
            this.bluetoothCommand.configurationReadEvent -= new ConfigurationReadEvent(this.updateConfiguration);
            this.bluetoothCommand.messageSentEvent -= new MessageSentEvent(this.updateQueryStateResponse);
            this.bluetoothCommand.errorOccurredEvent -= new ErrorEvent(this.showBluetoothError);
            this.isListeningBluetoothEvent = false;
        }

        /// <summary>
        /// Reads one byte at a time into a 50-byte buffer until a whole frame starting with 0xAA is
        /// in place, where byte 1 gives the total frame length. A byte other than 0xAA at position
        /// 0 restarts the scan, and the next byte is read into position 0 again. Example: AA 08
        /// followed by six bytes. The count reaches 8 after the eighth byte, 8 &gt;= 8 ends the
        /// loop, and the buffer holds the 8-byte frame. A length byte above 50 (messageLength above
        /// 45) ends the loop after only two bytes.
        /// </summary>
        private byte[] readComPort(SerialPort readConfigSerialPort)
        {
            byte[] readConfigRxBuffer = new byte[50];
            byte readConfigComPortbyteCount = 0;
            int messageLength = 0;
            bool messageExpectedLengthEqualsMessageLength = false;
            do
            {
                // The offset is the count before the increment, so after this read the count
                // equals the number of bytes stored in the frame so far.
                readConfigSerialPort.BaseStream.Read(readConfigRxBuffer, (int)readConfigComPortbyteCount++, 1);
                if (readConfigRxBuffer[0] == 0xAA)
                {
                    // Once position 0 holds 0xAA it keeps that value while later bytes are read,
                    // so the length checks run on every byte after the second one.
                    if (readConfigComPortbyteCount >= 2)
                    {
                        if (readConfigComPortbyteCount == 2)
                        {
                            // messageLength is taken only when the length byte arrives, and it
                            // keeps that value for the checks on later bytes. A length byte of 8
                            // gives 3.
                            messageLength = (readConfigRxBuffer[1] - 5);
                        }
                        if (messageLength > 45)
                        {
                            readConfigComPortbyteCount = (byte)0;
                            messageExpectedLengthEqualsMessageLength = true;
                        }
                        else if (readConfigRxBuffer[1] == 0)
                        {
                            // A zero length byte starts no frame; scanning goes on for the next
                            // start byte.
                            readConfigComPortbyteCount = (byte)0;
                        }
                        else if ((readConfigRxBuffer[1] > 0) && (readConfigComPortbyteCount >= readConfigRxBuffer[1]))
                        {
                            // Resetting the count and setting the flag together end the loop; the
                            // count is not used after the loop.
                            readConfigComPortbyteCount = (byte)0;
                            messageExpectedLengthEqualsMessageLength = true;
                        }
                    }
                }
                else
                {
                    readConfigComPortbyteCount = (byte)0;
                }
            }
            while (!messageExpectedLengthEqualsMessageLength);

            return readConfigRxBuffer;
        }

        /// <summary>
        /// Disposes the designer's components container when called from Dispose() rather than from
        /// a finalizer, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
