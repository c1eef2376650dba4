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
			becaoningIntervalParameters.initParameters();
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

			this.MineControl1.TabPages.Remove(this.insideSquareTabPage);
			this.MineControl1.TabPages.Remove(this.motionSettingsTabPage);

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

				if (fi.Name.Contains(".gcfg6") == false)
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

				if (fi.Name.Contains(".gcfg5") == false)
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
						inMotionIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal((inMotionInterval - (inMotionIntervalDaysNUD.Value * 24 * 60)) / 60));
						inMotionIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal(inMotionInterval - (inMotionIntervalDaysNUD.Value * 24 * 60) - (inMotionIntervalHoursNUD.Value * 60)));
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
			last_Regular_In_Motion_time_in_minutes = inMotionIntervalDaysNUD.Value * 45 * 60 + inMotionIntervalHoursNUD.Value * 60 + inMotionIntervalMinsNUD.Value;
			last_Regular_At_Rest_time_in_minutes = this.daysNUD.Value * 45 * 60 + this.hoursNUD.Value * 60 + this.minsNUD.Value;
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
	}
}
