using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
	/// <summary>
	/// Issue 11: the settings dialogs, the About box and the dialogs the main window builds in
	/// code, each driven through the main window's own handlers; the values chosen are checked in
	/// the frames programmed into a unit and in the saved 128-byte profile.
	/// </summary>
	public class SettingsDialogTests : IDisposable
	{
		private readonly geminiConfigToolForm form = Ui.OpenMainWindow();
		private readonly string profile = Path.Combine(Path.GetTempPath(), "issue11-" + Guid.NewGuid().ToString("N") + ".gcfg6");

		public void Dispose()
		{
			Ui.Run(() => form.Close());
			File.Delete(profile);
		}

		private Task click(string handler)
		{
			return Ui.Start(() => Ui.Call(form, handler, null, EventArgs.Empty));
		}

		private static void setValue(Form owner, string field, decimal value)
		{
			Ui.Run(() => Ui.Get<NumericUpDown>(owner, field).Value = value);
		}

		private static void press(Form dialog, string button)
		{
			Ui.Run(() => ((Button)dialog.Controls.Find(button, true)[0]).PerformClick());
		}

		/// <summary>Closes the message box with the given title and returns its text.</summary>
		private static string closeMessageBox(string title)
		{
			Form box = Ui.WaitForForm<Form>(f => f.Text == title);
			string text = Ui.Get<string>(box, "msgbox_text");
			Ui.Run(() => box.DialogResult = DialogResult.OK);
			return text;
		}

		/// <summary>Programs the configuration as the Program button does up to the frames.</summary>
		private void program()
		{
			Ui.Call(form, "sendConfigurationParameters");
		}

		/// <summary>File > Save Configuration into the test's profile; returns its 128 bytes.</summary>
		private byte[] save()
		{
			Task saving = click("saveConfigurationToolStripMenuItem_Click");
			FileDialog fileDialog = Ui.Get<FileDialog>(form, "geminiSaveFileDialog");
			Ui.WaitForForm<Form>(f => f == fileDialogPart<Form>(fileDialog, "form"));
			Ui.Run(() =>
			{
				fileDialogPart<ComboBox>(fileDialog, "fileNameComboBox").Text = profile;
				fileDialogPart<Button>(fileDialog, "openSaveButton").PerformClick();
			});
			saving.Wait(20000);
			return File.ReadAllBytes(profile);
		}

		/// <summary>A control of Mono's file dialog, which draws the dialog itself.</summary>
		private static T fileDialogPart<T>(FileDialog fileDialog, string field)
		{
			return (T)typeof(FileDialog).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
		}

		[Fact]
		public void VibrationSettingsReachTheProgrammedAndSavedConfiguration()
		{
			// With motion reporting the sensitivity goes into the motion flags.
			Ui.Run(() => Ui.Get<RadioButton>(form, "wMotionReportingRadioButton").PerformClick());
			Task opening = click("vibrationFormButton_Click");
			vibrationSettingsForm dialog = Ui.WaitForForm<vibrationSettingsForm>();
			setValue(dialog, "sensitivityNUD", 20);
			setValue(dialog, "vibMotionNUD", 7);
			setValue(dialog, "lackingVibMotionNUD", 9);
			press(dialog, "okButton");
			opening.Wait(20000);

			program();
			Assert.Equal(20, (ProgrammingData.motCfg[13] & 0x7C) >> 2);
			Assert.Equal(new byte[] { 7, 9 }, ProgrammingData.motCfg.Skip(14).Take(2));
			byte[] file = save();
			Assert.Equal(20, (file[47] & 0x7C) >> 2);
			Assert.Equal(new byte[] { 7, 9 }, file.Skip(48).Take(2));
		}

		[Fact]
		public void CancelKeepsTheVibrationSettings()
		{
			Task opening = click("vibrationFormButton_Click");
			vibrationSettingsForm dialog = Ui.WaitForForm<vibrationSettingsForm>();
			setValue(dialog, "sensitivityNUD", 3);
			setValue(dialog, "vibMotionNUD", 200);
			press(dialog, "cancelButton");
			opening.Wait(20000);

			Assert.Equal("12", form.myGemFormVibSensorMotion);
			Assert.Equal(5m, form.myGemFormVibMotion);
			Assert.Equal(5m, form.myGemFormLackingVibMotion);
		}

		[Fact]
		public void AccelerometerSettingsReachTheProgrammedAndSavedConfiguration()
		{
			Ui.Run(() => Ui.Get<RadioButton>(form, "wMotionReportingRadioButton").PerformClick());
			Task opening = click("accelerometerFormButton_Click");
			accelerometerSettingsForm dialog = Ui.WaitForForm<accelerometerSettingsForm>();
			setValue(dialog, "vibSensorMotionNUD", 10);
			setValue(dialog, "gallaZoCMotionNUD", 6);
			setValue(dialog, "oneAxisNUD", 3.4m);
			setValue(dialog, "twoAxesNUD", 1.5m);
			setValue(dialog, "vibMotionNUD", 11);
			setValue(dialog, "lackingVibMotionNUD", 12);
			press(dialog, "okButton");
			opening.Wait(20000);

			program();
			Assert.Equal(10, (ProgrammingData.motCfg[13] & 0x7C) >> 2);
			Assert.Equal(6, (ProgrammingData.motCfgC[13] & 0x7C) >> 2);
			Assert.Equal(new byte[] { 11, 12 }, ProgrammingData.motCfgC.Skip(14).Take(2));
			Assert.Equal(new byte[] { 3, 4, 1, 5 }, ProgrammingData.AccConfig.Skip(3).Take(4));
			byte[] file = save();
			Assert.Equal(6, (file[64] & 0x7C) >> 2);
			Assert.Equal(new byte[] { 11, 12 }, file.Skip(65).Take(2));
			Assert.Equal(new byte[] { 3, 4, 1, 5 }, file.Skip(88).Take(4));
		}

		[Fact]
		public void AboutBoxShowsTheVersionAndCloses()
		{
			Task opening = click("aboutTalteviaToolStripMenuItem_Click");
			AboutBox1 about = Ui.WaitForForm<AboutBox1>();
			string version = typeof(geminiConfigToolForm).Assembly.GetName().Version.ToString();
			Assert.Contains(Ui.Run(() => about.Controls.OfType<Label>().Select(l => l.Text).ToArray()), t => t.Contains(version));
			Assert.True(version.Length >= 6);
			press(about, "okButton");
			opening.Wait(20000);
		}

		[Theory]
		[InlineData("continousGPSMode_click", "Unlock Continuous GPS", "Activation Failed")]
		[InlineData("airFinderConfigurationToolStripMenuItem_Click", "Unlock Airfinder", "Authentication Failed.")]
		public void AWrongUnlockCodeIsRefused(string handler, string title, string failure)
		{
			Task opening = click(handler);
			Form dialog = Ui.WaitForForm<Form>(f => f.Text == title);
			Ui.Run(() => Ui.Get<TextBox>(form, "textBox").Text = "wrong code");
			Task pressing = Ui.Start(() => ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick());
			Assert.Equal("Please enter the correct password and try again.", closeMessageBox(failure));
			pressing.Wait(20000);
			opening.Wait(20000);

			Assert.False(Ui.Get<CheckBox>(form, "checkBoxContinousGPSMode").Visible);
			Assert.False(Ui.Get<CheckBox>(form, "checkboxAirFinder").Visible);
		}

		[Theory]
		[InlineData("")]
		[InlineData("AB")]
		public void AShortStringIdIsRefusedAndAValidOneIsProgrammed(string tooShort)
		{
			Ui.Run(() => Ui.Get<CheckBox>(form, "bluetoothSensorCheckBox").Checked = true);
			Task opening = click("string_id_config_Click");
			Form dialog = Ui.WaitForForm<Form>(f => f.Text == "Bluetooth Sensor String ID");
			enterStringId(tooShort);
			Assert.StartsWith("String ID must be between 3 and 10 characters", closeMessageBox("Error"));

			// The dialog opens again with the rejected entry; a valid one is taken.
			Ui.WaitForForm<Form>(f => f.Text == "Bluetooth Sensor String ID" && f != dialog);
			enterStringId("TAG42");
			opening.Wait(20000);

			program();
			Assert.Equal(new byte[] { 0, 5, (byte)'T', (byte)'A', (byte)'G', (byte)'4', (byte)'2' }, ProgrammingData.bluetoothSensorStringIDConfig.Skip(3).Take(7));
			byte[] file = save();
			Assert.Equal(new byte[] { 0, 5, (byte)'T', (byte)'A', (byte)'G', (byte)'4', (byte)'2' }, file.Skip(92).Take(7));
		}

		private void enterStringId(string id)
		{
			Ui.Run(() =>
			{
				Ui.Get<RadioButton>(form, "customCheckBox").Checked = true;
				Ui.Get<TextBox>(form, "customStringIDTextBox").Text = id;
			});
			Ui.Start(() => Ui.Get<Button>(form, "OKButton").PerformClick());
		}

		[Fact]
		public void TheInputTriggerChoiceIsProgrammedAndSaved()
		{
			Task opening = click("Input_Ch_Trigger_Click");
			Form dialog = Ui.WaitForForm<Form>(f => f.Text == "GallaZo C Input State Capture Settings");
			Ui.Run(() => form.transitionMessage.PerformClick());
			press(dialog, "okButton");
			opening.Wait(20000);

			program();
			Assert.Equal(0, ProgrammingData.inputTrigger[3]);
			Assert.Equal(0, save()[110]);
		}

		[Fact]
		public void TheHysteresisIsProgrammedAndSaved()
		{
			Task opening = click("hysteresisToolStripMenuItem_Click");
			Form dialog = Ui.WaitForForm<Form>(f => f.Text == "Hysteresis Configuration");
			setValue(form, "hysteresisNUD", 7);
			press(dialog, "okButton");
			opening.Wait(20000);

			program();
			Assert.Equal(7 << 2, ProgrammingData.gemOpCfg[8]);
			Assert.Equal(7 << 2, save()[6]);
		}
	}
}
