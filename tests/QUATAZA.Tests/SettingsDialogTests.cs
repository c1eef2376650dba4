/*
 * Each test opens a dialog from the main window's own button or menu item with Ui.StartClick, sets
 * values in it, presses a button, and waits up to 20 s for the click's task. It then calls the
 * form's sendConfigurationParameters and checks the bytes in the ProgrammingData frames. Save
 * writes the 128-byte profile through the form's save dialog, and the same values are checked at
 * their profile offsets. Each test gets its own main window and a profile path with a unique name;
 * Dispose closes the window and deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>
    /// The settings dialogs, the About box and the dialogs the main window builds in code, each
    /// opened through the main window's own buttons and menu items; the values chosen are checked in
    /// the frames built for programming and in the saved 128-byte profile.
    /// </summary>
    public class SettingsDialogTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so no test sees another's window or settings.
        /// </summary>
        private readonly geminiConfigToolForm form = Ui.OpenMainWindow();
        /// <summary>
        /// The GUID in the name keeps each test's profile apart from the others and from files left
        /// by earlier runs.
        /// </summary>
        private readonly string profile = Path.Combine(Path.GetTempPath(), "quataza-" + Guid.NewGuid().ToString("N") + ".gcfg6");

        public void Dispose()
        {
            Ui.Run(() => form.Close());
            // File.Delete does nothing when the file is missing, so tests that never save also
            // pass through here.
            File.Delete(profile);
        }

        private static void SetValue(Form owner, string field, decimal value)
        {
            Ui.Run(() => Ui.Get<NumericUpDown>(owner, field).Value = value);
        }

        private static void Press(Form dialog, string button)
        {
            // Controls.Find with searchAllChildren set also finds buttons placed inside panels.
            Ui.Run(() => ((Button)dialog.Controls.Find(button, true)[0]).PerformClick());
        }

        /// <summary>Closes the message box with the given title and returns its text.</summary>
        private static string CloseMessageBox(string title)
        {
            // Message boxes are matched by type name and title, and their text is read from the
            // msgbox_text field. Setting DialogResult then closes the modal box.
            Form box = Ui.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm" && f.Text == title);
            string text = Ui.Get<string>(box, "msgbox_text");
            Ui.Run(() => box.DialogResult = DialogResult.OK);
            return text;
        }

        /// <summary>Programs the configuration as the Program button does up to the frames.</summary>
        private void SendConfiguration()
        {
            // The tests read the ProgrammingData arrays right after this call returns.
            Ui.Call(form, "sendConfigurationParameters");
        }

        /// <summary>File > Save Configuration into the test's profile; returns its 128 bytes.</summary>
        private byte[] Save()
        {
            SaveFileDialog fileDialog = Ui.Get<SaveFileDialog>(form, "geminiSaveFileDialog");
            Ui.Run(() => fileDialog.FileName = profile);
            // The save dialog is modal, so the click runs as a task; the test finds the "Save As"
            // window, accepts the FileName set just before, and waits for the handler.
            Task saving = Ui.StartClick(form, "saveConfigurationToolStripMenuItem");
            Form saveAs = Ui.WaitForForm<Form>(f => f.Text == "Save As");
            Ui.Run(() => ((Button)saveAs.AcceptButton).PerformClick());
            Assert.True(saving.Wait(20000));
            return File.ReadAllBytes(profile);
        }

        [Fact]
        public void VibrationSettingsReachTheProgrammedAndSavedConfiguration()
        {
            // With motion reporting the sensitivity goes into the motion flags.
            Ui.Run(() => Ui.Get<RadioButton>(form, "wMotionReportingRadioButton").PerformClick());
            Task opening = Ui.StartClick(form, "vibrationSettingsButton");
            vibrationSettingsForm dialog = Ui.WaitForForm<vibrationSettingsForm>();
            SetValue(dialog, "sensitivityNUD", 20);
            SetValue(dialog, "vibMotionNUD", 7);
            SetValue(dialog, "lackingVibMotionNUD", 9);
            Press(dialog, "okButton");
            Assert.True(opening.Wait(20000));

            SendConfiguration();
            // Sensitivity sits in bits 2 to 6 of motCfg[13]: 20 is stored as 20 << 2 = 0x50, and
            // (0x50 & 0x7C) >> 2 gives 20 back.
            Assert.Equal(20, (ProgrammingData.motCfg[13] & 0x7C) >> 2);
            Assert.Equal(new byte[] { 7, 9 }, ProgrammingData.motCfg.Skip(14).Take(2));
            byte[] file = Save();
            // In the profile, motCfg byte k sits at offset k + 34, so byte 13 is at 47 and bytes
            // 14 and 15 are at 48 and 49.
            Assert.Equal(20, (file[47] & 0x7C) >> 2);
            Assert.Equal(new byte[] { 7, 9 }, file.Skip(48).Take(2));
        }

        [Fact]
        public void CancelKeepsTheVibrationSettings()
        {
            Ui.Run(() => Ui.Get<RadioButton>(form, "wMotionReportingRadioButton").PerformClick());
            Task opening = Ui.StartClick(form, "vibrationSettingsButton");
            vibrationSettingsForm dialog = Ui.WaitForForm<vibrationSettingsForm>();
            // These values differ from what the form holds, so any of them reaching the form would
            // show that Cancel failed.
            SetValue(dialog, "sensitivityNUD", 3);
            SetValue(dialog, "vibMotionNUD", 200);
            Press(dialog, "cancelButton");
            Assert.True(opening.Wait(20000));

            // The form's values are unchanged after Cancel; neither the 3 nor the 200 set in the
            // dialog reached them.
            Assert.Equal("12", form.myGemFormVibSensorMotion);
            Assert.Equal(5m, form.myGemFormVibMotion);
            Assert.Equal(5m, form.myGemFormLackingVibMotion);
        }

        [Fact]
        public void AccelerometerSettingsReachTheProgrammedAndSavedConfiguration()
        {
            Ui.Run(() => Ui.Get<RadioButton>(form, "wMotionReportingRadioButton").PerformClick());
            Task opening = Ui.StartClick(form, "motDetectionSettingsButton");
            accelerometerSettingsForm dialog = Ui.WaitForForm<accelerometerSettingsForm>();
            SetValue(dialog, "vibSensorMotionNUD", 10);
            SetValue(dialog, "gallaZoCMotionNUD", 6);
            SetValue(dialog, "oneAxisNUD", 3.4m);
            SetValue(dialog, "twoAxesNUD", 1.5m);
            SetValue(dialog, "vibMotionNUD", 11);
            SetValue(dialog, "lackingVibMotionNUD", 12);
            Press(dialog, "okButton");
            Assert.True(opening.Wait(20000));

            SendConfiguration();
            Assert.Equal(10, (ProgrammingData.motCfg[13] & 0x7C) >> 2);
            // motCfgC uses the same bit layout as motCfg; in the profile, its byte k sits at
            // offset k + 51, so byte 13 is at 64.
            Assert.Equal(6, (ProgrammingData.motCfgC[13] & 0x7C) >> 2);
            Assert.Equal(new byte[] { 11, 12 }, ProgrammingData.motCfgC.Skip(14).Take(2));
            // The one-axis and two-axes values are stored as whole and tenths digits: 3.4 gives 3,
            // 4 and 1.5 gives 1, 5. AccConfig byte k sits at profile offset k + 85.
            Assert.Equal(new byte[] { 3, 4, 1, 5 }, ProgrammingData.AccConfig.Skip(3).Take(4));
            byte[] file = Save();
            Assert.Equal(6, (file[64] & 0x7C) >> 2);
            Assert.Equal(new byte[] { 11, 12 }, file.Skip(65).Take(2));
            Assert.Equal(new byte[] { 3, 4, 1, 5 }, file.Skip(88).Take(4));
        }

        [Fact]
        public void AboutBoxShowsTheVersionAndCloses()
        {
            Task opening = Ui.StartClick(form, "aboutTalteviaToolStripMenuItem");
            AboutBox1 about = Ui.WaitForForm<AboutBox1>();
            // The expected text is built from the assembly version, so it follows whatever version
            // the build carries.
            string version = typeof(geminiConfigToolForm).Assembly.GetName().Version.ToString();
            Assert.Contains("Version " + version, Ui.Run(() => about.Controls.OfType<Label>().Select(l => l.Text).ToArray()));
            Press(about, "okButton");
            Assert.True(opening.Wait(20000));
        }

        [Theory]
        [InlineData("continousGPSMode", "Unlock Continuous GPS", "Activation Failed")]
        [InlineData("airFinderConfigurationToolStripMenuItem", "Unlock Airfinder", "Authentication Failed.")]
        public void AWrongUnlockCodeIsRefused(string item, string title, string failure)
        {
            Task opening = Ui.StartClick(form, item);
            Form dialog = Ui.WaitForForm<Form>(f => f.Text == title);
            Ui.Run(() => Ui.Get<TextBox>(form, "textBox").Text = "wrong code");
            // OK is pressed from a task because the failure message box is modal; CloseMessageBox
            // closes it, and then both tasks can finish.
            Task pressing = Ui.Start(() => ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick());
            Assert.Equal("Please enter the correct password and try again.", CloseMessageBox(failure));
            Assert.True(pressing.Wait(20000));
            Assert.True(opening.Wait(20000));

            // A refused code leaves both optional feature checkboxes hidden.
            Assert.False(Ui.Get<CheckBox>(form, "checkBoxContinousGPSMode").Visible);
            Assert.False(Ui.Get<CheckBox>(form, "checkboxAirFinder").Visible);
        }

        [Fact]
        public void AShortStringIdIsRefusedAndAValidOneIsProgrammed()
        {
            Ui.Run(() => Ui.Get<CheckBox>(form, "bluetoothSensorCheckBox").Checked = true);
            Task opening = Ui.StartClick(form, "string_id_config");
            Form dialog = Ui.WaitForForm<Form>(f => f.Text == "Bluetooth Sensor String ID");
            EnterStringId("AB");
            // "AB" has 2 characters, below the minimum of 3, so the error box appears.
            Assert.StartsWith("String ID must be between 3 and 10 characters", CloseMessageBox("Error"));

            // The dialog opens again with the rejected entry; a valid one is taken.
            Ui.WaitForForm<Form>(f => f.Text == "Bluetooth Sensor String ID" && f != dialog);
            EnterStringId("TAG42");
            Assert.True(opening.Wait(20000));

            SendConfiguration();
            // The frame carries 0 (custom ID), the length 5, and then the characters. In the
            // profile, the frame's byte k sits at offset k + 89, so byte 3 is at 92.
            Assert.Equal(new byte[] { 0, 5, (byte)'T', (byte)'A', (byte)'G', (byte)'4', (byte)'2' }, ProgrammingData.bluetoothSensorStringIDConfig.Skip(3).Take(7));
            byte[] file = Save();
            Assert.Equal(new byte[] { 0, 5, (byte)'T', (byte)'A', (byte)'G', (byte)'4', (byte)'2' }, file.Skip(92).Take(7));
        }

        [Fact]
        public void TurningTheSensorBackOnGoesBackToTheDefaultStringId()
        {
            CheckBox sensor = Ui.Get<CheckBox>(form, "bluetoothSensorCheckBox");
            Ui.Run(() => sensor.Checked = true);
            Task opening = Ui.StartClick(form, "string_id_config");
            Ui.WaitForForm<Form>(f => f.Text == "Bluetooth Sensor String ID");
            EnterStringId("TAG42");
            Assert.True(opening.Wait(20000));
            Ui.Run(() => sensor.Checked = false);
            Ui.Run(() => sensor.Checked = true);

            Assert.Equal("Default value:ESN", Ui.Run(() => Ui.Get<Label>(form, "String_ID_Value").Text));
            SendConfiguration();
            // Turning the sensor off and on again resets the choice, so byte 3 becomes 1 (default
            // ID) instead of the 0 written for a custom ID.
            Assert.Equal(1, ProgrammingData.bluetoothSensorStringIDConfig[3]);
        }

        private void EnterStringId(string id)
        {
            Ui.Run(() =>
            {
                // The radio button and text box are looked up on the main form.
                Ui.Get<RadioButton>(form, "customCheckBox").Checked = true;
                Ui.Get<TextBox>(form, "customStringIDTextBox").Text = id;
            });
            // The press is started without waiting because it can show a modal error box or reopen
            // the dialog.
            Ui.Start(() => Ui.Get<Button>(form, "OKButton").PerformClick());
        }

        [Fact]
        public void TheInputTriggerChoiceIsProgrammedAndSaved()
        {
            Task opening = Ui.StartClick(form, "Input_Ch_Trigger");
            Form dialog = Ui.WaitForForm<Form>(f => f.Text == "GallaZo C Input State Capture Settings");
            // transitionMessage is a public member of the main form, clicked while the dialog is
            // still open.
            Ui.Run(() => form.transitionMessage.PerformClick());
            Press(dialog, "okButton");
            Assert.True(opening.Wait(20000));

            SendConfiguration();
            // That choice is encoded as 0 in inputTrigger[3]; in the profile, the frame's byte k
            // sits at offset k + 107, so byte 3 is at 110.
            Assert.Equal(0, ProgrammingData.inputTrigger[3]);
            Assert.Equal(0, Save()[110]);
        }

        [Fact]
        public void TheHysteresisIsProgrammedAndSaved()
        {
            Task opening = Ui.StartClick(form, "hysteresisToolStripMenuItem");
            Form dialog = Ui.WaitForForm<Form>(f => f.Text == "Hysteresis Configuration");
            SetValue(form, "hysteresisNUD", 7);
            Press(dialog, "okButton");
            Assert.True(opening.Wait(20000));

            SendConfiguration();
            // The hysteresis is stored shifted left two bits, 7 << 2 = 28, in gemOpCfg[8] and in
            // profile byte 6.
            Assert.Equal(7 << 2, ProgrammingData.gemOpCfg[8]);
            Assert.Equal(7 << 2, Save()[6]);
        }
    }
}
