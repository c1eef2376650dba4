/*
 * Drives the main window through its menus, buttons and dialogs to check each profile job end to
 * end, from saving and loading to what a changed file makes the load refuse or announce. Each test
 * opens its own window and disposes it in a finally block. The Edit methods put known values into
 * the form, the string arrays name the controls those edits change, and Values reads them back as
 * text, so one saved state can be compared with a loaded one. Save, StartLoad and NewDefault click
 * a menu item inside a task, answer the modal dialog the click opens, and only then wait for that
 * task, because the click does not return while its dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    /// <summary>
    /// The configuration profile jobs as a user runs them from the main window's menu and buttons:
    /// new default, save, load, open by argument or drop, summary with its save and print, and the
    /// CRC24 and range checks a profile must pass before it reaches the form.
    /// </summary>
    public class ConfigurationProfileTests
    {
        /// <summary>
        /// Order matters here: the .gcfg5 case compares only the first 12 names, which end before
        /// the health check interval.
        /// </summary>
        private static readonly string[] TimesOfDayEdits = {
            "timesOfDayMessageRadioButton", "timeIntervalListBox", "input1ChangeState_EnabledCheckBox", "input1OpensRadioButton",
            "input1SendMessage_ComboBox", "input2Interval_EnabledCheckBox", "inputIntervalHoursNUD", "countInput1CheckBox",
            "input1CountEventsNUD", "replaceBatteryIntervalDaysNUD", "statisticsIntervalDaysNUD", "statisticsIntervalHoursNUD",
            "healthCheckIntervalDaysNUD", "powerOnOffCheckbox", "wettedContactRadioButtonInput1", "hysteresisNUD",
            "bluetoothSensorCheckBox", "checkBoxBeaconingEnabled", "beaconingIntervalNUD", "esnVerify" };

        /// <summary>
        /// These are the controls EditInterval changes, plus the list box that holds its interval
        /// entry.
        /// </summary>
        private static readonly string[] IntervalEdits = {
            "wMotionReportingRadioButton", "timeIntervalListBox", "inMotionIntervalHoursNUD", "inMotionIntervalMinsNUD",
            "input2ChangeState_EnabledCheckBox", "input2ClosesRadioButton", "accumulateInput1CheckBox", "input1AccumHoursNUD",
            "healthCheckIntervalHoursNUD", "wettedContactRadioButtonInput2" };

        /// <summary>
        /// The distance unit and value are left out because after a load they show metres, not the
        /// yards entered, and the load test checks them on their own.
        /// </summary>
        private static readonly string[] ChangeOfLocationEdits = {
            "changeOfLocationModeRadioButton", "intervalInsideCOLHoursNUD", "intervalOutsideCOLInMotionMinsNUD",
            "COLDeterminationIntervalHoursNUD", "input2ChangeState_EnabledCheckBox", "accumulateInput2CheckBox",
            "input2AccumHoursNUD", "replaceBatteryIntervalDaysNUD", "statisticsIntervalCheckBox",
            "bluetoothSensorCheckBox", "checkBoxBeaconingEnabled", "beaconingIntervalNUD", "esnVerify" };

        [Fact]
        public void NewDefaultConfigurationPutsTheDefaultsBack()
        {
            // The defaults are read from an untouched window, and that window is disposed before
            // the edited one opens.
            geminiConfigToolForm fresh = Ui.OpenMainWindow();
            Dictionary<string, string> defaults = Values(fresh, new[] { "trackingModeRadioButton", "woMotionReportingRadioButton", "timeIntervalListBox",
                "input2ChangeState_EnabledCheckBox", "accumulateInput2CheckBox", "input2AccumHoursNUD", "replaceBatteryIntervalDaysNUD", "statisticsIntervalCheckBox" });
            Ui.Run(() => fresh.Dispose());
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // Only the keys of defaults are compared after New Default, so the check covers
                // exactly the controls read from the fresh window.
                EditChangeOfLocation(form);
                NewDefault(form);
                Assert.Equal(defaults, Values(form, defaults.Keys));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void SaveWritesThe128ByteProfileWithItsCrc24()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                EditInterval(form);
                string path = Save(form);
                byte[] profile = File.ReadAllBytes(path);
                // 128 bytes are 125 of data and 3 of CRC24, and byte 0 holds the 0xAC the CRC
                // tests also use.
                Assert.Equal(128, profile.Length);
                Assert.Equal(0xAC, profile[0]);
                Assert.True(CRCFunctions.Check24CRC(profile, 128));
                // Interval 1 (bytes 13-14) holds 2 d 3 h, the in-motion interval (37-38) 4 h 20 min.
                Assert.Equal(2 * 1440 + 3 * 60, (profile[13] << 8) + profile[14]);
                // Worked out: 2 × 1440 + 3 × 60 = 3060 minutes, stored as 0x0B 0xF4; 4 × 60 + 20 =
                // 260, stored as 0x01 0x04.
                Assert.Equal(4 * 60 + 20, (profile[37] << 8) + profile[38]);
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        /// <summary>
        /// The argument takes both profile types a drop takes. A .gcfg5 profile (the first 110
        /// bytes with their own CRC24) holds no health check or later options, so only the edits
        /// before them are compared.
        /// </summary>
        [Theory]
        [InlineData(".gcfg6", 20)]
        [InlineData(".gcfg5", 12)]
        public void ProfileGivenAsTheArgumentShowsTheSavedValues(string extension, int compared)
        {
            Dictionary<string, string> saved;
            // The edited window is saved and disposed before the window under test opens, so the
            // two windows share no state.
            string path = SaveEdited(EditTimesOfDay, TimesOfDayEdits, out saved);
            if (extension == ".gcfg5")
            {
                // The 113 bytes are 110 of data and 3 for a new CRC24. The CRC must be recomputed
                // because the saved one covered 125 bytes.
                byte[] profile = File.ReadAllBytes(path).Take(113).ToArray();
                uint crc = CRCFunctions.CalcCRC24(profile, 110);
                profile[110] = (byte)crc;
                profile[111] = (byte)(crc >> 8);
                profile[112] = (byte)(crc >> 16);
                // path is reassigned inside the call, so the window below opens the .gcfg5 copy
                // and not the .gcfg6 file.
                File.WriteAllBytes(path = Path.ChangeExtension(path, extension), profile);
            }
            // again is set inside the lambda, so the window opened by the task is still reachable
            // for the checks and the dispose.
            geminiConfigToolForm again = null;
            Assert.Empty(Ui.Finish(Ui.Start(() => again = Ui.OpenMainWindow(path))));
            try
            {
                // Take relies on the order of TimesOfDayEdits: 12 stops before the health check
                // interval and every later option.
                string[] edits = TimesOfDayEdits.Take(compared).ToArray();
                Assert.Equal(saved.Where(p => edits.Contains(p.Key)), Values(again, edits));
            }
            finally
            {
                Ui.Run(() => again.Dispose());
            }
        }

        [Fact]
        public void LoadConfigurationReadsTheProfileBackWithTheRangeInMetres()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // With the log's folder gone the log line is reported, not thrown at the job.
                Directory.Delete("C:/Taltevia/Files", true);
                EditChangeOfLocation(form);
                Dictionary<string, string> saved = Values(form, ChangeOfLocationEdits);
                string path = Save(form);
                // The save reports the missing folder in a box titled Error 37, and that box is
                // closed before the next job.
                Ui.Run(() => Application.OpenForms.OfType<myMessageBox>().First(f => f.Text == "Error 37").Close());
                NewDefault(form);
                // The profile is loaded into a window reset by New Default, so matching values can
                // only come from the file.
                Load(form, path);
                // The distance is checked on its own below: 500 yards × 0.9144 = 457.2 metres,
                // shown as 457.
                Assert.Equal(saved, Values(form, ChangeOfLocationEdits));
                // 500 yards come back as the 457 metres the profile holds.
                Assert.Equal(new[] { "meters", "457" }, Ui.Run(() => new[] {
                    Ui.Get<ComboBox>(form, "insideSquareDistanceComboBox").Text, Ui.Get<NumericUpDown>(form, "insideSquareDistanceNUD").Value.ToString() }));

                // An empty file chosen next is refused, not taken for the profile loaded before.
                File.WriteAllBytes(path, new byte[0]);
                Assert.Equal(new[] { "Error" }, Ui.Finish(StartLoad(form, path)));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void ProfileDroppedOnTheWindowIsLoaded()
        {
            Dictionary<string, string> saved;
            string path = SaveEdited(EditInterval, IntervalEdits, out saved);
            geminiConfigToolForm other = Ui.OpenMainWindow();
            try
            {
                // OnDragDrop is protected on Control, so it is reached through reflection. The
                // DataObject carries the path under FileDrop with no key state, point (0, 0), all
                // effects allowed and Move chosen.
                Task dropped = Ui.Start(() => typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(other, new object[] {
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move) }));
                // Wait returns false after 20 seconds, so a drop that never finishes fails here
                // instead of hanging the run.
                Assert.True(dropped.Wait(20000));
                Assert.Equal(saved, Values(other, IntervalEdits));
            }
            finally
            {
                Ui.Run(() => other.Dispose());
            }
        }

        [Fact]
        public void SummaryShowsTheValuesSavesRtfAndPrintsAPdfPage()
        {
            // The printer is there before the summary's print document asks for the default one.
            Assert.Equal(0, Run("sh", Path.Combine(Checkout(), "stubs", "printer.sh")));
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                EditTimesOfDay(form);
                Task shown = Ui.Start(() => Ui.Get<Button>(form, "viewConfigSummaryButton").PerformClick());
                // The summary is a separate form found among the open forms while the button's
                // click is still running.
                Form summary = Ui.WaitForForm<Form>(f => f is displayParametersForm);
                RichTextBox box = Ui.Get<RichTextBox>(summary, "parametersDisplayRichTextBox");
                string text = Ui.Run(() => box.Text);
                // The headings keep their bold face once the box is on screen.
                Assert.True(Ui.Run(() => { box.Select(text.IndexOf("Hysteresis:"), 11); return box.SelectionFont.Bold; }));
                // These two lines come from the 08:30 and 17:15 entries EditTimesOfDay adds, each
                // ending its own line.
                Assert.Contains("08:30 Local Time, Location\n", text);
                Assert.Contains("17:15 Local Time, Location\n", text);
                Assert.Contains("Report on Open Transitions Without GPS", text);
                // The 3 days come from replaceBatteryIntervalDaysNUD in EditTimesOfDay, and the
                // hours and minutes it doesn't set show as 0.
                Assert.Contains("Replace Battery Message Interval:\n   3 day(s), 0 hour(s), 0 min(s)", text);
                Assert.Contains("Input 1 Type: Wetted Voltage", text);

                string rtf = Temp(".rtf");
                Task saving = Ui.Start(() => Item(summary, "saveTextToFileToolStripMenuItem").PerformClick());
                Form saveAs = Ui.WaitForForm<Form>(f => f.Text == "Save Configuration as Rich Text File");
                Ui.Run(() =>
                {
                    // The file name box is taken as the first editable ComboBox whose type is
                    // exactly ComboBox, so subclasses in the dialog are skipped.
                    Descendants(saveAs).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = rtf;
                    ((Button)saveAs.AcceptButton).PerformClick();
                });
                Assert.True(saving.Wait(20000));
                Assert.Contains("Report on Open Transitions Without GPS", File.ReadAllText(rtf));

                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                // The PDF files already there are listed first, so only a file made by this print
                // counts.
                string[] before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf") : new string[0];
                Task printing = Ui.Start(() => Item(summary, "printParametersToolStripMenuItem").PerformClick());
                Form print = Ui.WaitForForm<Form>(f => f.Text == "Print");
                Ui.Run(() => ((Button)print.AcceptButton).PerformClick());
                Assert.True(printing.Wait(30000));
                string pdf = null;
                // The folder is polled 300 times 100 ms apart, up to 30 seconds, until a new PDF
                // appears.
                for (int i = 0; i < 300 && pdf == null; i++, Thread.Sleep(100))
                {
                    pdf = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Except(before).FirstOrDefault() : null;
                }
                Assert.NotNull(pdf);
                Thread.Sleep(500);
                string content = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
                Assert.StartsWith("%PDF", content);
                // The pattern matches a page object but not the /Pages tree node, so Single
                // asserts that the summary prints on exactly one page.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(content, @"/Type\s*/Page[^s]"));

                // Closing the summary lets the view button's click return, which the wait below
                // needs.
                Ui.Run(() => summary.Close());
                Assert.True(shown.Wait(20000));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        /// <summary>
        /// A profile is refused when one byte no longer matches its CRC24, or, with a correct CRC,
        /// when a block breaks its range rules; a range or motion distance of 50-99 metres is loaded
        /// as 100 metres with a notice. Each case changes bytes of a saved default profile.
        /// </summary>
        [Theory]
        [InlineData(new[] { 20, 0x01 }, false, "Configuration file has been incorrectly modified")]
        [InlineData(new[] { 3, 10 }, true, "Configuration file\nhas invalid parameters")]            // minimum interval under 24
        [InlineData(new[] { 38, 3 }, true, "Configuration file\nhas invalid parameters")]            // in-motion interval of 3 min
        [InlineData(new[] { 50, 40 }, true, "Configuration file\nhas invalid parameters")]           // motion distance under 50 m
        [InlineData(new[] { 80, 5 }, true, "Configuration file\nhas invalid parameters")]            // accumulate message every 5 min
        [InlineData(new[] { 88, 0 }, true, "Configuration file\nhas invalid parameters")]            // one-axis threshold 0.8
        [InlineData(new[] { 104, 2 }, true, "Configuration file\nhas invalid parameters")]           // speed and heading flag 2
        [InlineData(new[] { 50, 60 }, true, "Motion Distance of < 100 meters is no longer valid")]
        [InlineData(new[] { 47, 0x31, 64, 0x11, 52, 60 }, true, "Change of Location Range of < 100 meters is no longer valid")]
        public void LoadRefusesOrNoticesWhatTheProfileChecksFind(int[] changes, bool crcMatches, string message)
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                string path = Save(form);
                byte[] profile = File.ReadAllBytes(path);
                // changes holds offset and value pairs. The last case, for example, writes three
                // bytes: offsets 47, 64 and 52.
                for (int i = 0; i < changes.Length; i += 2)
                {
                    // In the first case, 20 with 0x01 and crcMatches false flips bit 0 of byte 20
                    // and leaves the CRC alone, so the CRC check must refuse the file. The other
                    // cases write the value itself.
                    profile[changes[i]] = (byte)(crcMatches ? changes[i + 1] : profile[changes[i]] ^ changes[i + 1]);
                }
                if (crcMatches)
                {
                    // The CRC is recomputed over the 125 data bytes, so only the range rules can
                    // refuse these profiles.
                    uint crc = CRCFunctions.CalcCRC24(profile, 125);
                    profile[125] = (byte)crc;
                    profile[126] = (byte)(crc >> 8);
                    profile[127] = (byte)(crc >> 16);
                }
                File.WriteAllBytes(path, profile);

                // The Open dialog is cancelled once first, and that click must end within 20
                // seconds before the real load starts.
                Task cancelled = Ui.Start(() => Item(form, "loadConfigurationToolStripMenuItem").PerformClick());
                Form open = Ui.WaitForForm<Form>(f => f.Text == "Open");
                Ui.Run(() => ((Button)open.CancelButton).PerformClick());
                Assert.True(cancelled.Wait(20000));
                Task loading = StartLoad(form, path);
                // The box is found by its type name, and its text is read from its msgbox_text
                // field.
                Form box = Ui.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm");
                string shown = Ui.Run(() => Ui.Get<string>(box, "msgbox_text"));
                // Setting DialogResult closes the modal box, which lets the load's click return.
                Ui.Run(() => box.DialogResult = DialogResult.OK);
                Assert.True(loading.Wait(20000));
                Assert.StartsWith(message, shown);

                // Neither load leaves the validation warnings muted: an inside-area interval of 0
                // days falls under the 1-hour position check.
                Func<int> warnings = () => Ui.Run(() => Application.OpenForms.OfType<myMessageBox>().Count(f => f.Visible
                    && f.myMessageBoxLabel.Text.StartsWith("It is invalid to have the Position Check Interval larger")));
                // Warnings left open from earlier are counted first, so only the one caused by the
                // edits below is checked.
                int before = warnings();
                NewDefault(form);
                Ui.Click(form, "changeOfLocationModeRadioButton");
                Set(form, "intervalInsideCOLDaysNUD", 0);
                Assert.Equal(before + 1, warnings());
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        /// <summary>
        /// The interval fields keep their rules through the corrections the handlers write: the
        /// steps click a control (a bare name) or set a field (name=value), then each named field,
        /// or minute total, shows its value.
        /// </summary>
        [Theory]
        [InlineData("wMotionReportingRadioButton input1Interval_EnabledCheckBox inputIntervalHoursNUD=1 inputIntervalMinsNUD=40",
            "inputIntervalHoursNUD=0 inputIntervalMinsNUD=10")]                                  // second undesired state edit clamped too
        [InlineData("wMotionReportingRadioButton daysNUD=2 inMotionIntervalDaysNUD=1",
            "last_Regular_In_Motion_time_in_minutes=1440 last_Regular_At_Rest_time_in_minutes=3600")] // 24-hour days
        [InlineData("wMotionReportingRadioButton clearButton inMotionIntervalDaysNUD=2 daysNUD=1 hoursNUD=2 addButton inMotionIntervalDaysNUD=0",
            "inMotionIntervalHoursNUD=0 inMotionIntervalMinsNUD=5")]                             // clamped to 1 day, rules kept
        [InlineData("changeOfLocationModeRadioButton intervalOutsideCOLAtRestDaysNUD=2 intervalOutsideCOLInMotionDaysNUD=1 intervalOutsideCOLAtRestDaysNUD=0",
            "intervalOutsideCOLInMotionDaysNUD=0 intervalOutsideCOLInMotionHoursNUD=0 intervalOutsideCOLInMotionMinsNUD=34")]   // under at-rest 35
        [InlineData("changeOfLocationModeRadioButton intervalInsideCOLDaysNUD=0 intervalInsideCOLHoursNUD=12 intervalOutsideCOLInMotionDaysNUD=1",
            "intervalOutsideCOLInMotionDaysNUD=0 intervalOutsideCOLInMotionHoursNUD=12 intervalOutsideCOLInMotionMinsNUD=35")]  // the inside interval
        public void IntervalCorrectionsKeepEachFieldWithinItsRules(string steps, string shown)
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // Each step is split on '='. For example, "inputIntervalHoursNUD=1" sets that
                // field to 1, and "clearButton" gives one part, which is clicked.
                foreach (string[] step in steps.Split(' ').Select(s => s.Split('=')))
                {
                    if (step.Length == 1) Ui.Click(form, step[0]);
                    else Set(form, step[0], decimal.Parse(step[1]));
                }
                // The expected string is rebuilt from the live values in the same name order, so a
                // mismatch shows each field's actual value. A field that isn't a NumericUpDown is
                // unboxed, which works only when it holds a decimal.
                Assert.Equal(shown, string.Join(" ", shown.Split(' ').Select(s => s.Split('=')[0]).Select(name => name + "=" +
                    Ui.Run(() => { object field = Ui.Get<object>(form, name); return (field as NumericUpDown)?.Value ?? (decimal)field; }))));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        private static void EditTimesOfDay(geminiConfigToolForm form)
        {
            // The two time-of-day entries, 08:30 and 17:15, are each set in the hour and minute
            // boxes before addButton adds them to the list.
            Ui.Click(form, "timesOfDayMessageRadioButton");
            Set(form, "hoursNUD", 8);
            Set(form, "minsNUD", 30);
            Ui.Click(form, "addButton");
            Set(form, "hoursNUD", 17);
            Set(form, "minsNUD", 15);
            Ui.Click(form, "addButton");
            Ui.Click(form, "input1ChangeState_EnabledCheckBox");
            Ui.Click(form, "input1OpensRadioButton");
            // Index 1 of the send-message list is chosen; Values compares the text it shows.
            Ui.Run(() => Ui.Get<ComboBox>(form, "input1SendMessage_ComboBox").SelectedIndex = 1);
            Ui.Click(form, "input2Interval_EnabledCheckBox");
            Set(form, "inputIntervalHoursNUD", 2);
            Ui.Click(form, "countInput1CheckBox");
            Set(form, "input1CountEventsNUD", 7);
            Set(form, "replaceBatteryIntervalDaysNUD", 3);
            Set(form, "statisticsIntervalDaysNUD", 2);
            Set(form, "statisticsIntervalHoursNUD", 5);
            Set(form, "healthCheckIntervalDaysNUD", 10);
            Ui.Click(form, "powerOnOffCheckbox");
            Ui.Click(form, "wettedContactRadioButtonInput1");
            Set(form, "hysteresisNUD", 7);
            Ui.Click(form, "bluetoothSensorCheckBox");
            Ui.Click(form, "checkBoxBeaconingEnabled");
            Set(form, "beaconingIntervalNUD", 90);
            Ui.Click(form, "esnVerify");
        }

        private static void EditInterval(geminiConfigToolForm form)
        {
            // clearButton empties the interval list, so the saved profile holds only the 2 d 3 h
            // entry added next.
            Ui.Click(form, "wMotionReportingRadioButton");
            Ui.Click(form, "clearButton");
            Set(form, "daysNUD", 2);
            Set(form, "hoursNUD", 3);
            Ui.Click(form, "addButton");
            Set(form, "inMotionIntervalHoursNUD", 4);
            Set(form, "inMotionIntervalMinsNUD", 20);
            Ui.Click(form, "input2ChangeState_EnabledCheckBox");
            Ui.Click(form, "input2ClosesRadioButton");
            Ui.Click(form, "accumulateInput1CheckBox");
            Set(form, "input1AccumHoursNUD", 5);
            Set(form, "healthCheckIntervalHoursNUD", 6);
            Ui.Click(form, "wettedContactRadioButtonInput2");
        }

        private static void EditChangeOfLocation(geminiConfigToolForm form)
        {
            Ui.Click(form, "changeOfLocationModeRadioButton");
            // Yards is chosen before the distance is set, so the 500 is entered in yards; the load
            // test expects it back as 457 metres.
            Ui.Run(() => Ui.Get<ComboBox>(form, "insideSquareDistanceComboBox").SelectedItem = "yards");
            Set(form, "insideSquareDistanceNUD", 500);
            Set(form, "intervalInsideCOLHoursNUD", 6);
            Set(form, "intervalOutsideCOLInMotionMinsNUD", 45);
            Set(form, "COLDeterminationIntervalHoursNUD", 2);
            Ui.Click(form, "input2ChangeState_EnabledCheckBox");
            Ui.Click(form, "accumulateInput2CheckBox");
            Set(form, "input2AccumHoursNUD", 4);
            Set(form, "replaceBatteryIntervalDaysNUD", 5);
            Ui.Click(form, "statisticsIntervalCheckBox");
            Ui.Click(form, "bluetoothSensorCheckBox");
            Ui.Click(form, "checkBoxBeaconingEnabled");
            Set(form, "beaconingIntervalNUD", 90);
            Ui.Click(form, "esnVerify");
        }

        private static void Set(geminiConfigToolForm form, string name, decimal value)
        {
            Ui.Run(() =>
            {
                // The control is found by name and set on the form's thread, so its value-changed
                // handlers run as they do for a user's edit.
                NumericUpDown box = Ui.Get<NumericUpDown>(form, name);
                Ui.Reveal(box);
                box.Value = value;
            });
        }

        /// <summary>What each named control shows.</summary>
        private static Dictionary<string, string> Values(geminiConfigToolForm form, IEnumerable<string> names)
        {
            // Distinct avoids the ArgumentException ToDictionary throws on a duplicate key. List
            // boxes are read as their items joined by '|', and other controls as their Text.
            return Ui.Run(() => names.Distinct().ToDictionary(name => name, name =>
            {
                object control = Ui.Get<object>(form, name);
                if (control is NumericUpDown) return ((NumericUpDown)control).Value.ToString();
                if (control is CheckBox) return ((CheckBox)control).Checked.ToString();
                if (control is RadioButton) return ((RadioButton)control).Checked.ToString();
                if (control is ListBox) return string.Join("|", ((ListBox)control).Items.Cast<object>());
                return ((Control)control).Text;
            }));
        }

        /// <summary>Edits a new window, notes what the edited controls show, saves and closes it.</summary>
        private static string SaveEdited(Action<geminiConfigToolForm> edit, string[] edited, out Dictionary<string, string> shown)
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                edit(form);
                // The values are read before the save, so they show what the form held when the
                // file was written.
                shown = Values(form, edited);
                return Save(form);
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        private static string Save(geminiConfigToolForm form)
        {
            // A new temporary .gcfg6 name is given to the dialog before the click, so accepting
            // Save As writes the profile there.
            string path = Temp(".gcfg6");
            SaveFileDialog dialog = Ui.Get<SaveFileDialog>(form, "geminiSaveFileDialog");
            Ui.Run(() => dialog.FileName = path);
            Task saving = Ui.Start(() => Item(form, "saveConfigurationToolStripMenuItem").PerformClick());
            Form saveAs = Ui.WaitForForm<Form>(f => f.Text == "Save As");
            Ui.Run(() => ((Button)saveAs.AcceptButton).PerformClick());
            Assert.True(saving.Wait(20000));
            return path;
        }

        private static void Load(geminiConfigToolForm form, string path)
        {
            Assert.True(StartLoad(form, path).Wait(20000));
        }

        /// <summary>File > Load Configuration, choosing the file in its dialog.</summary>
        private static Task StartLoad(geminiConfigToolForm form, string path)
        {
            // The file name is put in the dialog before the click, so accepting Open loads that
            // file.
            OpenFileDialog dialog = Ui.Get<OpenFileDialog>(form, "geminiLoadFileDialog");
            Ui.Run(() => dialog.FileName = path);
            Task loading = Ui.Start(() => Item(form, "loadConfigurationToolStripMenuItem").PerformClick());
            Form open = Ui.WaitForForm<Form>(f => f.Text == "Open");
            Ui.Run(() => ((Button)open.AcceptButton).PerformClick());
            // The task is returned before it ends, so a caller can answer a message box the load
            // shows before waiting on it.
            return loading;
        }

        private static void NewDefault(geminiConfigToolForm form)
        {
            Task reset = Ui.Start(() => Item(form, "newDefaultConfigurationToolStripMenuItem").PerformClick());
            // The window asks for confirmation first, and the reset happens only once that form's
            // accept button is clicked.
            newDefaultConfigForm question = Ui.WaitForForm<newDefaultConfigForm>();
            Ui.Run(() => ((Button)question.AcceptButton).PerformClick());
            Assert.True(reset.Wait(20000));
        }

        private static ToolStripMenuItem Item(Form form, string name)
        {
            return Ui.Get<ToolStripMenuItem>(form, name);
        }

        /// <summary>
        /// The walk is depth first, each control coming before its own children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static string Temp(string extension)
        {
            // The "N" format gives 32 hex digits with no hyphens, so each name is new; no file is
            // created here.
            return Path.Combine(Path.GetTempPath(), "quataza-" + Guid.NewGuid().ToString("N") + extension);
        }

        internal static string Checkout()
        {
            // The walk starts at the test binaries and climbs one folder at a time until it finds
            // stubs/printer.sh. If it never finds the script, it reaches the root, where
            // GetDirectoryName returns null and Path.Combine throws.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "printer.sh")))
            {
                // The trailing '/' is trimmed because GetDirectoryName of a path ending in a
                // separator returns the same folder.
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return folder;
        }

        private static int Run(string program, string arguments)
        {
            // With UseShellExecute false the program is started directly. The using block disposes
            // the process after its exit code is read.
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
