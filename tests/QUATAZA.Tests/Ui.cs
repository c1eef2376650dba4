using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUATAZA.Tests
{
    /// <summary>
    /// Runs every window of the tests on one UI thread with its own message loop. A handler that
    /// opens a modal dialog is started with Start; the test then finds the dialog with WaitForForm,
    /// reads it and closes it, all without blocking on the dialog.
    /// </summary>
    public static class Ui
    {
        private static readonly Control marshal;

        static Ui()
        {
            Control control = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            marshal = control;
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)marshal.Invoke(function);
        }

        public static void Run(Action action)
        {
            marshal.Invoke(action);
        }

        public static Task Start(Action action)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            marshal.BeginInvoke((Action)(() =>
            {
                try { action(); done.SetResult(true); }
                catch (Exception ex) { done.SetException(ex); }
            }));
            return done.Task;
        }

        /// <summary>Waits for a shown form of type T (and matching the test, if given).</summary>
        public static T WaitForForm<T>(Func<T, bool> test = null, int timeoutMs = 20000) where T : Form
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                T form = Run(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (test == null || test(f))));
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("No " + typeof(T).Name + " was shown.");
        }

        /// <summary>Calls a method of the target by name, private ones included, on the UI thread.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return Run(() => info.Invoke(target, args));
        }

        /// <summary>Reads a field of the target by name, private ones included.</summary>
        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Clicks the window's control or menu item (its field's name) as a user does, bringing the
        /// control's tab pages to the front first.
        /// </summary>
        public static void Click(Form form, string name)
        {
            Run(() => PerformClick(form, name));
        }

        /// <summary>Starts a click that opens a modal dialog; the test goes on while it is shown.</summary>
        public static Task StartClick(Form form, string name)
        {
            return Start(() => PerformClick(form, name));
        }

        private static void PerformClick(Form form, string name)
        {
            object item = Get<object>(form, name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
                return;
            }
            Control control = (Control)item;
            Reveal(control);
            MethodInfo performClick = control.GetType().GetMethod("PerformClick", Type.EmptyTypes);
            if (performClick != null)
            {
                performClick.Invoke(control, null);
            }
            else
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>Brings the tab pages that hold the control to the front.</summary>
        public static void Reveal(Control control)
        {
            for (Control parent = control; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
        }

        /// <summary>Picks the connection (its radio button's name), clicks Refresh ESNs and waits until the scan is over.</summary>
        public static void RefreshESNs(geminiConfigToolForm form, string connection)
        {
            RadioButton radioButton = Get<RadioButton>(form, connection);
            Run(() => radioButton.Checked = true);
            Click(form, "refreshESNButton");
            DateTime end = DateTime.Now.AddSeconds(120);
            while (!Run(() => radioButton.Enabled) && DateTime.Now < end)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Waits for a handler started with Start, closing each message box (MessageBox.Show) it
        /// opens meanwhile, and returns their titles.
        /// </summary>
        public static string[] Finish(Task handler, int timeoutMs = 120000)
        {
            System.Collections.Generic.List<string> titles = new System.Collections.Generic.List<string>();
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!handler.IsCompleted && DateTime.Now < end)
            {
                Form box = Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"));
                if (box != null)
                {
                    titles.Add(Run(() => box.Text));
                    Run(() => box.Close());
                }
                Thread.Sleep(100);
            }
            handler.Wait(0);
            if (!handler.IsCompleted)
            {
                throw new TimeoutException("The handler did not finish.");
            }
            return titles.ToArray();
        }

        /// <summary>Creates the main window and shows it, as Program.Main does.</summary>
        public static geminiConfigToolForm OpenMainWindow(string fileName = null)
        {
            return Run(() =>
            {
                geminiConfigToolForm form = new geminiConfigToolForm();
                if (fileName != null)
                {
                    form.fileName = fileName;
                }
                form.Show();
                return form;
            });
        }
    }
}
