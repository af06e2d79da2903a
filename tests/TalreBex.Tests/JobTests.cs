/*
 * Drives FrmMain through its controls, menus, timer handler and key handler, reaching private
 * members by reflection through FormTest. It checks what those actions leave behind: the registry
 * file, lines in the device log (sounds, volume, power, notifications, tray icon, LED) and whether
 * the window is visible. Calling Start twice in one test reads the same registry file, because
 * FormTest points the environment variables at the test's own folder. That is how saved settings
 * are checked at a following start. Setting COREDLL_TIME fixes the clock that the form's speech
 * sees.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace TalreBex.Tests
{
    public class JobTests : FormTest
    {
        [Fact]
        public void FirstStartWritesTheDefaultsAndShowsThem()
        {
            FrmMain form = Start();

            // The registry file must already hold an Interval entry after the first start, before
            // anything is changed.
            Assert.Contains("3c000000\tInterval", File.ReadAllText(Path.Combine(Dir, "registry.txt")));
            Assert.Equal(60, Get<NumericUpDown>(form, "nudInterval").Value);
            Assert.Equal(1, Get<NumericUpDown>(form, "nudNVoice").Value);
            for (int day = 0; day < 7; day++)
                Assert.True(Get<CheckBox>(form, "cb" + day).Checked);
            // The default voice folder is the program's own folder.
            Assert.Equal(AppDir, Get<TextBox>(form, "txtbVoiceDir").Text);
        }

        [Fact]
        public void SettingsSavedWithMinimiseComeBackAtTheNextStart()
        {
            // Each change below goes through its control. Minimise must save all of them, since
            // the next form reads only the registry.
            FrmMain form = Start();
            Get<NumericUpDown>(form, "nudInterval").Value = 30;
            // Check goes through CheckState so that the form's change handler runs.
            Check(form, "cb3", false);
            Check(form, "cbSystemVolume", false);
            Get<TrackBar>(form, "tbNightVolLevel").Value = 4;
            Get<DateTimePicker>(form, "dtpFromTime").Value = new DateTime(2010, 12, 2, 22, 30, 0);
            Get<TextBox>(form, "txtbVoiceDir").Text = Dir;
            Get<MenuItem>(form, "miMinimize").PerformClick();
            Assert.False(form.Visible);

            FrmMain next = Start();
            Assert.Equal(30, Get<NumericUpDown>(next, "nudInterval").Value);
            Assert.False(Get<CheckBox>(next, "cb3").Checked);
            // cb4 was never touched, so it shows that only cb3's day was saved as off.
            Assert.True(Get<CheckBox>(next, "cb4").Checked);
            // With cbSystemVolume saved off, the day-volume test button is expected to be enabled
            // after the reload.
            Assert.True(Get<Button>(next, "btnDayVolTest").Enabled);
            Assert.Equal(4, Get<TrackBar>(next, "tbNightVolLevel").Value);
            Assert.Equal(new TimeSpan(22, 30, 0), Get<DateTimePicker>(next, "dtpFromTime").Value.TimeOfDay);
            Assert.Equal(Dir, Get<TextBox>(next, "txtbVoiceDir").Text);
        }

        [Fact]
        public void VoiceTestSpeaksTheTime()
        {
            // With the clock at 21:01, the hour is spoken as 20 then 1. The word form follows the
            // final 1, and minute 1 uses its own "1m" file.
            Environment.SetEnvironmentVariable("COREDLL_TIME", "21:01");
            FrmMain form = Start();

            Press(form, "btnNVoiceTest");

            Assert.Equal(new[] { "1_alarm", "1_20", "1_1", "1_Chas", "1_1m", "1_minuta" }, Played());
        }

        [Fact]
        public void DayVolumeTestSetsTheDayLevelThenRestoresTheVolume()
        {
            FrmMain form = Start();
            Check(form, "cbSystemVolume", false);
            Get<TrackBar>(form, "tbDayVolLevel").Value = 2;

            Press(form, "btnDayVolTest");

            // Two volume writes are expected: the first sets day level 2 and the second restores
            // the volume.
            Assert.Equal(new[] { "66666666", "FFFFFFFF" }, Log("waveOutSetVolume "));
            Assert.NotEmpty(Played());
        }

        [Fact]
        public void RepeatEverySchedulesTheNextEventAndUncheckingRemovesIt()
        {
            FrmMain form = Start();
            Get<NumericUpDown>(form, "nudInterval").Value = 15;
            DateTime now = DateTime.Now;
            // The expected event is the next quarter hour after now. For example, 10:07:30 gives
            // 10:15.
            DateTime next = now.Date.AddHours(now.Hour).AddMinutes(now.Minute / 15 * 15 + 15);
            // The notification is set one second before the event. If that second has already
            // passed, the event moves one more interval. For example, at 10:14:59.5 the time
            // 10:14:59 is past, so the event becomes 10:30.
            if (next.AddSeconds(-1) <= now)
                next = next.AddMinutes(15);

            Check(form, "cbRepeatEvery", true);

            // Comparing the "G" strings drops the fractions of a second.
            Assert.Equal(next.ToString("G"), Get<DateTimePicker>(form, "dtpNextTimeEvent").Value.ToString("G"));
            string hook = Path.Combine(AppDir, "bvtHook.exe");
            // The notification runs bvtHook.exe from the program folder, one second before the
            // event.
            Assert.Equal(hook + " at " + next.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), Log("CeSetUserNotificationEx ").Last());

            Check(form, "cbRepeatEvery", false);
            // Unchecking must remove that same notification.
            Assert.Equal(hook + " removed", Log("CeSetUserNotificationEx ").Last());
        }

        private static void MakeEventDue()
        {
            // dtTimeEvent is static, so it is set on the class with no instance. One second in the
            // past makes the next tick treat the event as due.
            typeof(FrmMain).GetField("dtTimeEvent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddSeconds(-1));
        }

        [Fact]
        public void DueEventSpeaksWithSoundPowerAndNightVolumeThenSchedulesTheNext()
        {
            FrmMain form = Start();
            Check(form, "cbRepeatEvery", true);
            Check(form, "cbSoundOn", true);
            Check(form, "cbSystemVolume", false);
            Check(form, "cbNightMode", true);
            Check(form, "cbNotPlayInNightMode", false);
            Get<TrackBar>(form, "tbNightVolLevel").Value = 1;
            MakeEventDue();

            // The tick handler is invoked directly, so the test does not wait for tEvery.
            Call(form, "tEvery_Tick", null, EventArgs.Empty);

            // Sound power is switched on and then off around the speech, and the WAV1 power
            // requirement is set once and released once.
            Assert.Equal(new[] { "3 1", "3 0" }, Log("PowerPolicyNotify "));
            Assert.Single(Log("SetPowerRequirement WAV1: D0"));
            Assert.Single(Log("ReleasePowerRequirement"));
            // The volume is set to night level 1 and then restored.
            Assert.Equal(new[] { "33333333", "FFFFFFFF" }, Log("waveOutSetVolume "));
            Assert.Equal("1_alarm", Played().First());
            // After speaking, the next event is moved into the future.
            Assert.True(Get<DateTimePicker>(form, "dtpNextTimeEvent").Value > DateTime.Now);
        }

        [Fact]
        public void DueEventIsSilentOnAnUncheckedDayAndInNightMode()
        {
            FrmMain form = Start();
            Check(form, "cbRepeatEvery", true);
            // DayOfWeek numbers Sunday as 0, matching cb0.
            CheckBox today = Get<CheckBox>(form, "cb" + (int)DateTime.Now.DayOfWeek);
            today.Checked = false;
            MakeEventDue();
            Call(form, "tEvery_Tick", null, EventArgs.Empty);

            // Second tick: the day is allowed again, but night mode is on.
            today.Checked = true;
            Check(form, "cbNightMode", true);
            MakeEventDue();
            Call(form, "tEvery_Tick", null, EventArgs.Empty);

            // Neither tick may have played anything.
            Assert.Empty(Played());
        }

        private static void KeyDown(FrmMain form, int key)
        {
            // The hardware key code is cast to Keys and sent straight into OnKeyDown.
            Call(form, "OnKeyDown", new KeyEventArgs((Keys)key));
        }

        [Fact]
        public void ChosenHardwareButtonHidesAndShowsTheWindow()
        {
            FrmMain form = Start();
            // Choosing 3 makes ApplicationKey3 the key that toggles the window.
            Get<NumericUpDown>(form, "nudNumHardBtn").Value = 3;

            KeyDown(form, (int)HardwareKeys.ApplicationKey3);
            Assert.False(form.Visible);
            // A key that was not chosen must leave the window hidden.
            KeyDown(form, (int)HardwareKeys.ApplicationKey2);
            Assert.False(form.Visible);
            KeyDown(form, (int)HardwareKeys.ApplicationKey3);
            Assert.True(form.Visible);
        }

        [Fact]
        public void TrayIconComesAndGoesAndItsClickShowsTheWindow()
        {
            FrmMain form = Start();
            // With a hardware button chosen, the tray icon can be turned off and on.
            Get<NumericUpDown>(form, "nudNumHardBtn").Value = 2;
            Check(form, "cbTrayIconShow", false);
            Assert.StartsWith("delete", Log("Shell_NotifyIcon ").Last());
            Check(form, "cbTrayIconShow", true);
            Assert.StartsWith("add", Log("Shell_NotifyIcon ").Last());
            Check(form, "cbTrayIconShow", false);
            // Choosing no button (0) is expected to check cbTrayIconShow again and add the icon
            // again.
            Get<NumericUpDown>(form, "nudNumHardBtn").Value = 0;
            Assert.True(Get<CheckBox>(form, "cbTrayIconShow").Checked);
            Assert.StartsWith("add", Log("Shell_NotifyIcon ").Last());

            Get<MenuItem>(form, "miMinimize").PerformClick();
            // Takes the handle of the tray icon's private message window, reached through the
            // static FrmMain.TrayIcon.
            IntPtr hwnd = ((MessageWindow)typeof(FrmMain.NotifyIcon).GetField("windowSink", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FrmMain.TrayIcon)).Hwnd;
            // FromHandle finds the native window behind that handle. Its WndProc passes the tray
            // message on to the icon's handler while the form is hidden.
            Call(NativeWindow.FromHandle(hwnd), "WndProc", System.Windows.Forms.Message.Create(hwnd, 0x0BD1, (IntPtr)5000, (IntPtr)0x0201));
            Assert.True(form.Visible);
        }

        [Fact]
        public void HideAtStartHidesTheWindow()
        {
            FrmMain form = Start();
            Check(form, "cbHideAtStart", true);
            Get<MenuItem>(form, "miMinimize").PerformClick();

            // The setting saved by Minimise must keep the next form hidden, even though Start
            // shows it.
            Assert.False(Start().Visible);
        }

        [Fact]
        public void LedTestTurnsTheLedOnThenOff()
        {
            FrmMain form = Start();
            Check(form, "cbLedsOn", true);
            Get<NumericUpDown>(form, "nudLeds").Value = 1;
            Get<NumericUpDown>(form, "nudLedsDuration").Value = 10;

            Press(form, "btnLedsTest");

            // The LED must be switched on and then off again after its duration.
            Assert.Equal(new[] { "1 on", "1 off" }, Log("LED "));
        }

        [Fact]
        public void DebugLogLinesGoBesideTheProgram()
        {
            string logFile = Path.Combine(AppDir, "TalreBex.txt");
            // The log file is removed first so that lines from earlier runs are not counted.
            File.Delete(logFile);
            FrmMain form = Start();
            Check(form, "cbWriteToLog", true);

            Get<NumericUpDown>(form, "nudInterval").Value = 30;
            // Each change writes one line, naming the control between asterisks.
            Get<NumericUpDown>(form, "nudInterval").Value = 45;

            string[] lines = File.ReadAllLines(logFile);
            File.Delete(logFile);
            Assert.Equal(2, lines.Length);
            Assert.All(lines, line => Assert.Contains("*nudInterval*", line));
            // The new form reads cbWriteToLog as checked without any Minimise, so this setting is
            // saved at once.
            Assert.True(Get<CheckBox>(Start(), "cbWriteToLog").Checked);
        }

        [Fact]
        public void HelpAndSiteLinkAreHandedToTheShell()
        {
            string opened = Path.Combine(Dir, "opened.txt");
            string opener = Path.Combine(Dir, "xdg-open");
            // A script named xdg-open appends each first argument it gets to opened.txt.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting Dir first on PATH makes the form's shell call find this script.
            Environment.SetEnvironmentVariable("PATH", Dir + ":" + path);
            try
            {
                FrmMain form = Start();
                Get<MenuItem>(form, "miHelp").PerformClick();
                // Help opens TalreBex.htm from the program folder.
                Assert.Equal(new[] { Path.Combine(AppDir, "TalreBex.htm") }, WaitForLines(opened, 1));
                Call(Get<LinkLabel>(form, "llSite"), "OnClick", EventArgs.Empty);
                // The site link must arrive as the second line.
                Assert.Equal("http://site.example", WaitForLines(opened, 2)[1]);
            }
            finally
            {
                // PATH is restored even if an assertion fails, so later tests see the usual PATH.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AboutDoubleClickShowsThenHidesTheSeconds()
        {
            FrmMain form = Start();
            TabControl tabs = Get<TabControl>(form, "tcSetup");
            // The first double-click shows the seconds label and the second hides it again, as
            // seen after moving to another tab.
            foreach (bool shown in new[] { true, false })
            {
                tabs.SelectedTab = Get<TabPage>(form, "tabAbout");
                Call(tabs.SelectedTab, "OnDoubleClick", EventArgs.Empty);
                tabs.SelectedTab = Get<TabPage>(form, "tabEvents");
                Assert.Equal(shown, Get<Label>(form, "lblSec").Visible);
            }
        }

        /// <summary>
        /// Polls every 100 ms, at most 100 times (about 10 s), until the file exists with count
        /// lines. The script runs as a separate process. The file is returned as it stands even if
        /// too short, so the assertion shows what arrived.
        /// </summary>
        private static string[] WaitForLines(string file, int count)
        {
            for (int i = 0; i < 100 && (!File.Exists(file) || File.ReadAllLines(file).Length < count); i++)
                System.Threading.Thread.Sleep(100);
            return File.ReadAllLines(file);
        }

        /// <summary>
        /// Opens the folder tree and walks down it one name at a time. Each node is expanded so
        /// that its children are loaded.
        /// </summary>
        private static TreeNode Open(FrmMain form, string path)
        {
            Press(form, "bntDirChoice");
            TreeNode node = Get<TreeView>(form, "tvDirChoice").Nodes[0];
            // A path that begins with the separator gives an empty first part, which the filter
            // drops.
            foreach (string name in path.Split(Path.DirectorySeparatorChar).Where(n => n != ""))
            {
                node.Expand();
                // Single fails if no node, or more than one, has the name.
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            }
            node.Expand();
            return node;
        }

        [Fact]
        public void VoiceFolderIsChosenInTheTree()
        {
            File.WriteAllText(Path.Combine(Dir, "1_0.wav"), "");
            File.WriteAllText(Path.Combine(Dir, "2_0.wav"), "");
            Directory.CreateDirectory(Path.Combine(Dir, "sub"));
            FrmMain form = Start();
            TextBox voiceDir = Get<TextBox>(form, "txtbVoiceDir");

            TreeView tree = Get<TreeView>(form, "tvDirChoice");
            TreeNode chosen = Open(form, Dir);
            // The root's children must be exactly the top-level folders of "/".
            Assert.Equal(Directory.GetDirectories("/").Select(Path.GetFileName).OrderBy(n => n),
                tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
            // Only subfolders become nodes; the .wav files in Dir do not.
            Assert.Equal(new[] { "sub" }, chosen.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = chosen;
            Get<MenuItem>(form, "miCancel").PerformClick();
            // Cancel must leave the voice folder unchanged.
            Assert.Equal(AppDir, voiceDir.Text);

            tree.SelectedNode = Open(form, Dir);
            Get<MenuItem>(form, "miOK").PerformClick();
            Assert.Equal(Dir, voiceDir.Text);
            // The files 1_0.wav and 2_0.wav make two voice sets.
            Assert.Equal("2", Get<Label>(form, "lblNumVoiceSets").Text);
            Assert.False(tree.Visible);
        }
    }
}
