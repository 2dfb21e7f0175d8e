using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, closes every message box it sees (keeping its text) and
    /// hands other dialogs to OnDialog. The stand-in from stubs/ is reached through the default proxy.
    /// </summary>
    static class Ui
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string StubData = Environment.GetEnvironmentVariable("STUB_DATA") ?? "/tmp/ip-stub";
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Called on each tick for each open dialog until it returns true.</summary>
        public static Func<Form, bool> OnDialog;
        static readonly HashSet<Form> done = new HashSet<Form>();
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUB_PORT") ?? "8642"));
            Directory.CreateDirectory(StubData);
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += Tick;
                timer.Start();
                foreach (Action action in queue.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (done.Contains(form) || !form.Visible) continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Any).GetValue(form));
                    done.Add(form);
                    form.Close();
                }
                else if (OnDialog != null && OnDialog(form))
                    done.Add(form);
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }

        /// <summary>Runs the body on the UI thread and rethrows what it threw.</summary>
        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim finished = new ManualResetEventSlim();
            queue.Add(() =>
            {
                // lets forms closed by the previous test finish closing, so they take no new dialog with them
                WaitFor(() => false, 300);
                Messages.Clear();
                OnDialog = null;
                try { body(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex is TargetInvocationException ? ex.InnerException : ex); }
                finally { finished.Set(); }
            });
            finished.Wait();
            if (error != null) error.Throw();
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Creates the main window as Program.Main does.</summary>
        public static FrmMain MainWindow()
        {
            AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
            Program.MainApp = new FrmMain();
            return Program.MainApp;
        }

        public static T Get<T>(this object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(this object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        /// <summary>Fills the named text boxes of a form.</summary>
        public static void Type(this Form form, params string[] nameValuePairs)
        {
            for (int i = 0; i < nameValuePairs.Length; i += 2)
                form.Get<TextBox>(nameValuePairs[i]).Text = nameValuePairs[i + 1];
        }

        public static void Fire(this object target, string handler)
        {
            target.Call(handler, null, EventArgs.Empty);
        }
    }
}
