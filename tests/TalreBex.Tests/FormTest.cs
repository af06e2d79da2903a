using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalreBex.Tests
{
    // Each test starts with its own empty registry and device log; its forms are hidden and disposed after it.
    public abstract class FormTest : IDisposable
    {
        protected static readonly string AppDir = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
        /// <summary>
        /// A fresh folder per test keeps one test's registry, log and voice files from reaching the
        /// next.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "talrebex-" + Guid.NewGuid().ToString("N"));
        private readonly List<FrmMain> forms = new List<FrmMain>();

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            // Environment variables are process-wide, which is why the assembly turns off parallel
            // test runs. They point the registry and device log at this test's folder.
            Environment.SetEnvironmentVariable("COREDLL_REGISTRY", Path.Combine(Dir, "registry.txt"));
            Environment.SetEnvironmentVariable("COREDLL_LOG", Path.Combine(Dir, "device.log"));
            // Cleared so a clock fixed by an earlier test does not carry into this one.
            Environment.SetEnvironmentVariable("COREDLL_TIME", null);
        }

        // FrmMain as Program creates it, shown
        protected FrmMain Start()
        {
            FrmMain form = new FrmMain();
            forms.Add(form);
            form.Show();
            Call(form, "OnActivated", EventArgs.Empty); // as the device's window system does; a bare X server does not
            Application.DoEvents();
            return form;
        }

        // A check box set as a click sets it (Mono raises CheckStateChanged for this, not for Checked)
        protected static void Check(FrmMain form, string checkBox, bool on)
        {
            Get<CheckBox>(form, checkBox).CheckState = on ? CheckState.Checked : CheckState.Unchecked;
        }

        protected static T Get<T>(FrmMain form, string field)
        {
            // GetField returns null for a misspelt name, so a wrong name fails here with
            // NullReferenceException.
            return (T)typeof(FrmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        // A button pressed as a person would: on its own tab
        protected static void Press(FrmMain form, string button)
        {
            Button pressed = Get<Button>(form, button);
            Control page = pressed;
            // Walks up to the enclosing TabPage. A button outside any tab page runs off the top
            // with NullReferenceException.
            while (!(page is TabPage))
                page = page.Parent;
            // The tab is selected first because PerformClick does nothing for a button that cannot
            // be selected, such as one on a hidden tab page.
            Get<TabControl>(form, "tcSetup").SelectedTab = (TabPage)page;
            pressed.PerformClick();
        }

        // The device log's lines that begin with prefix, the prefix cut off
        protected string[] Log(string prefix)
        {
            string log = Path.Combine(Dir, "device.log");
            // No log file means nothing has been logged yet.
            if (!File.Exists(log))
                return new string[0];
            return File.ReadAllLines(log).Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length)).ToArray();
        }

        // The sound files played, by name ("… not found" where there was none)
        protected string[] Played()
        {
            return Log("PlaySound ").Select(l => Path.GetFileName(l).Replace(".wav", "")).ToArray();
        }

        public void Dispose()
        {
            foreach (FrmMain form in forms)
            {
                // The timer is stopped first so a tick cannot reach a disposed form during a later
                // test.
                Get<Timer>(form, "tEvery").Enabled = false;
                form.Hide();
                form.Dispose();
            }
            Directory.Delete(Dir, true);
        }
    }
}
