/*
 * Speaks the current local time by playing a sequence of WAV clips from a voice folder.
 * SoundAPIFunctions holds the native calls. PlaySound counts voice sets by the files named
 * "*_0.wav", then plays an optional title clip, the hour, an optional hour word, the minutes and
 * an optional minute word. Each clip path is the folder, a set prefix such as "3_" and a number or
 * word, e.g. "\Voices\3_20.wav". Every PlaySound call here passes flags 0, which is SND_SYNC, so
 * each clip finishes before the next one starts. When both random flags are set, the set prefix is
 * drawn again before each segment, so one phrase can mix voices.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace TalreBex
{
public partial class FrmMain
{
public class BVT_Sound
 {

  #region STRUCTS
  
  /// <summary>
  /// Eight ushort fields in the order of the Win32 SYSTEMTIME structure, so GetLocalTime can fill
  /// the struct through ref; the read-only properties expose them.
  /// </summary>
  public struct SystemTime
  {
       private ushort _year;
       private ushort _month;
       private ushort _dayOfWeek;
       private ushort _day;
       private ushort _hour;
       private ushort _minute;
       private ushort _second;
       private ushort _miliseconds;

       public ushort Year { get { return _year; } }
       public ushort Month { get { return _month; } }
       public ushort DayOfWeek { get { return _dayOfWeek; } }
       public ushort Day { get { return _day; } }
       public ushort Hour { get { return _hour; } }
       public ushort Minute { get { return _minute; } }
       public ushort Second { get { return _second; } }
       public ushort Milliseconds { get { return _miliseconds; } }
   };
    #endregion

  public class SoundAPIFunctions
   {
	#region Enumerations
	/// <summary>
	/// Bit values of the native PlaySound flags; the calls in this file pass the literal 0 instead.
	/// </summary>
	public enum PlaySoundFlags : int
	{
	    SND_SYNC = 0,
	    SND_ASYNC = 1,
	    SND_NODEFAULT = 2,
	    SND_LOOP = 8,
	    SND_NOSTOP = 0x10,
	    SND_NOWAIT = 0x2000,
	    SND_FILENAME = 0x00020000,
	    SND_RESOURCE = 0x00040004
	}
	#endregion

	#region DllImports
	[DllImport("Coredll", EntryPoint = "GetLocalTime")]
	internal static extern void GetLocalTime(ref SystemTime sysTime);

	[DllImport("Coredll", EntryPoint = "PlaySound")]
	public static extern bool PlaySound(string szSound, int hMod, int flags);

	[DllImport("Coredll", EntryPoint = "keybd_event")]
	public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

	[DllImport("Coredll.dll")]
	public static extern int waveOutGetVolume(IntPtr hwo, out UInt32 dwVolume);  //dwVolume=LOW|HIGH

	[DllImport("Coredll.dll")]
	public static extern int waveOutSetVolume(IntPtr hwo, UInt32 dwVolume);
	#endregion

   };

  
  public const int VK_OEM_8 = 223;   //VK_OEM_8     $DF     Используется в различных клавиатурах, у каждого разработчика по разному.
 
  /// <summary>
  /// NVoiceSet is the set prefix used when IsRandom is false, for example "3_". When IsRandom is
  /// true, a randomly drawn set replaces the argument.
  /// </summary>
  public static void PlaySound(string VoiceDir, 
					Boolean IsPlayTitleSound, Boolean IsSpeekTime,
					Boolean IsRandom, Boolean IsRandomRandom, Boolean IsPlayHMR,
					string NVoiceSet)
   {
	// Reads the clock once, so every clip describes the same hour and minute even though playback
	// takes several seconds.
	SystemTime st = new SystemTime();
    	SoundAPIFunctions.GetLocalTime(ref st);
        int currHour, currMin;
	currHour = st.Hour;
        currMin = st.Minute;
	Random objRandom;
	//------------
	string[] files;
	// A folder that does not exist makes GetFiles throw, and btnVolumeTest_Click catches that. A
	// folder with no set shows a message box and returns without sound.
	files = Directory.GetFiles(VoiceDir, "*_0.wav");
        if (files.Length==0)
	 {
          System.Windows.Forms.MessageBox.Show("В папке " + VoiceDir + " не найдены голосовые файлы","Внимание");
	  return;
	 }
	int nVoiceSets = files.Length;
	objRandom = new Random();
	if (IsRandom)
	 { NVoiceSet = files[objRandom.Next(nVoiceSets)];
           // Turns a matched path into a prefix. "_0.wav" is six characters, so the seventh
           // character from the end is the set digit: "\Voices\3_0.wav" gives '3', and
           // concatenation yields "3_". Only a one-character set number is recognised.
           NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	 }
        // alarm.wav
	if (IsPlayTitleSound)
	    SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "alarm.wav", 0, 0);  //blocked
        // time
	if (!IsSpeekTime)
	  return;

	// With per-phrase randomness, the hour can use a different voice from the title clip.
	if (IsRandom)
	 { if (IsRandomRandom)
           {
            NVoiceSet = files[objRandom.Next(nVoiceSets)];
            NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	   }
	 }
	  
        // hours
	if (currHour < 20)
	    SoundAPIFunctions.PlaySound(VoiceDir + @"\" + NVoiceSet + currHour.ToString() + ".wav", 0, 0);  //blocked
	else
	  {
	    // Hours 0 to 19 have their own clip, e.g. 7 plays "7.wav"; from 20 on, "20.wav" is played
	    // first.
	    SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "20.wav", 0, 0);  //blocked
            // Hours 21 to 23 add the unit digit, e.g. 23 plays "20.wav" then "3.wav"; hour 20
            // stops after "20.wav".
            if (currHour>20)
	     {
	      if (IsRandom)
	      {
	        if (IsRandomRandom)
	        {
                  NVoiceSet = files[objRandom.Next(nVoiceSets)];
                  NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	        }
	      }
	      SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + (currHour % 10).ToString() + ".wav", 0, 0);  //blocked
            }
	  }
	// Chooses the hour word by hour group: 0 and 5 to 20 use "Chasov", 1 and 21 use "Chas", and 2
	// to 4 and 22 to 23 use "Chasa".
	if (IsPlayHMR)
	 {
	  if (IsRandom)
	  {
	    if (IsRandomRandom)
	    {
              NVoiceSet = files[objRandom.Next(nVoiceSets)];
              NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	    }
	  }
	  //hours
	  if ((currHour == 0) || ((currHour >= 5) && (currHour <= 20)))
	    SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "Chasov.wav", 0, 0);
	  else if ((currHour == 1) || (currHour == 21))
	    SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "Chas.wav", 0, 0);
	  else
	    SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "Chasa.wav", 0, 0);
	 }
	//----------------------------------

	//Minutes
	int nc = currMin % 10;

	// On the hour, plays "rovno.wav" when hour and minute words are on, otherwise "0.wav" twice.
	if (currMin == 0)
	 {
	    if (IsRandom)
	    {
	      if (IsRandomRandom)
	      {
                NVoiceSet = files[objRandom.Next(nVoiceSets)];
                NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	      }
	    }

	    if (IsPlayHMR)
	        SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "rovno.wav", 0, 0);
	    else
	    {
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "0.wav", 0, 0);
	        SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "0.wav", 0, 0);
	    }
	}
	else				// minuts
	{
	    
	    // Without hour and minute words, minutes 1 to 9 are preceded by "0.wav", so 7:05 plays
	    // "7.wav", "0.wav", "5.wav".
	    if ((!IsPlayHMR) && ((currMin >= 1) && (currMin <= 9)))
	    {
	      if (IsRandom)
	      {
	        if (IsRandomRandom)
	        {
                  NVoiceSet = files[objRandom.Next(nVoiceSets)];
                  NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	        }
	      }
	      SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "0.wav", 0, 0);  //blocked
	    }
	    if (IsRandom)
	    {
	      if (IsRandomRandom)
	      {
                NVoiceSet = files[objRandom.Next(nVoiceSets)];
               NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	      }
	    }
	    // Minutes 1 and 2 use the "1m" and "2m" clips, and 3 to 20 and the round tens have one
	    // clip each. All other minutes play the tens clip and then the unit clip.
	    if (currMin == 1)
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "1m.wav", 0, 0);
	    else if (currMin == 2)
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "2m.wav", 0, 0);
	    else if ((currMin >= 3 && currMin <= 20) || (currMin == 30) || (currMin == 40) || (currMin == 50))
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + currMin.ToString() + ".wav", 0, 0);
	    else
	     {
	      // The unit digit comes from currMin % 10: 45 plays "40.wav" then "5.wav", and 41 plays
	      // "40.wav" then "1m.wav".
	      if ((currMin >= 21) && (currMin <= 29))
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "20.wav", 0, 0);
	      else if ((currMin >= 31) && (currMin <= 39))
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "30.wav", 0, 0);
	      else if ((currMin >= 41) && (currMin <= 49))
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "40.wav", 0, 0);
	      else if ((currMin >= 51) && (currMin <= 59))
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "50.wav", 0, 0);
	      if (IsRandom)
	      {
	        if (IsRandomRandom)
	        {
                  NVoiceSet = files[objRandom.Next(nVoiceSets)];
                  NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	        }
	      }
	      if (nc == 1)
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "1m.wav", 0, 0);
	      else if (nc == 2)
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "2m.wav", 0, 0);
	      else if (nc != 0)
		SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + nc.ToString() + ".wav", 0, 0);
	     }
	}

	if (IsPlayHMR)
	 {
	  if (IsRandom)
	  {
	    if (IsRandomRandom)
	    {
              NVoiceSet = files[objRandom.Next(nVoiceSets)];
              NVoiceSet = NVoiceSet[NVoiceSet.Length - 7] + "_";
	    }
	  }
	  // Chooses the minute word by ending. 1, 21, 31, 41 and 51 take "minuta", and 2 to 4 with the
	  // same endings in later tens take "minuty". All others, including 11 to 14, take "minut".
	  // Minute 0 gets no word because "rovno" was already played.
	  switch (currMin)
	  {
	    case 1:	case 21: case 31: case 41: case 51:
	     SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "minuta.wav", 0, 0);
	     break;
	    case 2: case 3: case 4:    case 22: case 23: case 24:
	    case 32: case 33: case 34:   case 42: case 43: case 44:
	    case 52: case 53: case 54:
	     SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "minuty.wav", 0, 0);
	     break;
	    default:
	     if (currMin != 0)
	      SoundAPIFunctions.PlaySound(VoiceDir + "\\" + NVoiceSet + "minut.wav", 0, 0);
	     break;
	  }
	 }
    }
  }
}
}
