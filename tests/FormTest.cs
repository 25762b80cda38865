using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenLog.Tests
{
    /// <summary>
    /// Shows the program's main window for a test, drives it through its own controls,
    /// and removes the SCREEN folder it wrote to afterwards.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new test-class instance for every test, so each test gets a fresh main
        /// window.
        /// </summary>
        protected readonly frmMain form = new frmMain();

        /// <summary>The folder the program saves into: SCREEN beside the running exe.</summary>
        protected static readonly string ScreenFolder = Path.Combine(Application.StartupPath, "SCREEN");

        protected FormTest()
        {
            // Pumping after Show lets the window's startup messages run before a test reads its
            // labels.
            form.Show();
            Pump(300);
        }

        public void Dispose()
        {
            // Application.OpenForms is process-wide, so any window a test opened would survive
            // into the next test unless closed here, before the main form.
            foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
            {
                other.Close();
            }
            form.Close();
            form.Dispose();
            // Processes the pending close messages before the folder is removed.
            Application.DoEvents();
            if (Directory.Exists(ScreenFolder))
            {
                // Recursive delete so the next test starts with no captures; Captures counts every
                // file in the folder.
                Directory.Delete(ScreenFolder, true);
            }
        }

        protected Control Find(string name)
        {
            // Searches only the form's direct children and yields null for an unknown name.
            return form.Controls[name];
        }

        /// <summary>The region label's text for the whole primary screen.</summary>
        protected static string FullScreen()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            return string.Format("X:0  Y:0  W:{0}  H:{1}", bounds.Width, bounds.Height);
        }

        /// <summary>Clicks 截屏.</summary>
        protected void Capture()
        {
            ((Button)Find("btnScreen")).PerformClick();
        }

        protected static string[] Captures(string pattern = "*.png")
        {
            // Sorting by name keeps the numbered captures in order. GetFiles throws if the folder
            // is missing.
            return Directory.GetFiles(ScreenFolder, pattern).OrderBy(f => f).ToArray();
        }

        protected static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // Wall-clock loop; each pass sleeps at least 10 ms.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void PumpUntil(Func<bool> done, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // Returns quietly on timeout, so the caller's assertions report the failure.
            while (!done() && DateTime.Now < end)
            {
                Pump(20);
            }
        }

        /// <summary>Runs xdotool on the X display, e.g. "key Print".</summary>
        protected static void Xdotool(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
            // The input xdotool sends arrives as window messages, which only reach the form while
            // messages are pumped.
            Pump(200);
        }

        /// <summary>Runs action, answering each message box it shows with answer; returns their texts.</summary>
        protected static List<string> AnswerMessageBoxes(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            // A Forms timer ticks on the UI thread, and it keeps ticking inside a message box's
            // modal loop, so it can answer boxes while action is still blocked.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Skipping boxes that already have a result keeps a box from being counted
                    // twice on a later tick.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToArray())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // Falls back to the window title when the box has no msgbox_text field.
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        // Setting DialogResult on a modal form ends its modal loop and closes it.
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
