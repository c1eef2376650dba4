using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QUATAZA
{
	partial class geminiConfigToolForm
	{
		private void COLDeterminationInterval_NUD(object sender, EventArgs e)
		{
			intervalInsideCOLDaysNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
			intervalInsideCOLHoursNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
			intervalInsideCOLMinsNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
			this.COLDeterminationIntervalDaysNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
			this.COLDeterminationIntervalHoursNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
			this.COLDeterminationIntervalMinsNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);

			if (sender.Equals(COLDeterminationIntervalDaysNUD))
			{
				if (COLDeterminationIntervalDaysNUD.Value >= 1)
				{
					COLDeterminationIntervalHoursNUD.Maximum = 0;
					COLDeterminationIntervalMinsNUD.Maximum = 0;
				}
				else
				{
					COLDeterminationIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
					COLDeterminationIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
				}
			}
			if ((this.COLDeterminationIntervalDaysNUD.Value == 0) && (this.COLDeterminationIntervalHoursNUD.Value == 0) && (this.COLDeterminationIntervalMinsNUD.Value < 5))
			{
				this.COLDeterminationIntervalMinsNUD.Value = 5;
			}
			last_COL_Determination_time_in_minutes = this.COLDeterminationIntervalDaysNUD.Value * 24 * 60 + this.COLDeterminationIntervalHoursNUD.Value * 60 + this.COLDeterminationIntervalMinsNUD.Value;
			last_COL_Interval_Inside_time_in_minutes = intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value;
			intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			this.COLDeterminationIntervalDaysNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
			this.COLDeterminationIntervalHoursNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
			this.COLDeterminationIntervalMinsNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);

			decimal determinationInterval = this.COLDeterminationIntervalDaysNUD.Value * 24 * 60 + this.COLDeterminationIntervalHoursNUD.Value * 60 + this.COLDeterminationIntervalMinsNUD.Value;
			decimal colIntervalInside = intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value;

			if ((determinationInterval == 0) || (determinationInterval > 1440))
			{
				determinationInterval = 1440;
			}

			if (determinationInterval > colIntervalInside)
			{
				determinationInterval = this.COLDeterminationIntervalDaysNUD.Value * 24 * 60 + this.COLDeterminationIntervalHoursNUD.Value * 60 + this.COLDeterminationIntervalMinsNUD.Value;
				colIntervalInside = intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value;

				newMessageMessBox.Hide();
				this.Refresh();
				if (!loadOrReset)
				{
					this.displayMessage("It is invalid to have the Position Check Interval larger than the Message Interval inside Change of Location Area.", "");
				}

				COLDeterminationIntervalDaysNUD.Value = intervalInsideCOLDaysNUD.Value;
				if ((intervalOutsideCOLInMotionHoursNUD.Maximum == 0) || (intervalOutsideCOLInMotionMinsNUD.Maximum == 0))
				{
					if ((intervalInsideCOLDaysNUD.Value > 0) || (intervalInsideCOLHoursNUD.Value > 0) || (intervalInsideCOLMinsNUD.Value > 0))
					{
						COLDeterminationIntervalHoursNUD.Maximum = 23;
						COLDeterminationIntervalMinsNUD.Maximum = 59;
					}
				}
				COLDeterminationIntervalHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
				COLDeterminationIntervalMinsNUD.Value = intervalInsideCOLMinsNUD.Value;
				return;
			}
		}
		private void deviceTestingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int index = firmwareESNListView.Items.Count;
			ListViewItem[] esn_list;
			if (index == 0)
			{
				using (myMessageBox msg = new myMessageBox("Please Refresh ESNs\n", "Info", true))
				{
					msg.ShowDialog();
				}
				return;
			}
			counter = 0;
			TalteviaTimer.Stop();
			this.Hide();
			esn_list = new ListViewItem[index];
			firmwareESNListView.Items.CopyTo(esn_list, 0);
			using (deviceTestingForm testForm = new deviceTestingForm(esn_list, this))
			{
				testForm.ShowDialog();
			}
			this.Show();
			TalteviaTimer.Start();
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_shouldStop = true;
			this.Dispose();
		}
		private void Form_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}
		private void Form_MouseDown(object sender, MouseEventArgs e)
		{
			drag = true;
			start_point = new Point(e.X, e.Y);
		}
		private void Form_MouseUp(object sender, MouseEventArgs e)
		{
			drag = false;
		}
		private void Form_MouseMove(object sender, MouseEventArgs e)
		{
			if (drag)
			{
				Point p1 = new Point(e.X, e.Y);
				Point p2 = this.PointToScreen(p1);
				Point p3 = new Point(p2.X - start_point.X, p2.Y - start_point.Y);
				this.Location = p3;
			}
		}
		private void geminiConfigToolForm_Load(object sender, EventArgs e)
		{
			DisableProcessWindowsGhosting();
			loading = true;

			_shouldStop = false;
			modeOfOperation = Mode_Of_Operation.StandardWO;
			dryContactRadioButtonInput1.Checked = true;
			dryContactRadioBoxInput2.Checked = true;
			toolMessageBox.Location = new Point((Location.X + this.Width), (Location.Y + this.Height));
			toolMessageBox.Show();
			toolMessageBox.Hide();
			newMessageMessBox.Location = new Point((Location.X + this.Width) / 2, (Location.Y + this.Height));
			newMessageMessBox.Show();
			newMessageMessBox.Hide();
			myWhiteMessageBox.Location = new Point((Location.X + this.Width) / 2, (Location.Y + this.Height));
			myWhiteMessageBox.Show();
			myWhiteMessageBox.Hide();
			this.Refresh();

			geminiOperationalConfigParameters.initParameters();
			geminiMotionCOLParameters.initParameters();
			beaconingIntervalParameters.initParameters();
			healthCheckIntervalParameters.initParameters();
			gallaZoCMotionCOLParameters.initParameters();

			geminiAccumCountParameters.initParameters();
			gallaZoCAccelerometerParameters.initParameters();
			bluetoothSensorStringID.initParameters();
			gallaZoSolarSpeedAndHeadingParameter.initParameters();
			gallazoSensorKeyParameter.initParameters();
			gallazoSolarESNParameters.initParameters();
			cGallaZoCUserConfiguratioparameters.initParameters();
			cGallaZoCInputTriggerparameters.initParameters();
			gallaZoSolarPowerOnOffParameter.initParameters();

			this.mainTabControl.TabPages.Remove(this.insideSquareTabPage);
			this.mainTabControl.TabPages.Remove(this.motionSettingsTabPage);

			if (this.accumulateCountMessageTabControl.TabPages.Count == 3)
			{
				this.inputStateMessageTabControl.TabPages.Remove(this.inputStateMessageVibTabPage);
				this.inputMessageIntervalTabControl.TabPages.Remove(this.inputMessageIntervalVibTabPage);
				this.accumulateCountMessageTabControl.TabPages.Remove(this.accumulateCountMessageVibTabPage);
			}

			if (!File.Exists(@"C:/Taltevia/Files/Error.Log2"))
			{
				File.Create(@"C:/Taltevia/Files/Error.Log2").Dispose();
			}
			this.Show();

			abortSearchButton.Location = refreshESNButton.Location;

			Button_MouseEnter(redXButton, EventArgs.Empty);
			Button_MouseLeave(redXButton, EventArgs.Empty);
			Button_MouseEnter(minimizeButton, EventArgs.Empty);
			Button_MouseLeave(minimizeButton, EventArgs.Empty);
			Button_MouseEnter(questionMarkButton, EventArgs.Empty);
			Button_MouseLeave(questionMarkButton, EventArgs.Empty);

			insideSquareDistanceComboBox.Text = "meters";
			input1SendMessage_ComboBox.Text = "With GPS";
			input2SendMessage_ComboBox.Text = "With GPS";
			accumIntervalLabel.Text = "Message Interval for both Inputs:";
			COMSColumnHeader.Width = -2; // Autosize

			myGemFormVibSensorMotion = "12";
			myGemFormS1CMotion = "4";
			myGemFormVibMotion = 5;
			myGemFormLackingVibMotion = 5;
			myGemFormOneAxis = (decimal)2.8;
			myGemFormOneAxisInt = 2;
			myGemFormOneAxisDec = 8;
			myGemFormTwoAxes = 2;
			myGemFormTwoAxesInt = 2;
			myGemFormTwoAxesDec = 0;
			changeOfLocationMessagePanel.Location = new Point(relocationRecenteringMessagePanel.Location.X, relocationRecenteringMessagePanel.Location.Y - 20);
			leavingGeoRangeGroupBox.Size = new Size(578, 172);

			for (int i = 0; i < timeIntervalArray.Length; i++)
			{
				timeIntervalArray[i] = 65535;
				GMT_TimesArray[i] = "65535";
			}
			daysNUD.Value = 0;
			hoursNUD.Value = 12;
			minsNUD.Value = 0;
			addButton_Click(this, EventArgs.Empty);

			if (!string.IsNullOrEmpty(fileName)) // if it has a file name
			{
				FileInfo fi = new FileInfo(fileName); // get the file information
				if ((fi.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
					MessageBox.Show("This is a directory.");
				else if (fi.Name.Contains(".gcfg5") == false && fi.Name.Contains(".gcfg6") == false)
				{
					MessageBox.Show("Wrong file type");
				}
				else
				{
					handleDragedFile(fi.FullName); //handle the file 
				}
			}
			TalteviaTimer.Start();
			loading = false;
		}

		private void geminiConfigToolForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void geminiConfigToolForm_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop); // Gets the filename

				if (fileName.Length > 1) // If more than 1 file is dropped, throw error & abort import; can only open one file at a time!
				{
					MessageBox.Show("Please Drag only one file into Application.");
					return;
				}
				// else continue
				FileInfo fi = new FileInfo(fileName[0].ToString()); // get the file information

				if ((fi.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
				{
					MessageBox.Show("This is a directory.");
					return;
				}

				if (fi.Name.Contains(".gcfg5") == false && fi.Name.Contains(".gcfg6") == false)
				{
					MessageBox.Show("Wrong file type");
					return;
				}
				handleDragedFile(fi.FullName); //handle the file 
			}
		}

		private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Marketing will add something later!", "Marketing will add something later!", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}

		private void inMotionInterval_NUD(object sender, EventArgs e)
		{
			inMotionIntervalDaysNUD.ValueChanged -= new System.EventHandler(this.inMotionInterval_NUD);
			inMotionIntervalHoursNUD.ValueChanged -= new System.EventHandler(this.inMotionInterval_NUD);
			inMotionIntervalMinsNUD.ValueChanged -= new System.EventHandler(this.inMotionInterval_NUD);
			try
			{
				if (intervalMessageRadioButton.Checked && timeIntervalListBox.Items.Count > 0)
				{
					decimal atRestInterval = inMotionIntervalDaysNUD.Value * 24 * 60 + inMotionIntervalHoursNUD.Value * 60 + inMotionIntervalMinsNUD.Value;
					decimal inMotionInterval = daysNUD.Value * 24 * 60 + hoursNUD.Value * 60 + minsNUD.Value;
					if (inMotionInterval <= atRestInterval && inMotionInterval > 0)
					{
						errorFlaggedInMotGrtThanAtRest = true;
						if (inMotionInterval > 0)
							inMotionInterval--;
						inMotionIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal((inMotionInterval) / (24) / (60)));
						if (inMotionIntervalDaysNUD.Value >= 1)
						{
							inMotionIntervalHoursNUD.Maximum = 0;
							inMotionIntervalMinsNUD.Maximum = 0;
						}
						else
						{
							inMotionIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
							inMotionIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
						}
						inMotionIntervalHoursNUD.Value = Math.Min(inMotionIntervalHoursNUD.Maximum, Math.Floor(Convert.ToDecimal((inMotionInterval - (inMotionIntervalDaysNUD.Value * 24 * 60)) / 60)));
						inMotionIntervalMinsNUD.Value = Math.Min(inMotionIntervalMinsNUD.Maximum, Math.Floor(Convert.ToDecimal(inMotionInterval - (inMotionIntervalDaysNUD.Value * 24 * 60) - (inMotionIntervalHoursNUD.Value * 60))));
					}
				}
			}
			catch (Exception)
			{
			}
			if (sender.Equals(inMotionIntervalDaysNUD))
			{
				if (inMotionIntervalDaysNUD.Value >= 1)
				{
					inMotionIntervalHoursNUD.Maximum = 0;
					inMotionIntervalMinsNUD.Maximum = 0;
				}
				else
				{
					inMotionIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
					inMotionIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
				}
			}
			if ((inMotionIntervalDaysNUD.Value == 0) && (inMotionIntervalHoursNUD.Value == 0) && (inMotionIntervalMinsNUD.Value < 5))
			{
				inMotionIntervalMinsNUD.Value = 5;
			}
			last_Regular_In_Motion_time_in_minutes = inMotionIntervalDaysNUD.Value * 24 * 60 + inMotionIntervalHoursNUD.Value * 60 + inMotionIntervalMinsNUD.Value;
			last_Regular_At_Rest_time_in_minutes = this.daysNUD.Value * 24 * 60 + this.hoursNUD.Value * 60 + this.minsNUD.Value;
			decimal undState = inputIntervalDaysNUD.Value * 60 * 24 + inputIntervalHoursNUD.Value * 60 + inputIntervalMinsNUD.Value;
			decimal inMotion = inMotionIntervalDaysNUD.Value * 60 * 24 + inMotionIntervalHoursNUD.Value * 60 + inMotionIntervalMinsNUD.Value;
			if (input1Interval_EnabledCheckBox.Checked || input2Interval_EnabledCheckBox.Checked || vibInterval_EnabledCheckBox.Checked)
			{
				if (inMotion < undState)
				{
					errorFlaggedInMotLessThanUndState = true;
					logWrite.generalLogWriting("*101************************INVALID WARNING***********************************");
					inMotionIntervalDaysNUD.Value = inputIntervalDaysNUD.Value;
					inMotionIntervalHoursNUD.Value = inputIntervalHoursNUD.Value;
					inMotionIntervalMinsNUD.Value = inputIntervalMinsNUD.Value;
				}
			}
			inMotionIntervalDaysNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);
			inMotionIntervalHoursNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);
			inMotionIntervalMinsNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);

			if (readyToShowError)
			{
				if (errorFlaggedInMotLessThanUndState)
				{
					this.displayMessage("It is invalid to have the In Motion Interval less than the Undesired State Interval.", "Invalid Parameter Error");
					errorFlaggedInMotLessThanUndState = false;
				}
				if (errorFlaggedInMotGrtThanAtRest)
				{
					this.displayMessage("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.", "Invalid Parameter Error");
					errorFlaggedInMotGrtThanAtRest = false;
				}
			}
		}
		private void inMotionMessageCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			inMotionMessagePanel.Enabled = inMotionMessageCheckBox.Checked;

			inMotionIntervalDaysNUD.Value = 0;
			inMotionIntervalHoursNUD.Value = 0;
			inMotionIntervalMinsNUD.Value = 10;
		}
		private void inputMessageIntervalTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			int listOption = inputMessageIntervalTabControl.SelectedIndex;
			if (listOption == 0) // Input 1 or Input Vib
			{
				inputStateMessageTabControl.SelectedIndex = 0;
				accumulateCountMessageTabControl.SelectedIndex = 0;
			}
			else if (listOption == 1) // Input 2
			{
				inputStateMessageTabControl.SelectedIndex = 1;
				accumulateCountMessageTabControl.SelectedIndex = 1;
			}
			else // Input 3
			{
				inputStateMessageTabControl.SelectedIndex = 2;
				accumulateCountMessageTabControl.SelectedIndex = 2;
			}
		}
		private void inputSendMessage_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cmb = sender as ComboBox;
			input1SendMessage_ComboBox.SelectedIndexChanged -= new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			input2SendMessage_ComboBox.SelectedIndexChanged -= new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			vibSendMessage_ComboBox.SelectedIndexChanged -= new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			if ((input1ChangeState_EnabledCheckBox.Checked && input2ChangeState_EnabledCheckBox.Checked)
				|| (input1ChangeState_EnabledCheckBox.Checked && vibChangeState_EnabledCheckBox.Checked)
				|| (input2ChangeState_EnabledCheckBox.Checked && vibChangeState_EnabledCheckBox.Checked))
			{
				if (!loading)
				{
					if (!gps_error_shown_once)
					{
						gps_error_shown_once = true;
						if (!loadOrReset)
						{
							MessageBox.Show("Inputs must have same configuration for GPS setting!", "Info");
						}
					}
				}
			}
			if ((cmb == input1SendMessage_ComboBox) && (input1ChangeState_EnabledCheckBox.Checked))
			{
				input2SendMessage_ComboBox.SelectedIndex = input1SendMessage_ComboBox.SelectedIndex;
				vibSendMessage_ComboBox.SelectedIndex = input1SendMessage_ComboBox.SelectedIndex;
			}
			else if ((cmb == input2SendMessage_ComboBox) && (input2ChangeState_EnabledCheckBox.Checked))
			{
				input1SendMessage_ComboBox.SelectedIndex = input2SendMessage_ComboBox.SelectedIndex;
				vibSendMessage_ComboBox.SelectedIndex = input2SendMessage_ComboBox.SelectedIndex;
			}
			else if ((cmb == vibSendMessage_ComboBox) && (vibSendMessagePanel.Visible) && (vibChangeState_EnabledCheckBox.Checked))
			{
				input1SendMessage_ComboBox.SelectedIndex = vibSendMessage_ComboBox.SelectedIndex;
				input2SendMessage_ComboBox.SelectedIndex = vibSendMessage_ComboBox.SelectedIndex;
			}
			input1SendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			input2SendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			vibSendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
		}
		private void inputStateMessageTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			int listOption = inputStateMessageTabControl.SelectedIndex;
			if (listOption == 0) // Input 1 or Input Vib
			{
				inputMessageIntervalTabControl.SelectedIndex = 0;
				accumulateCountMessageTabControl.SelectedIndex = 0;
			}
			else if (listOption == 1) // Input 2
			{
				inputMessageIntervalTabControl.SelectedIndex = 1;
				accumulateCountMessageTabControl.SelectedIndex = 1;
			}
			else // Input 3
			{
				inputMessageIntervalTabControl.SelectedIndex = 2;
				accumulateCountMessageTabControl.SelectedIndex = 2;
			}
		}
		private void input1BothRadioButton_Click(object sender, EventArgs e)
		{
			input1OpensRadioButton.Font = new Font(input1OpensRadioButton.Font, input1OpensRadioButton.Font.Style | FontStyle.Bold);
			input1ClosesRadioButton.Font = new Font(input1ClosesRadioButton.Font, input1ClosesRadioButton.Font.Style | FontStyle.Bold);

		}
		private void input1ChangeState_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (TimeOfDay_CB.Checked)
			{
				if (!loadOrReset)
				{
					MessageBox.Show("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				input1ChangeState_EnabledCheckBox.CheckedChanged -= this.input1ChangeState_EnabledCheckBox_CheckedChanged;
				input1ChangeState_EnabledCheckBox.Checked = false;
				input1ChangeState_EnabledCheckBox.CheckedChanged += this.input1ChangeState_EnabledCheckBox_CheckedChanged;
				return;
			}
			if (!input1ChangeState_EnabledCheckBox.Checked)
			{
				input1BothRadioButton_Click(this, EventArgs.Empty);
				input1BothRadioButton.Checked = true;
				input1Panel.Enabled = false;
				input1Interval_EnabledCheckBox.Enabled = true;
			}
			else
			{
				input1Panel.Enabled = true;
				input1Interval_EnabledCheckBox.Enabled = false;

				InputIntervalWhilePanel.Enabled = false;
			}
		}
		private void input1OpensClosesRadioButton_Click(object sender, EventArgs e)
		{
			input1OpensRadioButton.Font = new Font(input1OpensRadioButton.Font, FontStyle.Regular);
			input1ClosesRadioButton.Font = new Font(input1ClosesRadioButton.Font, FontStyle.Regular);
		}
		private void input1SendMessage_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (TimeOfDay_CB.Checked)
			{
				if (!loadOrReset)
				{
					MessageBox.Show("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				input1Interval_EnabledCheckBox.CheckedChanged -= this.input1SendMessage_EnabledCheckBox_CheckedChanged;
				input1Interval_EnabledCheckBox.Checked = false;
				input1Interval_EnabledCheckBox.CheckedChanged += this.input1SendMessage_EnabledCheckBox_CheckedChanged;
				return;
			}
			if (!input1Interval_EnabledCheckBox.Checked)
			{
				input1IntervalClosedRadioButton.Checked = true;
				input1SendMessagePanel.Enabled = false;
				if ((!input2Interval_EnabledCheckBox.Checked) && (!vibInterval_EnabledCheckBox.Checked))
				{
					InputIntervalWhilePanel.Enabled = false;
				}
				input1ChangeState_EnabledCheckBox.Enabled = true;
			}
			else
			{
				input1SendMessagePanel.Enabled = true;
				InputIntervalWhilePanel.Enabled = true;

				input1ChangeState_EnabledCheckBox.Enabled = false;

				ushort undState = Convert.ToUInt16((inputIntervalDaysNUD.Value * 60 * 24) + (inputIntervalHoursNUD.Value * 60) + (inputIntervalMinsNUD.Value));
				ushort inMotion = Convert.ToUInt16((inMotionIntervalDaysNUD.Value * 60 * 24) + (inMotionIntervalHoursNUD.Value * 60) + (inMotionIntervalMinsNUD.Value));
				if (undState > inMotion)
				{
					errorFlaggedInMotLessThanUndState = true;
					logWrite.generalLogWriting("Without enabling the NUD, when undesired state is enabled");
					inputIntervalDaysNUD.Value = inMotionIntervalDaysNUD.Value;
					inputIntervalHoursNUD.Value = inMotionIntervalHoursNUD.Value;
					inputIntervalMinsNUD.Value = inMotionIntervalMinsNUD.Value;
					this.displayMessage("It is invalid to have the Undesired State Interval greater than the In Motion interval.", "Invalid Parameter Alert");
				}
			}
		}
		private void input2BothRadioButton_Click(object sender, EventArgs e)
		{
			input2OpensRadioButton.Font = new Font(input2OpensRadioButton.Font, input2OpensRadioButton.Font.Style | FontStyle.Bold);
			input2ClosesRadioButton.Font = new Font(input2ClosesRadioButton.Font, input2ClosesRadioButton.Font.Style | FontStyle.Bold);
		}
		private void input2ChangeState_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (TimeOfDay_CB.Checked)
			{
				if (!loadOrReset)
				{
					MessageBox.Show("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				input2ChangeState_EnabledCheckBox.CheckedChanged -= this.input2ChangeState_EnabledCheckBox_CheckedChanged;
				input2ChangeState_EnabledCheckBox.Checked = false;
				input2ChangeState_EnabledCheckBox.CheckedChanged += this.input2ChangeState_EnabledCheckBox_CheckedChanged;
				return;
			}
			if (!input2ChangeState_EnabledCheckBox.Checked)
			{
				input2BothRadioButton_Click(this, EventArgs.Empty);
				input2BothRadioButton.Checked = true;
				input2Panel.Enabled = false;
				input2Interval_EnabledCheckBox.Enabled = true;
			}
			else
			{
				input2Panel.Enabled = true;
				input2Interval_EnabledCheckBox.Enabled = false;
				InputIntervalWhilePanel.Enabled = false;
			}
		}
		private void input2OpensClosesRadioButton_Click(object sender, EventArgs e)
		{
			input2OpensRadioButton.Font = new Font(input2OpensRadioButton.Font, FontStyle.Regular);
			input2ClosesRadioButton.Font = new Font(input2ClosesRadioButton.Font, FontStyle.Regular);
		}
		private void input2SendMessage_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (TimeOfDay_CB.Checked)
			{
				if (!loadOrReset)
				{
					MessageBox.Show("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				input2Interval_EnabledCheckBox.CheckedChanged -= this.input2SendMessage_EnabledCheckBox_CheckedChanged;
				input2Interval_EnabledCheckBox.Checked = false;
				input2Interval_EnabledCheckBox.CheckedChanged += this.input2SendMessage_EnabledCheckBox_CheckedChanged;
				return;
			}
			if (!input2Interval_EnabledCheckBox.Checked)
			{
				input2IntervalClosedRadioButton.Checked = true;
				input2SendMessagePanel.Enabled = false;
				if ((!input1Interval_EnabledCheckBox.Checked) && (!vibInterval_EnabledCheckBox.Checked))
				{
					InputIntervalWhilePanel.Enabled = false;
				}

				input2ChangeState_EnabledCheckBox.Enabled = true;
			}
			else
			{
				input2SendMessagePanel.Enabled = true;
				InputIntervalWhilePanel.Enabled = true;

				input2ChangeState_EnabledCheckBox.Enabled = false;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.questionMarkButton = new System.Windows.Forms.Button();
			this.minimizeButton = new System.Windows.Forms.Button();
			this.redXButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.connectByLabel = new System.Windows.Forms.Label();
			this.serialPortRadioButton = new System.Windows.Forms.RadioButton();
			this.bluetoothRadioButton = new System.Windows.Forms.RadioButton();
			this.firmwareESNListView = new System.Windows.Forms.ListView();
			this.ESNColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.TIFWVersionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.COMSColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.deviceStatus = new System.Windows.Forms.ColumnHeader();
			this.HWSKUIDHEADER = new System.Windows.Forms.ColumnHeader();
			this.abortSearchButton = new System.Windows.Forms.Button();
			this.refreshESNButton = new System.Windows.Forms.Button();
			this.programButton = new System.Windows.Forms.Button();
			this.dfuButton = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.viewConfigSummaryButton = new System.Windows.Forms.Button();
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.modeOfOperationTabPage = new System.Windows.Forms.TabPage();
			this.modeOfOperationGroupBox = new System.Windows.Forms.GroupBox();
			this.trackingModeRadioButton = new System.Windows.Forms.RadioButton();
			this.relocationModeRadioButton = new System.Windows.Forms.RadioButton();
			this.changeOfLocationModeRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.motionModePanel = new System.Windows.Forms.Panel();
			this.wMotionReportingRadioButton = new System.Windows.Forms.RadioButton();
			this.woMotionReportingRadioButton = new System.Windows.Forms.RadioButton();
			this.speedAndHeadingCheckbox = new System.Windows.Forms.CheckBox();
			this.motionSettingsTabPage = new System.Windows.Forms.TabPage();
			this.inMotionMessageCheckBox = new System.Windows.Forms.CheckBox();
			this.inMotionMessagePanel = new System.Windows.Forms.Panel();
			this.inMotionIntervalDaysNUD = new QUATAZA.myNUD();
			this.inMotionIntervalHoursNUD = new QUATAZA.myNUD();
			this.inMotionIntervalMinsNUD = new QUATAZA.myNUD();
			this.motionSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.motDetectionSettingsButton = new System.Windows.Forms.Button();
			this.vibrationSettingsButton = new System.Windows.Forms.Button();
			this.locationMessagesTabPage = new System.Windows.Forms.TabPage();
			this.intervalMessageRadioButton = new System.Windows.Forms.RadioButton();
			this.timesOfDayMessageRadioButton = new System.Windows.Forms.RadioButton();
			this.messageIntervalGroupBox = new System.Windows.Forms.GroupBox();
			this.daysNUD = new QUATAZA.myNUD();
			this.daysLabel = new System.Windows.Forms.Label();
			this.hoursNUD = new QUATAZA.myNUD();
			this.hoursLabel = new System.Windows.Forms.Label();
			this.minsNUD = new QUATAZA.myNUD();
			this.minsLabel = new System.Windows.Forms.Label();
			this.addButton = new System.Windows.Forms.Button();
			this.messageListBox = new System.Windows.Forms.ListBox();
			this.timeIntervalListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.clearButton = new System.Windows.Forms.Button();
			this.CPU_TimePanel = new System.Windows.Forms.Panel();
			this.localTimeListBox = new System.Windows.Forms.ListBox();
			this.GMTTimeListBox2 = new System.Windows.Forms.ListBox();
			this.insideSquareTabPage = new System.Windows.Forms.TabPage();
			this.leavingGeoRangeGroupBox = new System.Windows.Forms.GroupBox();
			this.intervalOutsideCOLInMotionDaysNUD = new QUATAZA.myNUD();
			this.intervalOutsideCOLInMotionHoursNUD = new QUATAZA.myNUD();
			this.intervalOutsideCOLInMotionMinsNUD = new QUATAZA.myNUD();
			this.changeOfLocationMessagePanel = new System.Windows.Forms.Panel();
			this.outsideCOLAtRestIntervalCheckBox = new System.Windows.Forms.CheckBox();
			this.outsideCOLAtRestIntervalPanel = new System.Windows.Forms.Panel();
			this.intervalOutsideCOLAtRestDaysNUD = new QUATAZA.myNUD();
			this.intervalOutsideCOLAtRestHoursNUD = new QUATAZA.myNUD();
			this.intervalOutsideCOLAtRestMinsNUD = new QUATAZA.myNUD();
			this.relocationRecenteringMessagePanel = new System.Windows.Forms.Panel();
			this.relocationAtRestMessageCheckBox = new System.Windows.Forms.CheckBox();
			this.COL_RelAreaGroupBox = new System.Windows.Forms.GroupBox();
			this.insideSquareDistanceNUD = new QUATAZA.myNUD();
			this.insideSquareDistanceComboBox = new System.Windows.Forms.ComboBox();
			this.COLDeterminationIntervalDaysNUD = new QUATAZA.myNUD();
			this.COLDeterminationIntervalHoursNUD = new QUATAZA.myNUD();
			this.COLDeterminationIntervalMinsNUD = new QUATAZA.myNUD();
			this.insideCOLIntervalEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.insideCOLIntervalNumericPanel = new System.Windows.Forms.Panel();
			this.intervalInsideCOLDaysNUD = new QUATAZA.myNUD();
			this.intervalInsideCOLHoursNUD = new QUATAZA.myNUD();
			this.intervalInsideCOLMinsNUD = new QUATAZA.myNUD();
			this.inputSettingsTabPage = new System.Windows.Forms.TabPage();
			this.InputContactGroup = new System.Windows.Forms.GroupBox();
			this.tabControlContact = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dryContactRadioButtonInput1 = new System.Windows.Forms.RadioButton();
			this.wettedContactRadioButtonInput1 = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.dryContactRadioBoxInput2 = new System.Windows.Forms.RadioButton();
			this.wettedContactRadioButtonInput2 = new System.Windows.Forms.RadioButton();
			this.inputMessageIntervalGroupBox = new System.Windows.Forms.GroupBox();
			this.inputMessageIntervalTabControl = new System.Windows.Forms.TabControl();
			this.inputMessageIntervalInput1TabPage = new System.Windows.Forms.TabPage();
			this.input1Interval_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.input1IntervalLabel = new System.Windows.Forms.Label();
			this.input1SendMessagePanel = new System.Windows.Forms.Panel();
			this.input1IntervalOpenedRadioButton = new System.Windows.Forms.RadioButton();
			this.input1IntervalClosedRadioButton = new System.Windows.Forms.RadioButton();
			this.inputMessageIntervalInput2TabPage = new System.Windows.Forms.TabPage();
			this.input2Interval_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.input2IntervalLabel = new System.Windows.Forms.Label();
			this.input2SendMessagePanel = new System.Windows.Forms.Panel();
			this.input2IntervalOpenedRadioButton = new System.Windows.Forms.RadioButton();
			this.input2IntervalClosedRadioButton = new System.Windows.Forms.RadioButton();
			this.inputMessageIntervalVibTabPage = new System.Windows.Forms.TabPage();
			this.vibInterval_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.vibSendMessagePanel = new System.Windows.Forms.Panel();
			this.vibIntervalSOVRadioButton = new System.Windows.Forms.RadioButton();
			this.vibIntervalSOLVRadioButton = new System.Windows.Forms.RadioButton();
			this.InputIntervalWhilePanel = new System.Windows.Forms.Panel();
			this.inputIntervalDaysNUD = new QUATAZA.myNUD();
			this.inputIntervalHoursNUD = new QUATAZA.myNUD();
			this.inputIntervalMinsNUD = new QUATAZA.myNUD();
			this.inputStateMessageGroupBox = new System.Windows.Forms.GroupBox();
			this.inputStateMessageTabControl = new System.Windows.Forms.TabControl();
			this.inputStateMessageInput1TabPage = new System.Windows.Forms.TabPage();
			this.input1ChangeState_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.input1StateLabel = new System.Windows.Forms.Label();
			this.input1Panel = new System.Windows.Forms.Panel();
			this.input1OpensRadioButton = new System.Windows.Forms.RadioButton();
			this.input1ClosesRadioButton = new System.Windows.Forms.RadioButton();
			this.input1BothRadioButton = new System.Windows.Forms.RadioButton();
			this.input1SendMessage_ComboBox = new System.Windows.Forms.ComboBox();
			this.inputStateMessageInput2TabPage = new System.Windows.Forms.TabPage();
			this.input2ChangeState_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.input2StateLabel = new System.Windows.Forms.Label();
			this.input2Panel = new System.Windows.Forms.Panel();
			this.input2OpensRadioButton = new System.Windows.Forms.RadioButton();
			this.input2ClosesRadioButton = new System.Windows.Forms.RadioButton();
			this.input2BothRadioButton = new System.Windows.Forms.RadioButton();
			this.input2SendMessage_ComboBox = new System.Windows.Forms.ComboBox();
			this.inputStateMessageVibTabPage = new System.Windows.Forms.TabPage();
			this.vibChangeState_EnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.vibPanel = new System.Windows.Forms.Panel();
			this.vibEntersRadioButton = new System.Windows.Forms.RadioButton();
			this.vibExitsRadioButton = new System.Windows.Forms.RadioButton();
			this.vibBothRadioButton = new System.Windows.Forms.RadioButton();
			this.vibSendMessage_ComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.Input_Ch_Trigger = new System.Windows.Forms.Label();
			this.accumulateCountMessageGroupBox = new System.Windows.Forms.GroupBox();
			this.accumulateCountMessageTabControl = new System.Windows.Forms.TabControl();
			this.accumulateCountMessageInput1TabPage = new System.Windows.Forms.TabPage();
			this.accumulateInput1CheckBox = new System.Windows.Forms.CheckBox();
			this.countInput1CheckBox = new System.Windows.Forms.CheckBox();
			this.accumulateCountMessageInput1Panel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.accumulateCountInput1OpenedRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountInput1ClosedRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountInput1SendPanel = new System.Windows.Forms.Panel();
			this.accumHoursInput1Label = new System.Windows.Forms.Label();
			this.input1AccumHoursNUD = new QUATAZA.myNUD();
			this.countEventsInput1Label = new System.Windows.Forms.Label();
			this.input1CountEventsNUD = new QUATAZA.myNUD();
			this.accumulateCountMessageInput2TabPage = new System.Windows.Forms.TabPage();
			this.accumulateInput2CheckBox = new System.Windows.Forms.CheckBox();
			this.countInput2CheckBox = new System.Windows.Forms.CheckBox();
			this.accumulateCountMessageInput2Panel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.accumulateCountInput2OpenedRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountInput2ClosedRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountInput2SendPanel = new System.Windows.Forms.Panel();
			this.accumHoursInput2Label = new System.Windows.Forms.Label();
			this.input2AccumHoursNUD = new QUATAZA.myNUD();
			this.countEventsInput2Label = new System.Windows.Forms.Label();
			this.input2CountEventsNUD = new QUATAZA.myNUD();
			this.accumulateCountMessageVibTabPage = new System.Windows.Forms.TabPage();
			this.accumulateCountVibrationCheckBox = new System.Windows.Forms.CheckBox();
			this.accumulateHoursRadioButtonPanel = new System.Windows.Forms.Panel();
			this.accumulateCountVibSOVRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountVibSOLVRadioButton = new System.Windows.Forms.RadioButton();
			this.accumulateCountVibrationSendPanel = new System.Windows.Forms.Panel();
			this.vibrationAccumHoursNUD = new QUATAZA.myNUD();
			this.AccumulateTimesOfDay_Label = new System.Windows.Forms.Label();
			this.accumulateCountMessageIntervalPanel = new System.Windows.Forms.Panel();
			this.accumIntervalLabel = new System.Windows.Forms.Label();
			this.accumCountMessageIntervalCheckBox = new System.Windows.Forms.CheckBox();
			this.accumCountMessageIntervalPanel = new System.Windows.Forms.Panel();
			this.accumulateCountDaysNUD = new QUATAZA.myNUD();
			this.accumulateCountHoursNUD = new QUATAZA.myNUD();
			this.accumulateCountMinsNUD = new QUATAZA.myNUD();
			this.TimesOfDay_Panel = new System.Windows.Forms.Panel();
			this.accumulationRB = new System.Windows.Forms.RadioButton();
			this.locationRadioButton = new System.Windows.Forms.RadioButton();
			this.TimeOfDay_CB = new System.Windows.Forms.CheckBox();
			this.optionsTabPage = new System.Windows.Forms.TabPage();
			this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
			this.replaceBatteryIntervalCheckBox = new System.Windows.Forms.CheckBox();
			this.replaceBatteryIntervalPanel = new System.Windows.Forms.Panel();
			this.replaceBatteryIntervalDaysNUD = new QUATAZA.myNUD();
			this.replaceBatteryIntervalHoursNUD = new QUATAZA.myNUD();
			this.replaceBatteryIntervalMinsNUD = new QUATAZA.myNUD();
			this.statisticsIntervalCheckBox = new System.Windows.Forms.CheckBox();
			this.statisticsIntervalPanel = new System.Windows.Forms.Panel();
			this.statisticsIntervalDaysNUD = new QUATAZA.myNUD();
			this.statisticsIntervalHoursNUD = new QUATAZA.myNUD();
			this.statisticsIntervalMinsNUD = new QUATAZA.myNUD();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.healthCheckIntervalPanel = new System.Windows.Forms.Panel();
			this.healthCheckIntervalDaysNUD = new QUATAZA.myNUD();
			this.healthCheckIntervalHoursNUD = new QUATAZA.myNUD();
			this.healthCheckIntervalMinsNUD = new QUATAZA.myNUD();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelContinousGps = new System.Windows.Forms.Label();
			this.checkBoxContinousGPSMode = new System.Windows.Forms.CheckBox();
			this.hysteresisValue = new QUATAZA.myNUD();
			this.powerOnOffCheckbox = new System.Windows.Forms.CheckBox();
			this.checkBoxBeaconingEnabled = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.beaconingIntervalNUD = new QUATAZA.myNUD();
			this.label12 = new System.Windows.Forms.Label();
			this.labelAirfinder = new System.Windows.Forms.Label();
			this.checkboxAirFinder = new System.Windows.Forms.CheckBox();
			this.bluetoothSensorCheckBox = new System.Windows.Forms.CheckBox();
			this.String_ID_Label = new System.Windows.Forms.Label();
			this.String_ID_Value = new System.Windows.Forms.Label();
			this.string_id_config = new System.Windows.Forms.Label();
			this.defaultStringIdCheckBox = new System.Windows.Forms.CheckBox();
			this.esnVerifyLabel = new System.Windows.Forms.Label();
			this.esnVerify = new System.Windows.Forms.CheckBox();
			this.sensorKeyLabel = new System.Windows.Forms.Label();
			this.sensorKeyCheckBox = new System.Windows.Forms.CheckBox();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.TalteviaMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newDefaultConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readConfigurationFromDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openProgrammingHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deviceTestingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadStatisticalInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.testVibrationSensorSensitivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.test2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.airFinderConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.continousGPSMode = new System.Windows.Forms.ToolStripMenuItem();
			this.hysteresisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutTalteviaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quataZaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gallaZoCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gallaZoSolarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productSpecificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gallaZoCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.gallaZoSolarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mixedProductsWelcomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InputStatusTriggerLabel = new System.Windows.Forms.Label();
			this.messageTrigger = new System.Windows.Forms.RadioButton();
			this.transitionMessage = new System.Windows.Forms.RadioButton();
			this.InputStatusFirmwareWarning = new System.Windows.Forms.Label();
			this.hysteresisLabel = new System.Windows.Forms.Label();
			this.hysteresisNUD = new QUATAZA.myNUD();
			this.hysteresisWarning = new System.Windows.Forms.Label();
			this.TalteviaTimer = new System.Windows.Forms.Timer(this.components);
			this.toolTipTimer = new System.Windows.Forms.Timer(this.components);
			this.geminiLoadFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.geminiSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panel1.SuspendLayout();
			this.mainTabControl.SuspendLayout();
			this.modeOfOperationTabPage.SuspendLayout();
			this.modeOfOperationGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.motionModePanel.SuspendLayout();
			this.motionSettingsTabPage.SuspendLayout();
			this.inMotionMessagePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalMinsNUD)).BeginInit();
			this.motionSettingsGroupBox.SuspendLayout();
			this.locationMessagesTabPage.SuspendLayout();
			this.messageIntervalGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.daysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minsNUD)).BeginInit();
			this.CPU_TimePanel.SuspendLayout();
			this.insideSquareTabPage.SuspendLayout();
			this.leavingGeoRangeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionMinsNUD)).BeginInit();
			this.changeOfLocationMessagePanel.SuspendLayout();
			this.outsideCOLAtRestIntervalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestMinsNUD)).BeginInit();
			this.relocationRecenteringMessagePanel.SuspendLayout();
			this.COL_RelAreaGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.insideSquareDistanceNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalMinsNUD)).BeginInit();
			this.insideCOLIntervalNumericPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLMinsNUD)).BeginInit();
			this.inputSettingsTabPage.SuspendLayout();
			this.InputContactGroup.SuspendLayout();
			this.tabControlContact.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.inputMessageIntervalGroupBox.SuspendLayout();
			this.inputMessageIntervalTabControl.SuspendLayout();
			this.inputMessageIntervalInput1TabPage.SuspendLayout();
			this.input1SendMessagePanel.SuspendLayout();
			this.inputMessageIntervalInput2TabPage.SuspendLayout();
			this.input2SendMessagePanel.SuspendLayout();
			this.inputMessageIntervalVibTabPage.SuspendLayout();
			this.vibSendMessagePanel.SuspendLayout();
			this.InputIntervalWhilePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalMinsNUD)).BeginInit();
			this.inputStateMessageGroupBox.SuspendLayout();
			this.inputStateMessageTabControl.SuspendLayout();
			this.inputStateMessageInput1TabPage.SuspendLayout();
			this.input1Panel.SuspendLayout();
			this.inputStateMessageInput2TabPage.SuspendLayout();
			this.input2Panel.SuspendLayout();
			this.inputStateMessageVibTabPage.SuspendLayout();
			this.vibPanel.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.accumulateCountMessageGroupBox.SuspendLayout();
			this.accumulateCountMessageTabControl.SuspendLayout();
			this.accumulateCountMessageInput1TabPage.SuspendLayout();
			this.accumulateCountMessageInput1Panel.SuspendLayout();
			this.accumulateCountInput1SendPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.input1AccumHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.input1CountEventsNUD)).BeginInit();
			this.accumulateCountMessageInput2TabPage.SuspendLayout();
			this.accumulateCountMessageInput2Panel.SuspendLayout();
			this.accumulateCountInput2SendPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.input2AccumHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.input2CountEventsNUD)).BeginInit();
			this.accumulateCountMessageVibTabPage.SuspendLayout();
			this.accumulateHoursRadioButtonPanel.SuspendLayout();
			this.accumulateCountVibrationSendPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vibrationAccumHoursNUD)).BeginInit();
			this.accumulateCountMessageIntervalPanel.SuspendLayout();
			this.accumCountMessageIntervalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountMinsNUD)).BeginInit();
			this.TimesOfDay_Panel.SuspendLayout();
			this.optionsTabPage.SuspendLayout();
			this.OptionsGroupBox.SuspendLayout();
			this.replaceBatteryIntervalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalMinsNUD)).BeginInit();
			this.statisticsIntervalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalMinsNUD)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.healthCheckIntervalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalDaysNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalHoursNUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalMinsNUD)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hysteresisValue)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.beaconingIntervalNUD)).BeginInit();
			this.TalteviaMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hysteresisNUD)).BeginInit();
			this.SuspendLayout();
			// 
			// questionMarkButton
			// 
			this.questionMarkButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.questionMarkButton.Location = new System.Drawing.Point(912, 0);
			this.questionMarkButton.Name = "questionMarkButton";
			this.questionMarkButton.Size = new System.Drawing.Size(26, 24);
			this.questionMarkButton.TabIndex = 0;
			this.questionMarkButton.Text = "?";
			this.questionMarkButton.UseVisualStyleBackColor = true;
			this.questionMarkButton.Click += new System.EventHandler(this.questionMarkButton_Click);
			this.questionMarkButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.questionMarkButton.MouseHover += new System.EventHandler(this.Button_MouseHover);
			this.questionMarkButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// minimizeButton
			// 
			this.minimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.minimizeButton.Location = new System.Drawing.Point(942, 0);
			this.minimizeButton.Name = "minimizeButton";
			this.minimizeButton.Size = new System.Drawing.Size(26, 24);
			this.minimizeButton.TabIndex = 1;
			this.minimizeButton.Text = "_";
			this.minimizeButton.UseVisualStyleBackColor = true;
			this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
			this.minimizeButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.minimizeButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// redXButton
			// 
			this.redXButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.redXButton.Location = new System.Drawing.Point(972, 0);
			this.redXButton.Name = "redXButton";
			this.redXButton.Size = new System.Drawing.Size(26, 24);
			this.redXButton.TabIndex = 2;
			this.redXButton.Text = "X";
			this.redXButton.UseVisualStyleBackColor = true;
			this.redXButton.Click += new System.EventHandler(this.redXButton_Click);
			this.redXButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.redXButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.connectByLabel);
			this.panel1.Controls.Add(this.serialPortRadioButton);
			this.panel1.Controls.Add(this.bluetoothRadioButton);
			this.panel1.Location = new System.Drawing.Point(12, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(320, 28);
			this.panel1.TabIndex = 3;
			// 
			// connectByLabel
			// 
			this.connectByLabel.AutoSize = true;
			this.connectByLabel.Location = new System.Drawing.Point(0, 7);
			this.connectByLabel.Name = "connectByLabel";
			this.connectByLabel.TabIndex = 0;
			this.connectByLabel.Text = "Connect by:";
			// 
			// serialPortRadioButton
			// 
			this.serialPortRadioButton.AutoSize = true;
			this.serialPortRadioButton.Checked = true;
			this.serialPortRadioButton.Location = new System.Drawing.Point(90, 5);
			this.serialPortRadioButton.Name = "serialPortRadioButton";
			this.serialPortRadioButton.TabIndex = 1;
			this.serialPortRadioButton.TabStop = true;
			this.serialPortRadioButton.Text = "Serial Port";
			this.serialPortRadioButton.UseVisualStyleBackColor = true;
			// 
			// bluetoothRadioButton
			// 
			this.bluetoothRadioButton.AutoSize = true;
			this.bluetoothRadioButton.Location = new System.Drawing.Point(200, 5);
			this.bluetoothRadioButton.Name = "bluetoothRadioButton";
			this.bluetoothRadioButton.TabIndex = 2;
			this.bluetoothRadioButton.Text = "Bluetooth";
			this.bluetoothRadioButton.UseVisualStyleBackColor = true;
			// 
			// firmwareESNListView
			// 
			this.firmwareESNListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ESNColumnHeader,
			this.TIFWVersionColumnHeader,
			this.COMSColumnHeader,
			this.deviceStatus,
			this.HWSKUIDHEADER});
			this.firmwareESNListView.FullRowSelect = true;
			this.firmwareESNListView.HideSelection = false;
			this.firmwareESNListView.Location = new System.Drawing.Point(12, 64);
			this.firmwareESNListView.Name = "firmwareESNListView";
			this.firmwareESNListView.Size = new System.Drawing.Size(320, 300);
			this.firmwareESNListView.TabIndex = 4;
			this.firmwareESNListView.View = System.Windows.Forms.View.Details;
			// 
			// ESNColumnHeader
			// 
			this.ESNColumnHeader.Text = "ESN - (0)";
			this.ESNColumnHeader.Width = 76;
			// 
			// TIFWVersionColumnHeader
			// 
			this.TIFWVersionColumnHeader.Text = "Firmware";
			this.TIFWVersionColumnHeader.Width = 60;
			// 
			// COMSColumnHeader
			// 
			this.COMSColumnHeader.Text = "Port";
			this.COMSColumnHeader.Width = 62;
			// 
			// deviceStatus
			// 
			this.deviceStatus.Text = "Status";
			this.deviceStatus.Width = 52;
			// 
			// HWSKUIDHEADER
			// 
			this.HWSKUIDHEADER.Text = "HW SKU";
			this.HWSKUIDHEADER.Width = 56;
			// 
			// abortSearchButton
			// 
			this.abortSearchButton.Location = new System.Drawing.Point(12, 372);
			this.abortSearchButton.Name = "abortSearchButton";
			this.abortSearchButton.Size = new System.Drawing.Size(100, 28);
			this.abortSearchButton.TabIndex = 5;
			this.abortSearchButton.Text = "Abort Search";
			this.abortSearchButton.UseVisualStyleBackColor = true;
			this.abortSearchButton.Visible = false;
			this.abortSearchButton.Click += new System.EventHandler(this.abortSearchButton_Click);
			// 
			// refreshESNButton
			// 
			this.refreshESNButton.Location = new System.Drawing.Point(12, 372);
			this.refreshESNButton.Name = "refreshESNButton";
			this.refreshESNButton.Size = new System.Drawing.Size(100, 28);
			this.refreshESNButton.TabIndex = 6;
			this.refreshESNButton.Text = "List ESN(s)";
			this.refreshESNButton.UseVisualStyleBackColor = true;
			this.refreshESNButton.Click += new System.EventHandler(this.refreshESNButton_Click);
			this.refreshESNButton.MouseHover += new System.EventHandler(this.Button_MouseHover);
			this.refreshESNButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// programButton
			// 
			this.programButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.programButton.Enabled = false;
			this.programButton.Location = new System.Drawing.Point(122, 372);
			this.programButton.Name = "programButton";
			this.programButton.Size = new System.Drawing.Size(100, 28);
			this.programButton.TabIndex = 7;
			this.programButton.Text = "Program";
			this.programButton.UseVisualStyleBackColor = true;
			this.programButton.Click += new System.EventHandler(this.programButton_Click);
			this.programButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			this.programButton.MouseHover += new System.EventHandler(this.Button_MouseHover);
			this.programButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// dfuButton
			// 
			this.dfuButton.Location = new System.Drawing.Point(232, 372);
			this.dfuButton.Name = "dfuButton";
			this.dfuButton.Size = new System.Drawing.Size(100, 28);
			this.dfuButton.TabIndex = 8;
			this.dfuButton.Text = "DFU Update";
			this.dfuButton.UseVisualStyleBackColor = true;
			this.dfuButton.Click += new System.EventHandler(this.dfuButton_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 408);
			this.progressBar1.Maximum = 10000;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(320, 18);
			this.progressBar1.TabIndex = 9;
			// 
			// viewConfigSummaryButton
			// 
			this.viewConfigSummaryButton.Location = new System.Drawing.Point(12, 434);
			this.viewConfigSummaryButton.Name = "viewConfigSummaryButton";
			this.viewConfigSummaryButton.Size = new System.Drawing.Size(320, 28);
			this.viewConfigSummaryButton.TabIndex = 10;
			this.viewConfigSummaryButton.Text = "View Configuration Summary";
			this.viewConfigSummaryButton.UseVisualStyleBackColor = true;
			this.viewConfigSummaryButton.Click += new System.EventHandler(this.viewConfigSummaryButton_Click);
			this.viewConfigSummaryButton.MouseHover += new System.EventHandler(this.Button_MouseHover);
			this.viewConfigSummaryButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			// 
			// mainTabControl
			// 
			this.mainTabControl.Controls.Add(this.modeOfOperationTabPage);
			this.mainTabControl.Controls.Add(this.motionSettingsTabPage);
			this.mainTabControl.Controls.Add(this.locationMessagesTabPage);
			this.mainTabControl.Controls.Add(this.insideSquareTabPage);
			this.mainTabControl.Controls.Add(this.inputSettingsTabPage);
			this.mainTabControl.Controls.Add(this.optionsTabPage);
			this.mainTabControl.Location = new System.Drawing.Point(345, 32);
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.SelectedIndex = 0;
			this.mainTabControl.Size = new System.Drawing.Size(643, 566);
			this.mainTabControl.TabIndex = 11;
			this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
			// 
			// modeOfOperationTabPage
			// 
			this.modeOfOperationTabPage.Controls.Add(this.modeOfOperationGroupBox);
			this.modeOfOperationTabPage.Controls.Add(this.groupBox2);
			this.modeOfOperationTabPage.Controls.Add(this.speedAndHeadingCheckbox);
			this.modeOfOperationTabPage.Location = new System.Drawing.Point(4, 22);
			this.modeOfOperationTabPage.Name = "modeOfOperationTabPage";
			this.modeOfOperationTabPage.Size = new System.Drawing.Size(627, 532);
			this.modeOfOperationTabPage.TabIndex = 0;
			this.modeOfOperationTabPage.Text = "Mode of Operation";
			this.modeOfOperationTabPage.UseVisualStyleBackColor = true;
			// 
			// modeOfOperationGroupBox
			// 
			this.modeOfOperationGroupBox.Controls.Add(this.trackingModeRadioButton);
			this.modeOfOperationGroupBox.Controls.Add(this.relocationModeRadioButton);
			this.modeOfOperationGroupBox.Controls.Add(this.changeOfLocationModeRadioButton);
			this.modeOfOperationGroupBox.Location = new System.Drawing.Point(16, 16);
			this.modeOfOperationGroupBox.Name = "modeOfOperationGroupBox";
			this.modeOfOperationGroupBox.Size = new System.Drawing.Size(300, 112);
			this.modeOfOperationGroupBox.TabIndex = 0;
			this.modeOfOperationGroupBox.Text = "Mode of Operation";
			// 
			// trackingModeRadioButton
			// 
			this.trackingModeRadioButton.AutoSize = true;
			this.trackingModeRadioButton.Checked = true;
			this.trackingModeRadioButton.Location = new System.Drawing.Point(16, 24);
			this.trackingModeRadioButton.Name = "trackingModeRadioButton";
			this.trackingModeRadioButton.TabIndex = 0;
			this.trackingModeRadioButton.TabStop = true;
			this.trackingModeRadioButton.Text = "Tracking";
			this.trackingModeRadioButton.UseVisualStyleBackColor = true;
			this.trackingModeRadioButton.Click += new System.EventHandler(this.trackingModeRadioButton_Click);
			// 
			// relocationModeRadioButton
			// 
			this.relocationModeRadioButton.AutoSize = true;
			this.relocationModeRadioButton.Location = new System.Drawing.Point(16, 52);
			this.relocationModeRadioButton.Name = "relocationModeRadioButton";
			this.relocationModeRadioButton.TabIndex = 1;
			this.relocationModeRadioButton.Text = "Relocation";
			this.relocationModeRadioButton.UseVisualStyleBackColor = true;
			this.relocationModeRadioButton.Click += new System.EventHandler(this.relocationModeRadioButton_Click);
			// 
			// changeOfLocationModeRadioButton
			// 
			this.changeOfLocationModeRadioButton.AutoSize = true;
			this.changeOfLocationModeRadioButton.Location = new System.Drawing.Point(16, 80);
			this.changeOfLocationModeRadioButton.Name = "changeOfLocationModeRadioButton";
			this.changeOfLocationModeRadioButton.TabIndex = 2;
			this.changeOfLocationModeRadioButton.Text = "Change of Location";
			this.changeOfLocationModeRadioButton.UseVisualStyleBackColor = true;
			this.changeOfLocationModeRadioButton.Click += new System.EventHandler(this.changeOfLocationModeRadioButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.motionModePanel);
			this.groupBox2.Location = new System.Drawing.Point(16, 140);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(300, 90);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.Text = "Motion Reporting";
			// 
			// motionModePanel
			// 
			this.motionModePanel.Controls.Add(this.wMotionReportingRadioButton);
			this.motionModePanel.Controls.Add(this.woMotionReportingRadioButton);
			this.motionModePanel.Location = new System.Drawing.Point(8, 20);
			this.motionModePanel.Name = "motionModePanel";
			this.motionModePanel.Size = new System.Drawing.Size(284, 62);
			this.motionModePanel.TabIndex = 0;
			// 
			// wMotionReportingRadioButton
			// 
			this.wMotionReportingRadioButton.AutoSize = true;
			this.wMotionReportingRadioButton.Location = new System.Drawing.Point(8, 4);
			this.wMotionReportingRadioButton.Name = "wMotionReportingRadioButton";
			this.wMotionReportingRadioButton.TabIndex = 0;
			this.wMotionReportingRadioButton.Text = "With Motion Reporting";
			this.wMotionReportingRadioButton.UseVisualStyleBackColor = true;
			this.wMotionReportingRadioButton.Click += new System.EventHandler(this.wMotionReportingRadioButton_Click);
			// 
			// woMotionReportingRadioButton
			// 
			this.woMotionReportingRadioButton.AutoSize = true;
			this.woMotionReportingRadioButton.Checked = true;
			this.woMotionReportingRadioButton.Location = new System.Drawing.Point(8, 32);
			this.woMotionReportingRadioButton.Name = "woMotionReportingRadioButton";
			this.woMotionReportingRadioButton.TabIndex = 1;
			this.woMotionReportingRadioButton.TabStop = true;
			this.woMotionReportingRadioButton.Text = "Without Motion Reporting";
			this.woMotionReportingRadioButton.UseVisualStyleBackColor = true;
			this.woMotionReportingRadioButton.Click += new System.EventHandler(this.woMotionReportingRadioButton_Click);
			// 
			// speedAndHeadingCheckbox
			// 
			this.speedAndHeadingCheckbox.AutoSize = true;
			this.speedAndHeadingCheckbox.Location = new System.Drawing.Point(24, 244);
			this.speedAndHeadingCheckbox.Name = "speedAndHeadingCheckbox";
			this.speedAndHeadingCheckbox.TabIndex = 2;
			this.speedAndHeadingCheckbox.Text = "Speed and Heading";
			this.speedAndHeadingCheckbox.UseVisualStyleBackColor = true;
			this.speedAndHeadingCheckbox.Click += new System.EventHandler(this.speedAndHeadingCheckbox_Click);
			// 
			// motionSettingsTabPage
			// 
			this.motionSettingsTabPage.Controls.Add(this.inMotionMessageCheckBox);
			this.motionSettingsTabPage.Controls.Add(this.inMotionMessagePanel);
			this.motionSettingsTabPage.Controls.Add(this.motionSettingsGroupBox);
			this.motionSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.motionSettingsTabPage.Name = "motionSettingsTabPage";
			this.motionSettingsTabPage.Size = new System.Drawing.Size(627, 532);
			this.motionSettingsTabPage.TabIndex = 1;
			this.motionSettingsTabPage.Text = "Motion Settings";
			this.motionSettingsTabPage.UseVisualStyleBackColor = true;
			// 
			// inMotionMessageCheckBox
			// 
			this.inMotionMessageCheckBox.AutoSize = true;
			this.inMotionMessageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inMotionMessageCheckBox.Checked = true;
			this.inMotionMessageCheckBox.Location = new System.Drawing.Point(16, 16);
			this.inMotionMessageCheckBox.Name = "inMotionMessageCheckBox";
			this.inMotionMessageCheckBox.TabIndex = 0;
			this.inMotionMessageCheckBox.Text = "In Motion Message Interval (days / hours / minutes)";
			this.inMotionMessageCheckBox.UseVisualStyleBackColor = true;
			this.inMotionMessageCheckBox.CheckedChanged += new System.EventHandler(this.inMotionMessageCheckBox_CheckedChanged);
			// 
			// inMotionMessagePanel
			// 
			this.inMotionMessagePanel.Controls.Add(this.inMotionIntervalDaysNUD);
			this.inMotionMessagePanel.Controls.Add(this.inMotionIntervalHoursNUD);
			this.inMotionMessagePanel.Controls.Add(this.inMotionIntervalMinsNUD);
			this.inMotionMessagePanel.Location = new System.Drawing.Point(16, 40);
			this.inMotionMessagePanel.Name = "inMotionMessagePanel";
			this.inMotionMessagePanel.Size = new System.Drawing.Size(180, 28);
			this.inMotionMessagePanel.TabIndex = 1;
			// 
			// inMotionIntervalDaysNUD
			// 
			this.inMotionIntervalDaysNUD.Location = new System.Drawing.Point(4, 4);
			this.inMotionIntervalDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.inMotionIntervalDaysNUD.Name = "inMotionIntervalDaysNUD";
			this.inMotionIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.inMotionIntervalDaysNUD.TabIndex = 0;
			this.inMotionIntervalDaysNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);
			// 
			// inMotionIntervalHoursNUD
			// 
			this.inMotionIntervalHoursNUD.Location = new System.Drawing.Point(60, 4);
			this.inMotionIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.inMotionIntervalHoursNUD.Name = "inMotionIntervalHoursNUD";
			this.inMotionIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.inMotionIntervalHoursNUD.TabIndex = 1;
			this.inMotionIntervalHoursNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);
			// 
			// inMotionIntervalMinsNUD
			// 
			this.inMotionIntervalMinsNUD.Location = new System.Drawing.Point(116, 4);
			this.inMotionIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.inMotionIntervalMinsNUD.Name = "inMotionIntervalMinsNUD";
			this.inMotionIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.inMotionIntervalMinsNUD.TabIndex = 2;
			this.inMotionIntervalMinsNUD.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.inMotionIntervalMinsNUD.ValueChanged += new System.EventHandler(this.inMotionInterval_NUD);
			// 
			// motionSettingsGroupBox
			// 
			this.motionSettingsGroupBox.Controls.Add(this.motDetectionSettingsButton);
			this.motionSettingsGroupBox.Controls.Add(this.vibrationSettingsButton);
			this.motionSettingsGroupBox.Location = new System.Drawing.Point(16, 84);
			this.motionSettingsGroupBox.Name = "motionSettingsGroupBox";
			this.motionSettingsGroupBox.Size = new System.Drawing.Size(400, 68);
			this.motionSettingsGroupBox.TabIndex = 2;
			this.motionSettingsGroupBox.Text = "Motion Detection";
			// 
			// motDetectionSettingsButton
			// 
			this.motDetectionSettingsButton.Location = new System.Drawing.Point(12, 26);
			this.motDetectionSettingsButton.Name = "motDetectionSettingsButton";
			this.motDetectionSettingsButton.Size = new System.Drawing.Size(180, 28);
			this.motDetectionSettingsButton.TabIndex = 0;
			this.motDetectionSettingsButton.Text = "Motion Detection Settings...";
			this.motDetectionSettingsButton.UseVisualStyleBackColor = true;
			this.motDetectionSettingsButton.Click += new System.EventHandler(this.accelerometerFormButton_Click);
			// 
			// vibrationSettingsButton
			// 
			this.vibrationSettingsButton.Location = new System.Drawing.Point(204, 26);
			this.vibrationSettingsButton.Name = "vibrationSettingsButton";
			this.vibrationSettingsButton.Size = new System.Drawing.Size(180, 28);
			this.vibrationSettingsButton.TabIndex = 1;
			this.vibrationSettingsButton.Text = "Vibration Settings...";
			this.vibrationSettingsButton.UseVisualStyleBackColor = true;
			this.vibrationSettingsButton.Click += new System.EventHandler(this.vibrationFormButton_Click);
			// 
			// locationMessagesTabPage
			// 
			this.locationMessagesTabPage.Controls.Add(this.intervalMessageRadioButton);
			this.locationMessagesTabPage.Controls.Add(this.timesOfDayMessageRadioButton);
			this.locationMessagesTabPage.Controls.Add(this.messageIntervalGroupBox);
			this.locationMessagesTabPage.Controls.Add(this.CPU_TimePanel);
			this.locationMessagesTabPage.Location = new System.Drawing.Point(4, 22);
			this.locationMessagesTabPage.Name = "locationMessagesTabPage";
			this.locationMessagesTabPage.Size = new System.Drawing.Size(627, 532);
			this.locationMessagesTabPage.TabIndex = 2;
			this.locationMessagesTabPage.Text = "Location Messages";
			this.locationMessagesTabPage.UseVisualStyleBackColor = true;
			// 
			// intervalMessageRadioButton
			// 
			this.intervalMessageRadioButton.AutoSize = true;
			this.intervalMessageRadioButton.Checked = true;
			this.intervalMessageRadioButton.Location = new System.Drawing.Point(16, 14);
			this.intervalMessageRadioButton.Name = "intervalMessageRadioButton";
			this.intervalMessageRadioButton.TabIndex = 0;
			this.intervalMessageRadioButton.TabStop = true;
			this.intervalMessageRadioButton.Text = "Interval";
			this.intervalMessageRadioButton.UseVisualStyleBackColor = true;
			this.intervalMessageRadioButton.CheckedChanged += new System.EventHandler(this.intervalMessageRadioButton_CheckedChanged);
			// 
			// timesOfDayMessageRadioButton
			// 
			this.timesOfDayMessageRadioButton.AutoSize = true;
			this.timesOfDayMessageRadioButton.Location = new System.Drawing.Point(120, 14);
			this.timesOfDayMessageRadioButton.Name = "timesOfDayMessageRadioButton";
			this.timesOfDayMessageRadioButton.TabIndex = 1;
			this.timesOfDayMessageRadioButton.Text = "Time(s) of Day";
			this.timesOfDayMessageRadioButton.UseVisualStyleBackColor = true;
			this.timesOfDayMessageRadioButton.CheckedChanged += new System.EventHandler(this.timesOfDayMessageRadioButton_CheckedChanged);
			// 
			// messageIntervalGroupBox
			// 
			this.messageIntervalGroupBox.Controls.Add(this.daysNUD);
			this.messageIntervalGroupBox.Controls.Add(this.daysLabel);
			this.messageIntervalGroupBox.Controls.Add(this.hoursNUD);
			this.messageIntervalGroupBox.Controls.Add(this.hoursLabel);
			this.messageIntervalGroupBox.Controls.Add(this.minsNUD);
			this.messageIntervalGroupBox.Controls.Add(this.minsLabel);
			this.messageIntervalGroupBox.Controls.Add(this.addButton);
			this.messageIntervalGroupBox.Controls.Add(this.messageListBox);
			this.messageIntervalGroupBox.Controls.Add(this.timeIntervalListBox);
			this.messageIntervalGroupBox.Controls.Add(this.removeButton);
			this.messageIntervalGroupBox.Controls.Add(this.clearButton);
			this.messageIntervalGroupBox.Location = new System.Drawing.Point(16, 42);
			this.messageIntervalGroupBox.Name = "messageIntervalGroupBox";
			this.messageIntervalGroupBox.Size = new System.Drawing.Size(382, 123);
			this.messageIntervalGroupBox.TabIndex = 2;
			this.messageIntervalGroupBox.Text = "Interval";
			// 
			// daysNUD
			// 
			this.daysNUD.Location = new System.Drawing.Point(11, 22);
			this.daysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.daysNUD.Name = "daysNUD";
			this.daysNUD.Size = new System.Drawing.Size(50, 20);
			this.daysNUD.TabIndex = 0;
			this.daysNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
			// 
			// daysLabel
			// 
			this.daysLabel.AutoSize = true;
			this.daysLabel.Location = new System.Drawing.Point(63, 25);
			this.daysLabel.Name = "daysLabel";
			this.daysLabel.TabIndex = 1;
			this.daysLabel.Text = "days";
			// 
			// hoursNUD
			// 
			this.hoursNUD.Location = new System.Drawing.Point(104, 22);
			this.hoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.hoursNUD.Name = "hoursNUD";
			this.hoursNUD.Size = new System.Drawing.Size(50, 20);
			this.hoursNUD.TabIndex = 2;
			this.hoursNUD.Value = new decimal(new int[] { 12, 0, 0, 0 });
			this.hoursNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
			// 
			// hoursLabel
			// 
			this.hoursLabel.AutoSize = true;
			this.hoursLabel.Location = new System.Drawing.Point(156, 25);
			this.hoursLabel.Name = "hoursLabel";
			this.hoursLabel.TabIndex = 3;
			this.hoursLabel.Text = "hours";
			// 
			// minsNUD
			// 
			this.minsNUD.Location = new System.Drawing.Point(200, 22);
			this.minsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.minsNUD.Name = "minsNUD";
			this.minsNUD.Size = new System.Drawing.Size(50, 20);
			this.minsNUD.TabIndex = 4;
			this.minsNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
			// 
			// minsLabel
			// 
			this.minsLabel.AutoSize = true;
			this.minsLabel.Location = new System.Drawing.Point(252, 25);
			this.minsLabel.Name = "minsLabel";
			this.minsLabel.TabIndex = 5;
			this.minsLabel.Text = "mins";
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(296, 20);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 24);
			this.addButton.TabIndex = 6;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// messageListBox
			// 
			this.messageListBox.FormattingEnabled = true;
			this.messageListBox.Items.AddRange(new object[] {
			"Add Message Interval to enable Location messages"});
			this.messageListBox.Location = new System.Drawing.Point(11, 52);
			this.messageListBox.Name = "messageListBox";
			this.messageListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.messageListBox.Size = new System.Drawing.Size(360, 31);
			this.messageListBox.TabIndex = 7;
			// 
			// timeIntervalListBox
			// 
			this.timeIntervalListBox.FormattingEnabled = true;
			this.timeIntervalListBox.Location = new System.Drawing.Point(11, 52);
			this.timeIntervalListBox.Name = "timeIntervalListBox";
			this.timeIntervalListBox.Size = new System.Drawing.Size(360, 31);
			this.timeIntervalListBox.TabIndex = 8;
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(11, 89);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 24);
			this.removeButton.TabIndex = 9;
			this.removeButton.Text = "Remove";
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Location = new System.Drawing.Point(92, 89);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 24);
			this.clearButton.TabIndex = 10;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// CPU_TimePanel
			// 
			this.CPU_TimePanel.Controls.Add(this.localTimeListBox);
			this.CPU_TimePanel.Controls.Add(this.GMTTimeListBox2);
			this.CPU_TimePanel.Location = new System.Drawing.Point(410, 48);
			this.CPU_TimePanel.Name = "CPU_TimePanel";
			this.CPU_TimePanel.Size = new System.Drawing.Size(140, 28);
			this.CPU_TimePanel.TabIndex = 3;
			this.CPU_TimePanel.Visible = false;
			// 
			// localTimeListBox
			// 
			this.localTimeListBox.FormattingEnabled = true;
			this.localTimeListBox.Location = new System.Drawing.Point(4, 4);
			this.localTimeListBox.Name = "localTimeListBox";
			this.localTimeListBox.Size = new System.Drawing.Size(60, 20);
			this.localTimeListBox.TabIndex = 0;
			// 
			// GMTTimeListBox2
			// 
			this.GMTTimeListBox2.FormattingEnabled = true;
			this.GMTTimeListBox2.Location = new System.Drawing.Point(72, 4);
			this.GMTTimeListBox2.Name = "GMTTimeListBox2";
			this.GMTTimeListBox2.Size = new System.Drawing.Size(60, 20);
			this.GMTTimeListBox2.TabIndex = 1;
			// 
			// insideSquareTabPage
			// 
			this.insideSquareTabPage.Controls.Add(this.leavingGeoRangeGroupBox);
			this.insideSquareTabPage.Controls.Add(this.COL_RelAreaGroupBox);
			this.insideSquareTabPage.Location = new System.Drawing.Point(4, 22);
			this.insideSquareTabPage.Name = "insideSquareTabPage";
			this.insideSquareTabPage.Size = new System.Drawing.Size(627, 532);
			this.insideSquareTabPage.TabIndex = 3;
			this.insideSquareTabPage.Text = "Change of Location";
			this.insideSquareTabPage.UseVisualStyleBackColor = true;
			// 
			// leavingGeoRangeGroupBox
			// 
			this.leavingGeoRangeGroupBox.Controls.Add(this.intervalOutsideCOLInMotionDaysNUD);
			this.leavingGeoRangeGroupBox.Controls.Add(this.intervalOutsideCOLInMotionHoursNUD);
			this.leavingGeoRangeGroupBox.Controls.Add(this.intervalOutsideCOLInMotionMinsNUD);
			this.leavingGeoRangeGroupBox.Controls.Add(this.changeOfLocationMessagePanel);
			this.leavingGeoRangeGroupBox.Controls.Add(this.relocationRecenteringMessagePanel);
			this.leavingGeoRangeGroupBox.Location = new System.Drawing.Point(16, 12);
			this.leavingGeoRangeGroupBox.Name = "leavingGeoRangeGroupBox";
			this.leavingGeoRangeGroupBox.Size = new System.Drawing.Size(578, 172);
			this.leavingGeoRangeGroupBox.TabIndex = 0;
			this.leavingGeoRangeGroupBox.Text = "In Motion Message Interval outside Change of Location Area (days / hours / minutes)";
			// 
			// intervalOutsideCOLInMotionDaysNUD
			// 
			this.intervalOutsideCOLInMotionDaysNUD.Location = new System.Drawing.Point(12, 24);
			this.intervalOutsideCOLInMotionDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.intervalOutsideCOLInMotionDaysNUD.Name = "intervalOutsideCOLInMotionDaysNUD";
			this.intervalOutsideCOLInMotionDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLInMotionDaysNUD.TabIndex = 0;
			this.intervalOutsideCOLInMotionDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
			// 
			// intervalOutsideCOLInMotionHoursNUD
			// 
			this.intervalOutsideCOLInMotionHoursNUD.Location = new System.Drawing.Point(68, 24);
			this.intervalOutsideCOLInMotionHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.intervalOutsideCOLInMotionHoursNUD.Name = "intervalOutsideCOLInMotionHoursNUD";
			this.intervalOutsideCOLInMotionHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLInMotionHoursNUD.TabIndex = 1;
			this.intervalOutsideCOLInMotionHoursNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.intervalOutsideCOLInMotionHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
			// 
			// intervalOutsideCOLInMotionMinsNUD
			// 
			this.intervalOutsideCOLInMotionMinsNUD.Location = new System.Drawing.Point(124, 24);
			this.intervalOutsideCOLInMotionMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.intervalOutsideCOLInMotionMinsNUD.Name = "intervalOutsideCOLInMotionMinsNUD";
			this.intervalOutsideCOLInMotionMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLInMotionMinsNUD.TabIndex = 2;
			this.intervalOutsideCOLInMotionMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
			// 
			// changeOfLocationMessagePanel
			// 
			this.changeOfLocationMessagePanel.Controls.Add(this.outsideCOLAtRestIntervalCheckBox);
			this.changeOfLocationMessagePanel.Controls.Add(this.outsideCOLAtRestIntervalPanel);
			this.changeOfLocationMessagePanel.Location = new System.Drawing.Point(6, 56);
			this.changeOfLocationMessagePanel.Name = "changeOfLocationMessagePanel";
			this.changeOfLocationMessagePanel.Size = new System.Drawing.Size(560, 100);
			this.changeOfLocationMessagePanel.TabIndex = 3;
			// 
			// outsideCOLAtRestIntervalCheckBox
			// 
			this.outsideCOLAtRestIntervalCheckBox.AutoSize = true;
			this.outsideCOLAtRestIntervalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outsideCOLAtRestIntervalCheckBox.Checked = true;
			this.outsideCOLAtRestIntervalCheckBox.Location = new System.Drawing.Point(6, 6);
			this.outsideCOLAtRestIntervalCheckBox.Name = "outsideCOLAtRestIntervalCheckBox";
			this.outsideCOLAtRestIntervalCheckBox.TabIndex = 0;
			this.outsideCOLAtRestIntervalCheckBox.Text = "At Rest Message Interval outside Change of Location Area (days / hours / minutes)";
			this.outsideCOLAtRestIntervalCheckBox.UseVisualStyleBackColor = true;
			this.outsideCOLAtRestIntervalCheckBox.CheckedChanged += new System.EventHandler(this.outsideCOLAtRestIntervalCheckBox_CheckedChanged);
			// 
			// outsideCOLAtRestIntervalPanel
			// 
			this.outsideCOLAtRestIntervalPanel.Controls.Add(this.intervalOutsideCOLAtRestDaysNUD);
			this.outsideCOLAtRestIntervalPanel.Controls.Add(this.intervalOutsideCOLAtRestHoursNUD);
			this.outsideCOLAtRestIntervalPanel.Controls.Add(this.intervalOutsideCOLAtRestMinsNUD);
			this.outsideCOLAtRestIntervalPanel.Location = new System.Drawing.Point(6, 30);
			this.outsideCOLAtRestIntervalPanel.Name = "outsideCOLAtRestIntervalPanel";
			this.outsideCOLAtRestIntervalPanel.Size = new System.Drawing.Size(180, 28);
			this.outsideCOLAtRestIntervalPanel.TabIndex = 1;
			// 
			// intervalOutsideCOLAtRestDaysNUD
			// 
			this.intervalOutsideCOLAtRestDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.intervalOutsideCOLAtRestDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.intervalOutsideCOLAtRestDaysNUD.Name = "intervalOutsideCOLAtRestDaysNUD";
			this.intervalOutsideCOLAtRestDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLAtRestDaysNUD.TabIndex = 0;
			this.intervalOutsideCOLAtRestDaysNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.intervalOutsideCOLAtRestDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
			// 
			// intervalOutsideCOLAtRestHoursNUD
			// 
			this.intervalOutsideCOLAtRestHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.intervalOutsideCOLAtRestHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.intervalOutsideCOLAtRestHoursNUD.Name = "intervalOutsideCOLAtRestHoursNUD";
			this.intervalOutsideCOLAtRestHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLAtRestHoursNUD.TabIndex = 1;
			this.intervalOutsideCOLAtRestHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
			// 
			// intervalOutsideCOLAtRestMinsNUD
			// 
			this.intervalOutsideCOLAtRestMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.intervalOutsideCOLAtRestMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.intervalOutsideCOLAtRestMinsNUD.Name = "intervalOutsideCOLAtRestMinsNUD";
			this.intervalOutsideCOLAtRestMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalOutsideCOLAtRestMinsNUD.TabIndex = 2;
			this.intervalOutsideCOLAtRestMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
			// 
			// relocationRecenteringMessagePanel
			// 
			this.relocationRecenteringMessagePanel.Controls.Add(this.relocationAtRestMessageCheckBox);
			this.relocationRecenteringMessagePanel.Location = new System.Drawing.Point(6, 76);
			this.relocationRecenteringMessagePanel.Name = "relocationRecenteringMessagePanel";
			this.relocationRecenteringMessagePanel.Size = new System.Drawing.Size(560, 80);
			this.relocationRecenteringMessagePanel.TabIndex = 4;
			// 
			// relocationAtRestMessageCheckBox
			// 
			this.relocationAtRestMessageCheckBox.AutoSize = true;
			this.relocationAtRestMessageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.relocationAtRestMessageCheckBox.Checked = true;
			this.relocationAtRestMessageCheckBox.Location = new System.Drawing.Point(6, 6);
			this.relocationAtRestMessageCheckBox.Name = "relocationAtRestMessageCheckBox";
			this.relocationAtRestMessageCheckBox.TabIndex = 0;
			this.relocationAtRestMessageCheckBox.Text = "Send Re-centering Message at Rest";
			this.relocationAtRestMessageCheckBox.UseVisualStyleBackColor = true;
			// 
			// COL_RelAreaGroupBox
			// 
			this.COL_RelAreaGroupBox.Controls.Add(this.insideSquareDistanceNUD);
			this.COL_RelAreaGroupBox.Controls.Add(this.insideSquareDistanceComboBox);
			this.COL_RelAreaGroupBox.Controls.Add(this.COLDeterminationIntervalDaysNUD);
			this.COL_RelAreaGroupBox.Controls.Add(this.COLDeterminationIntervalHoursNUD);
			this.COL_RelAreaGroupBox.Controls.Add(this.COLDeterminationIntervalMinsNUD);
			this.COL_RelAreaGroupBox.Controls.Add(this.insideCOLIntervalEnabledCheckBox);
			this.COL_RelAreaGroupBox.Controls.Add(this.insideCOLIntervalNumericPanel);
			this.COL_RelAreaGroupBox.Location = new System.Drawing.Point(16, 196);
			this.COL_RelAreaGroupBox.Name = "COL_RelAreaGroupBox";
			this.COL_RelAreaGroupBox.Size = new System.Drawing.Size(578, 170);
			this.COL_RelAreaGroupBox.TabIndex = 1;
			this.COL_RelAreaGroupBox.Text = "Change of Location Area size, then Position Check Interval (days / hours / minutes)";
			// 
			// insideSquareDistanceNUD
			// 
			this.insideSquareDistanceNUD.Location = new System.Drawing.Point(12, 26);
			this.insideSquareDistanceNUD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.insideSquareDistanceNUD.Minimum = new decimal(new int[] { 200, 0, 0, 0 });
			this.insideSquareDistanceNUD.Name = "insideSquareDistanceNUD";
			this.insideSquareDistanceNUD.Size = new System.Drawing.Size(90, 20);
			this.insideSquareDistanceNUD.TabIndex = 0;
			this.insideSquareDistanceNUD.Value = new decimal(new int[] { 200, 0, 0, 0 });
			this.insideSquareDistanceNUD.Click += new System.EventHandler(this.insideSquareMetersFeetNUD_Click);
			this.insideSquareDistanceNUD.ValueChanged += new System.EventHandler(this.insideSquareMetersFeetNUD_ValueChanged);
			// 
			// insideSquareDistanceComboBox
			// 
			this.insideSquareDistanceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.insideSquareDistanceComboBox.FormattingEnabled = true;
			this.insideSquareDistanceComboBox.Items.AddRange(new object[] {
			"meters",
			"yards",
			"miles",
			"kilometers"});
			this.insideSquareDistanceComboBox.Location = new System.Drawing.Point(108, 25);
			this.insideSquareDistanceComboBox.Name = "insideSquareDistanceComboBox";
			this.insideSquareDistanceComboBox.Size = new System.Drawing.Size(110, 21);
			this.insideSquareDistanceComboBox.TabIndex = 1;
			this.insideSquareDistanceComboBox.SelectedIndexChanged += new System.EventHandler(this.insideSquareMetersFeetComboBox_SelectedIndexChanged);
			// 
			// COLDeterminationIntervalDaysNUD
			// 
			this.COLDeterminationIntervalDaysNUD.Location = new System.Drawing.Point(12, 58);
			this.COLDeterminationIntervalDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.COLDeterminationIntervalDaysNUD.Name = "COLDeterminationIntervalDaysNUD";
			this.COLDeterminationIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.COLDeterminationIntervalDaysNUD.TabIndex = 2;
			this.COLDeterminationIntervalDaysNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
			// 
			// COLDeterminationIntervalHoursNUD
			// 
			this.COLDeterminationIntervalHoursNUD.Location = new System.Drawing.Point(68, 58);
			this.COLDeterminationIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.COLDeterminationIntervalHoursNUD.Name = "COLDeterminationIntervalHoursNUD";
			this.COLDeterminationIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.COLDeterminationIntervalHoursNUD.TabIndex = 3;
			this.COLDeterminationIntervalHoursNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.COLDeterminationIntervalHoursNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
			// 
			// COLDeterminationIntervalMinsNUD
			// 
			this.COLDeterminationIntervalMinsNUD.Location = new System.Drawing.Point(124, 58);
			this.COLDeterminationIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.COLDeterminationIntervalMinsNUD.Name = "COLDeterminationIntervalMinsNUD";
			this.COLDeterminationIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.COLDeterminationIntervalMinsNUD.TabIndex = 4;
			this.COLDeterminationIntervalMinsNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
			// 
			// insideCOLIntervalEnabledCheckBox
			// 
			this.insideCOLIntervalEnabledCheckBox.AutoSize = true;
			this.insideCOLIntervalEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.insideCOLIntervalEnabledCheckBox.Checked = true;
			this.insideCOLIntervalEnabledCheckBox.Location = new System.Drawing.Point(12, 94);
			this.insideCOLIntervalEnabledCheckBox.Name = "insideCOLIntervalEnabledCheckBox";
			this.insideCOLIntervalEnabledCheckBox.TabIndex = 5;
			this.insideCOLIntervalEnabledCheckBox.Text = "Message Interval inside Change of Location Area (days / hours / minutes)";
			this.insideCOLIntervalEnabledCheckBox.UseVisualStyleBackColor = true;
			this.insideCOLIntervalEnabledCheckBox.CheckedChanged += new System.EventHandler(this.insideCOLIntervalEnabledCheckBox_CheckedChanged);
			// 
			// insideCOLIntervalNumericPanel
			// 
			this.insideCOLIntervalNumericPanel.Controls.Add(this.intervalInsideCOLDaysNUD);
			this.insideCOLIntervalNumericPanel.Controls.Add(this.intervalInsideCOLHoursNUD);
			this.insideCOLIntervalNumericPanel.Controls.Add(this.intervalInsideCOLMinsNUD);
			this.insideCOLIntervalNumericPanel.Location = new System.Drawing.Point(12, 118);
			this.insideCOLIntervalNumericPanel.Name = "insideCOLIntervalNumericPanel";
			this.insideCOLIntervalNumericPanel.Size = new System.Drawing.Size(180, 28);
			this.insideCOLIntervalNumericPanel.TabIndex = 6;
			// 
			// intervalInsideCOLDaysNUD
			// 
			this.intervalInsideCOLDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.intervalInsideCOLDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.intervalInsideCOLDaysNUD.Name = "intervalInsideCOLDaysNUD";
			this.intervalInsideCOLDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalInsideCOLDaysNUD.TabIndex = 0;
			this.intervalInsideCOLDaysNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
			// 
			// intervalInsideCOLHoursNUD
			// 
			this.intervalInsideCOLHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.intervalInsideCOLHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.intervalInsideCOLHoursNUD.Name = "intervalInsideCOLHoursNUD";
			this.intervalInsideCOLHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalInsideCOLHoursNUD.TabIndex = 1;
			this.intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
			// 
			// intervalInsideCOLMinsNUD
			// 
			this.intervalInsideCOLMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.intervalInsideCOLMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.intervalInsideCOLMinsNUD.Name = "intervalInsideCOLMinsNUD";
			this.intervalInsideCOLMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.intervalInsideCOLMinsNUD.TabIndex = 2;
			this.intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
			// 
			// inputSettingsTabPage
			// 
			this.inputSettingsTabPage.Controls.Add(this.InputContactGroup);
			this.inputSettingsTabPage.Controls.Add(this.inputMessageIntervalGroupBox);
			this.inputSettingsTabPage.Controls.Add(this.inputStateMessageGroupBox);
			this.inputSettingsTabPage.Controls.Add(this.groupBox6);
			this.inputSettingsTabPage.Controls.Add(this.accumulateCountMessageGroupBox);
			this.inputSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.inputSettingsTabPage.Name = "inputSettingsTabPage";
			this.inputSettingsTabPage.Size = new System.Drawing.Size(627, 532);
			this.inputSettingsTabPage.TabIndex = 4;
			this.inputSettingsTabPage.Text = "Input Settings";
			this.inputSettingsTabPage.UseVisualStyleBackColor = true;
			// 
			// InputContactGroup
			// 
			this.InputContactGroup.Controls.Add(this.tabControlContact);
			this.InputContactGroup.Location = new System.Drawing.Point(6, 4);
			this.InputContactGroup.Name = "InputContactGroup";
			this.InputContactGroup.Size = new System.Drawing.Size(308, 84);
			this.InputContactGroup.TabIndex = 0;
			this.InputContactGroup.Text = "Input Contact Type";
			// 
			// tabControlContact
			// 
			this.tabControlContact.Controls.Add(this.tabPage1);
			this.tabControlContact.Controls.Add(this.tabPage2);
			this.tabControlContact.Location = new System.Drawing.Point(6, 18);
			this.tabControlContact.Name = "tabControlContact";
			this.tabControlContact.SelectedIndex = 0;
			this.tabControlContact.Size = new System.Drawing.Size(296, 60);
			this.tabControlContact.TabIndex = 0;
			this.tabControlContact.SelectedIndexChanged += new System.EventHandler(this.tabControlContactTabControl_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.dryContactRadioButtonInput1);
			this.tabPage1.Controls.Add(this.wettedContactRadioButtonInput1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(288, 34);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Input 1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// dryContactRadioButtonInput1
			// 
			this.dryContactRadioButtonInput1.AutoSize = true;
			this.dryContactRadioButtonInput1.Location = new System.Drawing.Point(6, 6);
			this.dryContactRadioButtonInput1.Name = "dryContactRadioButtonInput1";
			this.dryContactRadioButtonInput1.TabIndex = 0;
			this.dryContactRadioButtonInput1.Text = "Dry Contact";
			this.dryContactRadioButtonInput1.UseVisualStyleBackColor = true;
			this.dryContactRadioButtonInput1.CheckedChanged += new System.EventHandler(this.dryContactRadioButtonInput1_CheckedChanged);
			// 
			// wettedContactRadioButtonInput1
			// 
			this.wettedContactRadioButtonInput1.AutoSize = true;
			this.wettedContactRadioButtonInput1.Location = new System.Drawing.Point(130, 6);
			this.wettedContactRadioButtonInput1.Name = "wettedContactRadioButtonInput1";
			this.wettedContactRadioButtonInput1.TabIndex = 1;
			this.wettedContactRadioButtonInput1.Text = "Wetted Contact";
			this.wettedContactRadioButtonInput1.UseVisualStyleBackColor = true;
			this.wettedContactRadioButtonInput1.CheckedChanged += new System.EventHandler(this.wettedContactRadioButtonInput1_CheckedChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.dryContactRadioBoxInput2);
			this.tabPage2.Controls.Add(this.wettedContactRadioButtonInput2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(288, 34);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Input 2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// dryContactRadioBoxInput2
			// 
			this.dryContactRadioBoxInput2.AutoSize = true;
			this.dryContactRadioBoxInput2.Location = new System.Drawing.Point(6, 6);
			this.dryContactRadioBoxInput2.Name = "dryContactRadioBoxInput2";
			this.dryContactRadioBoxInput2.TabIndex = 0;
			this.dryContactRadioBoxInput2.Text = "Dry Contact";
			this.dryContactRadioBoxInput2.UseVisualStyleBackColor = true;
			this.dryContactRadioBoxInput2.CheckedChanged += new System.EventHandler(this.dryContactRadioBoxInput2_CheckedChanged);
			// 
			// wettedContactRadioButtonInput2
			// 
			this.wettedContactRadioButtonInput2.AutoSize = true;
			this.wettedContactRadioButtonInput2.Location = new System.Drawing.Point(130, 6);
			this.wettedContactRadioButtonInput2.Name = "wettedContactRadioButtonInput2";
			this.wettedContactRadioButtonInput2.TabIndex = 1;
			this.wettedContactRadioButtonInput2.Text = "Wetted Contact";
			this.wettedContactRadioButtonInput2.UseVisualStyleBackColor = true;
			this.wettedContactRadioButtonInput2.CheckedChanged += new System.EventHandler(this.wettedContactRadioButtonInput2_CheckedChanged);
			// 
			// inputMessageIntervalGroupBox
			// 
			this.inputMessageIntervalGroupBox.Controls.Add(this.inputMessageIntervalTabControl);
			this.inputMessageIntervalGroupBox.Controls.Add(this.InputIntervalWhilePanel);
			this.inputMessageIntervalGroupBox.Location = new System.Drawing.Point(6, 92);
			this.inputMessageIntervalGroupBox.Name = "inputMessageIntervalGroupBox";
			this.inputMessageIntervalGroupBox.Size = new System.Drawing.Size(308, 162);
			this.inputMessageIntervalGroupBox.TabIndex = 1;
			this.inputMessageIntervalGroupBox.Text = "Undesired State Message (d / h / m)";
			// 
			// inputMessageIntervalTabControl
			// 
			this.inputMessageIntervalTabControl.Controls.Add(this.inputMessageIntervalInput1TabPage);
			this.inputMessageIntervalTabControl.Controls.Add(this.inputMessageIntervalInput2TabPage);
			this.inputMessageIntervalTabControl.Controls.Add(this.inputMessageIntervalVibTabPage);
			this.inputMessageIntervalTabControl.Location = new System.Drawing.Point(6, 18);
			this.inputMessageIntervalTabControl.Name = "inputMessageIntervalTabControl";
			this.inputMessageIntervalTabControl.SelectedIndex = 0;
			this.inputMessageIntervalTabControl.Size = new System.Drawing.Size(296, 98);
			this.inputMessageIntervalTabControl.TabIndex = 0;
			this.inputMessageIntervalTabControl.SelectedIndexChanged += new System.EventHandler(this.inputMessageIntervalTabControl_SelectedIndexChanged);
			// 
			// inputMessageIntervalInput1TabPage
			// 
			this.inputMessageIntervalInput1TabPage.Controls.Add(this.input1Interval_EnabledCheckBox);
			this.inputMessageIntervalInput1TabPage.Controls.Add(this.input1IntervalLabel);
			this.inputMessageIntervalInput1TabPage.Controls.Add(this.input1SendMessagePanel);
			this.inputMessageIntervalInput1TabPage.Location = new System.Drawing.Point(4, 22);
			this.inputMessageIntervalInput1TabPage.Name = "inputMessageIntervalInput1TabPage";
			this.inputMessageIntervalInput1TabPage.Size = new System.Drawing.Size(288, 72);
			this.inputMessageIntervalInput1TabPage.TabIndex = 0;
			this.inputMessageIntervalInput1TabPage.Text = "Input 1";
			this.inputMessageIntervalInput1TabPage.UseVisualStyleBackColor = true;
			// 
			// input1Interval_EnabledCheckBox
			// 
			this.input1Interval_EnabledCheckBox.AutoSize = true;
			this.input1Interval_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.input1Interval_EnabledCheckBox.Name = "input1Interval_EnabledCheckBox";
			this.input1Interval_EnabledCheckBox.TabIndex = 0;
			this.input1Interval_EnabledCheckBox.Text = "Enable Undesired State Message";
			this.input1Interval_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.input1Interval_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.input1SendMessage_EnabledCheckBox_CheckedChanged);
			// 
			// input1IntervalLabel
			// 
			this.input1IntervalLabel.AutoSize = true;
			this.input1IntervalLabel.Location = new System.Drawing.Point(6, 30);
			this.input1IntervalLabel.Name = "input1IntervalLabel";
			this.input1IntervalLabel.TabIndex = 1;
			this.input1IntervalLabel.Text = "Send message\nwhen circuit is:";
			// 
			// input1SendMessagePanel
			// 
			this.input1SendMessagePanel.Controls.Add(this.input1IntervalOpenedRadioButton);
			this.input1SendMessagePanel.Controls.Add(this.input1IntervalClosedRadioButton);
			this.input1SendMessagePanel.Enabled = false;
			this.input1SendMessagePanel.Location = new System.Drawing.Point(116, 32);
			this.input1SendMessagePanel.Name = "input1SendMessagePanel";
			this.input1SendMessagePanel.Size = new System.Drawing.Size(172, 24);
			this.input1SendMessagePanel.TabIndex = 2;
			// 
			// input1IntervalOpenedRadioButton
			// 
			this.input1IntervalOpenedRadioButton.Location = new System.Drawing.Point(0, 2);
			this.input1IntervalOpenedRadioButton.Name = "input1IntervalOpenedRadioButton";
			this.input1IntervalOpenedRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input1IntervalOpenedRadioButton.TabIndex = 0;
			this.input1IntervalOpenedRadioButton.Text = "Opened";
			this.input1IntervalOpenedRadioButton.UseVisualStyleBackColor = true;
			// 
			// input1IntervalClosedRadioButton
			// 
			this.input1IntervalClosedRadioButton.Checked = true;
			this.input1IntervalClosedRadioButton.Location = new System.Drawing.Point(90, 2);
			this.input1IntervalClosedRadioButton.Name = "input1IntervalClosedRadioButton";
			this.input1IntervalClosedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.input1IntervalClosedRadioButton.TabIndex = 1;
			this.input1IntervalClosedRadioButton.TabStop = true;
			this.input1IntervalClosedRadioButton.Text = "Closed";
			this.input1IntervalClosedRadioButton.UseVisualStyleBackColor = true;
			// 
			// inputMessageIntervalInput2TabPage
			// 
			this.inputMessageIntervalInput2TabPage.Controls.Add(this.input2Interval_EnabledCheckBox);
			this.inputMessageIntervalInput2TabPage.Controls.Add(this.input2IntervalLabel);
			this.inputMessageIntervalInput2TabPage.Controls.Add(this.input2SendMessagePanel);
			this.inputMessageIntervalInput2TabPage.Location = new System.Drawing.Point(4, 22);
			this.inputMessageIntervalInput2TabPage.Name = "inputMessageIntervalInput2TabPage";
			this.inputMessageIntervalInput2TabPage.Size = new System.Drawing.Size(288, 72);
			this.inputMessageIntervalInput2TabPage.TabIndex = 1;
			this.inputMessageIntervalInput2TabPage.Text = "Input 2";
			this.inputMessageIntervalInput2TabPage.UseVisualStyleBackColor = true;
			// 
			// input2Interval_EnabledCheckBox
			// 
			this.input2Interval_EnabledCheckBox.AutoSize = true;
			this.input2Interval_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.input2Interval_EnabledCheckBox.Name = "input2Interval_EnabledCheckBox";
			this.input2Interval_EnabledCheckBox.TabIndex = 0;
			this.input2Interval_EnabledCheckBox.Text = "Enable Undesired State Message";
			this.input2Interval_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.input2Interval_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.input2SendMessage_EnabledCheckBox_CheckedChanged);
			// 
			// input2IntervalLabel
			// 
			this.input2IntervalLabel.AutoSize = true;
			this.input2IntervalLabel.Location = new System.Drawing.Point(6, 30);
			this.input2IntervalLabel.Name = "input2IntervalLabel";
			this.input2IntervalLabel.TabIndex = 1;
			this.input2IntervalLabel.Text = "Send message\nwhen circuit is:";
			// 
			// input2SendMessagePanel
			// 
			this.input2SendMessagePanel.Controls.Add(this.input2IntervalOpenedRadioButton);
			this.input2SendMessagePanel.Controls.Add(this.input2IntervalClosedRadioButton);
			this.input2SendMessagePanel.Enabled = false;
			this.input2SendMessagePanel.Location = new System.Drawing.Point(116, 32);
			this.input2SendMessagePanel.Name = "input2SendMessagePanel";
			this.input2SendMessagePanel.Size = new System.Drawing.Size(172, 24);
			this.input2SendMessagePanel.TabIndex = 2;
			// 
			// input2IntervalOpenedRadioButton
			// 
			this.input2IntervalOpenedRadioButton.Location = new System.Drawing.Point(0, 2);
			this.input2IntervalOpenedRadioButton.Name = "input2IntervalOpenedRadioButton";
			this.input2IntervalOpenedRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input2IntervalOpenedRadioButton.TabIndex = 0;
			this.input2IntervalOpenedRadioButton.Text = "Opened";
			this.input2IntervalOpenedRadioButton.UseVisualStyleBackColor = true;
			// 
			// input2IntervalClosedRadioButton
			// 
			this.input2IntervalClosedRadioButton.Checked = true;
			this.input2IntervalClosedRadioButton.Location = new System.Drawing.Point(90, 2);
			this.input2IntervalClosedRadioButton.Name = "input2IntervalClosedRadioButton";
			this.input2IntervalClosedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.input2IntervalClosedRadioButton.TabIndex = 1;
			this.input2IntervalClosedRadioButton.TabStop = true;
			this.input2IntervalClosedRadioButton.Text = "Closed";
			this.input2IntervalClosedRadioButton.UseVisualStyleBackColor = true;
			// 
			// inputMessageIntervalVibTabPage
			// 
			this.inputMessageIntervalVibTabPage.Controls.Add(this.vibInterval_EnabledCheckBox);
			this.inputMessageIntervalVibTabPage.Controls.Add(this.vibSendMessagePanel);
			this.inputMessageIntervalVibTabPage.Location = new System.Drawing.Point(4, 22);
			this.inputMessageIntervalVibTabPage.Name = "inputMessageIntervalVibTabPage";
			this.inputMessageIntervalVibTabPage.Size = new System.Drawing.Size(288, 72);
			this.inputMessageIntervalVibTabPage.TabIndex = 2;
			this.inputMessageIntervalVibTabPage.Text = "Vibration";
			this.inputMessageIntervalVibTabPage.UseVisualStyleBackColor = true;
			// 
			// vibInterval_EnabledCheckBox
			// 
			this.vibInterval_EnabledCheckBox.AutoSize = true;
			this.vibInterval_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.vibInterval_EnabledCheckBox.Name = "vibInterval_EnabledCheckBox";
			this.vibInterval_EnabledCheckBox.TabIndex = 0;
			this.vibInterval_EnabledCheckBox.Text = "Enable Undesired State Message";
			this.vibInterval_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.vibInterval_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.vibSendMessage_EnabledCheckBox_CheckedChanged);
			// 
			// vibSendMessagePanel
			// 
			this.vibSendMessagePanel.Controls.Add(this.vibIntervalSOVRadioButton);
			this.vibSendMessagePanel.Controls.Add(this.vibIntervalSOLVRadioButton);
			this.vibSendMessagePanel.Enabled = false;
			this.vibSendMessagePanel.Location = new System.Drawing.Point(6, 28);
			this.vibSendMessagePanel.Name = "vibSendMessagePanel";
			this.vibSendMessagePanel.Size = new System.Drawing.Size(276, 42);
			this.vibSendMessagePanel.TabIndex = 1;
			// 
			// vibIntervalSOVRadioButton
			// 
			this.vibIntervalSOVRadioButton.AutoSize = true;
			this.vibIntervalSOVRadioButton.Checked = true;
			this.vibIntervalSOVRadioButton.Location = new System.Drawing.Point(0, 0);
			this.vibIntervalSOVRadioButton.Name = "vibIntervalSOVRadioButton";
			this.vibIntervalSOVRadioButton.TabIndex = 0;
			this.vibIntervalSOVRadioButton.TabStop = true;
			this.vibIntervalSOVRadioButton.Text = "State of Vibration";
			this.vibIntervalSOVRadioButton.UseVisualStyleBackColor = true;
			// 
			// vibIntervalSOLVRadioButton
			// 
			this.vibIntervalSOLVRadioButton.AutoSize = true;
			this.vibIntervalSOLVRadioButton.Location = new System.Drawing.Point(0, 20);
			this.vibIntervalSOLVRadioButton.Name = "vibIntervalSOLVRadioButton";
			this.vibIntervalSOLVRadioButton.TabIndex = 1;
			this.vibIntervalSOLVRadioButton.Text = "State of Lacking Vibration";
			this.vibIntervalSOLVRadioButton.UseVisualStyleBackColor = true;
			// 
			// InputIntervalWhilePanel
			// 
			this.InputIntervalWhilePanel.Controls.Add(this.inputIntervalDaysNUD);
			this.InputIntervalWhilePanel.Controls.Add(this.inputIntervalHoursNUD);
			this.InputIntervalWhilePanel.Controls.Add(this.inputIntervalMinsNUD);
			this.InputIntervalWhilePanel.Enabled = false;
			this.InputIntervalWhilePanel.Location = new System.Drawing.Point(6, 122);
			this.InputIntervalWhilePanel.Name = "InputIntervalWhilePanel";
			this.InputIntervalWhilePanel.Size = new System.Drawing.Size(180, 28);
			this.InputIntervalWhilePanel.TabIndex = 1;
			// 
			// inputIntervalDaysNUD
			// 
			this.inputIntervalDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.inputIntervalDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.inputIntervalDaysNUD.Name = "inputIntervalDaysNUD";
			this.inputIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.inputIntervalDaysNUD.TabIndex = 0;
			this.inputIntervalDaysNUD.ValueChanged += new System.EventHandler(this.inputInterval_NUD);
			// 
			// inputIntervalHoursNUD
			// 
			this.inputIntervalHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.inputIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.inputIntervalHoursNUD.Name = "inputIntervalHoursNUD";
			this.inputIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.inputIntervalHoursNUD.TabIndex = 1;
			this.inputIntervalHoursNUD.ValueChanged += new System.EventHandler(this.inputInterval_NUD);
			// 
			// inputIntervalMinsNUD
			// 
			this.inputIntervalMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.inputIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.inputIntervalMinsNUD.Name = "inputIntervalMinsNUD";
			this.inputIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.inputIntervalMinsNUD.TabIndex = 2;
			this.inputIntervalMinsNUD.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.inputIntervalMinsNUD.ValueChanged += new System.EventHandler(this.inputInterval_NUD);
			// 
			// inputStateMessageGroupBox
			// 
			this.inputStateMessageGroupBox.Controls.Add(this.inputStateMessageTabControl);
			this.inputStateMessageGroupBox.Location = new System.Drawing.Point(320, 4);
			this.inputStateMessageGroupBox.Name = "inputStateMessageGroupBox";
			this.inputStateMessageGroupBox.Size = new System.Drawing.Size(308, 164);
			this.inputStateMessageGroupBox.TabIndex = 2;
			this.inputStateMessageGroupBox.Text = "State Change Message";
			// 
			// inputStateMessageTabControl
			// 
			this.inputStateMessageTabControl.Controls.Add(this.inputStateMessageInput1TabPage);
			this.inputStateMessageTabControl.Controls.Add(this.inputStateMessageInput2TabPage);
			this.inputStateMessageTabControl.Controls.Add(this.inputStateMessageVibTabPage);
			this.inputStateMessageTabControl.Location = new System.Drawing.Point(6, 18);
			this.inputStateMessageTabControl.Name = "inputStateMessageTabControl";
			this.inputStateMessageTabControl.SelectedIndex = 0;
			this.inputStateMessageTabControl.Size = new System.Drawing.Size(296, 140);
			this.inputStateMessageTabControl.TabIndex = 0;
			this.inputStateMessageTabControl.SelectedIndexChanged += new System.EventHandler(this.inputStateMessageTabControl_SelectedIndexChanged);
			// 
			// inputStateMessageInput1TabPage
			// 
			this.inputStateMessageInput1TabPage.Controls.Add(this.input1ChangeState_EnabledCheckBox);
			this.inputStateMessageInput1TabPage.Controls.Add(this.input1StateLabel);
			this.inputStateMessageInput1TabPage.Controls.Add(this.input1Panel);
			this.inputStateMessageInput1TabPage.Controls.Add(this.input1SendMessage_ComboBox);
			this.inputStateMessageInput1TabPage.Location = new System.Drawing.Point(4, 22);
			this.inputStateMessageInput1TabPage.Name = "inputStateMessageInput1TabPage";
			this.inputStateMessageInput1TabPage.Size = new System.Drawing.Size(288, 114);
			this.inputStateMessageInput1TabPage.TabIndex = 0;
			this.inputStateMessageInput1TabPage.Text = "Input 1";
			this.inputStateMessageInput1TabPage.UseVisualStyleBackColor = true;
			// 
			// input1ChangeState_EnabledCheckBox
			// 
			this.input1ChangeState_EnabledCheckBox.AutoSize = true;
			this.input1ChangeState_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.input1ChangeState_EnabledCheckBox.Name = "input1ChangeState_EnabledCheckBox";
			this.input1ChangeState_EnabledCheckBox.TabIndex = 0;
			this.input1ChangeState_EnabledCheckBox.Text = "Enable State Change Message";
			this.input1ChangeState_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.input1ChangeState_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.input1ChangeState_EnabledCheckBox_CheckedChanged);
			// 
			// input1StateLabel
			// 
			this.input1StateLabel.AutoSize = true;
			this.input1StateLabel.Location = new System.Drawing.Point(6, 32);
			this.input1StateLabel.Name = "input1StateLabel";
			this.input1StateLabel.TabIndex = 1;
			this.input1StateLabel.Text = "Send message\nwhen circuit is:";
			// 
			// input1Panel
			// 
			this.input1Panel.Controls.Add(this.input1OpensRadioButton);
			this.input1Panel.Controls.Add(this.input1ClosesRadioButton);
			this.input1Panel.Controls.Add(this.input1BothRadioButton);
			this.input1Panel.Enabled = false;
			this.input1Panel.Location = new System.Drawing.Point(116, 34);
			this.input1Panel.Name = "input1Panel";
			this.input1Panel.Size = new System.Drawing.Size(172, 44);
			this.input1Panel.TabIndex = 2;
			// 
			// input1OpensRadioButton
			// 
			this.input1OpensRadioButton.Location = new System.Drawing.Point(0, 0);
			this.input1OpensRadioButton.Name = "input1OpensRadioButton";
			this.input1OpensRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input1OpensRadioButton.TabIndex = 0;
			this.input1OpensRadioButton.Text = "Opened";
			this.input1OpensRadioButton.UseVisualStyleBackColor = true;
			this.input1OpensRadioButton.Click += new System.EventHandler(this.input1OpensClosesRadioButton_Click);
			// 
			// input1ClosesRadioButton
			// 
			this.input1ClosesRadioButton.Location = new System.Drawing.Point(90, 0);
			this.input1ClosesRadioButton.Name = "input1ClosesRadioButton";
			this.input1ClosesRadioButton.Size = new System.Drawing.Size(80, 20);
			this.input1ClosesRadioButton.TabIndex = 1;
			this.input1ClosesRadioButton.Text = "Closed";
			this.input1ClosesRadioButton.UseVisualStyleBackColor = true;
			this.input1ClosesRadioButton.Click += new System.EventHandler(this.input1OpensClosesRadioButton_Click);
			// 
			// input1BothRadioButton
			// 
			this.input1BothRadioButton.Checked = true;
			this.input1BothRadioButton.Location = new System.Drawing.Point(0, 22);
			this.input1BothRadioButton.Name = "input1BothRadioButton";
			this.input1BothRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input1BothRadioButton.TabIndex = 2;
			this.input1BothRadioButton.TabStop = true;
			this.input1BothRadioButton.Text = "Both";
			this.input1BothRadioButton.UseVisualStyleBackColor = true;
			this.input1BothRadioButton.Click += new System.EventHandler(this.input1BothRadioButton_Click);
			// 
			// input1SendMessage_ComboBox
			// 
			this.input1SendMessage_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.input1SendMessage_ComboBox.FormattingEnabled = true;
			this.input1SendMessage_ComboBox.Items.AddRange(new object[] {
			"With GPS",
			"Without GPS"});
			this.input1SendMessage_ComboBox.Location = new System.Drawing.Point(6, 84);
			this.input1SendMessage_ComboBox.Name = "input1SendMessage_ComboBox";
			this.input1SendMessage_ComboBox.Size = new System.Drawing.Size(130, 21);
			this.input1SendMessage_ComboBox.TabIndex = 3;
			this.input1SendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			// 
			// inputStateMessageInput2TabPage
			// 
			this.inputStateMessageInput2TabPage.Controls.Add(this.input2ChangeState_EnabledCheckBox);
			this.inputStateMessageInput2TabPage.Controls.Add(this.input2StateLabel);
			this.inputStateMessageInput2TabPage.Controls.Add(this.input2Panel);
			this.inputStateMessageInput2TabPage.Controls.Add(this.input2SendMessage_ComboBox);
			this.inputStateMessageInput2TabPage.Location = new System.Drawing.Point(4, 22);
			this.inputStateMessageInput2TabPage.Name = "inputStateMessageInput2TabPage";
			this.inputStateMessageInput2TabPage.Size = new System.Drawing.Size(288, 114);
			this.inputStateMessageInput2TabPage.TabIndex = 1;
			this.inputStateMessageInput2TabPage.Text = "Input 2";
			this.inputStateMessageInput2TabPage.UseVisualStyleBackColor = true;
			// 
			// input2ChangeState_EnabledCheckBox
			// 
			this.input2ChangeState_EnabledCheckBox.AutoSize = true;
			this.input2ChangeState_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.input2ChangeState_EnabledCheckBox.Name = "input2ChangeState_EnabledCheckBox";
			this.input2ChangeState_EnabledCheckBox.TabIndex = 0;
			this.input2ChangeState_EnabledCheckBox.Text = "Enable State Change Message";
			this.input2ChangeState_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.input2ChangeState_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.input2ChangeState_EnabledCheckBox_CheckedChanged);
			// 
			// input2StateLabel
			// 
			this.input2StateLabel.AutoSize = true;
			this.input2StateLabel.Location = new System.Drawing.Point(6, 32);
			this.input2StateLabel.Name = "input2StateLabel";
			this.input2StateLabel.TabIndex = 1;
			this.input2StateLabel.Text = "Send message\nwhen circuit is:";
			// 
			// input2Panel
			// 
			this.input2Panel.Controls.Add(this.input2OpensRadioButton);
			this.input2Panel.Controls.Add(this.input2ClosesRadioButton);
			this.input2Panel.Controls.Add(this.input2BothRadioButton);
			this.input2Panel.Enabled = false;
			this.input2Panel.Location = new System.Drawing.Point(116, 34);
			this.input2Panel.Name = "input2Panel";
			this.input2Panel.Size = new System.Drawing.Size(172, 44);
			this.input2Panel.TabIndex = 2;
			// 
			// input2OpensRadioButton
			// 
			this.input2OpensRadioButton.Location = new System.Drawing.Point(0, 0);
			this.input2OpensRadioButton.Name = "input2OpensRadioButton";
			this.input2OpensRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input2OpensRadioButton.TabIndex = 0;
			this.input2OpensRadioButton.Text = "Opened";
			this.input2OpensRadioButton.UseVisualStyleBackColor = true;
			this.input2OpensRadioButton.Click += new System.EventHandler(this.input2OpensClosesRadioButton_Click);
			// 
			// input2ClosesRadioButton
			// 
			this.input2ClosesRadioButton.Location = new System.Drawing.Point(90, 0);
			this.input2ClosesRadioButton.Name = "input2ClosesRadioButton";
			this.input2ClosesRadioButton.Size = new System.Drawing.Size(80, 20);
			this.input2ClosesRadioButton.TabIndex = 1;
			this.input2ClosesRadioButton.Text = "Closed";
			this.input2ClosesRadioButton.UseVisualStyleBackColor = true;
			this.input2ClosesRadioButton.Click += new System.EventHandler(this.input2OpensClosesRadioButton_Click);
			// 
			// input2BothRadioButton
			// 
			this.input2BothRadioButton.Checked = true;
			this.input2BothRadioButton.Location = new System.Drawing.Point(0, 22);
			this.input2BothRadioButton.Name = "input2BothRadioButton";
			this.input2BothRadioButton.Size = new System.Drawing.Size(84, 20);
			this.input2BothRadioButton.TabIndex = 2;
			this.input2BothRadioButton.TabStop = true;
			this.input2BothRadioButton.Text = "Both";
			this.input2BothRadioButton.UseVisualStyleBackColor = true;
			this.input2BothRadioButton.Click += new System.EventHandler(this.input2BothRadioButton_Click);
			// 
			// input2SendMessage_ComboBox
			// 
			this.input2SendMessage_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.input2SendMessage_ComboBox.FormattingEnabled = true;
			this.input2SendMessage_ComboBox.Items.AddRange(new object[] {
			"With GPS",
			"Without GPS"});
			this.input2SendMessage_ComboBox.Location = new System.Drawing.Point(6, 84);
			this.input2SendMessage_ComboBox.Name = "input2SendMessage_ComboBox";
			this.input2SendMessage_ComboBox.Size = new System.Drawing.Size(130, 21);
			this.input2SendMessage_ComboBox.TabIndex = 3;
			this.input2SendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			// 
			// inputStateMessageVibTabPage
			// 
			this.inputStateMessageVibTabPage.Controls.Add(this.vibChangeState_EnabledCheckBox);
			this.inputStateMessageVibTabPage.Controls.Add(this.vibPanel);
			this.inputStateMessageVibTabPage.Controls.Add(this.vibSendMessage_ComboBox);
			this.inputStateMessageVibTabPage.Location = new System.Drawing.Point(4, 22);
			this.inputStateMessageVibTabPage.Name = "inputStateMessageVibTabPage";
			this.inputStateMessageVibTabPage.Size = new System.Drawing.Size(288, 114);
			this.inputStateMessageVibTabPage.TabIndex = 2;
			this.inputStateMessageVibTabPage.Text = "Vibration";
			this.inputStateMessageVibTabPage.UseVisualStyleBackColor = true;
			// 
			// vibChangeState_EnabledCheckBox
			// 
			this.vibChangeState_EnabledCheckBox.AutoSize = true;
			this.vibChangeState_EnabledCheckBox.Location = new System.Drawing.Point(6, 6);
			this.vibChangeState_EnabledCheckBox.Name = "vibChangeState_EnabledCheckBox";
			this.vibChangeState_EnabledCheckBox.TabIndex = 0;
			this.vibChangeState_EnabledCheckBox.Text = "Enable Vibration State Change Message";
			this.vibChangeState_EnabledCheckBox.UseVisualStyleBackColor = true;
			this.vibChangeState_EnabledCheckBox.CheckedChanged += new System.EventHandler(this.vibChangeState_EnabledCheckBox_CheckedChanged);
			// 
			// vibPanel
			// 
			this.vibPanel.Controls.Add(this.vibEntersRadioButton);
			this.vibPanel.Controls.Add(this.vibExitsRadioButton);
			this.vibPanel.Controls.Add(this.vibBothRadioButton);
			this.vibPanel.Enabled = false;
			this.vibPanel.Location = new System.Drawing.Point(6, 34);
			this.vibPanel.Name = "vibPanel";
			this.vibPanel.Size = new System.Drawing.Size(276, 44);
			this.vibPanel.TabIndex = 1;
			// 
			// vibEntersRadioButton
			// 
			this.vibEntersRadioButton.Location = new System.Drawing.Point(0, 0);
			this.vibEntersRadioButton.Name = "vibEntersRadioButton";
			this.vibEntersRadioButton.Size = new System.Drawing.Size(84, 20);
			this.vibEntersRadioButton.TabIndex = 0;
			this.vibEntersRadioButton.Text = "Enters";
			this.vibEntersRadioButton.UseVisualStyleBackColor = true;
			this.vibEntersRadioButton.Click += new System.EventHandler(this.vibEntersExitsRadioButton_Click);
			// 
			// vibExitsRadioButton
			// 
			this.vibExitsRadioButton.Location = new System.Drawing.Point(90, 0);
			this.vibExitsRadioButton.Name = "vibExitsRadioButton";
			this.vibExitsRadioButton.Size = new System.Drawing.Size(80, 20);
			this.vibExitsRadioButton.TabIndex = 1;
			this.vibExitsRadioButton.Text = "Exits";
			this.vibExitsRadioButton.UseVisualStyleBackColor = true;
			this.vibExitsRadioButton.Click += new System.EventHandler(this.vibEntersExitsRadioButton_Click);
			// 
			// vibBothRadioButton
			// 
			this.vibBothRadioButton.Checked = true;
			this.vibBothRadioButton.Location = new System.Drawing.Point(0, 22);
			this.vibBothRadioButton.Name = "vibBothRadioButton";
			this.vibBothRadioButton.Size = new System.Drawing.Size(84, 20);
			this.vibBothRadioButton.TabIndex = 2;
			this.vibBothRadioButton.TabStop = true;
			this.vibBothRadioButton.Text = "Both";
			this.vibBothRadioButton.UseVisualStyleBackColor = true;
			this.vibBothRadioButton.Click += new System.EventHandler(this.vibBothRadioButton_Click);
			// 
			// vibSendMessage_ComboBox
			// 
			this.vibSendMessage_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.vibSendMessage_ComboBox.FormattingEnabled = true;
			this.vibSendMessage_ComboBox.Items.AddRange(new object[] {
			"With GPS",
			"Without GPS"});
			this.vibSendMessage_ComboBox.Location = new System.Drawing.Point(6, 84);
			this.vibSendMessage_ComboBox.Name = "vibSendMessage_ComboBox";
			this.vibSendMessage_ComboBox.Size = new System.Drawing.Size(130, 21);
			this.vibSendMessage_ComboBox.TabIndex = 2;
			this.vibSendMessage_ComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSendMessage_ComboBox_SelectedIndexChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.Input_Ch_Trigger);
			this.groupBox6.Location = new System.Drawing.Point(320, 174);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(308, 80);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.Text = "Input State Capture";
			// 
			// Input_Ch_Trigger
			// 
			this.Input_Ch_Trigger.AutoSize = true;
			this.Input_Ch_Trigger.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Input_Ch_Trigger.ForeColor = System.Drawing.Color.Blue;
			this.Input_Ch_Trigger.Location = new System.Drawing.Point(12, 32);
			this.Input_Ch_Trigger.Name = "Input_Ch_Trigger";
			this.Input_Ch_Trigger.TabIndex = 0;
			this.Input_Ch_Trigger.Text = "Input State Capture Settings...";
			this.Input_Ch_Trigger.Click += new System.EventHandler(this.Input_Ch_Trigger_Click);
			// 
			// accumulateCountMessageGroupBox
			// 
			this.accumulateCountMessageGroupBox.Controls.Add(this.accumulateCountMessageTabControl);
			this.accumulateCountMessageGroupBox.Controls.Add(this.AccumulateTimesOfDay_Label);
			this.accumulateCountMessageGroupBox.Controls.Add(this.accumulateCountMessageIntervalPanel);
			this.accumulateCountMessageGroupBox.Location = new System.Drawing.Point(6, 258);
			this.accumulateCountMessageGroupBox.Name = "accumulateCountMessageGroupBox";
			this.accumulateCountMessageGroupBox.Size = new System.Drawing.Size(622, 272);
			this.accumulateCountMessageGroupBox.TabIndex = 4;
			this.accumulateCountMessageGroupBox.Text = "Accumulate / Count Message";
			// 
			// accumulateCountMessageTabControl
			// 
			this.accumulateCountMessageTabControl.Controls.Add(this.accumulateCountMessageInput1TabPage);
			this.accumulateCountMessageTabControl.Controls.Add(this.accumulateCountMessageInput2TabPage);
			this.accumulateCountMessageTabControl.Controls.Add(this.accumulateCountMessageVibTabPage);
			this.accumulateCountMessageTabControl.Location = new System.Drawing.Point(6, 18);
			this.accumulateCountMessageTabControl.Name = "accumulateCountMessageTabControl";
			this.accumulateCountMessageTabControl.SelectedIndex = 0;
			this.accumulateCountMessageTabControl.Size = new System.Drawing.Size(292, 248);
			this.accumulateCountMessageTabControl.TabIndex = 0;
			this.accumulateCountMessageTabControl.SelectedIndexChanged += new System.EventHandler(this.accumulateCountMessageInputTabControl_SelectedIndexChanged);
			// 
			// accumulateCountMessageInput1TabPage
			// 
			this.accumulateCountMessageInput1TabPage.Controls.Add(this.accumulateInput1CheckBox);
			this.accumulateCountMessageInput1TabPage.Controls.Add(this.countInput1CheckBox);
			this.accumulateCountMessageInput1TabPage.Controls.Add(this.accumulateCountMessageInput1Panel);
			this.accumulateCountMessageInput1TabPage.Controls.Add(this.accumulateCountInput1SendPanel);
			this.accumulateCountMessageInput1TabPage.Location = new System.Drawing.Point(4, 22);
			this.accumulateCountMessageInput1TabPage.Name = "accumulateCountMessageInput1TabPage";
			this.accumulateCountMessageInput1TabPage.Size = new System.Drawing.Size(288, 224);
			this.accumulateCountMessageInput1TabPage.TabIndex = 0;
			this.accumulateCountMessageInput1TabPage.Text = "Input 1";
			this.accumulateCountMessageInput1TabPage.UseVisualStyleBackColor = true;
			// 
			// accumulateInput1CheckBox
			// 
			this.accumulateInput1CheckBox.AutoSize = true;
			this.accumulateInput1CheckBox.Location = new System.Drawing.Point(6, 6);
			this.accumulateInput1CheckBox.Name = "accumulateInput1CheckBox";
			this.accumulateInput1CheckBox.TabIndex = 0;
			this.accumulateInput1CheckBox.Text = "Accumulate Hours";
			this.accumulateInput1CheckBox.UseVisualStyleBackColor = true;
			this.accumulateInput1CheckBox.CheckedChanged += new System.EventHandler(this.accumulateCountMessageInput1CheckBox_CheckedChanged);
			// 
			// countInput1CheckBox
			// 
			this.countInput1CheckBox.AutoSize = true;
			this.countInput1CheckBox.Location = new System.Drawing.Point(150, 6);
			this.countInput1CheckBox.Name = "countInput1CheckBox";
			this.countInput1CheckBox.TabIndex = 1;
			this.countInput1CheckBox.Text = "Count Events";
			this.countInput1CheckBox.UseVisualStyleBackColor = true;
			this.countInput1CheckBox.CheckedChanged += new System.EventHandler(this.accumulateCountMessageInput1CheckBox_CheckedChanged);
			// 
			// accumulateCountMessageInput1Panel
			// 
			this.accumulateCountMessageInput1Panel.Controls.Add(this.label1);
			this.accumulateCountMessageInput1Panel.Controls.Add(this.accumulateCountInput1OpenedRadioButton);
			this.accumulateCountMessageInput1Panel.Controls.Add(this.accumulateCountInput1ClosedRadioButton);
			this.accumulateCountMessageInput1Panel.Enabled = false;
			this.accumulateCountMessageInput1Panel.Location = new System.Drawing.Point(6, 32);
			this.accumulateCountMessageInput1Panel.Name = "accumulateCountMessageInput1Panel";
			this.accumulateCountMessageInput1Panel.Size = new System.Drawing.Size(276, 34);
			this.accumulateCountMessageInput1Panel.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Send message\nwhen circuit is:";
			// 
			// accumulateCountInput1OpenedRadioButton
			// 
			this.accumulateCountInput1OpenedRadioButton.Location = new System.Drawing.Point(110, 6);
			this.accumulateCountInput1OpenedRadioButton.Name = "accumulateCountInput1OpenedRadioButton";
			this.accumulateCountInput1OpenedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.accumulateCountInput1OpenedRadioButton.TabIndex = 1;
			this.accumulateCountInput1OpenedRadioButton.Text = "Opened";
			this.accumulateCountInput1OpenedRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountInput1ClosedRadioButton
			// 
			this.accumulateCountInput1ClosedRadioButton.Checked = true;
			this.accumulateCountInput1ClosedRadioButton.Location = new System.Drawing.Point(192, 6);
			this.accumulateCountInput1ClosedRadioButton.Name = "accumulateCountInput1ClosedRadioButton";
			this.accumulateCountInput1ClosedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.accumulateCountInput1ClosedRadioButton.TabIndex = 2;
			this.accumulateCountInput1ClosedRadioButton.TabStop = true;
			this.accumulateCountInput1ClosedRadioButton.Text = "Closed";
			this.accumulateCountInput1ClosedRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountInput1SendPanel
			// 
			this.accumulateCountInput1SendPanel.Controls.Add(this.accumHoursInput1Label);
			this.accumulateCountInput1SendPanel.Controls.Add(this.input1AccumHoursNUD);
			this.accumulateCountInput1SendPanel.Controls.Add(this.countEventsInput1Label);
			this.accumulateCountInput1SendPanel.Controls.Add(this.input1CountEventsNUD);
			this.accumulateCountInput1SendPanel.Enabled = false;
			this.accumulateCountInput1SendPanel.Location = new System.Drawing.Point(6, 72);
			this.accumulateCountInput1SendPanel.Name = "accumulateCountInput1SendPanel";
			this.accumulateCountInput1SendPanel.Size = new System.Drawing.Size(276, 56);
			this.accumulateCountInput1SendPanel.TabIndex = 3;
			// 
			// accumHoursInput1Label
			// 
			this.accumHoursInput1Label.AutoSize = true;
			this.accumHoursInput1Label.Enabled = false;
			this.accumHoursInput1Label.Location = new System.Drawing.Point(0, 6);
			this.accumHoursInput1Label.Name = "accumHoursInput1Label";
			this.accumHoursInput1Label.TabIndex = 0;
			this.accumHoursInput1Label.Text = "Send message every N hours:";
			// 
			// input1AccumHoursNUD
			// 
			this.input1AccumHoursNUD.Enabled = false;
			this.input1AccumHoursNUD.Location = new System.Drawing.Point(196, 4);
			this.input1AccumHoursNUD.Maximum = new decimal(new int[] { 10922, 0, 0, 0 });
			this.input1AccumHoursNUD.Name = "input1AccumHoursNUD";
			this.input1AccumHoursNUD.Size = new System.Drawing.Size(70, 20);
			this.input1AccumHoursNUD.TabIndex = 1;
			// 
			// countEventsInput1Label
			// 
			this.countEventsInput1Label.AutoSize = true;
			this.countEventsInput1Label.Enabled = false;
			this.countEventsInput1Label.Location = new System.Drawing.Point(0, 32);
			this.countEventsInput1Label.Name = "countEventsInput1Label";
			this.countEventsInput1Label.TabIndex = 2;
			this.countEventsInput1Label.Text = "Send message every N events:";
			// 
			// input1CountEventsNUD
			// 
			this.input1CountEventsNUD.Enabled = false;
			this.input1CountEventsNUD.Location = new System.Drawing.Point(196, 30);
			this.input1CountEventsNUD.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.input1CountEventsNUD.Name = "input1CountEventsNUD";
			this.input1CountEventsNUD.Size = new System.Drawing.Size(70, 20);
			this.input1CountEventsNUD.TabIndex = 3;
			// 
			// accumulateCountMessageInput2TabPage
			// 
			this.accumulateCountMessageInput2TabPage.Controls.Add(this.accumulateInput2CheckBox);
			this.accumulateCountMessageInput2TabPage.Controls.Add(this.countInput2CheckBox);
			this.accumulateCountMessageInput2TabPage.Controls.Add(this.accumulateCountMessageInput2Panel);
			this.accumulateCountMessageInput2TabPage.Controls.Add(this.accumulateCountInput2SendPanel);
			this.accumulateCountMessageInput2TabPage.Location = new System.Drawing.Point(4, 22);
			this.accumulateCountMessageInput2TabPage.Name = "accumulateCountMessageInput2TabPage";
			this.accumulateCountMessageInput2TabPage.Size = new System.Drawing.Size(288, 224);
			this.accumulateCountMessageInput2TabPage.TabIndex = 1;
			this.accumulateCountMessageInput2TabPage.Text = "Input 2";
			this.accumulateCountMessageInput2TabPage.UseVisualStyleBackColor = true;
			// 
			// accumulateInput2CheckBox
			// 
			this.accumulateInput2CheckBox.AutoSize = true;
			this.accumulateInput2CheckBox.Location = new System.Drawing.Point(6, 6);
			this.accumulateInput2CheckBox.Name = "accumulateInput2CheckBox";
			this.accumulateInput2CheckBox.TabIndex = 0;
			this.accumulateInput2CheckBox.Text = "Accumulate Hours";
			this.accumulateInput2CheckBox.UseVisualStyleBackColor = true;
			this.accumulateInput2CheckBox.CheckedChanged += new System.EventHandler(this.accumulateCountMessageInput2CheckBox_CheckedChanged);
			// 
			// countInput2CheckBox
			// 
			this.countInput2CheckBox.AutoSize = true;
			this.countInput2CheckBox.Location = new System.Drawing.Point(150, 6);
			this.countInput2CheckBox.Name = "countInput2CheckBox";
			this.countInput2CheckBox.TabIndex = 1;
			this.countInput2CheckBox.Text = "Count Events";
			this.countInput2CheckBox.UseVisualStyleBackColor = true;
			this.countInput2CheckBox.CheckedChanged += new System.EventHandler(this.accumulateCountMessageInput2CheckBox_CheckedChanged);
			// 
			// accumulateCountMessageInput2Panel
			// 
			this.accumulateCountMessageInput2Panel.Controls.Add(this.label2);
			this.accumulateCountMessageInput2Panel.Controls.Add(this.accumulateCountInput2OpenedRadioButton);
			this.accumulateCountMessageInput2Panel.Controls.Add(this.accumulateCountInput2ClosedRadioButton);
			this.accumulateCountMessageInput2Panel.Enabled = false;
			this.accumulateCountMessageInput2Panel.Location = new System.Drawing.Point(6, 32);
			this.accumulateCountMessageInput2Panel.Name = "accumulateCountMessageInput2Panel";
			this.accumulateCountMessageInput2Panel.Size = new System.Drawing.Size(276, 34);
			this.accumulateCountMessageInput2Panel.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0, 2);
			this.label2.Name = "label2";
			this.label2.TabIndex = 0;
			this.label2.Text = "Send message\nwhen circuit is:";
			// 
			// accumulateCountInput2OpenedRadioButton
			// 
			this.accumulateCountInput2OpenedRadioButton.Location = new System.Drawing.Point(110, 6);
			this.accumulateCountInput2OpenedRadioButton.Name = "accumulateCountInput2OpenedRadioButton";
			this.accumulateCountInput2OpenedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.accumulateCountInput2OpenedRadioButton.TabIndex = 1;
			this.accumulateCountInput2OpenedRadioButton.Text = "Opened";
			this.accumulateCountInput2OpenedRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountInput2ClosedRadioButton
			// 
			this.accumulateCountInput2ClosedRadioButton.Checked = true;
			this.accumulateCountInput2ClosedRadioButton.Location = new System.Drawing.Point(192, 6);
			this.accumulateCountInput2ClosedRadioButton.Name = "accumulateCountInput2ClosedRadioButton";
			this.accumulateCountInput2ClosedRadioButton.Size = new System.Drawing.Size(80, 20);
			this.accumulateCountInput2ClosedRadioButton.TabIndex = 2;
			this.accumulateCountInput2ClosedRadioButton.TabStop = true;
			this.accumulateCountInput2ClosedRadioButton.Text = "Closed";
			this.accumulateCountInput2ClosedRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountInput2SendPanel
			// 
			this.accumulateCountInput2SendPanel.Controls.Add(this.accumHoursInput2Label);
			this.accumulateCountInput2SendPanel.Controls.Add(this.input2AccumHoursNUD);
			this.accumulateCountInput2SendPanel.Controls.Add(this.countEventsInput2Label);
			this.accumulateCountInput2SendPanel.Controls.Add(this.input2CountEventsNUD);
			this.accumulateCountInput2SendPanel.Enabled = false;
			this.accumulateCountInput2SendPanel.Location = new System.Drawing.Point(6, 72);
			this.accumulateCountInput2SendPanel.Name = "accumulateCountInput2SendPanel";
			this.accumulateCountInput2SendPanel.Size = new System.Drawing.Size(276, 56);
			this.accumulateCountInput2SendPanel.TabIndex = 3;
			// 
			// accumHoursInput2Label
			// 
			this.accumHoursInput2Label.AutoSize = true;
			this.accumHoursInput2Label.Enabled = false;
			this.accumHoursInput2Label.Location = new System.Drawing.Point(0, 6);
			this.accumHoursInput2Label.Name = "accumHoursInput2Label";
			this.accumHoursInput2Label.TabIndex = 0;
			this.accumHoursInput2Label.Text = "Send message every N hours:";
			// 
			// input2AccumHoursNUD
			// 
			this.input2AccumHoursNUD.Enabled = false;
			this.input2AccumHoursNUD.Location = new System.Drawing.Point(196, 4);
			this.input2AccumHoursNUD.Maximum = new decimal(new int[] { 10922, 0, 0, 0 });
			this.input2AccumHoursNUD.Name = "input2AccumHoursNUD";
			this.input2AccumHoursNUD.Size = new System.Drawing.Size(70, 20);
			this.input2AccumHoursNUD.TabIndex = 1;
			// 
			// countEventsInput2Label
			// 
			this.countEventsInput2Label.AutoSize = true;
			this.countEventsInput2Label.Enabled = false;
			this.countEventsInput2Label.Location = new System.Drawing.Point(0, 32);
			this.countEventsInput2Label.Name = "countEventsInput2Label";
			this.countEventsInput2Label.TabIndex = 2;
			this.countEventsInput2Label.Text = "Send message every N events:";
			// 
			// input2CountEventsNUD
			// 
			this.input2CountEventsNUD.Enabled = false;
			this.input2CountEventsNUD.Location = new System.Drawing.Point(196, 30);
			this.input2CountEventsNUD.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.input2CountEventsNUD.Name = "input2CountEventsNUD";
			this.input2CountEventsNUD.Size = new System.Drawing.Size(70, 20);
			this.input2CountEventsNUD.TabIndex = 3;
			// 
			// accumulateCountMessageVibTabPage
			// 
			this.accumulateCountMessageVibTabPage.Controls.Add(this.accumulateCountVibrationCheckBox);
			this.accumulateCountMessageVibTabPage.Controls.Add(this.accumulateHoursRadioButtonPanel);
			this.accumulateCountMessageVibTabPage.Controls.Add(this.accumulateCountVibrationSendPanel);
			this.accumulateCountMessageVibTabPage.Location = new System.Drawing.Point(4, 22);
			this.accumulateCountMessageVibTabPage.Name = "accumulateCountMessageVibTabPage";
			this.accumulateCountMessageVibTabPage.Size = new System.Drawing.Size(288, 224);
			this.accumulateCountMessageVibTabPage.TabIndex = 2;
			this.accumulateCountMessageVibTabPage.Text = "Vibration";
			this.accumulateCountMessageVibTabPage.UseVisualStyleBackColor = true;
			// 
			// accumulateCountVibrationCheckBox
			// 
			this.accumulateCountVibrationCheckBox.AutoSize = true;
			this.accumulateCountVibrationCheckBox.Location = new System.Drawing.Point(6, 6);
			this.accumulateCountVibrationCheckBox.Name = "accumulateCountVibrationCheckBox";
			this.accumulateCountVibrationCheckBox.TabIndex = 0;
			this.accumulateCountVibrationCheckBox.Text = "Accumulate Vibration Hours (send message every N hours)";
			this.accumulateCountVibrationCheckBox.UseVisualStyleBackColor = true;
			this.accumulateCountVibrationCheckBox.CheckedChanged += new System.EventHandler(this.accumulateCountMessageVibrationCheckBox_CheckedChanged);
			// 
			// accumulateHoursRadioButtonPanel
			// 
			this.accumulateHoursRadioButtonPanel.Controls.Add(this.accumulateCountVibSOVRadioButton);
			this.accumulateHoursRadioButtonPanel.Controls.Add(this.accumulateCountVibSOLVRadioButton);
			this.accumulateHoursRadioButtonPanel.Enabled = false;
			this.accumulateHoursRadioButtonPanel.Location = new System.Drawing.Point(6, 32);
			this.accumulateHoursRadioButtonPanel.Name = "accumulateHoursRadioButtonPanel";
			this.accumulateHoursRadioButtonPanel.Size = new System.Drawing.Size(276, 44);
			this.accumulateHoursRadioButtonPanel.TabIndex = 1;
			// 
			// accumulateCountVibSOVRadioButton
			// 
			this.accumulateCountVibSOVRadioButton.AutoSize = true;
			this.accumulateCountVibSOVRadioButton.Checked = true;
			this.accumulateCountVibSOVRadioButton.Location = new System.Drawing.Point(0, 2);
			this.accumulateCountVibSOVRadioButton.Name = "accumulateCountVibSOVRadioButton";
			this.accumulateCountVibSOVRadioButton.TabIndex = 0;
			this.accumulateCountVibSOVRadioButton.TabStop = true;
			this.accumulateCountVibSOVRadioButton.Text = "State of Vibration";
			this.accumulateCountVibSOVRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountVibSOLVRadioButton
			// 
			this.accumulateCountVibSOLVRadioButton.AutoSize = true;
			this.accumulateCountVibSOLVRadioButton.Location = new System.Drawing.Point(0, 22);
			this.accumulateCountVibSOLVRadioButton.Name = "accumulateCountVibSOLVRadioButton";
			this.accumulateCountVibSOLVRadioButton.TabIndex = 1;
			this.accumulateCountVibSOLVRadioButton.Text = "State of Lacking Vibration";
			this.accumulateCountVibSOLVRadioButton.UseVisualStyleBackColor = true;
			// 
			// accumulateCountVibrationSendPanel
			// 
			this.accumulateCountVibrationSendPanel.Controls.Add(this.vibrationAccumHoursNUD);
			this.accumulateCountVibrationSendPanel.Enabled = false;
			this.accumulateCountVibrationSendPanel.Location = new System.Drawing.Point(6, 82);
			this.accumulateCountVibrationSendPanel.Name = "accumulateCountVibrationSendPanel";
			this.accumulateCountVibrationSendPanel.Size = new System.Drawing.Size(276, 28);
			this.accumulateCountVibrationSendPanel.TabIndex = 2;
			// 
			// vibrationAccumHoursNUD
			// 
			this.vibrationAccumHoursNUD.Location = new System.Drawing.Point(0, 4);
			this.vibrationAccumHoursNUD.Maximum = new decimal(new int[] { 10922, 0, 0, 0 });
			this.vibrationAccumHoursNUD.Name = "vibrationAccumHoursNUD";
			this.vibrationAccumHoursNUD.Size = new System.Drawing.Size(70, 20);
			this.vibrationAccumHoursNUD.TabIndex = 0;
			// 
			// AccumulateTimesOfDay_Label
			// 
			this.AccumulateTimesOfDay_Label.AutoSize = true;
			this.AccumulateTimesOfDay_Label.Location = new System.Drawing.Point(304, 15);
			this.AccumulateTimesOfDay_Label.Name = "AccumulateTimesOfDay_Label";
			this.AccumulateTimesOfDay_Label.TabIndex = 1;
			this.AccumulateTimesOfDay_Label.Text = "Times of Day message type:";
			this.AccumulateTimesOfDay_Label.Visible = false;
			// 
			// accumulateCountMessageIntervalPanel
			// 
			this.accumulateCountMessageIntervalPanel.Controls.Add(this.accumIntervalLabel);
			this.accumulateCountMessageIntervalPanel.Controls.Add(this.accumCountMessageIntervalCheckBox);
			this.accumulateCountMessageIntervalPanel.Controls.Add(this.accumCountMessageIntervalPanel);
			this.accumulateCountMessageIntervalPanel.Controls.Add(this.TimesOfDay_Panel);
			this.accumulateCountMessageIntervalPanel.Controls.Add(this.TimeOfDay_CB);
			this.accumulateCountMessageIntervalPanel.Enabled = false;
			this.accumulateCountMessageIntervalPanel.Location = new System.Drawing.Point(304, 34);
			this.accumulateCountMessageIntervalPanel.Name = "accumulateCountMessageIntervalPanel";
			this.accumulateCountMessageIntervalPanel.Size = new System.Drawing.Size(310, 232);
			this.accumulateCountMessageIntervalPanel.TabIndex = 2;
			// 
			// accumIntervalLabel
			// 
			this.accumIntervalLabel.AutoSize = true;
			this.accumIntervalLabel.Location = new System.Drawing.Point(0, 4);
			this.accumIntervalLabel.Name = "accumIntervalLabel";
			this.accumIntervalLabel.TabIndex = 0;
			this.accumIntervalLabel.Text = "Message Interval for both Inputs:";
			// 
			// accumCountMessageIntervalCheckBox
			// 
			this.accumCountMessageIntervalCheckBox.AutoSize = true;
			this.accumCountMessageIntervalCheckBox.Location = new System.Drawing.Point(0, 26);
			this.accumCountMessageIntervalCheckBox.Name = "accumCountMessageIntervalCheckBox";
			this.accumCountMessageIntervalCheckBox.TabIndex = 1;
			this.accumCountMessageIntervalCheckBox.Text = "Send Interval Message (days / hours / minutes)";
			this.accumCountMessageIntervalCheckBox.UseVisualStyleBackColor = true;
			this.accumCountMessageIntervalCheckBox.CheckedChanged += new System.EventHandler(this.accumCountMessageIntervalCheckBox_CheckedChanged);
			// 
			// accumCountMessageIntervalPanel
			// 
			this.accumCountMessageIntervalPanel.Controls.Add(this.accumulateCountDaysNUD);
			this.accumCountMessageIntervalPanel.Controls.Add(this.accumulateCountHoursNUD);
			this.accumCountMessageIntervalPanel.Controls.Add(this.accumulateCountMinsNUD);
			this.accumCountMessageIntervalPanel.Enabled = false;
			this.accumCountMessageIntervalPanel.Location = new System.Drawing.Point(0, 50);
			this.accumCountMessageIntervalPanel.Name = "accumCountMessageIntervalPanel";
			this.accumCountMessageIntervalPanel.Size = new System.Drawing.Size(180, 28);
			this.accumCountMessageIntervalPanel.TabIndex = 2;
			// 
			// accumulateCountDaysNUD
			// 
			this.accumulateCountDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.accumulateCountDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.accumulateCountDaysNUD.Name = "accumulateCountDaysNUD";
			this.accumulateCountDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.accumulateCountDaysNUD.TabIndex = 0;
			this.accumulateCountDaysNUD.Value = new decimal(new int[] { 7, 0, 0, 0 });
			this.accumulateCountDaysNUD.ValueChanged += new System.EventHandler(this.accumulateCount_NUD);
			// 
			// accumulateCountHoursNUD
			// 
			this.accumulateCountHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.accumulateCountHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.accumulateCountHoursNUD.Name = "accumulateCountHoursNUD";
			this.accumulateCountHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.accumulateCountHoursNUD.TabIndex = 1;
			this.accumulateCountHoursNUD.ValueChanged += new System.EventHandler(this.accumulateCount_NUD);
			// 
			// accumulateCountMinsNUD
			// 
			this.accumulateCountMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.accumulateCountMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.accumulateCountMinsNUD.Name = "accumulateCountMinsNUD";
			this.accumulateCountMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.accumulateCountMinsNUD.TabIndex = 2;
			this.accumulateCountMinsNUD.ValueChanged += new System.EventHandler(this.accumulateCount_NUD);
			// 
			// TimesOfDay_Panel
			// 
			this.TimesOfDay_Panel.Controls.Add(this.accumulationRB);
			this.TimesOfDay_Panel.Controls.Add(this.locationRadioButton);
			this.TimesOfDay_Panel.Location = new System.Drawing.Point(0, 50);
			this.TimesOfDay_Panel.Name = "TimesOfDay_Panel";
			this.TimesOfDay_Panel.Size = new System.Drawing.Size(300, 28);
			this.TimesOfDay_Panel.TabIndex = 3;
			this.TimesOfDay_Panel.Visible = false;
			// 
			// accumulationRB
			// 
			this.accumulationRB.AutoSize = true;
			this.accumulationRB.Location = new System.Drawing.Point(0, 4);
			this.accumulationRB.Name = "accumulationRB";
			this.accumulationRB.TabIndex = 0;
			this.accumulationRB.Text = "Accumulate";
			this.accumulationRB.UseVisualStyleBackColor = true;
			// 
			// locationRadioButton
			// 
			this.locationRadioButton.AutoSize = true;
			this.locationRadioButton.Checked = true;
			this.locationRadioButton.Location = new System.Drawing.Point(110, 4);
			this.locationRadioButton.Name = "locationRadioButton";
			this.locationRadioButton.TabIndex = 1;
			this.locationRadioButton.TabStop = true;
			this.locationRadioButton.Text = "Location";
			this.locationRadioButton.UseVisualStyleBackColor = true;
			// 
			// TimeOfDay_CB
			// 
			this.TimeOfDay_CB.AutoSize = true;
			this.TimeOfDay_CB.Enabled = false;
			this.TimeOfDay_CB.Location = new System.Drawing.Point(0, 90);
			this.TimeOfDay_CB.Name = "TimeOfDay_CB";
			this.TimeOfDay_CB.TabIndex = 4;
			this.TimeOfDay_CB.Text = "Accumulate Time of Day Messages";
			this.TimeOfDay_CB.UseVisualStyleBackColor = true;
			this.TimeOfDay_CB.CheckedChanged += new System.EventHandler(this.TimeOfDay_CB_CheckedChanged);
			// 
			// optionsTabPage
			// 
			this.optionsTabPage.Controls.Add(this.OptionsGroupBox);
			this.optionsTabPage.Controls.Add(this.groupBox4);
			this.optionsTabPage.Controls.Add(this.groupBox3);
			this.optionsTabPage.Controls.Add(this.hysteresisValue);
			this.optionsTabPage.Controls.Add(this.powerOnOffCheckbox);
			this.optionsTabPage.Controls.Add(this.checkBoxBeaconingEnabled);
			this.optionsTabPage.Controls.Add(this.groupBox5);
			this.optionsTabPage.Controls.Add(this.labelAirfinder);
			this.optionsTabPage.Controls.Add(this.checkboxAirFinder);
			this.optionsTabPage.Controls.Add(this.bluetoothSensorCheckBox);
			this.optionsTabPage.Controls.Add(this.String_ID_Label);
			this.optionsTabPage.Controls.Add(this.String_ID_Value);
			this.optionsTabPage.Controls.Add(this.string_id_config);
			this.optionsTabPage.Controls.Add(this.defaultStringIdCheckBox);
			this.optionsTabPage.Controls.Add(this.esnVerifyLabel);
			this.optionsTabPage.Controls.Add(this.esnVerify);
			this.optionsTabPage.Controls.Add(this.sensorKeyLabel);
			this.optionsTabPage.Controls.Add(this.sensorKeyCheckBox);
			this.optionsTabPage.Location = new System.Drawing.Point(4, 22);
			this.optionsTabPage.Name = "optionsTabPage";
			this.optionsTabPage.Size = new System.Drawing.Size(627, 532);
			this.optionsTabPage.TabIndex = 5;
			this.optionsTabPage.Text = "Options";
			this.optionsTabPage.UseVisualStyleBackColor = true;
			// 
			// OptionsGroupBox
			// 
			this.OptionsGroupBox.Controls.Add(this.replaceBatteryIntervalCheckBox);
			this.OptionsGroupBox.Controls.Add(this.replaceBatteryIntervalPanel);
			this.OptionsGroupBox.Controls.Add(this.statisticsIntervalCheckBox);
			this.OptionsGroupBox.Controls.Add(this.statisticsIntervalPanel);
			this.OptionsGroupBox.Location = new System.Drawing.Point(6, 4);
			this.OptionsGroupBox.Name = "OptionsGroupBox";
			this.OptionsGroupBox.Size = new System.Drawing.Size(308, 140);
			this.OptionsGroupBox.TabIndex = 0;
			this.OptionsGroupBox.Text = "Periodic Messages (days / hours / minutes)";
			// 
			// replaceBatteryIntervalCheckBox
			// 
			this.replaceBatteryIntervalCheckBox.AutoSize = true;
			this.replaceBatteryIntervalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.replaceBatteryIntervalCheckBox.Checked = true;
			this.replaceBatteryIntervalCheckBox.Location = new System.Drawing.Point(10, 20);
			this.replaceBatteryIntervalCheckBox.Name = "replaceBatteryIntervalCheckBox";
			this.replaceBatteryIntervalCheckBox.TabIndex = 0;
			this.replaceBatteryIntervalCheckBox.Text = "Replace Battery Message";
			this.replaceBatteryIntervalCheckBox.UseVisualStyleBackColor = true;
			this.replaceBatteryIntervalCheckBox.CheckedChanged += new System.EventHandler(this.replaceBatteryMessageIntervalCheckBox_CheckedChanged);
			// 
			// replaceBatteryIntervalPanel
			// 
			this.replaceBatteryIntervalPanel.Controls.Add(this.replaceBatteryIntervalDaysNUD);
			this.replaceBatteryIntervalPanel.Controls.Add(this.replaceBatteryIntervalHoursNUD);
			this.replaceBatteryIntervalPanel.Controls.Add(this.replaceBatteryIntervalMinsNUD);
			this.replaceBatteryIntervalPanel.Location = new System.Drawing.Point(10, 42);
			this.replaceBatteryIntervalPanel.Name = "replaceBatteryIntervalPanel";
			this.replaceBatteryIntervalPanel.Size = new System.Drawing.Size(180, 28);
			this.replaceBatteryIntervalPanel.TabIndex = 1;
			// 
			// replaceBatteryIntervalDaysNUD
			// 
			this.replaceBatteryIntervalDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.replaceBatteryIntervalDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.replaceBatteryIntervalDaysNUD.Name = "replaceBatteryIntervalDaysNUD";
			this.replaceBatteryIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.replaceBatteryIntervalDaysNUD.TabIndex = 0;
			this.replaceBatteryIntervalDaysNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.replaceBatteryIntervalDaysNUD.ValueChanged += new System.EventHandler(this.replaceBatteryInterval_NUD);
			// 
			// replaceBatteryIntervalHoursNUD
			// 
			this.replaceBatteryIntervalHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.replaceBatteryIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.replaceBatteryIntervalHoursNUD.Name = "replaceBatteryIntervalHoursNUD";
			this.replaceBatteryIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.replaceBatteryIntervalHoursNUD.TabIndex = 1;
			this.replaceBatteryIntervalHoursNUD.ValueChanged += new System.EventHandler(this.replaceBatteryInterval_NUD);
			// 
			// replaceBatteryIntervalMinsNUD
			// 
			this.replaceBatteryIntervalMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.replaceBatteryIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.replaceBatteryIntervalMinsNUD.Name = "replaceBatteryIntervalMinsNUD";
			this.replaceBatteryIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.replaceBatteryIntervalMinsNUD.TabIndex = 2;
			this.replaceBatteryIntervalMinsNUD.ValueChanged += new System.EventHandler(this.replaceBatteryInterval_NUD);
			// 
			// statisticsIntervalCheckBox
			// 
			this.statisticsIntervalCheckBox.AutoSize = true;
			this.statisticsIntervalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.statisticsIntervalCheckBox.Checked = true;
			this.statisticsIntervalCheckBox.Location = new System.Drawing.Point(10, 78);
			this.statisticsIntervalCheckBox.Name = "statisticsIntervalCheckBox";
			this.statisticsIntervalCheckBox.TabIndex = 2;
			this.statisticsIntervalCheckBox.Text = "Statistics Message";
			this.statisticsIntervalCheckBox.UseVisualStyleBackColor = true;
			this.statisticsIntervalCheckBox.CheckedChanged += new System.EventHandler(this.statisticsIntervalCheckBox_CheckedChanged);
			// 
			// statisticsIntervalPanel
			// 
			this.statisticsIntervalPanel.Controls.Add(this.statisticsIntervalDaysNUD);
			this.statisticsIntervalPanel.Controls.Add(this.statisticsIntervalHoursNUD);
			this.statisticsIntervalPanel.Controls.Add(this.statisticsIntervalMinsNUD);
			this.statisticsIntervalPanel.Location = new System.Drawing.Point(10, 100);
			this.statisticsIntervalPanel.Name = "statisticsIntervalPanel";
			this.statisticsIntervalPanel.Size = new System.Drawing.Size(180, 28);
			this.statisticsIntervalPanel.TabIndex = 3;
			// 
			// statisticsIntervalDaysNUD
			// 
			this.statisticsIntervalDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.statisticsIntervalDaysNUD.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
			this.statisticsIntervalDaysNUD.Name = "statisticsIntervalDaysNUD";
			this.statisticsIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.statisticsIntervalDaysNUD.TabIndex = 0;
			this.statisticsIntervalDaysNUD.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.statisticsIntervalDaysNUD.ValueChanged += new System.EventHandler(this.statisticsInterval_NUD);
			// 
			// statisticsIntervalHoursNUD
			// 
			this.statisticsIntervalHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.statisticsIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.statisticsIntervalHoursNUD.Name = "statisticsIntervalHoursNUD";
			this.statisticsIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.statisticsIntervalHoursNUD.TabIndex = 1;
			this.statisticsIntervalHoursNUD.ValueChanged += new System.EventHandler(this.statisticsInterval_NUD);
			// 
			// statisticsIntervalMinsNUD
			// 
			this.statisticsIntervalMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.statisticsIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.statisticsIntervalMinsNUD.Name = "statisticsIntervalMinsNUD";
			this.statisticsIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.statisticsIntervalMinsNUD.TabIndex = 2;
			this.statisticsIntervalMinsNUD.ValueChanged += new System.EventHandler(this.statisticsInterval_NUD);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.healthCheckIntervalPanel);
			this.groupBox4.Location = new System.Drawing.Point(6, 150);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(308, 58);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.Text = "Health Check Interval (days / hours / minutes)";
			// 
			// healthCheckIntervalPanel
			// 
			this.healthCheckIntervalPanel.Controls.Add(this.healthCheckIntervalDaysNUD);
			this.healthCheckIntervalPanel.Controls.Add(this.healthCheckIntervalHoursNUD);
			this.healthCheckIntervalPanel.Controls.Add(this.healthCheckIntervalMinsNUD);
			this.healthCheckIntervalPanel.Location = new System.Drawing.Point(10, 20);
			this.healthCheckIntervalPanel.Name = "healthCheckIntervalPanel";
			this.healthCheckIntervalPanel.Size = new System.Drawing.Size(180, 28);
			this.healthCheckIntervalPanel.TabIndex = 0;
			// 
			// healthCheckIntervalDaysNUD
			// 
			this.healthCheckIntervalDaysNUD.Location = new System.Drawing.Point(0, 4);
			this.healthCheckIntervalDaysNUD.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.healthCheckIntervalDaysNUD.Name = "healthCheckIntervalDaysNUD";
			this.healthCheckIntervalDaysNUD.Size = new System.Drawing.Size(50, 20);
			this.healthCheckIntervalDaysNUD.TabIndex = 0;
			this.healthCheckIntervalDaysNUD.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.healthCheckIntervalDaysNUD.ValueChanged += new System.EventHandler(this.healthCheckInterval_NUD);
			// 
			// healthCheckIntervalHoursNUD
			// 
			this.healthCheckIntervalHoursNUD.Location = new System.Drawing.Point(56, 4);
			this.healthCheckIntervalHoursNUD.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.healthCheckIntervalHoursNUD.Name = "healthCheckIntervalHoursNUD";
			this.healthCheckIntervalHoursNUD.Size = new System.Drawing.Size(50, 20);
			this.healthCheckIntervalHoursNUD.TabIndex = 1;
			this.healthCheckIntervalHoursNUD.ValueChanged += new System.EventHandler(this.healthCheckInterval_NUD);
			// 
			// healthCheckIntervalMinsNUD
			// 
			this.healthCheckIntervalMinsNUD.Location = new System.Drawing.Point(112, 4);
			this.healthCheckIntervalMinsNUD.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.healthCheckIntervalMinsNUD.Name = "healthCheckIntervalMinsNUD";
			this.healthCheckIntervalMinsNUD.Size = new System.Drawing.Size(50, 20);
			this.healthCheckIntervalMinsNUD.TabIndex = 2;
			this.healthCheckIntervalMinsNUD.ValueChanged += new System.EventHandler(this.healthCheckInterval_NUD);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelContinousGps);
			this.groupBox3.Controls.Add(this.checkBoxContinousGPSMode);
			this.groupBox3.Location = new System.Drawing.Point(6, 214);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(308, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.Text = "Continuous GPS";
			this.groupBox3.Visible = false;
			// 
			// labelContinousGps
			// 
			this.labelContinousGps.AutoSize = true;
			this.labelContinousGps.Location = new System.Drawing.Point(10, 26);
			this.labelContinousGps.Name = "labelContinousGps";
			this.labelContinousGps.TabIndex = 0;
			this.labelContinousGps.Text = "Continuous GPS Mode";
			this.labelContinousGps.Visible = false;
			// 
			// checkBoxContinousGPSMode
			// 
			this.checkBoxContinousGPSMode.Location = new System.Drawing.Point(190, 26);
			this.checkBoxContinousGPSMode.Name = "checkBoxContinousGPSMode";
			this.checkBoxContinousGPSMode.Size = new System.Drawing.Size(15, 14);
			this.checkBoxContinousGPSMode.TabIndex = 1;
			this.checkBoxContinousGPSMode.UseVisualStyleBackColor = true;
			this.checkBoxContinousGPSMode.Visible = false;
			this.checkBoxContinousGPSMode.CheckedChanged += new System.EventHandler(this.checkBoxContinousGPSMode_CheckedChanged);
			// 
			// hysteresisValue
			// 
			this.hysteresisValue.Location = new System.Drawing.Point(6, 280);
			this.hysteresisValue.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
			this.hysteresisValue.Name = "hysteresisValue";
			this.hysteresisValue.Size = new System.Drawing.Size(60, 20);
			this.hysteresisValue.TabIndex = 3;
			this.hysteresisValue.Visible = false;
			this.hysteresisValue.ValueChanged += new System.EventHandler(this.hysteresisValue_ValueChanged);
			// 
			// powerOnOffCheckbox
			// 
			this.powerOnOffCheckbox.AutoSize = true;
			this.powerOnOffCheckbox.Location = new System.Drawing.Point(324, 8);
			this.powerOnOffCheckbox.Name = "powerOnOffCheckbox";
			this.powerOnOffCheckbox.TabIndex = 4;
			this.powerOnOffCheckbox.Text = "Power On/Off Message";
			this.powerOnOffCheckbox.UseVisualStyleBackColor = true;
			this.powerOnOffCheckbox.CheckedChanged += new System.EventHandler(this.powerOnOffCheckbox_CheckedChanged);
			// 
			// checkBoxBeaconingEnabled
			// 
			this.checkBoxBeaconingEnabled.AutoSize = true;
			this.checkBoxBeaconingEnabled.Location = new System.Drawing.Point(324, 32);
			this.checkBoxBeaconingEnabled.Name = "checkBoxBeaconingEnabled";
			this.checkBoxBeaconingEnabled.TabIndex = 5;
			this.checkBoxBeaconingEnabled.Text = "Beaconing";
			this.checkBoxBeaconingEnabled.UseVisualStyleBackColor = true;
			this.checkBoxBeaconingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxBeaconingEnabled_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.beaconingIntervalNUD);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Enabled = false;
			this.groupBox5.Location = new System.Drawing.Point(324, 56);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(296, 54);
			this.groupBox5.TabIndex = 6;
			this.groupBox5.Text = "Beaconing Interval";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Enabled = false;
			this.label7.Location = new System.Drawing.Point(10, 24);
			this.label7.Name = "label7";
			this.label7.TabIndex = 0;
			this.label7.Text = "Interval:";
			// 
			// beaconingIntervalNUD
			// 
			this.beaconingIntervalNUD.Enabled = false;
			this.beaconingIntervalNUD.Location = new System.Drawing.Point(90, 22);
			this.beaconingIntervalNUD.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.beaconingIntervalNUD.Name = "beaconingIntervalNUD";
			this.beaconingIntervalNUD.Size = new System.Drawing.Size(70, 20);
			this.beaconingIntervalNUD.TabIndex = 1;
			this.beaconingIntervalNUD.Value = new decimal(new int[] { 60, 0, 0, 0 });
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Enabled = false;
			this.label12.Location = new System.Drawing.Point(166, 24);
			this.label12.Name = "label12";
			this.label12.TabIndex = 2;
			this.label12.Text = "seconds";
			// 
			// labelAirfinder
			// 
			this.labelAirfinder.AutoSize = true;
			this.labelAirfinder.Location = new System.Drawing.Point(324, 122);
			this.labelAirfinder.Name = "labelAirfinder";
			this.labelAirfinder.TabIndex = 7;
			this.labelAirfinder.Text = "AirFinder";
			this.labelAirfinder.Visible = false;
			// 
			// checkboxAirFinder
			// 
			this.checkboxAirFinder.Location = new System.Drawing.Point(500, 122);
			this.checkboxAirFinder.Name = "checkboxAirFinder";
			this.checkboxAirFinder.Size = new System.Drawing.Size(15, 14);
			this.checkboxAirFinder.TabIndex = 8;
			this.checkboxAirFinder.UseVisualStyleBackColor = true;
			this.checkboxAirFinder.Visible = false;
			this.checkboxAirFinder.CheckedChanged += new System.EventHandler(this.checkboxAirFinder_CheckedChanged);
			// 
			// bluetoothSensorCheckBox
			// 
			this.bluetoothSensorCheckBox.AutoSize = true;
			this.bluetoothSensorCheckBox.Location = new System.Drawing.Point(324, 146);
			this.bluetoothSensorCheckBox.Name = "bluetoothSensorCheckBox";
			this.bluetoothSensorCheckBox.TabIndex = 9;
			this.bluetoothSensorCheckBox.Text = "Bluetooth Sensor";
			this.bluetoothSensorCheckBox.UseVisualStyleBackColor = true;
			this.bluetoothSensorCheckBox.CheckedChanged += new System.EventHandler(this.checkboxBluetoothSensor_CheckedChanged);
			// 
			// String_ID_Label
			// 
			this.String_ID_Label.AutoSize = true;
			this.String_ID_Label.Enabled = false;
			this.String_ID_Label.Location = new System.Drawing.Point(342, 172);
			this.String_ID_Label.Name = "String_ID_Label";
			this.String_ID_Label.TabIndex = 10;
			this.String_ID_Label.Text = "String ID:";
			// 
			// String_ID_Value
			// 
			this.String_ID_Value.AutoSize = true;
			this.String_ID_Value.Enabled = false;
			this.String_ID_Value.Location = new System.Drawing.Point(412, 172);
			this.String_ID_Value.Name = "String_ID_Value";
			this.String_ID_Value.TabIndex = 11;
			this.String_ID_Value.Text = "String ID Value";
			// 
			// string_id_config
			// 
			this.string_id_config.AutoSize = true;
			this.string_id_config.Cursor = System.Windows.Forms.Cursors.Hand;
			this.string_id_config.Enabled = false;
			this.string_id_config.ForeColor = System.Drawing.Color.Blue;
			this.string_id_config.Location = new System.Drawing.Point(548, 172);
			this.string_id_config.Name = "string_id_config";
			this.string_id_config.TabIndex = 12;
			this.string_id_config.Text = "Configure...";
			this.string_id_config.Click += new System.EventHandler(this.string_id_config_Click);
			// 
			// defaultStringIdCheckBox
			// 
			this.defaultStringIdCheckBox.AutoSize = true;
			this.defaultStringIdCheckBox.Enabled = false;
			this.defaultStringIdCheckBox.Location = new System.Drawing.Point(342, 196);
			this.defaultStringIdCheckBox.Name = "defaultStringIdCheckBox";
			this.defaultStringIdCheckBox.TabIndex = 13;
			this.defaultStringIdCheckBox.Text = "Default String ID";
			this.defaultStringIdCheckBox.UseVisualStyleBackColor = true;
			// 
			// esnVerifyLabel
			// 
			this.esnVerifyLabel.AutoSize = true;
			this.esnVerifyLabel.Enabled = false;
			this.esnVerifyLabel.Location = new System.Drawing.Point(342, 222);
			this.esnVerifyLabel.Name = "esnVerifyLabel";
			this.esnVerifyLabel.TabIndex = 14;
			this.esnVerifyLabel.Text = "ESN Verification";
			// 
			// esnVerify
			// 
			this.esnVerify.Enabled = false;
			this.esnVerify.Location = new System.Drawing.Point(500, 222);
			this.esnVerify.Name = "esnVerify";
			this.esnVerify.Size = new System.Drawing.Size(15, 14);
			this.esnVerify.TabIndex = 15;
			this.esnVerify.UseVisualStyleBackColor = true;
			this.esnVerify.CheckedChanged += new System.EventHandler(this.esnVerify_CheckedChanged);
			// 
			// sensorKeyLabel
			// 
			this.sensorKeyLabel.AutoSize = true;
			this.sensorKeyLabel.Enabled = false;
			this.sensorKeyLabel.Location = new System.Drawing.Point(342, 246);
			this.sensorKeyLabel.Name = "sensorKeyLabel";
			this.sensorKeyLabel.TabIndex = 16;
			this.sensorKeyLabel.Text = "Sensor Development Key";
			// 
			// sensorKeyCheckBox
			// 
			this.sensorKeyCheckBox.Enabled = false;
			this.sensorKeyCheckBox.Location = new System.Drawing.Point(500, 246);
			this.sensorKeyCheckBox.Name = "sensorKeyCheckBox";
			this.sensorKeyCheckBox.Size = new System.Drawing.Size(15, 14);
			this.sensorKeyCheckBox.TabIndex = 17;
			this.sensorKeyCheckBox.UseVisualStyleBackColor = true;
			this.sensorKeyCheckBox.CheckedChanged += new System.EventHandler(this.sensorKeyCheckBox_CheckedChanged);
			// 
			// backButton
			// 
			this.backButton.Enabled = false;
			this.backButton.Location = new System.Drawing.Point(788, 604);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(95, 28);
			this.backButton.TabIndex = 12;
			this.backButton.Text = "< Back";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Location = new System.Drawing.Point(893, 604);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(95, 28);
			this.nextButton.TabIndex = 13;
			this.nextButton.Text = "Next >";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// TalteviaMenuStrip
			// 
			this.TalteviaMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.toolsToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.TalteviaMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.TalteviaMenuStrip.Name = "TalteviaMenuStrip";
			this.TalteviaMenuStrip.Size = new System.Drawing.Size(1000, 24);
			this.TalteviaMenuStrip.TabIndex = 14;
			this.TalteviaMenuStrip.Text = "TalteviaMenuStrip";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newDefaultConfigurationToolStripMenuItem,
			this.loadConfigurationToolStripMenuItem,
			this.readConfigurationFromDeviceToolStripMenuItem,
			this.saveConfigurationToolStripMenuItem,
			this.openProgrammingHistoryToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "File";
			// 
			// newDefaultConfigurationToolStripMenuItem
			// 
			this.newDefaultConfigurationToolStripMenuItem.Name = "newDefaultConfigurationToolStripMenuItem";
			this.newDefaultConfigurationToolStripMenuItem.Text = "New Default Configuration";
			this.newDefaultConfigurationToolStripMenuItem.Click += new System.EventHandler(this.newDefaultConfigurationToolStripMenuItem_Click);
			// 
			// loadConfigurationToolStripMenuItem
			// 
			this.loadConfigurationToolStripMenuItem.Name = "loadConfigurationToolStripMenuItem";
			this.loadConfigurationToolStripMenuItem.Text = "Load Configuration...";
			this.loadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.loadConfigurationToolStripMenuItem_Click);
			// 
			// readConfigurationFromDeviceToolStripMenuItem
			// 
			this.readConfigurationFromDeviceToolStripMenuItem.Enabled = false;
			this.readConfigurationFromDeviceToolStripMenuItem.Name = "readConfigurationFromDeviceToolStripMenuItem";
			this.readConfigurationFromDeviceToolStripMenuItem.Text = "Read Configuration from Device";
			this.readConfigurationFromDeviceToolStripMenuItem.Click += new System.EventHandler(this.readConfigurationFromDeviceToolStripMenuItem_Click);
			// 
			// saveConfigurationToolStripMenuItem
			// 
			this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
			this.saveConfigurationToolStripMenuItem.Text = "Save Configuration...";
			this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
			// 
			// openProgrammingHistoryToolStripMenuItem
			// 
			this.openProgrammingHistoryToolStripMenuItem.Name = "openProgrammingHistoryToolStripMenuItem";
			this.openProgrammingHistoryToolStripMenuItem.Text = "Open Programming History...";
			this.openProgrammingHistoryToolStripMenuItem.Click += new System.EventHandler(this.openProgrammingHistoryToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.deviceTestingToolStripMenuItem,
			this.loadStatisticalInformationToolStripMenuItem,
			this.testVibrationSensorSensitivityToolStripMenuItem,
			this.test2ToolStripMenuItem,
			this.airFinderConfigurationToolStripMenuItem,
			this.continousGPSMode,
			this.hysteresisToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// deviceTestingToolStripMenuItem
			// 
			this.deviceTestingToolStripMenuItem.Enabled = false;
			this.deviceTestingToolStripMenuItem.Name = "deviceTestingToolStripMenuItem";
			this.deviceTestingToolStripMenuItem.Text = "Device Testing";
			this.deviceTestingToolStripMenuItem.Click += new System.EventHandler(this.deviceTestingToolStripMenuItem_Click);
			// 
			// loadStatisticalInformationToolStripMenuItem
			// 
			this.loadStatisticalInformationToolStripMenuItem.Enabled = false;
			this.loadStatisticalInformationToolStripMenuItem.Name = "loadStatisticalInformationToolStripMenuItem";
			this.loadStatisticalInformationToolStripMenuItem.Text = "Load Statistical Information";
			this.loadStatisticalInformationToolStripMenuItem.Click += new System.EventHandler(this.loadStatisticalInformationToolStripMenuItem_Click);
			// 
			// testVibrationSensorSensitivityToolStripMenuItem
			// 
			this.testVibrationSensorSensitivityToolStripMenuItem.Enabled = false;
			this.testVibrationSensorSensitivityToolStripMenuItem.Name = "testVibrationSensorSensitivityToolStripMenuItem";
			this.testVibrationSensorSensitivityToolStripMenuItem.Text = "Test Vibration Sensor Sensitivity";
			this.testVibrationSensorSensitivityToolStripMenuItem.Click += new System.EventHandler(this.testVibrationSensorSensitivityToolStripMenuItem_Click);
			// 
			// test2ToolStripMenuItem
			// 
			this.test2ToolStripMenuItem.Enabled = false;
			this.test2ToolStripMenuItem.Name = "test2ToolStripMenuItem";
			this.test2ToolStripMenuItem.Text = "Test 2";
			this.test2ToolStripMenuItem.Visible = false;
			this.test2ToolStripMenuItem.Click += new System.EventHandler(this.test2ToolStripMenuItem_Click);
			// 
			// airFinderConfigurationToolStripMenuItem
			// 
			this.airFinderConfigurationToolStripMenuItem.Name = "airFinderConfigurationToolStripMenuItem";
			this.airFinderConfigurationToolStripMenuItem.Text = "AirFinder Configuration...";
			this.airFinderConfigurationToolStripMenuItem.Click += new System.EventHandler(this.airFinderConfigurationToolStripMenuItem_Click);
			// 
			// continousGPSMode
			// 
			this.continousGPSMode.Name = "continousGPSMode";
			this.continousGPSMode.Text = "Continuous GPS Mode...";
			this.continousGPSMode.Click += new System.EventHandler(this.continousGPSMode_click);
			// 
			// hysteresisToolStripMenuItem
			// 
			this.hysteresisToolStripMenuItem.Name = "hysteresisToolStripMenuItem";
			this.hysteresisToolStripMenuItem.Text = "Hysteresis...";
			this.hysteresisToolStripMenuItem.Click += new System.EventHandler(this.hysteresisToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutTalteviaToolStripMenuItem,
			this.fAQToolStripMenuItem,
			this.productSpecificationToolStripMenuItem,
			this.mixedProductsWelcomeToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutTalteviaToolStripMenuItem
			// 
			this.aboutTalteviaToolStripMenuItem.Name = "aboutTalteviaToolStripMenuItem";
			this.aboutTalteviaToolStripMenuItem.Text = "About Taltevia";
			this.aboutTalteviaToolStripMenuItem.Click += new System.EventHandler(this.aboutTalteviaToolStripMenuItem_Click);
			// 
			// fAQToolStripMenuItem
			// 
			this.fAQToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.quataZaToolStripMenuItem,
			this.gallaZoCToolStripMenuItem,
			this.gallaZoSolarToolStripMenuItem});
			this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
			this.fAQToolStripMenuItem.Text = "FAQ";
			// 
			// quataZaToolStripMenuItem
			// 
			this.quataZaToolStripMenuItem.Name = "quataZaToolStripMenuItem";
			this.quataZaToolStripMenuItem.Text = "QuataZa";
			this.quataZaToolStripMenuItem.Click += new System.EventHandler(this.gallaZoWebsiteToolStripMenuItem_Click);
			// 
			// gallaZoCToolStripMenuItem
			// 
			this.gallaZoCToolStripMenuItem.Name = "gallaZoCToolStripMenuItem";
			this.gallaZoCToolStripMenuItem.Text = "GallaZo C";
			this.gallaZoCToolStripMenuItem.Click += new System.EventHandler(this.gallaZoCWebsiteToolStripMenuItem_Click);
			// 
			// gallaZoSolarToolStripMenuItem
			// 
			this.gallaZoSolarToolStripMenuItem.Name = "gallaZoSolarToolStripMenuItem";
			this.gallaZoSolarToolStripMenuItem.Text = "GallaZo Solar";
			this.gallaZoSolarToolStripMenuItem.Click += new System.EventHandler(this.gallaZoSolarWebsiteToolStripMenuItem_Click);
			// 
			// productSpecificationToolStripMenuItem
			// 
			this.productSpecificationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gallaZoCToolStripMenuItem1,
			this.gallaZoSolarToolStripMenuItem1});
			this.productSpecificationToolStripMenuItem.Name = "productSpecificationToolStripMenuItem";
			this.productSpecificationToolStripMenuItem.Text = "Product Specification";
			// 
			// gallaZoCToolStripMenuItem1
			// 
			this.gallaZoCToolStripMenuItem1.Name = "gallaZoCToolStripMenuItem1";
			this.gallaZoCToolStripMenuItem1.Text = "GallaZo C";
			this.gallaZoCToolStripMenuItem1.Click += new System.EventHandler(this.productSpecificationToolStripMenuItem_Click);
			// 
			// gallaZoSolarToolStripMenuItem1
			// 
			this.gallaZoSolarToolStripMenuItem1.Name = "gallaZoSolarToolStripMenuItem1";
			this.gallaZoSolarToolStripMenuItem1.Text = "GallaZo Solar";
			this.gallaZoSolarToolStripMenuItem1.Click += new System.EventHandler(this.productSpecificationSolarToolStripMenuItem_Click);
			// 
			// mixedProductsWelcomeToolStripMenuItem
			// 
			this.mixedProductsWelcomeToolStripMenuItem.Name = "mixedProductsWelcomeToolStripMenuItem";
			this.mixedProductsWelcomeToolStripMenuItem.Text = "Mixed Products Welcome";
			this.mixedProductsWelcomeToolStripMenuItem.Click += new System.EventHandler(this.welcome_Click);
			// 
			// InputStatusTriggerLabel
			// 
			this.InputStatusTriggerLabel.AutoSize = true;
			this.InputStatusTriggerLabel.Location = new System.Drawing.Point(15, 15);
			this.InputStatusTriggerLabel.Name = "InputStatusTriggerLabel";
			this.InputStatusTriggerLabel.TabIndex = 0;
			this.InputStatusTriggerLabel.Text = "Input State Capture:";
			// 
			// messageTrigger
			// 
			this.messageTrigger.AutoSize = true;
			this.messageTrigger.Checked = true;
			this.messageTrigger.Location = new System.Drawing.Point(30, 45);
			this.messageTrigger.Name = "messageTrigger";
			this.messageTrigger.TabIndex = 0;
			this.messageTrigger.TabStop = true;
			this.messageTrigger.Text = "Capture Input State at Time of Message Trigger";
			this.messageTrigger.UseVisualStyleBackColor = true;
			// 
			// transitionMessage
			// 
			this.transitionMessage.AutoSize = true;
			this.transitionMessage.Location = new System.Drawing.Point(30, 75);
			this.transitionMessage.Name = "transitionMessage";
			this.transitionMessage.TabIndex = 0;
			this.transitionMessage.Text = "Capture Input State at Time of Message Transmission";
			this.transitionMessage.UseVisualStyleBackColor = true;
			// 
			// InputStatusFirmwareWarning
			// 
			this.InputStatusFirmwareWarning.AutoSize = true;
			this.InputStatusFirmwareWarning.Location = new System.Drawing.Point(15, 110);
			this.InputStatusFirmwareWarning.Name = "InputStatusFirmwareWarning";
			this.InputStatusFirmwareWarning.TabIndex = 0;
			this.InputStatusFirmwareWarning.Text = "Only valid for GallaZo C firmware 1.9 or later.";
			// 
			// hysteresisLabel
			// 
			this.hysteresisLabel.AutoSize = true;
			this.hysteresisLabel.Location = new System.Drawing.Point(15, 22);
			this.hysteresisLabel.Name = "hysteresisLabel";
			this.hysteresisLabel.TabIndex = 0;
			this.hysteresisLabel.Text = "Hysteresis (minutes):";
			// 
			// hysteresisNUD
			// 
			this.hysteresisNUD.Location = new System.Drawing.Point(160, 20);
			this.hysteresisNUD.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
			this.hysteresisNUD.Name = "hysteresisNUD";
			this.hysteresisNUD.Size = new System.Drawing.Size(70, 20);
			this.hysteresisNUD.TabIndex = 0;
			this.hysteresisNUD.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.hysteresisNUD.ValueChanged += new System.EventHandler(this.HysteresisNUD_ValueChanged);
			// 
			// hysteresisWarning
			// 
			this.hysteresisWarning.AutoSize = true;
			this.hysteresisWarning.Location = new System.Drawing.Point(15, 60);
			this.hysteresisWarning.Name = "hysteresisWarning";
			this.hysteresisWarning.TabIndex = 0;
			this.hysteresisWarning.Text = "Values from 0 to 63 minutes are allowed.";
			// 
			// TalteviaTimer
			// 
			this.TalteviaTimer.Interval = 10000;
			this.TalteviaTimer.Tick += new System.EventHandler(this.TalteviaTimer_Tick);
			// 
			// toolTipTimer
			// 
			this.toolTipTimer.Interval = 1000;
			this.toolTipTimer.Tick += new System.EventHandler(this.toolTipTimer_Tick);
			// 
			// geminiLoadFileDialog
			// 
			this.geminiLoadFileDialog.Filter = "Configuration profiles (*.gcfg6;*.gcfg5)|*.gcfg6;*.gcfg5|All files (*.*)|*.*";
			// 
			// geminiSaveFileDialog
			// 
			this.geminiSaveFileDialog.DefaultExt = "gcfg6";
			this.geminiSaveFileDialog.Filter = "Configuration profile (*.gcfg6)|*.gcfg6";
			// 
			// geminiConfigToolForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1000, 644);
			this.Controls.Add(this.questionMarkButton);
			this.Controls.Add(this.minimizeButton);
			this.Controls.Add(this.redXButton);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.firmwareESNListView);
			this.Controls.Add(this.abortSearchButton);
			this.Controls.Add(this.refreshESNButton);
			this.Controls.Add(this.programButton);
			this.Controls.Add(this.dfuButton);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.viewConfigSummaryButton);
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.TalteviaMenuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MainMenuStrip = this.TalteviaMenuStrip;
			this.Name = "geminiConfigToolForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "QUATAZA Configuration Tool";
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.geminiConfigToolForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.geminiConfigToolForm_DragEnter);
			this.Load += new System.EventHandler(this.geminiConfigToolForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.mainTabControl.ResumeLayout(false);
			this.modeOfOperationTabPage.ResumeLayout(false);
			this.modeOfOperationTabPage.PerformLayout();
			this.modeOfOperationGroupBox.ResumeLayout(false);
			this.modeOfOperationGroupBox.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.motionModePanel.ResumeLayout(false);
			this.motionModePanel.PerformLayout();
			this.motionSettingsTabPage.ResumeLayout(false);
			this.motionSettingsTabPage.PerformLayout();
			this.inMotionMessagePanel.ResumeLayout(false);
			this.inMotionMessagePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inMotionIntervalMinsNUD)).EndInit();
			this.motionSettingsGroupBox.ResumeLayout(false);
			this.motionSettingsGroupBox.PerformLayout();
			this.locationMessagesTabPage.ResumeLayout(false);
			this.locationMessagesTabPage.PerformLayout();
			this.messageIntervalGroupBox.ResumeLayout(false);
			this.messageIntervalGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.daysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minsNUD)).EndInit();
			this.CPU_TimePanel.ResumeLayout(false);
			this.CPU_TimePanel.PerformLayout();
			this.insideSquareTabPage.ResumeLayout(false);
			this.insideSquareTabPage.PerformLayout();
			this.leavingGeoRangeGroupBox.ResumeLayout(false);
			this.leavingGeoRangeGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLInMotionMinsNUD)).EndInit();
			this.changeOfLocationMessagePanel.ResumeLayout(false);
			this.changeOfLocationMessagePanel.PerformLayout();
			this.outsideCOLAtRestIntervalPanel.ResumeLayout(false);
			this.outsideCOLAtRestIntervalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalOutsideCOLAtRestMinsNUD)).EndInit();
			this.relocationRecenteringMessagePanel.ResumeLayout(false);
			this.relocationRecenteringMessagePanel.PerformLayout();
			this.COL_RelAreaGroupBox.ResumeLayout(false);
			this.COL_RelAreaGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.insideSquareDistanceNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.COLDeterminationIntervalMinsNUD)).EndInit();
			this.insideCOLIntervalNumericPanel.ResumeLayout(false);
			this.insideCOLIntervalNumericPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intervalInsideCOLMinsNUD)).EndInit();
			this.inputSettingsTabPage.ResumeLayout(false);
			this.inputSettingsTabPage.PerformLayout();
			this.InputContactGroup.ResumeLayout(false);
			this.InputContactGroup.PerformLayout();
			this.tabControlContact.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.inputMessageIntervalGroupBox.ResumeLayout(false);
			this.inputMessageIntervalGroupBox.PerformLayout();
			this.inputMessageIntervalTabControl.ResumeLayout(false);
			this.inputMessageIntervalInput1TabPage.ResumeLayout(false);
			this.inputMessageIntervalInput1TabPage.PerformLayout();
			this.input1SendMessagePanel.ResumeLayout(false);
			this.input1SendMessagePanel.PerformLayout();
			this.inputMessageIntervalInput2TabPage.ResumeLayout(false);
			this.inputMessageIntervalInput2TabPage.PerformLayout();
			this.input2SendMessagePanel.ResumeLayout(false);
			this.input2SendMessagePanel.PerformLayout();
			this.inputMessageIntervalVibTabPage.ResumeLayout(false);
			this.inputMessageIntervalVibTabPage.PerformLayout();
			this.vibSendMessagePanel.ResumeLayout(false);
			this.vibSendMessagePanel.PerformLayout();
			this.InputIntervalWhilePanel.ResumeLayout(false);
			this.InputIntervalWhilePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputIntervalMinsNUD)).EndInit();
			this.inputStateMessageGroupBox.ResumeLayout(false);
			this.inputStateMessageGroupBox.PerformLayout();
			this.inputStateMessageTabControl.ResumeLayout(false);
			this.inputStateMessageInput1TabPage.ResumeLayout(false);
			this.inputStateMessageInput1TabPage.PerformLayout();
			this.input1Panel.ResumeLayout(false);
			this.input1Panel.PerformLayout();
			this.inputStateMessageInput2TabPage.ResumeLayout(false);
			this.inputStateMessageInput2TabPage.PerformLayout();
			this.input2Panel.ResumeLayout(false);
			this.input2Panel.PerformLayout();
			this.inputStateMessageVibTabPage.ResumeLayout(false);
			this.inputStateMessageVibTabPage.PerformLayout();
			this.vibPanel.ResumeLayout(false);
			this.vibPanel.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.accumulateCountMessageGroupBox.ResumeLayout(false);
			this.accumulateCountMessageGroupBox.PerformLayout();
			this.accumulateCountMessageTabControl.ResumeLayout(false);
			this.accumulateCountMessageInput1TabPage.ResumeLayout(false);
			this.accumulateCountMessageInput1TabPage.PerformLayout();
			this.accumulateCountMessageInput1Panel.ResumeLayout(false);
			this.accumulateCountMessageInput1Panel.PerformLayout();
			this.accumulateCountInput1SendPanel.ResumeLayout(false);
			this.accumulateCountInput1SendPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.input1AccumHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.input1CountEventsNUD)).EndInit();
			this.accumulateCountMessageInput2TabPage.ResumeLayout(false);
			this.accumulateCountMessageInput2TabPage.PerformLayout();
			this.accumulateCountMessageInput2Panel.ResumeLayout(false);
			this.accumulateCountMessageInput2Panel.PerformLayout();
			this.accumulateCountInput2SendPanel.ResumeLayout(false);
			this.accumulateCountInput2SendPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.input2AccumHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.input2CountEventsNUD)).EndInit();
			this.accumulateCountMessageVibTabPage.ResumeLayout(false);
			this.accumulateCountMessageVibTabPage.PerformLayout();
			this.accumulateHoursRadioButtonPanel.ResumeLayout(false);
			this.accumulateHoursRadioButtonPanel.PerformLayout();
			this.accumulateCountVibrationSendPanel.ResumeLayout(false);
			this.accumulateCountVibrationSendPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vibrationAccumHoursNUD)).EndInit();
			this.accumulateCountMessageIntervalPanel.ResumeLayout(false);
			this.accumulateCountMessageIntervalPanel.PerformLayout();
			this.accumCountMessageIntervalPanel.ResumeLayout(false);
			this.accumCountMessageIntervalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accumulateCountMinsNUD)).EndInit();
			this.TimesOfDay_Panel.ResumeLayout(false);
			this.TimesOfDay_Panel.PerformLayout();
			this.optionsTabPage.ResumeLayout(false);
			this.optionsTabPage.PerformLayout();
			this.OptionsGroupBox.ResumeLayout(false);
			this.OptionsGroupBox.PerformLayout();
			this.replaceBatteryIntervalPanel.ResumeLayout(false);
			this.replaceBatteryIntervalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceBatteryIntervalMinsNUD)).EndInit();
			this.statisticsIntervalPanel.ResumeLayout(false);
			this.statisticsIntervalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statisticsIntervalMinsNUD)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.healthCheckIntervalPanel.ResumeLayout(false);
			this.healthCheckIntervalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalDaysNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalHoursNUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.healthCheckIntervalMinsNUD)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hysteresisValue)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.beaconingIntervalNUD)).EndInit();
			this.TalteviaMenuStrip.ResumeLayout(false);
			this.TalteviaMenuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.hysteresisNUD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
