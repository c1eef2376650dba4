using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using QUATAZA.Bluetooth.EventArgs;
using QUATAZA.Bluetooth.Events.UIEvents;
using QUATAZA.Serial;

using Bluetooth;

namespace QUATAZA
{
	/// <summary>
	/// Tools > Device Testing: each checked unit sends a test message of the chosen kind over the
	/// connection in use, and its row shows the unit's acknowledgement or the error.
	/// </summary>
	public class deviceTestingForm : Form
	{
		// Message kinds and their frames; each unit acknowledges a message with a 5-byte frame
		// echoing its command byte (BluetoothCommand's custom-message acknowledgement).
		private static readonly Dictionary<string, BluetoothCommandType> messageKinds = new Dictionary<string, BluetoothCommandType>
		{
			{ "Standard", BluetoothCommandType.SendStandardMsg },
			{ "Diagnostic", BluetoothCommandType.SendDiagnosticMsg },
			{ "Truncated", BluetoothCommandType.SendTruncatedMsg },
			{ "Raw", BluetoothCommandType.SendRawMsg },
		};
		private static readonly Dictionary<BluetoothCommandType, byte[]> messageFrames = new Dictionary<BluetoothCommandType, byte[]>
		{
			{ BluetoothCommandType.SendStandardMsg, new byte[] { 0xAA, 0x05, 0x2A, 0x81, 0x4A } },
			{ BluetoothCommandType.SendDiagnosticMsg, new byte[] { 0xAA, 0x05, 0x29, 0x1A, 0x78 } },
			{ BluetoothCommandType.SendTruncatedMsg, new byte[] { 0xAA, 0x05, 0x26, 0xED, 0x80 } },
			{ BluetoothCommandType.SendRawMsg, new byte[] { 0xAA, 0x05, 0x27, 0x64, 0x91 } },
		};

		private geminiConfigToolForm main;
		private bool busy = false;

