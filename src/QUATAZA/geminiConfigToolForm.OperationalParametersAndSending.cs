/*
 * Turns the settings on the configuration form into device parameter bytes and hands them on for
 * programming. retrieveOperationalConfigParameters packs checkboxes, radio buttons and numeric
 * fields into bit flags and minute counts on geminiOperationalConfigParameters.
 * sendConfigurationParameters calls it and the other retrieve methods first, then adjusts the
 * shared parameter objects, wraps them in one myProgrammingInfo, and drives ProgrammingData
 * through Set and its update calls. updateFileWriteBuffer then lays the produced config blocks
 * into fileWriteBuffer and appends a CRC-24. The remaining helpers open modal dialogs or swap a
 * tab page in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;


namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        #region Backend methods
        /// <summary>
        /// Most bits are changed with |= or &amp;= rather than rebuilt, so any bit not written on a
        /// given path keeps its previous value. For example, the low four bits of Channel_Interval
        /// are never touched here; sendConfigurationParameters resets them afterwards.
        /// </summary>
        private void retrieveOperationalConfigParameters()
        {
            // Hysteresis sits above the two low bits of its byte, so 5 becomes 0x14. The byte cast
            // keeps only the low eight bits, so only values 0 to 63 map directly (63 gives 252).
            geminiOperationalConfigParameters.Hysteresis = (byte)(Convert.ToUInt16(this.hysteresisNUD.Value) << 2);

            // Bit 7 of Channel_Interval is set only when tracking mode and times-of-day messaging
            // are both selected; any other combination clears it.
            if (timesOfDayMessageRadioButton.Checked && trackingModeRadioButton.Checked)
            {
                geminiOperationalConfigParameters.Channel_Interval |= 0x80;
            }
            else
            {
                geminiOperationalConfigParameters.Channel_Interval &= 0x7F;
            }

           
            // Bit 4 is forced on whatever the form shows, so no control can clear it.
            geminiOperationalConfigParameters.Channel_Interval |= 0x10;

            // Bit 5 follows the vibration accumulate/count checkbox.
            if (accumulateCountVibrationCheckBox.Checked)
            {
                geminiOperationalConfigParameters.Channel_Interval |= 0x20;
            }
            else
            {
                geminiOperationalConfigParameters.Channel_Interval &= 0xDF;
            }


            // Bit 6 follows the continuous GPS checkbox. updateFileWriteBuffer also writes this
            // same checkbox into bit 6 of the file's first config byte.
            if (this.checkBoxContinousGPSMode.Checked)
            {
                geminiOperationalConfigParameters.Channel_Interval |= 0x40;
            }
            else
            {
                geminiOperationalConfigParameters.Channel_Interval &= 0xBF;
            }

            // Input1Setup is only assembled when at least one input 1 option is on. Otherwise the
            // else branch zeroes the whole byte, which also drops any bits left over from earlier
            // calls.
            if (this.input1ChangeState_EnabledCheckBox.Checked
                || this.accumulateInput1CheckBox.Checked
                || this.input1Interval_EnabledCheckBox.Checked
                || this.countInput1CheckBox.Checked)
            {
                // Bits 0 and 1 select the triggering edge: "closes" sets bit 0, "opens" sets bit
                // 1, and "both" sets both.
                if (this.input1ChangeState_EnabledCheckBox.Checked)
                {
                    if (this.input1ClosesRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x01;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xFE;
                    }

                    if (this.input1OpensRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x02;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xFD;
                    }

                    // This runs after the two clears above. With "both" selected, the other
                    // buttons are unchecked, so bits 0 and 1 are first cleared and then set
                    // together as 0x03.
                    if (this.input1BothRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x03;
                    }

                    // This is an exact text comparison. Any other combo box text, including an
                    // empty one, clears bit 2.
                    if (this.input1SendMessage_ComboBox.Text == "Without GPS")
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x04;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xFB;
                    }
                }
                else
                {
                    // Turning change-of-state off clears only bits 0 and 1. Bit 2 keeps whatever
                    // value it had before.
                    geminiOperationalConfigParameters.Input1Setup &= 0xFC;
                }

                // Bit 3 is accumulate, bit 5 is count, and bit 4 follows the "opened" radio button
                // for accumulating/counting.
                if (this.accumulateInput1CheckBox.Checked
                    || this.countInput1CheckBox.Checked)
                {
                    if (this.accumulateInput1CheckBox.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x08;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xF7;
                    }

                    if (this.countInput1CheckBox.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x20;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xDF;
                    }

                    if (this.accumulateCountInput1OpenedRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x10;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0xEF;
                    }
                }
                else
                {
                    // With accumulate and count both off, bits 3 and 5 are cleared but bit 4 is
                    // left as it was.
                    geminiOperationalConfigParameters.Input1Setup &= 0xF7;
                    geminiOperationalConfigParameters.Input1Setup &= 0xDF;
                }

                // Bit 6 enables the interval report and bit 7 follows the "opened" interval radio
                // button. When the interval is off, only bit 6 is cleared and bit 7 stays
                // unchanged.
                if (this.input1Interval_EnabledCheckBox.Checked)
                {
                    geminiOperationalConfigParameters.Input1Setup |= 0x40;

                    if (this.input1IntervalOpenedRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input1Setup |= 0x80;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input1Setup &= 0x7F;
                    }
                }
                else
                {
                    geminiOperationalConfigParameters.Input1Setup &= 0xBF;
                }
            }
            else
            {
                geminiOperationalConfigParameters.Input1Setup = 0;
            }

            // Input2Setup uses the same bit layout as input 1. One difference: bits 4 and 7 are
            // rewritten from their radio buttons below whenever any input 2 option is on, whether
            // or not the accumulate/count or interval checkboxes are ticked.
            if (this.input2ChangeState_EnabledCheckBox.Checked
                || this.accumulateInput2CheckBox.Checked
                || this.input2Interval_EnabledCheckBox.Checked
                || this.countInput2CheckBox.Checked)
            {
                if (this.input2ChangeState_EnabledCheckBox.Checked)
                {
                    if (this.input2ClosesRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x01;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xFE;
                    }

                    if (this.input2OpensRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x02;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xFD;
                    }

                    if (this.input2BothRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x03;
                    }

                    if (this.input2SendMessage_ComboBox.Text == "Without GPS")
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x04;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xFB;
                    }
                }
                else
                {
                    geminiOperationalConfigParameters.Input2Setup &= 0xFC;
                }

                if (this.accumulateInput2CheckBox.Checked
                    || this.countInput2CheckBox.Checked)
                {
                    if (this.accumulateInput2CheckBox.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x08;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xF7;
                    }

                    if (this.countInput2CheckBox.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x20;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xDF;
                    }

                    if (this.accumulateCountInput2OpenedRadioButton.Checked)
                    {
                        geminiOperationalConfigParameters.Input2Setup |= 0x10;
                    }
                    else
                    {
                        geminiOperationalConfigParameters.Input2Setup &= 0xEF;
                    }
                }
                else
                {
                    geminiOperationalConfigParameters.Input2Setup &= 0xF7;
                    geminiOperationalConfigParameters.Input2Setup &= 0xDF;
                }

                // Bit 4 is written again here, outside the accumulate/count branch, so it always
                // matches the radio button.
                if (this.accumulateCountInput2OpenedRadioButton.Checked)
                {
                    geminiOperationalConfigParameters.Input2Setup |= 0x10;
                }
                else
                {
                    geminiOperationalConfigParameters.Input2Setup &= 0xEF;
                }

                if (this.input2Interval_EnabledCheckBox.Checked)
                {
                    geminiOperationalConfigParameters.Input2Setup |= 0x40;
                }
                else
                {
                    geminiOperationalConfigParameters.Input2Setup &= 0xBF;
                }

                // Bit 7 is set from the radio button even when input 2's interval checkbox is off.
                if (this.input2IntervalOpenedRadioButton.Checked)
                {
                    geminiOperationalConfigParameters.Input2Setup |= 0x80;
                }
                else
                {
                    geminiOperationalConfigParameters.Input2Setup &= 0x7F;
                }
            }
            else
            {
                geminiOperationalConfigParameters.Input2Setup = 0;
            }

            // The interval is held in minutes: days × 1440 + hours × 60 + minutes, so 1 day 2 h 30
            // min gives 1590. It stays 0 unless an input 1, input 2 or vibration interval checkbox
            // is ticked. Convert.ToUInt16 on a decimal rounds, and throws OverflowException above
            // 65535.
            geminiOperationalConfigParameters.ContactNotNormalInterval = this.input1Interval_EnabledCheckBox.Checked || this.input2Interval_EnabledCheckBox.Checked || this.vibInterval_EnabledCheckBox.Checked ? Convert.ToUInt16((this.inputIntervalDaysNUD.Value * 60 * 24) + (this.inputIntervalHoursNUD.Value * 60) + this.inputIntervalMinsNUD.Value) : Convert.ToUInt16(0);
            // The start delay is always sent as zero.
            geminiOperationalConfigParameters.DelayToStart = 0;
            
            // Outside tracking mode, Interval1 is the at-rest interval outside COL, in minutes. It
            // is 0 when that checkbox is off or relocation mode is selected.
            if (!trackingModeRadioButton.Checked)
            {
                geminiOperationalConfigParameters.Interval1 = (outsideCOLAtRestIntervalCheckBox.Checked && !relocationModeRadioButton.Checked ? Convert.ToUInt16(((intervalOutsideCOLAtRestDaysNUD.Value * 60 * 24) + (intervalOutsideCOLAtRestHoursNUD.Value * 60) + intervalOutsideCOLAtRestMinsNUD.Value)) : Convert.ToUInt16(0));
                logWrite.generalLogWriting("outsideCOL geminiOperationalConfigParameters.Interval1 " + geminiOperationalConfigParameters.Interval1);
            }
            else
            {
                // In tracking mode, Interval1 starts as the first stored interval. In times-of-day
                // mode the block below overwrites it after sorting.
                geminiOperationalConfigParameters.Interval1 = (this.timeIntervalListBox.Items.Count > 0 ? this.timeIntervalArray[0] : Convert.ToUInt16(0));

                
            }

           
            // Times-of-day tracking uses all 12 interval slots. Each slot's accumulate flag is
            // tagged, empty slots are normalised, the slots are sorted, and the result is copied
            // into Interval1 to Interval12.
            if (trackingModeRadioButton.Checked && timesOfDayMessageRadioButton.Checked)
            {
                //mark which entries accumulate
                for (int i = 0; i < 12; i++)
                {
                    // Only indexes that have a list item get a fresh flag. Flags beyond the list's
                    // length keep their earlier values.
                    if (this.timeIntervalListBox.Items.Count > i)
                    {
                        // A slot is flagged when its list text contains "Accumulate".
                        if (this.timeIntervalListBox.Items[i].ToString().Contains("Accumulate"))
                        {
                            this.accum_loc_array[i] = true;
                        }
                        else
                        {
                            this.accum_loc_array[i] = false;
                        }
                    }
                }

                for (int i = 0; i < 12; i++)
                {
                    
                        // Zero entries become 1440, the minute count of one day as used in the
                        // conversions above. They therefore sort after real times of day.
                        if (this.timeIntervalArray[i] ==0)
                        {
                            this.timeIntervalArray[i] = 1440;
                        }
                   
                }
                //sort the intervals, keeping the accumulate flags aligned
                for (int i = 0; i < 12 - 1; i++)
                {
                    // This is an ascending bubble sort over the fixed 12 entries. For example,
                    // 600, 0, 300 becomes 600, 1440, 300 after the zero step and then 300, 600,
                    // 1440.
                    for (int j = 0; j < 12 - i - 1; j++)
                    {
                        // Every swap of a time also swaps its accumulate flag, so each flag stays
                        // paired with its interval after sorting.
                        if (this.timeIntervalArray[j] > this.timeIntervalArray[j + 1])
                        {
                            ushort temp = this.timeIntervalArray[j];
                            this.timeIntervalArray[j] = this.timeIntervalArray[j + 1];
                            this.timeIntervalArray[j + 1] = temp;
                            bool temp1 = this.accum_loc_array[j];
                            this.accum_loc_array[j] = this.accum_loc_array[j + 1];
                            this.accum_loc_array[j + 1] = temp1;
                        }
                    }
                }
                

                geminiOperationalConfigParameters.Interval1 = (this.timeIntervalListBox.Items.Count > 0 ? this.timeIntervalArray[0] : Convert.ToUInt16(0));
                // Any sorted entry equal to 65535 (ushort.MaxValue) is sent as 0 rather than as
                // its raw value.
                geminiOperationalConfigParameters.Interval2 = (this.timeIntervalArray[1] != 65535 ? this.timeIntervalArray[1] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval3 = (this.timeIntervalArray[2] != 65535 ? this.timeIntervalArray[2] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval4 = (this.timeIntervalArray[3] != 65535 ? this.timeIntervalArray[3] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval5 = (this.timeIntervalArray[4] != 65535 ? this.timeIntervalArray[4] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval6 = (this.timeIntervalArray[5] != 65535 ? this.timeIntervalArray[5] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval7 = (this.timeIntervalArray[6] != 65535 ? this.timeIntervalArray[6] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval8 = (this.timeIntervalArray[7] != 65535 ? this.timeIntervalArray[7] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval9 = (this.timeIntervalArray[8] != 65535 ? this.timeIntervalArray[8] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval10 = (this.timeIntervalArray[9] != 65535 ? this.timeIntervalArray[9] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval11 = (this.timeIntervalArray[10] != 65535 ? this.timeIntervalArray[10] : Convert.ToUInt16(0));
                geminiOperationalConfigParameters.Interval12 = (this.timeIntervalArray[11] != 65535 ? this.timeIntervalArray[11] : Convert.ToUInt16(0));
       
            }
            else
            {
                // In other modes, only Interval1 (set above) can be non-zero; slots 2 to 12 are
                // cleared.
                geminiOperationalConfigParameters.Interval2 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval3 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval4 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval5 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval6 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval7 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval8 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval9 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval10 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval11 = Convert.ToUInt16(0);
                geminiOperationalConfigParameters.Interval12 = Convert.ToUInt16(0);
                
            }
        }

        /// <summary>
        /// Order matters here. The retrieve methods fill the shared parameter objects first, and
        /// later lines then adjust some of them before they are packed into a myProgrammingInfo.
        /// ProgrammingData.Set gets that object before any update call runs.
        /// </summary>
        private void sendConfigurationParameters()
        {
            myProgrammingInfo programminginfo = new myProgrammingInfo();


            // This must run before the Channel_Interval adjustment below, which edits the byte it
            // produces.
            retrieveOperationalConfigParameters();
            retrieveHealthCheckConfigParameters();
            retrieveBeaconingConfigParameters();
            retrieveMotionCOLConfigParameters();
            retrieveAccumCountConfigParameters();
            retrieveAccelerometerConfigParameters();

            // The Bluetooth sensor values are refreshed only when the checkbox is ticked.
            // Otherwise the same fields are still attached below with whatever values they already
            // hold.
            if (this.bluetoothSensorCheckBox.Checked)
            {
                retrieveBluetoothSensorIdParameters();
                retrieveESNVerificationStatus();
                retrieveDevlopmentSensorKey();

            }



            //Common block reading
            geminiOperationalConfigParameters.Channel_Interval &= 0xF0;           // Reset bit 0~3
            // The low nibble of Channel_Interval becomes exactly 0001, and the upper bits from the
            // form are kept. For example, 0xD7 becomes 0xD0 and then 0xD1.
            geminiOperationalConfigParameters.Channel_Interval |= 0x01;

            //Getting the all values from latest UI List in the useparameter tab
            ListViewItem[] latestLVIA = new ListViewItem[this.firmwareESNListView.Items.Count];
            // The rows are copied into an array, so programminginfo.unitRows holds the items
            // present at this moment.
            this.firmwareESNListView.Items.CopyTo(latestLVIA, 0);
            

            //Default disable for first bit
            gallaZoSolarSpeedAndHeadingParameter.Enabled = 0;
            //For First Bit based on user option enabling

            if (speedAndHeadingStatus == Speed_And_Heading.WithSpeedAndHeading)
            {
                gallaZoSolarSpeedAndHeadingParameter.Enabled = 1;
            }


            //Default enable for second bit
            gallazoSolarESNParameters.Enabled = 1;
            //For second bit based on user option enabling

            if (esnStatus == false)
            {
                gallazoSolarESNParameters.Enabled = 0;
            }
            /*************************End Of Speed And Heading And ESN Verification*/

            gallaZoSolarPowerOnOffParameter.Enabled = 0;
            // The position check count is fixed at 1. updateFileWriteBuffer later writes it to
            // byte 109.
            this.cGallaZoCUserConfiguratioparameters.NumberOfChecks = 0x01;

            //Controlling the Trigger Value
            retrieveInputStatusTrigger();
            // These are bit positions in the power on/off byte, counted from the least significant
            // bit. Bits 6 and 7 are never set and stay 0.
            int Bitpowerondeviceoff = 0;
            int Bitbeacon = 1;
            int Bitinput1 = 2;
            int Bitinput2 = 3;
            int Bitairfinder = 4;
            int Bitblesensor = 5;
            // Enabled was zeroed above, so all eight bits start false.
            BitArray powerOnOffBitArray = new BitArray(new byte[] { gallaZoSolarPowerOnOffParameter.Enabled });//converting byte value to  his bit map of [0] last bit to [7] first bits

            // Each feature writes its bit only for the two enum values checked. Any other value
            // leaves the bit at its starting false.
            if (this.powerOnOffCurrentOperation == Power_On_Off.PowerOn)
            {
                powerOnOffBitArray.Set(Bitpowerondeviceoff, true);
            }
            else if (this.powerOnOffCurrentOperation == Power_On_Off.PowerOff)
            {
                powerOnOffBitArray.Set(Bitpowerondeviceoff, false);
            }

            if (this.currentConnectivityOperationOnBeaconing == ConnectivityType.BeaconingOn)
            {
                powerOnOffBitArray.Set(Bitbeacon, true);                   
            }
            else if (this.currentConnectivityOperationOnBeaconing == ConnectivityType.BeaconingOff)
            {
                    powerOnOffBitArray.Set(Bitbeacon, false);
            }


            if (this.input1Type == Input1Type.Wet)
            {
                powerOnOffBitArray.Set(Bitinput1, true);                    
            }
            else if (this.input1Type == Input1Type.Dry)
            {
                powerOnOffBitArray.Set(Bitinput1, false);
            }

            if (this.input2Type == Input2Type.Wet)
            {
                powerOnOffBitArray.Set(Bitinput2, true);
            }
            else if (this.input2Type == Input2Type.Dry)
            {
                powerOnOffBitArray.Set(Bitinput2, false);
            }

            if (this.currentConnectivityOperartionOnBLESensor == ConnectivityType.BLESensorOn)
            {

                powerOnOffBitArray.Set(Bitblesensor, true);

            }
            else if (this.currentConnectivityOperartionOnBLESensor == ConnectivityType.BLESensorOff)
            {
                powerOnOffBitArray.Set(Bitblesensor, false);

            }


            if (this.currentConnectivityOperationOnAirfinder == ConnectivityType.AirFinderOn)
            {
                powerOnOffBitArray.Set(Bitairfinder, true);
            }
            else if (this.currentConnectivityOperationOnAirfinder == ConnectivityType.AirFinderOff)
            {
                powerOnOffBitArray.Set(Bitairfinder, false);
            }

            // For example, power on, beaconing on and input 1 wet with everything else off sets
            // bits 0, 1 and 2, giving 0x07.
            gallaZoSolarPowerOnOffParameter.Enabled = ConvertToByte(powerOnOffBitArray);
            Console.WriteLine("GallaZoPinConfig: " + gallaZoSolarPowerOnOffParameter.Enabled);


            // Every parameter gathered above is bundled into one object, so ProgrammingData.Set
            // receives the full configuration in one call.
            programminginfo.unitRows = latestLVIA;
            programminginfo.OpParameters = geminiOperationalConfigParameters;
            programminginfo.MotionParameters = geminiMotionCOLParameters;                       // SRS-GEM-IGN-35
            programminginfo.BeaconingIntervalParameters = this.beaconingIntervalParameters;
            programminginfo.HealthCheckIntervalParameters = this.healthCheckIntervalParameters;
            programminginfo.s1CMotionParameters = gallaZoCMotionCOLParameters;
            programminginfo.AccumParameters = geminiAccumCountParameters;
            programminginfo.AccelerometerParameters = gallaZoCAccelerometerParameters;
            programminginfo.SpeedAndHeadingParameter = gallaZoSolarSpeedAndHeadingParameter;
            programminginfo.gallazoSensorKeyParameter = this.gallazoSensorKeyParameter;
            programminginfo.esnVerificationStatusParamenter = gallazoSolarESNParameters;
            programminginfo.PowerOnOffParameter = gallaZoSolarPowerOnOffParameter;
            programminginfo.bluetoothSensorStringIDParameter = bluetoothSensorStringID;
            programminginfo.userConfigurationParameters = this.cGallaZoCUserConfiguratioparameters;
            programminginfo.inputTriggerParameters = this.cGallaZoCInputTriggerparameters;


            // Set is called before the update methods, which take no arguments.
            ProgrammingData.Set(programminginfo);


            ProgrammingData.updateAccumCountConfig();
            ProgrammingData.updateOpCfg();
            ProgrammingData.updateMotCfg();
            ProgrammingData.updateBeaconingInterval();
            ProgrammingData.updateHealthCheckInterval();
            ProgrammingData.updateMotCfgC();
            ProgrammingData.updateAccConfig();
            ProgrammingData.updateSpeedAndHeadingConfig();
            ProgrammingData.updateSensorKeyConfig();
            ProgrammingData.updatepowerOnOffConfig();

            // These two updates pair with the retrievals at the top, which also happen only when
            // the Bluetooth sensor checkbox is ticked.
            if (this.bluetoothSensorCheckBox.Checked)
            {
                ProgrammingData.updateBluetoothSensorStringId();
                ProgrammingData.updateESNVerificationStatus();
            }

            ProgrammingData.updateUserConfigurationPositionCheck();
            ProgrammingData.updateInputTriggerConfig();
        }
        /// <summary>
        /// CopyTo packs BitArray index 0 into the least significant bit, so bits 0 to 2 set gives
        /// 7. Anything other than exactly eight bits is rejected with ArgumentException.
        /// </summary>
        byte ConvertToByte(BitArray bits)
        {
            if (bits.Count != 8)
            {
                throw new ArgumentException("bits");
            }
            byte[] bytes = new byte[1];
            bits.CopyTo(bytes, 0);
            return bytes[0];
        }
        /// <summary>
        /// Opens the programming dialog modally with this form as its owner reference, and returns
        /// only after the dialog closes.
        /// </summary>
        private void showProgrammingDialog()
        {
            programmingGeminisForm pg = new programmingGeminisForm(this);
            pg.ShowDialog();
        }

        /// <summary>
        /// Passes the ESN list to the DFU dialog and blocks until the dialog closes.
        /// </summary>
        private void showDfuDialog(ArrayList esns)
        {
            dfuProgrammingDialog dfupd = new dfuProgrammingDialog(this,esns);
            dfupd.ShowDialog();
        }

        /// <summary>
        /// The new page is inserted at the old page's index before the old page is removed, so it
        /// takes the same position in the tab strip.
        /// </summary>
        private void switchTab(TabPage newTab, TabPage oldTab)
        {
            int oldIndex = this.mainTabControl.TabPages.IndexOf(oldTab);
            this.mainTabControl.TabPages.Insert(oldIndex, newTab);
            this.mainTabControl.TabPages.Remove(oldTab);
        }

        /// <summary>
        /// Lays out the file image as follows: byte 0 is a fixed marker, then op config (1–36),
        /// motion (37–53), S1C motion (54–70), accumulate/count (71–87), accelerometer (88–91), BLE
        /// sensor ID (92–103), single-byte settings (104–110), health check (111–112), reserved
        /// (113–124), and a 3-byte CRC (125–127).
        /// </summary>
        private void updateFileWriteBuffer()
        {
            fileWriteBuffer[0] = 0xAC;

            uint crc;

            bool gps_val=true;
            if (checkBoxContinousGPSMode.Checked == true)
            {
                gps_val = true;
            }
            else if (checkBoxContinousGPSMode.Checked == false)
            {
                gps_val = false;
            }


            // Each config block is copied starting at source index 3, so the first three bytes of
            // every Get() result are left out of the file. ConstrainedCopy throws, and changes
            // nothing, if a source is shorter than the requested range.
            Array.ConstrainedCopy(myOpConfig.Get(), 3, fileWriteBuffer, 1, 36);
            Array.ConstrainedCopy(myMotionConfig.Get(), 3, fileWriteBuffer, 37, 17);
            Array.ConstrainedCopy(myS1CMotionConfig.Get(), 3, fileWriteBuffer, 54, 17);
            Array.ConstrainedCopy(myAccumConfig.Get(), 3, fileWriteBuffer, 71, 17);
            Array.ConstrainedCopy(myAccelerometerConfig.Get(), 3, fileWriteBuffer, 88, 4);
            Array.ConstrainedCopy(myblesensorstingid.Get(), 3, fileWriteBuffer, 92, 12);
            fileWriteBuffer[104] = gallaZoSolarSpeedAndHeadingParameter.Enabled;
            fileWriteBuffer[105] = gallaZoSolarPowerOnOffParameter.Enabled;
            fileWriteBuffer[106] = gallazoSolarESNParameters.Enabled;
            // The beaconing interval takes one byte. Convert.ToByte throws if the value does not
            // fit in 0–255.
            fileWriteBuffer[107] = Convert.ToByte(beaconingIntervalParameters.beaconingIntervalhex);
            fileWriteBuffer[108] = gallazoSensorKeyParameter.Enabled;
            fileWriteBuffer[109] = cGallaZoCUserConfiguratioparameters.NumberOfChecks;
            fileWriteBuffer[110] = cGallaZoCInputTriggerparameters.InputMessage;
            Array.ConstrainedCopy(healthCheckConfig.Get(), 3, fileWriteBuffer, 111, 2);
            // The reserved block is copied from index 0, unlike the config blocks above.
            Array.ConstrainedCopy(reservedBlock.Get(), 0, fileWriteBuffer, 113, 12);
  


            // This runs after the op config copy, so the continuous GPS checkbox always decides
            // bit 6 of byte 1, whatever the copied block held.
            fileWriteBuffer[1] = gps_val ? Convert.ToByte(fileWriteBuffer[1] | 0x40) : Convert.ToByte(fileWriteBuffer[1] & (~0x40));


            // The CRC covers everything except the last three bytes, which is 0–124 for this
            // 128-byte layout. It must be computed after every field, including the GPS bit, has
            // been written.
            crc = CRCFunctions.CalcCRC24(fileWriteBuffer, Convert.ToUInt16(fileWriteBuffer.Length - 3));

            // The 24-bit CRC is stored least significant byte first. For example, 0x123456 is
            // stored as 0x56, 0x34 and 0x12 in bytes 125, 126 and 127.
            fileWriteBuffer[125] = Convert.ToByte(crc & 0x000000FF);
            fileWriteBuffer[126] = Convert.ToByte((crc >> 8) & 0x000000FF);
            fileWriteBuffer[127] = Convert.ToByte((crc >> 16) & 0x000000FF);
        }
        #endregion
    }
}
