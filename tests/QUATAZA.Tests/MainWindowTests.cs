/*
 * Checks the main window and one of its helpers. One test checks that the window opens with its
 * four named tab pages and a three-item menu strip. Another checks that StringLogicalComparer
 * orders port names by the value of their embedded numbers, with nulls last. The third checks that
 * a Help menu item hands a product page to the program named in BROWSER while the window stays
 * open. Each test that opens the window disposes it on the UI thread in a finally block.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QUATAZA.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheMainWindowWithItsTabsAndMenus()
        {
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                Assert.True(Ui.Run(() => form.Visible));
                TabControl pages = Ui.Get<TabControl>(form, "mainTabControl");
                Assert.Equal(new[] { "modeOfOperationTabPage", "locationMessagesTabPage", "inputSettingsTabPage", "optionsTabPage" },
                    Ui.Run(() => NamesOf(pages)));
                MenuStrip menu = Ui.Get<MenuStrip>(form, "TalteviaMenuStrip");
                Assert.Equal(3, Ui.Run(() => menu.Items.Count));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }

        /// <summary>
        /// Collects the tab pages' Name values in tab order; it touches the control, so the caller
        /// runs it through Ui.Run.
        /// </summary>
        private static string[] NamesOf(TabControl pages)
        {
            string[] names = new string[pages.TabCount];
            for (int i = 0; i < names.Length; i++) names[i] = pages.TabPages[i].Name;
            return names;
        }

        [Fact]
        public void PortNamesSortInNaturalOrderWithFillersAndNullsLast()
        {
            // Numeric runs compare by value, so COM2 comes before COM10 and ttyUSB2 before
            // ttyUSB10, while "DDDDDD" comes before the longer "DDDDDDD" and the null goes to the
            // end.
            string[] ports = { "DDDDDD", "COM10", null, "/dev/ttyUSB10", "COM2", "/dev/ttyUSB2", "DDDDDDD" };
            Array.Sort(ports, StringLogicalComparer.Default);
            Assert.Equal(new[] { "/dev/ttyUSB2", "/dev/ttyUSB10", "COM2", "COM10", "DDDDDD", "DDDDDDD", null }, ports);
        }

        [Fact]
        public void HelpOpensTheProductPageInTheBrowserAndTheProgramGoesOn()
        {
            // The browser stand-in, as stubs/start.sh hands it to the program.
            Environment.SetEnvironmentVariable("BROWSER", Path.Combine(ConfigurationProfileTests.Checkout(), "stubs", "browser.sh"));
            // The test reads the opened address back from this file, so any file left by an
            // earlier run is deleted first.
            string opened = Path.Combine(Path.GetTempPath(), "quataza-browser.txt");
            File.Delete(opened);
            geminiConfigToolForm form = Ui.OpenMainWindow();
            try
            {
                // Help > FAQ > GallaZo C.
                Ui.Click(form, "gallaZoCToolStripMenuItem");
                for (int i = 0; i < 100 && (!File.Exists(opened) || new FileInfo(opened).Length == 0); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal(new[] { "https://www.vendor.example/en-us/products/asset-management/gallazoc" }, File.ReadAllLines(opened));
                // Opening the browser must not close or hide the main window.
                Assert.True(Ui.Run(() => form.Visible));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
            }
        }
    }
}