		public deviceTestingForm(ListViewItem[] esnList, geminiConfigToolForm main)
		{
			this.main = main;
			InitializeComponent();
			listUnits(unitListView, esnList, 3);
			foreach (ListViewItem item in unitListView.Items)
			{
				item.Checked = true;
			}
			foreach (string kind in messageKinds.Keys)
			{
				messageTypeComboBox.Items.Add(kind);
			}
			messageTypeComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Adds a copy of each unit row (an item can belong to one ListView only) with its first kept
		/// cells, and blank cells for the list's remaining columns, which the dialog fills in. The copy
		/// is made from the cells: Mono's Clone leaves the copied cells owned by the original row, so
		/// they would be drawn and redrawn as cells of that row.
		/// </summary>
		internal static void listUnits(ListView list, IEnumerable rows, int kept)
		{
			foreach (ListViewItem row in rows)
			{
				string[] cells = new string[list.Columns.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = i < kept && i < row.SubItems.Count ? row.SubItems[i].Text : "";
				}
				list.Items.Add(new ListViewItem(cells));
			}
		}

		/// <summary>
		/// Sends one frame to a unit, over Bluetooth (by its ESN) or over its cable (by its port), and
		/// waits for the answer. Returns null with the reply (Bluetooth gives none for a message), or
		/// the error text. Blocks: call it off the UI thread.
		/// </summary>
		internal static string sendToUnit(bool bluetooth, string esn, string port, BluetoothCommandType type, byte[] frame, out byte[] reply)
		{
			reply = null;
			if (bluetooth)
			{
				BluetoothCommand bluetoothCommand = BluetoothCommand.getInstance();
				bool sent = false;
				byte[] answer = null;
				string error = null;
				MessageSentEvent onSent = delegate (object sender, MessageSentEventArgs e) { sent = true; answer = e.returnMsg; };
				// A failed scan is followed by a second error; the first one tells the cause.
				ErrorEvent onError = delegate (object sender, BluetoothCommandErrorEventArgs e) { error = error ?? e.errorMsg; };
				bluetoothCommand.messageSentEvent += onSent;
				bluetoothCommand.errorOccurredEvent += onError;
				bluetoothCommand.sendMessage(type, Convert.ToInt32(esn), frame);
				bluetoothCommand.messageSentEvent -= onSent;
				bluetoothCommand.errorOccurredEvent -= onError;
				reply = answer;
				return sent ? null : (error ?? "No answer from the unit");
			}

			byte[] rx = SerialUtil.runSerialCommand(frame, port, 4, 2000, "Running " + type + " Command", false);
			if (rx == null || rx[0] == 0)
			{
				return "No answer from the unit on " + port;
			}
			reply = rx;
			return null;
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			string kind = (string)messageTypeComboBox.SelectedItem;
			BluetoothCommandType type = messageKinds[kind];
			bool bluetooth = main.getBluetoothRadioButton().Checked;
			List<ListViewItem> units = new List<ListViewItem>();
			foreach (ListViewItem item in unitListView.CheckedItems)
			{
				units.Add(item);
				item.SubItems[3].Text = "Sending " + kind + " message...";
			}
			List<string[]> addresses = units.ConvertAll(item => new[] { item.SubItems[0].Text, item.SubItems[2].Text });

			setBusy(true);
			Thread sendThread = new Thread(() =>
			{
				for (int i = 0; i < units.Count; i++)
				{
					byte[] reply;
					string error = sendToUnit(bluetooth, addresses[i][0], addresses[i][1], type, messageFrames[type], out reply);
					string result = error == null ? kind + " message acknowledged" : kind + " message failed: " + error;
					ListViewItem unit = units[i];
					Invoke((Action)(() => unit.SubItems[3].Text = result));
				}
				Invoke((Action)(() => setBusy(false)));
			});
			sendThread.IsBackground = true;
			sendThread.Start();
		}

		private void setBusy(bool value)
		{
			busy = value;
			sendButton.Enabled = !value;
			closeButton.Enabled = !value;
			messageTypeComboBox.Enabled = !value;
		}

		private void deviceTestingForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The worker writes its results into this form until it ends.
			e.Cancel = busy;
		}

		private void InitializeComponent()
		{
			this.unitListView = new System.Windows.Forms.ListView();
			this.messageTypeComboBox = new System.Windows.Forms.ComboBox();
			this.sendButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// unitListView
			// 
			this.unitListView.CheckBoxes = true;
			this.unitListView.Columns.Add("ESN", 90);
			this.unitListView.Columns.Add("FW Version", 80);
			this.unitListView.Columns.Add("COM Port", 90);
			this.unitListView.Columns.Add("Result", 260);
			this.unitListView.FullRowSelect = true;
			this.unitListView.Location = new System.Drawing.Point(12, 12);
			this.unitListView.Name = "unitListView";
			this.unitListView.Size = new System.Drawing.Size(540, 220);
			this.unitListView.View = System.Windows.Forms.View.Details;
			// 
			// messageTypeComboBox
			// 
			this.messageTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.messageTypeComboBox.Location = new System.Drawing.Point(12, 244);
			this.messageTypeComboBox.Name = "messageTypeComboBox";
			this.messageTypeComboBox.Size = new System.Drawing.Size(150, 21);
			// 
			// sendButton
			// 
			this.sendButton.Location = new System.Drawing.Point(172, 242);
			this.sendButton.Name = "sendButton";
			this.sendButton.Size = new System.Drawing.Size(110, 23);
			this.sendButton.Text = "Send Message";
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(477, 242);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "Close";
			// 
			// deviceTestingForm
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(564, 277);
			this.Controls.Add(this.unitListView);
			this.Controls.Add(this.messageTypeComboBox);
			this.Controls.Add(this.sendButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "deviceTestingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Device Testing";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.deviceTestingForm_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView unitListView;
		private System.Windows.Forms.ComboBox messageTypeComboBox;
		private System.Windows.Forms.Button sendButton;
		private System.Windows.Forms.Button closeButton;
	}
}
