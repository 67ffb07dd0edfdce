using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using sMooVePoD.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sMooVePoD.Tests
{
    /// <summary>
    /// Starts the main window as Program does, reaches its controls and answers its dialogs.
    /// </summary>
    internal static class Ui
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "smoovepod-tests-" + Guid.NewGuid().ToString("N"));

        static Ui()
        {
            // The user's settings file goes to a throwaway folder.
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            // mv_encoder's stand-in is found on PATH, as the start command has it.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "mv_encoder") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Application.EnableVisualStyles();
        }

        public static Form1 Start(bool autoUpdate = false)
        {
            Settings.Default.Reset();
            Settings.Default.autoUpdate = autoUpdate;
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        // Drops the files onto the list, as a drag and drop from a file manager does.
        public static void Drop(Form1 form, params string[] paths)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            Call(Get<ListView>(form, "fileList"), "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public static void Pump(Func<bool> until, int seconds = 120)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// While alive, answers each message box with the button named by the answer, and hands any
    /// other dialog to the handler; every message box is kept as "caption: text".
    /// </summary>
    internal class Dialogs : IDisposable
    {
        public List<string> Seen = new List<string>();
        public string Answer = "OK";
        private Func<Form, bool> handler;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(Func<Form, bool> handler = null)
        {
            this.handler = handler;
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Seen.Add(form.Text + ": " + Ui.Get<string>(form, "msgbox_text"));
                    foreach (Control control in form.Controls)
                        if (control.Text == Answer || (control.Text == "OK" && !form.Controls.Cast<Control>().Any(c => c.Text == Answer)))
                            ((Button)control).PerformClick();
                }
                else if (handler != null && form.Modal && handler(form))
                    form.Close();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
