/*
 * Gives other code access to some of the main form's controls and flags, and declares the form's
 * shared state and callback delegate types.
 */
using System.Windows.Forms;

namespace QUATAZA
{
	public partial class geminiConfigToolForm : Form
	{
		/// <summary>
		/// These getters return the live controls themselves, not copies, so callers change the
		/// form directly.
		/// </summary>
		public RadioButton getBluetoothRadioButton()
		{
			return bluetoothRadioButton;
		}

		public RadioButton getSerialPortRadioButton()
		{
			return serialPortRadioButton;
		}

		public CheckBox getGPSCheckBox()
		{
			return checkBoxContinousGPSMode;
		}

		public CheckBox getBluetoothSensorCheckBox()
		{
			return bluetoothSensorCheckBox;
		}

		public CheckBox getBeaconingModeStatus()
		{
			return checkBoxBeaconingEnabled;
		}

		public bool getDefaultStringIdStatus()
		{
			return saveDefaultStringId;
		}

		public bool getESNVerificationStatus()
		{
			return esnStatus;
		}

		private static int welcomeHeadingIndent = 14;
		private static int welcomeStepIndent = 18;
		/// <summary>
		/// One TextBox of this form, reused by the Airfinder and Continuous GPS unlock dialogs.
		/// </summary>
		private TextBox textBox = new TextBox();
		/// <summary>
		/// Static, so one value is shared by every instance of this form, including the one
		/// GeneralLogWrite creates to show an error.
		/// </summary>
		private static bool isAuthenticated = false;
		private static bool isAuthenticatedForGPS = false;

		private delegate void EnableDfuButtonCallback();
		private delegate void EnableProgramButtonCallback();
		private delegate void SetConnectByBluetoothRadioButtonCallback(bool value);
		private delegate void SetConnectBySerialRadioButtonCallback(bool value);
		private delegate void SetDeviceCallback(bool newBool);
		private delegate void SetIntCallback(int value);
		private delegate void SetIntCallback2(int first, int second);
		private delegate void SetListViewCallback(ListViewItem newliv);
		private delegate void SetRefreshButtonVisibilityCallback(bool val);
		private delegate void SetRefreshESNDoneCallback();
		private delegate void displayMessageCallback(string text, string title);
	}
}
