/*
 * Checks rules that can be computed without a window: the time given as sound files, the random
 * choice of a voice set from a folder, and the night-mode window. COREDLL_TIME fixes the clock,
 * and the files played are read back from the device log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TalreBex.Tests
{
    public class RuleTests : FormTest
    {
        /// <summary>
        /// Hours above 20 are tens then units, and minutes above 20 likewise. The word form follows
        /// the last part: 1 gives Chas, 2 to 4 give Chasa, others give Chasov. Minutes 1 and 2 use
        /// their "m" files. A time on the hour gives "rovno".
        /// </summary>
        [Theory]
        [InlineData("00:00", true, "1_0 1_Chasov 1_rovno")]
        [InlineData("01:01", true, "1_1 1_Chas 1_1m 1_minuta")]
        [InlineData("03:02", true, "1_3 1_Chasa 1_2m 1_minuty")]
        [InlineData("12:15", true, "1_12 1_Chasov 1_15 1_minut")]
        [InlineData("21:40", true, "1_20 1_1 1_Chas 1_40 1_minut")]
        [InlineData("23:22", true, "1_20 1_3 1_Chasa 1_20 1_2m 1_minuty")]
        [InlineData("20:57", true, "1_20 1_Chasov 1_50 1_7 1_minut")]
        [InlineData("09:05", false, "1_9 1_0 1_5")]
        [InlineData("10:00", false, "1_10 1_0 1_0")]
        public void HoursAndMinutesTakeTheirWordForms(string time, bool words, string played)
        {
            Environment.SetEnvironmentVariable("COREDLL_TIME", time);
            // Only the sixth argument changes between these cases.
            FrmMain.BVT_Sound.PlaySound(AppDir, false, true, false, false, words, "1_");
            Assert.Equal(played, string.Join(" ", Played()));
        }

        [Fact]
        public void RandomVoiceSetsComeFromTheFolder()
        {
            // Dir gets only set "2_" files, so the set chosen must be 2 despite the "1_" prefix
            // passed in.
            foreach (string file in Directory.GetFiles(AppDir, "1_*.wav"))
                File.Copy(file, Path.Combine(Dir, "2" + Path.GetFileName(file).Substring(1)));
            Environment.SetEnvironmentVariable("COREDLL_TIME", "14:35");
            FrmMain.BVT_Sound.PlaySound(Dir, true, true, true, true, true, "1_");
            Assert.Equal("2_alarm 2_14 2_Chasov 2_30 2_5 2_minut", string.Join(" ", Played()));
        }

        /// <summary>
        /// Times are taken at half past the hour. For example, 22 to 6 wraps past midnight, so
        /// 23:30 is night and 12:30 is not. Equal bounds (0 to 0) count as night all day, but only
        /// when night mode is on.
        /// </summary>
        [Theory]
        [InlineData(true, 1, 6, 3, true)]
        [InlineData(true, 1, 6, 7, false)]
        [InlineData(true, 22, 6, 23, true)]
        [InlineData(true, 22, 6, 12, false)]
        [InlineData(true, 0, 0, 12, true)]
        [InlineData(false, 0, 0, 12, false)]
        public void NightModeWindow(bool on, int from, int to, int now, bool night)
        {
            FrmMain form = Start();
            Check(form, "cbNightMode", on);
            Get<DateTimePicker>(form, "dtpFromTime").Value = new DateTime(2010, 12, 2, from, 0, 0);
            Get<DateTimePicker>(form, "dtpToTime").Value = new DateTime(2010, 12, 2, to, 0, 0);
            Assert.Equal(night, Call(form, "IsNightMode", new DateTime(2010, 12, 2, now, 30, 0)));
        }
    }
}
