/*
 * Lets the tests drive Form1 without a user. Controls are found by name, clicks go through their
 * tab page, and WaitFor pumps the message loop until a condition holds, so work posted back to the
 * form can finish. Parallel test runs are disabled for the assembly because every test shares the
 * same files, registry keys and the process-wide OpenForms list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImplementationS.Tests
{
    // Form1 as Program starts it, shown, with the WinForms synchronization context on the test's thread.
    // Message boxes are modal: a WinForms timer ticks inside their loop, records their text and closes them.
    internal sealed class Ui : IDisposable
    {
        public readonly Form1 Form;
        public readonly List<string> Boxes = new();
        private readonly System.Windows.Forms.Timer boxCloser = new() { Interval = 50 };

        public Ui()
        {
            // Set before the form is created so that continuations posted to this context run when
            // this thread pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            boxCloser.Tick += (s, e) =>
            {
                // ToList copies the matches before any box is closed, since closing changes
                // OpenForms; the type and field names are the private ones of the WinForms
                // implementation in use.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            boxCloser.Start();
            Form = new Form1();
            Form.Show();
            // Lets the form finish its start-up messages before the tests read its controls.
            Application.DoEvents();
        }

        /// <summary>
        /// Single throws when no control, or more than one, has the name.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public string Status => Get<Label>("label3").Text;

        public void Pick(string version)
        {
            ComboBox list = Get<ComboBox>("version");
            // For a version that is not listed, IndexOf returns -1, which clears the selection.
            list.SelectedIndex = list.Items.IndexOf(version);
        }

        // as a user does: open the button's tab, then click it
        public void Click(string button)
        {
            Button b = Get<Button>(button);
            // The cast requires the button to sit directly on a tab page.
            Get<TabControl>("tabControl1").SelectedTab = (TabPage)b.Parent;
            b.PerformClick();
        }

        public void WaitFor(Func<bool> done)
        {
            // The wait gives up after five minutes, and the exception carries the current status
            // and any box texts for diagnosis.
            DateTime bound = DateTime.UtcNow.AddMinutes(5);
            while (!done())
            {
                if (DateTime.UtcNow > bound) throw new TimeoutException("label3: " + Status + "; boxes: " + string.Join(" | ", Boxes));
                Application.DoEvents();
                // Sleeping between passes keeps the loop from spinning the processor at full load.
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            // The timer is disposed first so that it stops ticking before the form goes.
            boxCloser.Dispose();
            Form.Dispose();
        }

        // the key and paths as Form1 uses them; stubs/run.sh lays the paths out in the run folder
        public const string NetKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        public const string FrontDir = @"C:\Program Files\iiko\iikoRMS\Front.Net";
        public static readonly string AtolDir = Path.Combine(FrontDir + @"\Plugins", "Plugin.Front.AtolFiscalRegister");
        public static readonly string Config = Path.Combine(Environment.ExpandEnvironmentVariables(@"%appdata%\iiko\CashServer"), "config.xml");

        /// <summary>
        /// Directories are removed with their contents, and paths that do not exist are skipped.
        /// </summary>
        public static void Delete(params string[] paths)
        {
            foreach (string path in paths)
            {
                if (Directory.Exists(path)) Directory.Delete(path, true);
                else if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
