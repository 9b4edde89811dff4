/*
 * Test harness that runs the real Form1 in the test process. The constructor resets
 * Global_Variables, moves the working directory to a fresh temporary folder and writes the panel
 * list; Start shows the window. Dispose detaches the window's handlers, disposes it and restores
 * the directory. Get and Call reach private members by reflection. Modal answers dialogs from a
 * Windows Forms timer while Pump keeps messages moving. As the globals and the directory are
 * process-wide, the attribute below runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaroBex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaroBex.Tests
{
    /// <summary>
    /// A real Form1 started in a temporary working folder, with Global_Variables reset.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        /// <summary>
        /// Instance and static members of any visibility, so one set finds private controls and the
        /// static timer.
        /// </summary>
        public const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public readonly string Folder;
        public Form1 Form;
        readonly string old_folder;

        /// <summary>Each panel is "company,facility,department,name,loops,address,port,slave,group,type".</summary>
        public TestApp(params string[] panels)
        {
            ResetGlobals();
            Folder = Path.Combine(Path.GetTempPath(), "quarobex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            old_folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Folder;
            if (panels.Length > 0)
            {
                // The list goes to a fixed absolute path, not into Folder, so tests share it; with
                // no panels an earlier file stays. Rows get 1-based numbers, the first becoming
                // "1,Acme,...".
                File.WriteAllLines(@"c:\iTRACE\setup.txt", new[] { "Company , Facility, Department, System Name, Number of loops, IP address, Port Number, Slave ID" }
                    .Concat(panels.Select((p, i) => (i + 1) + "," + p)));
            }
        }

        /// <summary>Creates and shows Form1 as Program does (Load runs).</summary>
        public Form1 Start()
        {
            Form = new Form1();
            Form.Show();
            // Show raises Load; DoEvents handles what showing queued.
            Application.DoEvents();
            return Form;
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, All).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps reflection's wrapper so tests can assert the method's own exception.
                throw e.InnerException;
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, All).GetValue(Form);
        }

        /// <summary>One monitoring pass, as the background worker runs it.</summary>
        public void Pass()
        {
            // Runs the worker's method directly on the calling thread, then pumps so its posted UI
            // updates are handled.
            Call("BackgroundProcessLogicMethod", null, 0);
            Pump(50);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Pumps at least once even for 0 ms.
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs trigger while every modal form that opens is handed to on_form (on the UI thread);
        /// message boxes are recorded as "caption: text" and answered with answer.
        /// </summary>
        public static List<string> Modal(Action trigger, DialogResult answer = DialogResult.OK, Action<Form> on_form = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // This timer ticks on the UI thread, also inside the nested loop of ShowDialog or a
            // message box, so it reaches dialogs while trigger is blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied first because closing forms changes OpenForms mid-loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || f.IsDisposed || handled.Contains(f)) continue;
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    // A msgbox_text field marks a message box; setting DialogResult closes a modal
                    // form, and every box in one call gets the same answer.
                    if (text != null)
                    {
                        seen.Add(f.Text + ": " + text.GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (on_form != null)
                    {
                        on_form(f);
                    }
                    else
                    {
                        // Other dialogs are cancelled so trigger cannot hang on them.
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            try { trigger(); Pump(50); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Runs during and returns the first error that a pass of the window's background worker ended with, or null.</summary>
        public Exception WorkerError(Action during)
        {
            var worker = Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1");
            Exception seen = null;
            // Keeps only the first non-null error; finally removes the handler.
            System.ComponentModel.RunWorkerCompletedEventHandler done = (s, e) => seen = seen ?? e.Error;
            worker.RunWorkerCompleted += done;
            try { during(); }
            finally { worker.RunWorkerCompleted -= done; }
            return seen;
        }

        public static void ResetGlobals()
        {
            // Arrays are cleared in place at their length, strings emptied, other types given a
            // new default instance.
            foreach (FieldInfo f in typeof(Global_Variables).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (f.FieldType.IsArray)
                    Array.Clear((Array)f.GetValue(null), 0, ((Array)f.GetValue(null)).Length);
                else if (f.FieldType == typeof(string))
                    f.SetValue(null, "");
                else
                    f.SetValue(null, Activator.CreateInstance(f.FieldType));
            }
            Global_Variables.panel_visible = true;
            // These counters live on Form1, outside Global_Variables.
            Array.Clear(Form1.comm_fail_counter, 0, Form1.comm_fail_counter.Length);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                // myTimer is static and outlives the form, so its handler is removed; delegates
                // compare by target and method, so the rebuilt ones remove the subscribed ones.
                var timer = (Timer)typeof(Form1).GetField("myTimer", All).GetValue(null);
                timer.Tick -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Form, "TimerEventProcessor");
                Form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), Form, "Form1_FormClosing");
                Form.Dispose();
                // Lets the disposed window leave the screen.
                Pump(300);
            }
            // Restored first, as Windows will not delete a process's current directory; an
            // IOException from a file in use is ignored.
            Environment.CurrentDirectory = old_folder;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
