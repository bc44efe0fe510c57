using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompoundGearCalculator.Tests
{
    /// <summary>
    /// Under the test host Application.StartupPath is the host's folder, so the presets are put there
    /// while the tests that start the main window run.
    /// </summary>
    public sealed class PresetsInStartupPath : IDisposable
    {
        readonly string target = Path.Combine(Application.StartupPath, "PeriodData.xml");
        readonly bool copied;

        public PresetsInStartupPath()
        {
            copied = !File.Exists(target);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PeriodData.xml"), target);
        }

        public void Dispose()
        {
            if (copied) File.Delete(target);
        }
    }

    [CollectionDefinition("Forms")]
    public class FormsCollection : ICollectionFixture<PresetsInStartupPath> { }

    /// <summary>
    /// Reaches the forms' own controls and handlers, and answers the modal windows a job opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static frmMain NewMain()
        {
            var main = new frmMain();
            main.Show();
            return main;
        }

        public static T Get<T>(object o, string name)
        {
            var type = o.GetType();
            while (type.GetField(name, Any) == null) type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static void Click(object o, string button)
        {
            Get<Button>(o, button).PerformClick();
        }

        public static string Text(object o, string control)
        {
            return Get<Control>(o, control).Text;
        }

        /// <summary>
        /// Clicks the button with that text in a window, or closes the window if it has none.
        /// </summary>
        public static void Press(Form f, string text)
        {
            var button = All(f).OfType<Button>().FirstOrDefault(b => b.Text == text);
            if (button != null) button.PerformClick(); else f.Close();
        }

        /// <summary>
        /// Answers Mono's open file dialog of a save dialog with a file name, as a person types it and clicks Save.
        /// </summary>
        public static void SaveAs(FileDialog dialog, string path)
        {
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Runs a job while a timer hands each modal window it opens to answer (a message box with its
        /// text, any other window with null); a message box left unanswered gets OK. Returns the messages.
        /// A failed answer, or a job still waiting after 20 seconds, fails the test.
        /// </summary>
        public static List<string> Run(Action job, Action<Form, string> answer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            Exception failure = null;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            var textField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", Any);
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += delegate
                {
                    seen.RemoveWhere(f => !f.Visible);
                    if (failure == null && watch.Elapsed.TotalSeconds > 20)
                    {
                        // A window the answer left open would wait forever; it is closed as after a failure.
                        failure = new TimeoutException("the job still waits on a window");
                        seen.Clear();
                    }
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!f.Visible || !f.Modal || !seen.Add(f)) continue;
                        string text = textField.DeclaringType.IsInstanceOfType(f) ? (string)textField.GetValue(f) : null;
                        if (text != null) messages.Add(text);
                        f.BeginInvoke((Action)delegate
                        {
                            // After a failed answer every window is closed, so that the job ends and the failure shows.
                            try { if (answer != null && failure == null) answer(f, text); }
                            catch (Exception e) { failure = e; }
                            if ((text != null || failure != null) && f.Visible) Press(f, "OK");
                        });
                    }
                };
                timer.Start();
                job();
            }
            if (failure != null) throw new Xunit.Sdk.XunitException("A window's answer failed: " + failure);
            return messages;
        }
    }
}
