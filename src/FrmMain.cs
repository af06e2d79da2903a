/*
 * Runs a talking clock on Windows CE: the form keeps its settings under HKCU\SOFTWARE\TalreBex,
 * announces the time through BVT_Sound.PlaySound and schedules each next announcement. The
 * constructor loads the settings with RegistryLoad and applies them to the tray icon, hardware
 * buttons, LEDs and timer. The Load handler attaches the remaining handlers afterwards, so loading
 * does not trigger them. Once a second, tEvery_Tick refreshes the clock; when it reaches the
 * static dtTimeEvent written by Wake.WakeUp, it checks the weekday and night window, optionally
 * keeps the audio device powered, plays through btnVolumeTest_Click and reschedules. Wake also
 * registers a timed launch of bvtHook.exe one second before each event, and RegistrySave writes
 * the settings back on hide and close.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using Microsoft.WindowsCE.Forms;

namespace TalreBex
{

  #region BVT_Wake

    #region MAIN
 public partial class FrmMain : Form
 {
   /// <summary>
   /// Switches unattended mode on before a forced announcement and off afterwards; tEvery_Tick logs
   /// a zero result as an error.
   /// </summary>
   [DllImport("CoreDLL")]
   public static extern int PowerPolicyNotify(PPNMessage dwMessage, Boolean flag);

   /// <summary>
   /// Asks that the named device be held at the given power state. The returned handle is kept in
   /// PRHandle and released after the announcement.
   /// </summary>
   [DllImport("CoreDLL", SetLastError = true)]
   public static extern IntPtr SetPowerRequirement(string pDevice, CEDEVICE_POWER_STATE DeviceState, DevicePowerFlags DeviceFlags, IntPtr pSystemState, uint StateFlagsZero);

   [DllImport("CoreDll", SetLastError = true)]
   public static extern int ReleasePowerRequirement(IntPtr hndl);

   [DllImport("CoreDLL")]
   public static extern int GetDevicePower(string device, DevicePowerFlags flags, out CEDEVICE_POWER_STATE PowerState);

   [DllImport("CoreDLL", SetLastError = true)]
   public static extern IntPtr SetDevicePower(string pDevice, DevicePowerFlags DeviceFlags, CEDEVICE_POWER_STATE DevicePowerState);

   [DllImport("coredll.dll")]
   internal static extern IntPtr LoadIcon(IntPtr hInst, string IconName);

   [DllImport("coredll.dll")]
   internal static extern IntPtr GetModuleHandle(string lpModuleName);

   /// <summary>
   /// Power-requirement handle for the current event. It is cleared when an event starts and is
   /// non-zero only after SetPowerRequirement returned a handle; that gates the release in
   /// tEvery_Tick.
   /// </summary>
   public static IntPtr PRHandle = IntPtr.Zero;

   /// <summary>
   /// After the explicit -1, D0 to D4 take the values 0 to 4 and PwrDeviceMaximum takes 5; D0 is
   /// the state requested for the audio device.
   /// </summary>
   public enum CEDEVICE_POWER_STATE : int
   {
	PwrDeviceUnspecified = (-1),
	D0,
	D1,
	D2,
	D3,
	D4,
	PwrDeviceMaximum
   }

   public enum DevicePowerFlags : int
   {
	None = 0,
	POWER_NAME = 0x00000001,
	POWER_FORCE = 0x00001000,
	POWER_DUMPDW = 0x00002000
   }

   //  Power Policy notifications. Sent as wParam values in PowerPolicyNotify calls.  
   public enum PPNMessage : int
   {
	PPN_REEVALUATESTATE	= 0x001,
	PPN_POWERCHANGE		= 0x002,
	PPN_UNATTENDEDMODE	= 0x003,
	PPN_SUSPENDKEYPRESSED	= 0x004,
	/// <summary>
	/// Shares the value 4 with PPN_SUSPENDKEYPRESSED.
	/// </summary>
	PPN_POWERBUTTONPRESSED	= 0x004,
	PPN_SUSPENDKEYRELEASED	= 0x005,
	PPN_APPBUTTONPRESSED	= 0x006
   }
    #endregion

  #region NLED

   /// <summary>
   /// Passed as OffOnBlink in NLED_SETTINGS_INFO: 0 off, 1 on, 2 blink.
   /// </summary>
   enum Status
   {
	OFF = 0,
	ON,
	BLINK
   }

   /// <summary>
   /// Info IDs that select which structure NLedGetDeviceInfo fills or NLedSetDevice reads; the ID
   /// must match the structure passed.
   /// </summary>
   const int NLED_COUNT_INFO_ID		= 0;
   const int NLED_SUPPORTS_INFO_ID	= 1;
   const int NLED_SETTINGS_INFO_ID	= 2;

   /// <summary>
   /// Sequential layout keeps the field order the native calls read and write.
   /// </summary>
   [StructLayout(LayoutKind.Sequential)]
   struct NLED_COUNT_INFO
   {
	public UInt32 cLeds;
   }

   [StructLayout(LayoutKind.Sequential)]
   struct NLED_SETTINGS_INFO
   {
	public UInt32 LedNum;
	public Int32 OffOnBlink;
	public Int32 TotalCycleTime;
	public Int32 OnTime;
	public Int32 OffTime;
	public Int32 MetaCycleOn;
	public Int32 MetaCycleOff;
   }

   [StructLayout(LayoutKind.Sequential)]
   struct NLED_SUPPORTS_INFO
   {
	public UInt32 LedNum;
	public Int32 lCycleAdjust;
	public Int32 fAdjustTotalCycleTime;
	public Int32 fAdjustOnTime;
	public Int32 fAdjustOffTime;
	public Int32 fMetaCycleOn;
	public Int32 fMetaCycleOff;
   }

   /// <summary>
   /// The overloads differ only in the structure type, so each call site picks the one that matches
   /// its info ID.
   /// </summary>
   [DllImport("coredll.dll")]
   private static extern Boolean NLedGetDeviceInfo(UInt32 nID, ref NLED_COUNT_INFO pOutput);

   [DllImport("coredll.dll")]
   private static extern Boolean NLedGetDeviceInfo(UInt32 nID, ref NLED_SUPPORTS_INFO pOutput);

   [DllImport("coredll.dll")]
   private static extern Boolean NLedSetDevice(UInt32 nID, ref NLED_SETTINGS_INFO pOutput);

   // Returns the number of LEDs
   public int GetNLedsCount()
   {
	// Returns zero when the query fails, so a device without LEDs and a failed query look the
	// same.
	NLED_COUNT_INFO ledCountInfo = new NLED_COUNT_INFO();
	int nRes = 0;
	if (NLedGetDeviceInfo(NLED_COUNT_INFO_ID, ref ledCountInfo))
	{
	    nRes = (int)ledCountInfo.cLeds;
	}
	return nRes;
   }

   // Returns the vibrator LED number. (-1) if not found
   private int GetVibratorLedNum()
   {
	// Queries LEDs in index order and returns the first whose lCycleAdjust is -1. Here the result
	// only feeds the constructor's log entry.
	NLED_SUPPORTS_INFO ledSupportInfo = new NLED_SUPPORTS_INFO();
	int nRes = (-1);
	int nCount = GetNLedsCount();
	for (int i = 0; i < nCount; i++)
	{
	    ledSupportInfo.LedNum = (uint)i;
	    NLedGetDeviceInfo(NLED_SUPPORTS_INFO_ID, ref ledSupportInfo);
	    if (ledSupportInfo.lCycleAdjust == (-1))
	    {
		nRes = i;
		break;
	    }
	}
	return nRes;
   }

   // NLedSetDevice(nID, ref Status)
   // nID >= 0 - Turns on and off the LED specified by the nID parameter.
   //	0 turns off the LED, and any nonzero value turns it on. You must first call NLedGetDeviceInfo to determine the supported LED settings.
   private Boolean LedOnOff(int nID, int OnOff)
   {
	// A negative ID skips the native call and returns false. The NLedSetDevice result is not
	// looked at, so true means only that the call was made.
	if (nID >= 0)
	{
	    NLED_SETTINGS_INFO ledSettingsInfo = new NLED_SETTINGS_INFO();
	    ledSettingsInfo.LedNum = (uint)nID;
	    ledSettingsInfo.OffOnBlink = OnOff;
	    NLedSetDevice(NLED_SETTINGS_INFO_ID, ref ledSettingsInfo);
	}
	return (nID >= 0);
   }
    #endregion

    #region MEMBERS

   /// <summary>
   /// One wrapper per application key; HBConfig binds at most one of them to the form.
   /// </summary>
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb1 = new Microsoft.WindowsCE.Forms.HardwareButton();
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb2 = new Microsoft.WindowsCE.Forms.HardwareButton();
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb3 = new Microsoft.WindowsCE.Forms.HardwareButton();
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb4 = new Microsoft.WindowsCE.Forms.HardwareButton();
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb5 = new Microsoft.WindowsCE.Forms.HardwareButton();
   private Microsoft.WindowsCE.Forms.HardwareButton Hwb6 = new Microsoft.WindowsCE.Forms.HardwareButton();

   /// <summary>
   /// Static tray icon, created in the constructor before the first handler that adds or removes
   /// it.
   /// </summary>
   public static NotifyIcon TrayIcon;
   /// <summary>
   /// Zero until a first activation has hidden the form. Activated sets 1 when it hides,
   /// TrayIcon_Click sets 3, and only the test against 0 matters, so the auto-hide happens at most
   /// once.
   /// </summary>
   private int nFirstActivate;
   private IntPtr hIcon;
   /// <summary>
   /// Next announcement time. Wake.WakeUp writes it as a whole minute, and tEvery_Tick compares the
   /// clock against it.
   /// </summary>
   private static DateTime dtTimeEvent;
   /// <summary>
   /// Debug text returned by Wake.WakeUp and written to the log.
   /// </summary>
   private string DS;
   /// <summary>
   /// Seconds-label visibility, toggled from the About tab.
   /// </summary>
   private Boolean bSecShown;

   /// Constructor
   public FrmMain()
   {
	// Scales the tree-view images by DPI: at the designer's 96 the factor is 1, and at 192 both
	// sides double.
	InitializeComponent();
	imageList.ImageSize = new Size(Convert.ToInt32((double)imageList.ImageSize.Width * this.AutoScaleDimensions.Width / 96),
		 Convert.ToInt32((double)imageList.ImageSize.Height * this.AutoScaleDimensions.Height / 96));
	Hwb1.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey1;
	Hwb2.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey2;
	Hwb3.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey3;
	Hwb4.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey4;
	Hwb5.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey5;
	Hwb6.HardwareKey = Microsoft.WindowsCE.Forms.HardwareKeys.ApplicationKey6;

	// The LED selector runs from 0 to count minus 1, e.g. 0 to 2 for three LEDs. With no LEDs the
	// maximum would be -1, so it is clamped to 0 and the LED controls are disabled. This has to
	// precede RegistryLoad, because a stored NumLed above the maximum makes loading fall back to
	// 0.
	nudLeds.Maximum = GetNLedsCount() - 1;
	if (nudLeds.Maximum == -1)
	{
	    nudLeds.Maximum = 0;
	    cbLedsOn.Enabled = false;
	    pnlLedsSetup.Enabled = false;
	}

	// Runs before RegistryLoad, so cbWriteToLog still holds its designer state when WriteLogStr
	// checks it.
	this.WriteLogStr("NLeds, AutoVibroID=" + GetNLedsCount().ToString() + "; " + this.GetVibratorLedNum().ToString());

	// Fills the controls from the registry; every step below reads the loaded values.
	RegistryLoad();

	// Created before the direct handler calls below, which remove and add the icon.
	TrayIcon = new NotifyIcon();
	TrayIcon.Click += new EventHandler(TrayIcon_Click);
	hIcon = LoadIcon(GetModuleHandle(null), "#32512");
	// Calls the handlers directly with null arguments. This applies the loaded state even when
	// loading left a check state unchanged and so raised no event.
	cbTrayIconShow_CheckStateChanged(null, null);
	cbSystemVolume_CheckStateChanged(null, null);
	cbNightMode_CheckStateChanged(null, null);
	cbRandomRandom.Enabled = cbRandom.Checked;
	nudNVoice.Enabled = !cbRandom.Checked;
	lblNVoice.Enabled = nudNVoice.Enabled;
	// The timer runs only when repeating is on. The first event is computed and scheduled here,
	// because cbRepeatEvery's own handler is attached only in Load.
	tEvery.Enabled = cbRepeatEvery.Checked;
	if (tEvery.Enabled)
	{
	    this.dtpNextTimeEvent.Value = Wake.WakeUp(this.nudInterval.Value, (int)this.nudSoundOnBefore.Value, out this.DS);
	    this.WriteLogStr("*Main* " + this.DS);
	}

	// Binds the loaded hardware-button number.
	HBConfig((int)nudNumHardBtn.Value);
   }

   //////////////////////////////////////////////////////////////////////
   private void WriteLogStr(string AddStr)
   {
	// Does nothing unless logging is enabled. Each entry is one line in TalreBex.txt next to the
	// executable: local time, ';' and the text.
	if (!cbWriteToLog.Checked)
	    return;

	string LogFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "TalreBex.txt";

	if (!File.Exists(LogFileName))
	{
	    // The first entry creates the file through StreamWriter.
	    using (StreamWriter LogFile = new StreamWriter(LogFileName))
	    {
		LogFile.WriteLine(DateTime.Now.ToString() + ";" + AddStr);
		LogFile.Close();
	    }
	}
	else
	{
	    FileStream fs;
	    byte[] str;

	    // OpenWrite starts at offset 0, so the seek to the end is what appends instead of
	    // overwriting. GetBytes writes no byte-order mark, and each entry ends with a single '\n'.
	    fs = File.OpenWrite(LogFileName);
	    str = new UTF8Encoding(true).GetBytes(DateTime.Now.ToString() + ";" + AddStr);
	    fs.Seek(fs.Length, SeekOrigin.Begin);
	    fs.Write(str, 0, str.Length);
	    fs.WriteByte((byte)'\n');
	    fs.Close();
	}
   }
   //////////////////////////////////////////////////////////////////////
   private void HBConfig(int NButton)
   {
	// Clears all six bindings first, so at most one key stays associated with the form. NButton 1
	// to 6 maps to index 0 to 5 through the pre-decrement; 0 leaves every key unbound.
	Microsoft.WindowsCE.Forms.HardwareButton[] HwbArr = new Microsoft.WindowsCE.Forms.HardwareButton[6]
		 {
		     Hwb1,
		     Hwb2,
		     Hwb3,
		     Hwb4,
		     Hwb5,
		     Hwb6
		 };
	foreach (Microsoft.WindowsCE.Forms.HardwareButton hwb in HwbArr)
	    hwb.AssociatedControl = null;
	if (NButton != 0)
	    HwbArr[--NButton].AssociatedControl = this;
   }

   /// <summary>
   /// Without a hardware button, the tray icon is the way back to a hidden form, so the icon is
   /// forced on and its checkbox locked. The icon is removed before it is added so it is not added
   /// twice, and a failing Remove is ignored.
   /// </summary>
   private void nudNumHardBtn_ValueChanged(object sender, EventArgs e)
   {
	HBConfig((int)nudNumHardBtn.Value);
	cbTrayIconShow.Enabled = (nudNumHardBtn.Value != 0);
	if (nudNumHardBtn.Value == 0)
	{
	    cbTrayIconShow.Checked = true;
	    try
	    {
		TrayIcon.Remove();
	    }
	    catch { };
	    TrayIcon.Add(hIcon);
	}
   }

   /// <summary>
   /// KeyPreview is set, so the form sees keys before its controls. Only the key of the configured
   /// button (1 to 6) toggles the form, and hiding saves the settings first.
   /// </summary>
   private void FrmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
	Microsoft.WindowsCE.Forms.HardwareButton[] HwbArr = new Microsoft.WindowsCE.Forms.HardwareButton[6]
		 {
		     Hwb1,
		     Hwb2,
		     Hwb3,
		     Hwb4,
		     Hwb5,
		     Hwb6
		 };
	if (nudNumHardBtn.Value != 0 && (int)e.KeyCode == (int)HwbArr[(int)nudNumHardBtn.Value - 1].HardwareKey)
	{
	    if (!Visible)
	    {
		// An empty title marks the auto-hide done in FrmMain_Activated, which also cleared the
		// menu; both are restored before showing.
		if (Text == "")
		{
		    Menu = mmMain;
		    Text = "Syvilix VoiceTime";
		}
		Show();
	    }
	    else
	    {
		this.RegistrySave();
		this.Hide();
	    }
	}
   }
   #endregion

    #endregion

    #region LED and REGISTRY
   private void TrayIcon_Click(object sender, EventArgs e)
   {
	// Same restore as the hardware-button path; the non-zero nFirstActivate keeps Activated from
	// hiding the form again.
	if (Text == "")
	{
	    nFirstActivate = 3;
	    Menu = mmMain;
	    Text = "Syvilix VoiceTime";
	}
	Show();
   }

   //  REGISTRY
   private class Registry
   {
	/// <summary>
	/// Predefined root-key handle values passed to the native registry calls.
	/// </summary>
	public static UIntPtr HKCR = new UIntPtr(0x80000000);
	public static UIntPtr HKCU = new UIntPtr(0x80000001);
	public static UIntPtr HKLM = new UIntPtr(0x80000002);
	public static UIntPtr HKU = new UIntPtr(0x80000003);

	// standard return value from 'RegOpenKeyEx' and others.
	public const int ERROR_SUCCESS = 0;

	// REGSAM security constants (for arguement 'samDesired')
	public enum KeyAccess : uint
	{
	    None = 0x00000000,
	    QueryValue = 0x00000001,
	    SetValue = 0x00000002,
	    CreateSubKey = 0x00000004,
	    EnumerateSubKeys = 0x00000008,
	    Notify = 0x00000010,
	    CreateLink = 0x00000020
	}

	// RegKeyType type specifies the type of data used in Set/Get calls
	public enum KeyType : uint
	{
	    None = 0,
	    String = 1,
	    Binary = 3,
	    Dword = 4
	}

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegCreateKeyEx(UIntPtr hkey, string lpSubKey, uint Reserved, StringBuilder lpClass, uint dwOptions, KeyAccess samDesired, IntPtr lpSecurityAttributes, ref UIntPtr phkResult, ref uint lpdwDisposition);

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegDeleteKey(UIntPtr hkey, string subkeyName);

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegOpenKeyEx(UIntPtr hkey, string lpSubKey, uint ulOptions, KeyAccess samDesired, ref UIntPtr phkResult);

	///  RegQueryValueEx API call
	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegQueryValueEx(UIntPtr hkey, string lpValueName, IntPtr lpReserved, ref KeyType lpType, byte[] lpData, ref uint lpcbData);

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegSetValueEx(UIntPtr hkey, string lpValueName, uint Reserved, KeyType dwType, byte[] lpData, uint cbData);

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegDeleteValue(UIntPtr hkey, string valueName);

	[DllImport("coredll.dll", SetLastError = true)]
	public static extern int RegCloseKey(UIntPtr hkey);

	/// Create a Key
	public static int CreateKey(UIntPtr root, string keyName)
	{
	    // Creates or opens the key and closes the returned handle at once; only the native status
	    // code is returned.
	    UIntPtr subKey = UIntPtr.Zero;      
	    uint regAction = 0;

	    try
	    {
		return RegCreateKeyEx(root, keyName, 0, null, 0, KeyAccess.None, IntPtr.Zero, ref subKey, ref regAction);
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	// Delete a SubKey
	public static int DeleteKey(UIntPtr root, string keyName)
	{
	    return RegDeleteKey(root, keyName);
	}

	// Creates a Value of type String
	public static int CreateValueString(UIntPtr root, string keyName, string valueName, string stringData)
	{
	    UIntPtr subKey = UIntPtr.Zero;

	    try
	    {
		// Retrieves a handle to an open registry key. Use RegOpenKeyEx function to open a key.
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		// Each helper stops with the native status when the key cannot be opened, and finally
		// closes any handle that was obtained.
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		// Converts a string to Unicode data.
		byte[] bytes = Encoding.Unicode.GetBytes(stringData);
		// Stores the UTF-16 bytes with no terminating null. GetStringValue decodes the whole
		// buffer, so the same string comes back.
		return RegSetValueEx(subKey, valueName, 0, KeyType.String, bytes, (uint)bytes.Length);
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	///  Creates a Value of type DWORD
	public static int CreateValueDWORD(UIntPtr root, string keyName, string valueName, uint dwordData)
	{
	    UIntPtr subKey = UIntPtr.Zero;

	    try
	    {
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		// Four bytes in the machine's byte order, written as a DWORD.
		byte[] bytes = BitConverter.GetBytes(dwordData);
		return RegSetValueEx(subKey, valueName, 0, KeyType.Dword, bytes,(uint) bytes.Length);
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	//  Creates a Value of type Binary
	public static int CreateValueBinary(UIntPtr root, string keyName, string valueName, uint binData)
	{
	    UIntPtr subKey = UIntPtr.Zero;

	    try
	    {
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		// The same four bytes as CreateValueDWORD, but tagged as binary.
		byte[] bytes = BitConverter.GetBytes(binData);
		return RegSetValueEx(subKey, valueName, 0, KeyType.Binary, bytes,(uint) bytes.Length);
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	//   Retrieve a Value of type String    
	public static int GetStringValue(UIntPtr root,string keyName,string valueName,ref string stringResult)
	{
	    // On any failure it returns the status and leaves stringResult unchanged, so callers
	    // preset the fallback value before the call.
	    UIntPtr subKey = UIntPtr.Zero;

	    try
	    {
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		byte[] data = null;
		uint enoughData = 0;
		KeyType keyType = KeyType.None;

		///We call RegQueryValueEx twice to get needed length for the array. Then we call one last time to get it's value;
		///first call, we provide no array, just get the length passed back in enoughData;
		retVal = RegQueryValueEx(subKey,valueName,IntPtr.Zero,ref keyType,null,ref enoughData);
		if(retVal != ERROR_SUCCESS)
		    return retVal;

		///now we set the array to the required length, and make the calls again:
		data = new byte[enoughData];

		///have to reset this as the prior call to RegQueryValueEx modified it.
		keyType = KeyType.None;

		retVal = RegQueryValueEx(subKey,valueName,IntPtr.Zero,ref keyType, data, ref enoughData);
		if(retVal != ERROR_SUCCESS)
		    return retVal;

		///now we convert the Unicode string into a .NET string
		stringResult = Encoding.Unicode.GetString(data,0,data.Length);

		return 0;
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	//   Retrieve a Value of type DWORD  
	public static int GetDWORDValue(UIntPtr root,string keyName,string valueName,ref uint dwordResult)
	{
	    UIntPtr subKey = UIntPtr.Zero;
	    try
	    {
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		byte[] data = null;
		uint enoughData = 0;
		KeyType keyType = KeyType.None;

		//  We call RegQueryValueEx twice to get needed length for the array.Then we call one last time to get it's value;
		//  first call, we provide no array, just get the length passed back in enoughData;
		retVal = RegQueryValueEx(subKey, valueName, IntPtr.Zero, ref keyType, null, ref enoughData);
		// The size from the first query is not used; the buffer is fixed at four bytes. If the
		// value is missing, the second query fails and dwordResult keeps the caller's value, which
		// RegistryLoad uses as a sentinel such as 999.
		data = new byte[Marshal.SizeOf(typeof(uint))];
		// the expected size of the datatype
		enoughData = (uint)data.Length;

		// have to reset this as the prior call to RegQueryValueEx modified it.
		keyType = KeyType.None;

		retVal = RegQueryValueEx(subKey, valueName, IntPtr.Zero, ref keyType, data, ref enoughData);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		// now we convert the bytes to a 32 bit unsigned int 
		dwordResult = BitConverter.ToUInt32(data, 0);

		return 0;
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}

	// Delete a Value 
	public static int DeleteValue(UIntPtr root, string keyName, string valueName)
	{
	    UIntPtr subKey = UIntPtr.Zero;

	    try
	    {
		int retVal = RegOpenKeyEx(root, keyName, 0, KeyAccess.None, ref subKey);
		if (retVal != ERROR_SUCCESS)
		    return retVal;

		// Deletes one value; the key itself stays.
		return RegDeleteValue(subKey, valueName);
	    }
	    finally
	    {
		if (UIntPtr.Zero != subKey)
		    RegCloseKey(subKey);
	    }
	}
   }   // end of class Registry

   ///////////////////
   private void RegistrySave()
   {
	// Deleting and recreating the key removes values not in this list, including BVTHandle, until
	// the next RegistryLoad writes it again.
	Registry.DeleteKey(Registry.HKCU, @"SOFTWARE\TalreBex");
	Registry.CreateKey(Registry.HKCU, @"SOFTWARE\TalreBex");

	// Convert.ToUInt16 turns a check state into 1 or 0 and a numeric control into its value. The
	// largest saved numbers, 1440 for Interval and 3000 for LedsDuration, fit in 16 bits.
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSystemVolume", Convert.ToUInt16(cbSystemVolume.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "DayVolLevel", Convert.ToUInt16(tbDayVolLevel.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NightVolLevel", Convert.ToUInt16(tbNightVolLevel.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNightMode", Convert.ToUInt16(cbNightMode.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "FromH", Convert.ToUInt16(dtpFromTime.Value.Hour));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "FromMin", Convert.ToUInt16(dtpFromTime.Value.Minute));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "ToH", Convert.ToUInt16(dtpToTime.Value.Hour));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "ToMin", Convert.ToUInt16(dtpToTime.Value.Minute));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayTitleSound", Convert.ToUInt16(cbTitleSound.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayHMR", Convert.ToUInt16(cbHMR.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NVoiceSet", Convert.ToUInt16(this.nudNVoice.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandom", Convert.ToUInt16(cbRandom.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandomRandom", Convert.ToUInt16(cbRandomRandom.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRepeatEvery", Convert.ToUInt16(cbRepeatEvery.Checked));
	Registry.CreateValueString(Registry.HKCU, @"SOFTWARE\TalreBex", "VoiceDir", this.txtbVoiceDir.Text);
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "Interval", Convert.ToUInt16(nudInterval.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNotPlayInNightMode", Convert.ToUInt16(cbNotPlayInNightMode.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsHideAtStart", Convert.ToUInt16(cbHideAtStart.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NumHardBtn", Convert.ToUInt16(nudNumHardBtn.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsTrayIconShow", Convert.ToUInt16(cbTrayIconShow.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSoundOn", Convert.ToUInt16(cbSoundOn.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "SoundOnBefore", Convert.ToUInt16(nudSoundOnBefore.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsWriteToLog", Convert.ToUInt16(cbWriteToLog.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsLedsOn", Convert.ToUInt16(cbLedsOn.Checked));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NumLed", Convert.ToUInt16(nudLeds.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "LedsDuration", Convert.ToUInt16(nudLedsDuration.Value));
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSpeekTime", Convert.ToUInt16(cbSpeekTime.Checked));

	// Stores one character per weekday for cb0 to cb6, in the order of DayOfWeek where 0 is
	// Sunday; tEvery_Tick indexes the boxes the same way. "0111110" means Monday to Friday only.
	string sDaysOfWeek = "";
	CheckBox[] CbDOW = new CheckBox[] { cb0, cb1, cb2, cb3, cb4, cb5, cb6 };
	for (int i = 0; i < 7; i++)
	    if (CbDOW[i].Checked) sDaysOfWeek = sDaysOfWeek + "1"; else sDaysOfWeek = sDaysOfWeek + "0";
	Registry.CreateValueString(Registry.HKCU, @"SOFTWARE\TalreBex", "DaysOfWeek", sDaysOfWeek);
    

	Registry.RegCloseKey(Registry.HKCU);
   }
   /////////////////
   private void RegistryLoad()
   {
	// 999 is a sentinel. GetDWORDValue leaves it untouched when IsSystemVolume is missing, which
	// marks a first run and writes the full default set.
	UInt32 UINT32Value = 999;
	// The executable's folder is the default voice folder.
	string AppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

	/// first time
	Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSystemVolume", ref UINT32Value);
	if (UINT32Value == 999)
	{
	    Registry.CreateKey(Registry.HKCU, @"SOFTWARE\TalreBex");
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSystemVolume", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "DayVolLevel", 3);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NightVolLevel", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNightMode", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "FromH", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "FromMin", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "ToH", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "ToMin", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayTitleSound", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayHMR", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NVoiceSet", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandom", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandomRandom", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRepeatEvery", 0);
	    Registry.CreateValueString(Registry.HKCU, @"SOFTWARE\TalreBex", "VoiceDir", AppDir);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "Interval", 60);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNotPlayInNightMode", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsHideAtStart", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NumHardBtn", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsTrayIconShow", 1);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSoundOn", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "SoundOnBefore", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsWriteToLog", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsLedsOn", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "NumLed", 0);
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "LedsDuration", 1000);
	    Registry.CreateValueString(Registry.HKCU, @"SOFTWARE\TalreBex", "DaysOfWeek", "1111111");
	    Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSpeekTime", 1);
	    Registry.RegCloseKey(Registry.HKCU);
	}

	// Stores the form's window handle as a DWORD on every start; RegistrySave drops it again.
	int Handle = (int)this.Handle;
	Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "BVTHandle", (uint)Handle);

	// VoiceDir
	try
	{
	    // GetStringValue leaves AppDir unchanged on failure, so the executable's folder remains
	    // the fallback.
	    Registry.GetStringValue(Registry.HKCU, @"SOFTWARE\TalreBex", "VoiceDir", ref AppDir);
	    this.txtbVoiceDir.Text = AppDir;
	}
	catch
	{
	    this.txtbVoiceDir.Text = AppDir;
	}

	// IsSystemVolume
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSystemVolume", ref UINT32Value);
	    this.cbSystemVolume.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbSystemVolume.Checked = true;
	}

	// DayVolLevel
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "DayVolLevel", ref UINT32Value);
	    // A value outside the track bar's 0 to 5 range makes the assignment throw, and the catch
	    // falls back to 3.
	    this.tbDayVolLevel.Value = Convert.ToInt16(UINT32Value);
	}
	catch
	{
	    this.tbDayVolLevel.Value = 3;
	}

	// NightVolLevel
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "NightVolLevel", ref UINT32Value);
	    this.tbNightVolLevel.Value = Convert.ToInt16(UINT32Value);
	}
	catch
	{
	    this.tbNightVolLevel.Value = 1;
	}

	// IsNightMode
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNightMode", ref UINT32Value);
	    this.cbNightMode.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbNightMode.Checked = false;
	}

	// T1 H
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "FromH", ref UINT32Value);
	    // The picker holds midnight from the designer, so adding the stored hour and minute
	    // rebuilds the time, e.g. 22 and 30 give 22:30.
	    this.dtpFromTime.Value = this.dtpFromTime.Value.AddHours(UINT32Value);
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "FromMin", ref UINT32Value);
	    this.dtpFromTime.Value = this.dtpFromTime.Value.AddMinutes(UINT32Value);
	}
	catch
	{
	}

	// T2 H
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "ToH", ref UINT32Value);
	    this.dtpToTime.Value = this.dtpToTime.Value.AddHours(UINT32Value);
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "ToMin", ref UINT32Value);
	    this.dtpToTime.Value = this.dtpToTime.Value.AddMinutes(UINT32Value);
	}
	catch
	{
	}

	// cbTitleSound
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayTitleSound", ref UINT32Value);
	    this.cbTitleSound.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbTitleSound.Checked = true;
	}

	// cbHMR
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsPlayHMR", ref UINT32Value);
	    this.cbHMR.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbHMR.Checked = false;
	}

	// NVoice
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "NVoiceSet", ref UINT32Value);
	    // Setting the value raises nudNVoice_ValueChanged, which checks the set file in the folder
	    // loaded above. A stored number outside 1 to 9 throws and falls back to 1.
	    this.nudNVoice.Value = UINT32Value;
	}
	catch
	{
	    this.nudNVoice.Value = 1;
	}

	// IsRandom
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandom", ref UINT32Value);
	    // Raises cbRandomVoice_CheckStateChanged when the state changes; the constructor applies
	    // the same enabling rule again.
	    this.cbRandom.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbRandom.Checked = false;
	}

	// IsRandomRandom
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRandomRandom", ref UINT32Value);
	    this.cbRandomRandom.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbRandomRandom.Checked = false;
	}

	// IsRepeatEvery
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsRepeatEvery", ref UINT32Value);
	    // cbRepeatEvery's handler is not attached yet, so this neither starts the timer nor
	    // schedules a wake-up.
	    this.cbRepeatEvery.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbRepeatEvery.Checked = false;
	}

	// Interval
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "Interval", ref UINT32Value);
	    // The control accepts 1 to 1440. Its change handler is attached only in Load, so this does
	    // not reschedule.
	    this.nudInterval.Value = UINT32Value;
	}
	catch
	{
	    this.nudInterval.Value = 60;
	}

	// IsNotPlayInNightMode
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsNotPlayInNightMode", ref UINT32Value);
	    this.cbNotPlayInNightMode.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbNotPlayInNightMode.Checked = true;
	}

	// IsHideAtStart
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsHideAtStart", ref UINT32Value);
	    this.cbHideAtStart.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbHideAtStart.Checked = false;
	}

	// NumHardBtn
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "NumHardBtn", ref UINT32Value);
	    // A change raises nudNumHardBtn_ValueChanged; a value above 6 throws and falls back to 0.
	    this.nudNumHardBtn.Value = UINT32Value;
	}
	catch
	{
	    this.nudNumHardBtn.Value = 0;
	}

	// IsTrayIconShow
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsTrayIconShow", ref UINT32Value);
	    this.cbTrayIconShow.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbTrayIconShow.Checked = true;
	}

	// IsSoundOn
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSoundOn", ref UINT32Value);
	    this.cbSoundOn.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbSoundOn.Checked = false;
	}

	// SoundOnBefore
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "SoundOnBefore", ref UINT32Value);
	    this.nudSoundOnBefore.Value = UINT32Value;
	}
	catch
	{
	    this.nudSoundOnBefore.Value = 0;
	}

	// IsWriteToLog
	try
	{
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsWriteToLog", ref UINT32Value);
	    this.cbWriteToLog.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbWriteToLog.Checked = false;
	}

	// IsLedsOn
	try
	{
	    // Preset to 0, so a missing value means the LEDs are off.
	    UINT32Value = 0;
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsLedsOn", ref UINT32Value);
	    this.cbLedsOn.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbLedsOn.Checked = false;
	}

	// NumLed
	try
	{
	    // 999 marks a missing value. A stored index above the maximum set from the LED count
	    // throws and also ends at 0.
	    UINT32Value = 999;
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "NumLed", ref UINT32Value);
	    if (UINT32Value == 999)
		this.nudLeds.Value = 0;
	    else
		this.nudLeds.Value = UINT32Value;
	}
	catch
	{
	    this.nudLeds.Value = 0;
	}

	try
	{
	    // 9999 marks a missing value and gives 1000 ms; the control accepts 0 to 3000.
	    UINT32Value = 9999;
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "LedsDuration", ref UINT32Value);
	    if (UINT32Value == 9999)
		this.nudLedsDuration.Value = 1000;
	    else
		this.nudLedsDuration.Value = UINT32Value;
	}
	catch
	{
	    this.nudLedsDuration.Value = 1000;
	}

        // Each position holding '1' checks its box, and any other character clears it. A string
        // shorter than seven characters throws part-way and leaves the remaining boxes as they
        // were.
        string sDOW="1111111";
	try
	{
	    Registry.GetStringValue(Registry.HKCU, @"SOFTWARE\TalreBex", "DaysOfWeek",ref sDOW);
               CheckBox[] CbDOW = new CheckBox[] { cb0, cb1, cb2, cb3, cb4, cb5, cb6 };
	    for (int i = 0; i < 7; i++)
		CbDOW[i].Checked = sDOW[i]=='1';
	}
	catch
	{
	}


	try
	{
	    // A missing value means the time is spoken.
	    UINT32Value = 999;
	    Registry.GetDWORDValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsSpeekTime", ref UINT32Value);
	    if (UINT32Value == 999)
		this.cbSpeekTime.Checked = true;
	    else
		this.cbSpeekTime.Checked = Convert.ToBoolean(UINT32Value);
	}
	catch
	{
	    this.cbSpeekTime.Checked = true;
	}
	// Same rule as cbSpeekTime_CheckStateChanged: the hour and minute words matter only when the
	// time is spoken.
	this.cbHMR.Enabled = cbSpeekTime.Checked;
   }
   #endregion
   #region ChoiceDir

   /// <summary>
   /// Path of the node last selected in the folder tree; only the OK item copies it into
   /// txtbVoiceDir.
   /// </summary>
   public string DirectoryName = "\\";
   ////////////////////
   private string GetFullPath(TreeNode node)
   {
	// Joins node texts from the root down, trims the leading separators and adds one back. Nodes
	// "\", "Storage", "Voices" give "\\Storage\Voices", then "Storage\Voices", then
	// "\Storage\Voices"; the root alone gives "\".
	string path = node.Text;
	while (node.Parent != null)
	{
	    node = node.Parent;
	    path = node.Text + Path.DirectorySeparatorChar + path;
	}
	path = path.TrimStart(Path.DirectorySeparatorChar);
	return Path.DirectorySeparatorChar + path;
   }
   //////////////////////
   private void PopulateSubTree(TreeNode node)
   {
	// Loads one level of subfolders under the node, sorted by name. Each child gets a placeholder
	// child so the tree shows it as expandable. The cursor is reset in finally even when the
	// folder cannot be listed.
	Cursor.Current = Cursors.WaitCursor;
	try
	{
	    string path = GetFullPath(node);
	    DirectoryInfo directory = new DirectoryInfo(path);
	    DirectoryInfo[] subDirs = directory.GetDirectories();
	    Array.Sort(subDirs, new DirectorySort());

	    tvDirChoice.BeginUpdate();

	    foreach (DirectoryInfo subDir in subDirs)
	    {
		TreeNode tn = new TreeNode(subDir.Name);
		node.Nodes.Add(tn);
		// add an empty node to provide for expand
		tn.Nodes.Add(PLACEHOLDER);
	    }
	    tvDirChoice.EndUpdate();
	}
	finally
	{
	    Cursor.Current = Cursors.Default;
	}
   }
   //////////////////////
   private void ChoiceDir()
   {
	// initialize the root node collection
	tvDirChoice.Nodes.Clear();
	// The tree is rebuilt from the root each time the chooser opens and is expanded one level.
	tvDirChoice.Nodes.Add(ROOT);

	// initialize the initial path
	PopulateSubTree(tvDirChoice.Nodes[0]);
	tvDirChoice.Nodes[0].Expand();
   }
   //////////////////////
   private void tvDirChoice_AfterExpand(object sender, TreeViewEventArgs e)
   {
	TreeNodeCollection tnc = e.Node.Nodes;
	// The first expansion finds only the placeholder and replaces it with real children; later
	// expansions skip the reload. A folder without subfolders ends with no children.
	if (tnc.Count == 1 && tnc[0].Text.Equals(PLACEHOLDER))
	{
	    tnc.Remove(tnc[0]);
	    PopulateSubTree(e.Node);
	}
   }
   //////////////////////
   private void tvDirChoice_AfterSelect(object sender, TreeViewEventArgs e)
   {
	DirectoryName = GetFullPath(e.Node);
   }

   /// <summary>
   /// The directory separator is the root node's text and the start of every path built by
   /// GetFullPath.
   /// </summary>
   private static readonly string ROOT = Path.DirectorySeparatorChar.ToString();
   /// <summary>
   /// "*" cannot be a Windows file name, so the placeholder never collides with a real folder.
   /// </summary>
   private const string PLACEHOLDER = "*";
    #endregion
   // GetNumVoicesSet 
   private int GetNumVoicesSet(string VoiceDir)
   {
	// Counts the files ending in "_0.wav", one per voice set; a missing or unreadable folder
	// counts as 0.
	try
	{
	    string[] vsfiles = Directory.GetFiles(VoiceDir, "*_0.wav");
	    return vsfiles.Length;
	}
	catch
	{
	    return 0;
	}
   }

   // IsVoiceSetExists
   private Boolean IsVoiceSetExists(string VoiceDir, Decimal NumVoice)
   {

	try
	{
	    // Looks for the exact file of the chosen set, e.g. value 3 gives "3_0.wav".
	    string[] files = Directory.GetFiles(VoiceDir, NumVoice.ToString() + "_0.wav");

	    if (files.Length == 1)
		return true;
	    else
		return false;
	}
	catch
	{
	    return false;
	}
   }

   private void cbNightMode_CheckStateChanged(object sender, EventArgs e)
   {
	pnlNightMode.Enabled = cbNightMode.Checked;
   }

   ///////////////////////
   private void FrmMain_Activated(object sender, EventArgs e)
   {
	// Refreshes the voice-set labels on every activation, since the folder or set may have
	// changed.
	lblVoiceSetNotExist.Visible = !this.IsVoiceSetExists(this.txtbVoiceDir.Text, this.nudNVoice.Value);
	lblNumVoiceSets.Text = Convert.ToString(this.GetNumVoicesSet(this.txtbVoiceDir.Text));

	// Auto-hide at start happens only on the first activation, and only when a tray icon can bring
	// the form back; without one, the option is cleared and locked. The empty title and null menu
	// mark the hidden state for the show paths.
	if (this.cbHideAtStart.Checked && nFirstActivate == 0)
	{
	    if (!this.cbTrayIconShow.Checked)
	    {
		this.cbHideAtStart.Checked = false;
		this.cbHideAtStart.Enabled = false;
	    }
	    else
	    {
		nFirstActivate = 1;
		this.Text = "";
		Menu = null;
		Hide();
	    }
	}
   }

   //////DEMO Volume Button event/////
   private void btnVolumeTest_Click(object sender, EventArgs e)
   {
	// Shared by every test button and by tEvery_Tick, which passes as sender the button whose
	// volume it wants. The order is: save the current volume, flash the LED, set the volume, play
	// the set from nudNVoice as a prefix such as "3_", then restore the volume in finally. Any
	// exception, such as a missing voice folder, ends in a message box.
	try
	{
	    // Save Current Volume
	    uint OldVol = 0;
	    BVT_Sound.SoundAPIFunctions.waveOutGetVolume(IntPtr.Zero, out OldVol);
	    try
	    {
		// LetDown LED
		if (cbLedsOn.Checked && LedOnOff((int)nudLeds.Value, (int)Status.ON))
		{
		    // Sleeps on the UI thread for the LED duration before switching the LED off, so the
		    // announcement starts after the flash.
		    System.Threading.Thread.Sleep((int)nudLedsDuration.Value);
		    LedOnOff((int)nudLeds.Value, (int)Status.OFF);
		}

		// SetVolume
		if ((!cbSystemVolume.Checked) && (sender != btnSysVolTest && sender != btnNVoiceTest && sender != btnLedsTest))
		{
		    // Only the day and night buttons change the volume. Level times 0x3333 spans 0 to
		    // 0xFFFF over the track bar's 0 to 5, and the same word goes into both halves: level 2
		    // gives 0x6666, packed as 0x66666666.
		    int newVol;
		    if (sender == btnDayVolTest)
			newVol = tbDayVolLevel.Value * 0x3333;
		    else
			newVol = tbNightVolLevel.Value * 0x3333;
		    uint vol = (uint)((newVol & 0x0ffff) | (newVol << 16));
		    // Применить громкость
		    BVT_Sound.SoundAPIFunctions.waveOutSetVolume(IntPtr.Zero, vol);
		}
		// PlaySound
		BVT_Sound.PlaySound(this.txtbVoiceDir.Text, cbTitleSound.Checked, this.cbSpeekTime.Checked, cbRandom.Checked, cbRandomRandom.Checked, cbHMR.Checked, Convert.ToString(nudNVoice.Value) + "_");
	    }
	    finally
	    {
		// RestoreVolume
		if (!cbSystemVolume.Checked)
		    BVT_Sound.SoundAPIFunctions.waveOutSetVolume(IntPtr.Zero, OldVol);
	    }

	}
	catch
	{
	    MessageBox.Show("Ошибка. Не найдены голосовые файлы ?");
	}
   }
   ////////

   private void miOK_Click(object sender, EventArgs e)
   {
	// Serves both OK and Cancel. Both close the tree and restore the main menu; only OK takes the
	// selected folder and refreshes the voice-set labels.
	this.tvDirChoice.Visible = false;
	Menu = mmMain;
	if (sender == miOK)
	{
	    txtbVoiceDir.Text = DirectoryName;
	    lblVoiceSetNotExist.Visible = !this.IsVoiceSetExists(this.txtbVoiceDir.Text, this.nudNVoice.Value);
	    lblNumVoiceSets.Text = this.GetNumVoicesSet(this.txtbVoiceDir.Text).ToString();
	} // else Cancel
   }

   private void cbRandomVoice_CheckStateChanged(object sender, EventArgs e)
   {
	// A random voice replaces the fixed set number, so the number is disabled and the per-phrase
	// option enabled.
	cbRandomRandom.Enabled = this.cbRandom.Checked;
	nudNVoice.Enabled = !this.cbRandom.Checked;
	lblNVoice.Enabled = nudNVoice.Enabled;
   }

   ///////// nudNVoice event/////
   private void nudNVoice_ValueChanged(object sender, EventArgs e)
   {
	lblVoiceSetNotExist.Visible = !IsVoiceSetExists(txtbVoiceDir.Text, nudNVoice.Value);
   }

   /////// btnDirChoice event//////////////////////////
   private void bntDirChoice_Click(object sender, EventArgs e)
   {
	// Moves the tree from its tab onto the form, fills the form with it and swaps in the OK/Cancel
	// menu; ChoiceDir then reloads the folders.
	this.Menu = this.mmChoiceDir;
	this.tvDirChoice.Parent = this;
	this.tvDirChoice.BringToFront();
	this.tvDirChoice.Dock = DockStyle.Fill;
	this.tvDirChoice.Visible = true;
	this.ChoiceDir();
   }

   private void FrmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
   {
	// Asks for confirmation with No as the default button; answering No cancels the close.
	DialogResult dr = MessageBox.Show("Закрыть приложение ?", "Syvilix VoiceTime",
		    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
	if (dr == DialogResult.No)
	    e.Cancel = true;
   }

   private void btnCloseApp_Click(object sender, EventArgs e)
   {
	Close();
   }

   private void FrmMain_Closed(object sender, EventArgs e)
   {
	// Saves the settings and replaces the scheduled launch through Wake.WakeDown.
	RegistrySave();
	Wake.WakeDown();
   }

   private void miMinimize_Click(object sender, EventArgs e)
   {
	// Saves before hiding, as the hardware-button path does.
	RegistrySave();
	this.Hide();
   }

   private Boolean IsNightMode(DateTime CurrTime)
   {
	if(!cbNightMode.Checked)
	    return false;

	// Compares minutes since midnight. When From is before To, night runs from From to To
	// inclusive: 01:00 to 05:00 covers 60 to 300. When From is after To, the range wraps: 22:00 to
	// 06:00 is night below 360 or above 1320, so 23:15 (1395) is night and neither end is. Equal
	// times, such as both 00:00, mean night all day.
	UInt32 fm = (UInt32)(this.dtpFromTime.Value.Hour * 60 + this.dtpFromTime.Value.Minute);
	UInt32 to = (UInt32)(this.dtpToTime.Value.Hour * 60 + this.dtpToTime.Value.Minute);
	int curr = CurrTime.Hour * 60 + CurrTime.Minute;
	UInt32 smaller_number = Math.Min(fm, to);
	UInt32 bigger_number = Math.Max(fm, to);
	Boolean IsNightMode = ((curr <= (int)bigger_number) && !(curr < (int)smaller_number));

	if (fm > to)
	    IsNightMode = !IsNightMode;
	if (fm == to)
	    IsNightMode = true;
	return IsNightMode;
   }

   //////////////////////
   private void cbRepeatEvery_CheckStateChanged(object sender, EventArgs e)
   {
	// Turning repeat on starts the timer and schedules the next event; turning it off removes the
	// scheduled launch.
	this.tEvery.Enabled = cbRepeatEvery.Checked;
	if (this.tEvery.Enabled)
	{
	    dtpNextTimeEvent.Value = Wake.WakeUp(this.nudInterval.Value, (int)this.nudSoundOnBefore.Value, out this.DS);
	}
	else
	    Wake.WakeDown();
   }
   private void cbSystemVolume_CheckStateChanged(object sender, EventArgs e)
   {
	// The custom day and night levels can be edited only when the system volume is not used.
	lblDayMode.Enabled = tbDayVolLevel.Enabled = btnDayVolTest.Enabled = lblNightMode.Enabled = tbNightVolLevel.Enabled = btnNightVolTest.Enabled = !cbSystemVolume.Checked;
   }
   private void nudInterval_ValueChanged(object sender, EventArgs e)
   {
	// A new interval reschedules at once.
	this.dtpNextTimeEvent.Value = Wake.WakeUp(this.nudInterval.Value, (int)this.nudSoundOnBefore.Value, out this.DS);
	this.WriteLogStr("*nudInterval*" + this.DS);
   }
   
   private void llSite_Click(object sender, EventArgs e)
   {
	ProcessStartInfo psi = new ProcessStartInfo();
	// Opens the link label's own text through the shell; the mail label uses this handler too.
	psi.FileName = (sender as LinkLabel).Text;
	psi.UseShellExecute = true;
	ShellStart(psi);
   }

   // Mono 6.8 never hands a document or a link to xdg-open itself: name the opener here
   private static void ShellStart(ProcessStartInfo psi)
   {
	// On Unix, the target becomes a quoted argument to xdg-open; on other platforms it is
	// shell-executed directly.
	if (Environment.OSVersion.Platform == PlatformID.Unix)
	{
	    psi.Arguments = "\"" + psi.FileName + "\"";
	    psi.FileName = "xdg-open";
	}
	Process.Start(psi);
   }

   private void cbTrayIconShow_CheckStateChanged(object sender, EventArgs e)
   {
	try
	{
	    // Removes the icon first so Add never stacks a second one, and a failing Remove is
	    // ignored. Without the icon, hiding at start is switched off and locked, matching
	    // FrmMain_Activated.
	    TrayIcon.Remove();
	}
	catch { };
	if (cbTrayIconShow.Checked)
	{
	    TrayIcon.Add(hIcon);
	}
	else
	    cbHideAtStart.Checked = false;
	cbHideAtStart.Enabled = cbTrayIconShow.Checked;
   }

   private void FrmMain_Load(object sender, EventArgs e)
   {
	// Attached here, after the constructor's RegistryLoad, so loading these values neither
	// reschedules, rewrites the registry nor starts the timer.
	cbRepeatEvery.CheckStateChanged += new EventHandler(cbRepeatEvery_CheckStateChanged);
	nudInterval.ValueChanged += new EventHandler(nudInterval_ValueChanged);
	cbWriteToLog.CheckStateChanged += new EventHandler(cbWriteToLog_CheckStateChanged);
   }

   private void tEvery_Tick(object sender, EventArgs e)
   {
	DateTime dt = System.DateTime.Now;
	// Drops the milliseconds, so the clock display and the comparison with dtTimeEvent work in
	// whole seconds.
	dt = dt.Subtract(new TimeSpan(0,0,0,0,dt.Millisecond));
	lblHour.Text = dt.Hour.ToString("D2");
	lblMin.Text = dt.Minute.ToString("D2");
	if (lblSec.Visible)
	    lblSec.Text = dt.Second.ToString("D2");

	// Fires once the event time is reached; the timer ticks every 1000 ms.
	if (dtTimeEvent <= dt)
	{
	    // Cleared first, so the release in finally runs only for a requirement taken during this
	    // event.
	    PRHandle = IntPtr.Zero;
	    // wakeup device
	    try
	    {
		CheckBox[] CbDOW = new CheckBox[] { cb0, cb1, cb2, cb3, cb4, cb5, cb6 };
		// DayOfWeek runs from 0 (Sunday) to 6, matching cb0 to cb6.
		Boolean DayOfWeek = CbDOW[(int)dt.DayOfWeek].Checked;
		Boolean IsNightNow = IsNightMode(dt);
		// Plays on checked weekdays, unless it is night and night muting is on.
		if ((!IsNightNow) || (!cbNotPlayInNightMode.Checked))
		    if (DayOfWeek)
		    {
			if (cbSoundOn.Checked)
			{
			    WriteLogStr("*tEvery*-VklZvuk");
			    // For forced sound, enters unattended mode and holds the audio device "WAV1:" at
			    // D0 during the announcement; failures are only logged.
			    int RetStatus = PowerPolicyNotify(PPNMessage.PPN_UNATTENDEDMODE, true);
			    if (RetStatus == 0)
				this.WriteLogStr("Ошибка PowerPolicyNotify");
			    PRHandle = SetPowerRequirement("WAV1:", CEDEVICE_POWER_STATE.D0, DevicePowerFlags.POWER_NAME, IntPtr.Zero, 0);
			    if (PRHandle == IntPtr.Zero)
				this.WriteLogStr("Ошибка SetPowerRequirement");
			}

			dt.AddMinutes(1);
			// Refresh repaints the clock before playback blocks the UI thread.
			lblHour.Text = dt.Hour.ToString("D2");
			lblHour.Refresh();
			lblMin.Text = dt.Minute.ToString("D2");
			lblMin.Refresh();
			// The sender picks the volume: the system button leaves it unchanged, and the night or
			// day button applies that level.
			if (cbSystemVolume.Checked)
			    btnVolumeTest_Click(btnSysVolTest, null);
			else
			    if (IsNightNow)
				btnVolumeTest_Click(btnNightVolTest, null);
			    else
				btnVolumeTest_Click(btnDayVolTest, null);
		    }
	    }
	    finally
	    {
		// set new Time
		System.Threading.Thread.Sleep(5000);   // wait for value of lblMin.text
		// Rescheduling runs after the five-second pause, so WakeUp sees a time past this event and
		// picks the next slot.
		dtpNextTimeEvent.Value = Wake.WakeUp(this.nudInterval.Value, (int)this.nudSoundOnBefore.Value, out this.DS);
		this.WriteLogStr("*tEvery*-NEW_EVENT! " + this.DS);

		//Power Policy suspend mode
		//////////////
		if (cbSoundOn.Checked && PRHandle != IntPtr.Zero)
		{
		    // Releases the audio requirement and leaves unattended mode, undoing the forced-sound
		    // steps.
		    int RetStatus = ReleasePowerRequirement(PRHandle);
		    if (RetStatus != 0)
			this.WriteLogStr("Ошибка ReleasePowerRequirement" + RetStatus.ToString());
		    RetStatus = PowerPolicyNotify(PPNMessage.PPN_UNATTENDEDMODE, false);
		    if (RetStatus == 0)
			this.WriteLogStr("; Ошибка PowerPolicyNotify");
		}
	    }
	}
    }

    private void miHelp_Click(object sender, EventArgs e)
    {
	// Opens TalreBex.htm from the executable's folder through the shell.
	ProcessStartInfo psi = new ProcessStartInfo();
	string AppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	psi.FileName = AppDir + Path.DirectorySeparatorChar + "TalreBex.htm";
	psi.UseShellExecute = true;
	ShellStart(psi);
    }

    private void cbWriteToLog_CheckStateChanged(object sender, EventArgs e)
    {
	// Writes the logging flag at once instead of waiting for RegistrySave. The new value is
	// written only when deleting the old one succeeded.
	if (Registry.DeleteValue(Registry.HKCU, @"SOFTWARE\TalreBex", "IsWriteToLog") == Registry.ERROR_SUCCESS)
	   if (Registry.CreateValueDWORD(Registry.HKCU, @"SOFTWARE\TalreBex", "IsWriteToLog", Convert.ToUInt16(cbWriteToLog.Checked))==Registry.ERROR_SUCCESS)
	       Registry.RegCloseKey(Registry.HKCU);
    }

    private void cbSpeekTime_CheckStateChanged(object sender, EventArgs e)
    {
	cbHMR.Enabled = cbSpeekTime.Checked;
    }

    private void tabAbout_DoubleClick(object sender, EventArgs e)
    {
	// Toggles the seconds label; tEvery_Tick fills it only while it is visible.
	lblSec.Visible = bSecShown = !bSecShown;
    }

  #region BVT_Wake

   /// <summary>
   /// Handle of the current scheduled notification. It is kept so that each WakeUp or WakeDown
   /// updates that notification instead of adding another.
   /// </summary>
   public static IntPtr hNotify = IntPtr.Zero;

   public static class Wake
   {
	[DllImport("coredll.dll")]
	private static extern int FileTimeToSystemTime(ref long lpFileTime, ref SystemTime lpSystemTime);

	[DllImport("coredll.dll")]
	private static extern int FileTimeToLocalFileTime(ref long lpFileTime, ref long lpLocalFileTime);

	[DllImport("coredll.dll")]
	private static extern IntPtr CeSetUserNotificationEx(IntPtr notification, CE_NOTIFICATION_TRIGGER notificationTrigger, CE_USER_NOTIFICATION userNotification);

	// Registers the application to be started at the given time
	public static void RunAppAtTime(string applicationEvent, DateTime startTime)
	{
	    // ToFileTime yields UTC; FileTimeToLocalFileTime and FileTimeToSystemTime turn it back
	    // into the local wall time that the CNT_TIME trigger takes.
	    long fileStartTime = startTime.ToFileTime();
	    long localFileStartTime = 0;
	    CE_NOTIFICATION_TRIGGER notificationTrigger = new CE_NOTIFICATION_TRIGGER();
	    CE_USER_NOTIFICATION userNotification = new CE_USER_NOTIFICATION();
	    SystemTime systemStartTime = new SystemTime();

	    FileTimeToLocalFileTime(ref fileStartTime, ref localFileStartTime);
	    FileTimeToSystemTime(ref localFileStartTime, ref systemStartTime);

	    notificationTrigger.Size = (uint)Marshal.SizeOf(notificationTrigger);
	    notificationTrigger.Type = (uint)TRIGGER_TYPES.CNT_TIME;
	    notificationTrigger.StartTime = systemStartTime;
	    notificationTrigger.pAppName = applicationEvent;

	    // Updates the existing notification; if that returns no handle, a new notification is
	    // created.
	    hNotify = CeSetUserNotificationEx(hNotify, notificationTrigger, userNotification);
	    if (hNotify == IntPtr.Zero)
		hNotify = CeSetUserNotificationEx(IntPtr.Zero, notificationTrigger, userNotification);
	}

	// Computes the next event time and schedules the wake up
	public static DateTime WakeUp(decimal interval, int nBeforeEvent, out string dbgStr)
	{
	    // With interval 15 at 10:37:20.5, the time is cut to 10:00:00, then 37/15*15+14 = 44
	    // minutes plus 59 seconds gives 10:44:59. That is later than now, so bvtHook.exe is set
	    // for 10:44:59 and the returned event is 10:45:00. At 10:44:59.5 the same sum is not
	    // later, so one interval is added: launch at 10:59:59, event at 11:00:00. Slots align
	    // within the hour: interval 60 gives the full hour, and 90 gives half past the next hour.
	    int nSecBefore = 59;
	    dtTimeEvent = DateTime.Now;
	    DateTime CurrTime = dtTimeEvent;
	    int nMin = dtTimeEvent.Minute;
	    int nSec = dtTimeEvent.Second;
	    int nMsec = dtTimeEvent.Millisecond;
	    dtTimeEvent = dtTimeEvent.Subtract(new TimeSpan(0, 0, nMin, nSec, nMsec));
	    // nudInterval's minimum of 1 keeps the division defined.
	    dtTimeEvent = dtTimeEvent.AddMinutes(nMin / (int)interval * (int)interval + ((int)interval - 1));
	    dtTimeEvent = dtTimeEvent.AddSeconds(nSecBefore);
	    if (dtTimeEvent <= CurrTime)
		dtTimeEvent = dtTimeEvent.AddMinutes((int)interval);

	    string AppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	    RunAppAtTime(AppDir + "\\bvtHook.exe", dtTimeEvent);

	    dbgStr = "Z=" + dtTimeEvent.TimeOfDay.ToString();
	    // The stored and returned time is the whole minute after the launch. dbgStr records the
	    // launch (Z), the event (S) and the current time (T).
	    dtTimeEvent = dtTimeEvent.AddSeconds(60 - nSecBefore);
	    dbgStr = dbgStr + ";S=" + dtTimeEvent.TimeOfDay.ToString() + ";T=" + CurrTime.TimeOfDay.ToString();
	    return dtTimeEvent;
	}

	// Removes the scheduled wake up
	public static IntPtr WakeDown()
	{
	    // Replaces the notification in hNotify with an event trigger of type
	    // NOTIFICATION_EVENT_NONE for the same program, in place of the timed launch.
	    string AppDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
	    CE_NOTIFICATION_TRIGGER notificationTrigger = new CE_NOTIFICATION_TRIGGER();
	    CE_USER_NOTIFICATION userNotification = new CE_USER_NOTIFICATION();
	    notificationTrigger.Size = (uint)Marshal.SizeOf(notificationTrigger);
	    notificationTrigger.Type = (uint)TRIGGER_TYPES.CNT_EVENT;
	    notificationTrigger.Event = (uint)TRIGGER_EVENTS.NOTIFICATION_EVENT_NONE;
	    notificationTrigger.pAppName = AppDir + "\\bvtHook.exe";
	    return CeSetUserNotificationEx(hNotify, notificationTrigger, userNotification);
	}

	/// <summary>
	/// Declared as a class so it is marshalled by reference; the field order follows the native
	/// trigger structure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	private class CE_NOTIFICATION_TRIGGER
	{
	    public uint Size;
	    public uint Type;
	    public uint Event;
	    [MarshalAs(UnmanagedType.LPWStr)]
	    public string pAppName;
	    [MarshalAs(UnmanagedType.LPWStr)]
	    public string pArgs;
	    public SystemTime StartTime;
	    public SystemTime EndTime;
	}

	/// <summary>
	/// Passed empty: no dialog, text or sound.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	private class CE_USER_NOTIFICATION
	{
	    public uint ActionFlags;
	    [MarshalAs(UnmanagedType.LPWStr)]
	    public string pDialogTitle;
	    [MarshalAs(UnmanagedType.LPWStr)]
	    public string DialogText;
	    [MarshalAs(UnmanagedType.LPWStr)]
	    public string Sound;
	    public uint MaxSound;
	    public uint Reserved;
	}

	/// <summary>
	/// Field-for-field layout of SYSTEMTIME for the trigger's start and end times.
	/// </summary>
	private struct SystemTime
	{
	    public ushort Year;
	    public ushort Month;
	    public ushort DayOfWeek;
	    public ushort Day;
	    public ushort Hour;
	    public ushort Minute;
	    public ushort Second;
	    public ushort Milliseconds;
	}

	private enum TRIGGER_EVENTS : int
	{
	    NOTIFICATION_EVENT_NONE = 0,
	    NOTIFICATION_EVENT_TIME_CHANGE = 1,
	    NOTIFICATION_EVENT_SYNC_END = 2,
	    NOTIFICATION_EVENT_ON_AC_POWER = 3,
	    NOTIFICATION_EVENT_OFF_AC_POWER = 4,
	    NOTIFICATION_EVENT_NET_CONNECT = 5,
	    NOTIFICATION_EVENT_NET_DISCONNECT = 6,
	    NOTIFICATION_EVENT_DEVICE_CHANGE = 7,
	    NOTIFICATION_EVENT_IR_DISCOVERED = 8,
	    NOTIFICATION_EVENT_RS232_DETECTED = 9,
	    NOTIFICATION_EVENT_RESTORE_END = 10,
	    NOTIFICATION_EVENT_WAKEUP = 11,
	    NOTIFICATION_EVENT_TZ_CHANGE = 12
	}

	private enum TRIGGER_TYPES : int
	{
	    CNT_EVENT = 1,
	    CNT_TIME = 2,
	    CNT_PERIOD = 3,
	    CNT_CLASSICTIME = 4
	}
   }
  #endregion

    #region NotifyIcon
 /// <summary>
 /// Shows a tray icon through Shell_NotifyIcon. A WindowSink message window owns the handle the
 /// shell posts to, and a left-button press on this icon's ID raises Click. The fixed ID 5000 makes
 /// Add, Remove and Modify address the same icon.
 /// </summary>
 public class NotifyIcon
 {
   internal const int WM_LBUTTONDOWN = 0x0201;
   internal const int WM_NOTIFY_TRAY = 0x0BD1;
   internal const int NIM_ADD = 0;
   internal const int NIM_MODIFY = 1;
   internal const int NIM_DELETE = 2;
   const int NIF_MESSAGE = 1;
   const int NIF_ICON = 2;

   private EventHandler m_Event;

   [DllImport("coredll.dll")]
   internal static extern int Shell_NotifyIcon(int dwMessage, ref NOTIFYICONDATA pnid);


   public event EventHandler Click
   {
	// The synchronized accessors lock on the instance while the handler list changes.
	[MethodImpl(MethodImplOptions.Synchronized)]
	add { m_Event += value; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove { m_Event -= value; }
   }

   internal struct NOTIFYICONDATA
   {
	internal int cbSize;
	internal IntPtr hWnd;
	internal uint uID;
	internal uint uFlags;
	internal uint uCallbackMessage;
	internal IntPtr hIcon;
   }

   private int uID = 5000;
   WindowSink windowSink;

   public NotifyIcon()
   {
	windowSink = new WindowSink(this);
	windowSink.uID = uID;
   }
   /// <summary>
   /// Removes the icon if the object is collected while the icon is still shown.
   /// </summary>
   ~NotifyIcon()
   {
	//Delete notify icon if it's still there for some reason
	Remove();
   }
   public void Add(IntPtr hIcon)
   {
	//Add the notify icon
	TrayMessage(windowSink.Hwnd, NIM_ADD, (uint)uID, hIcon);
   }
   public void Remove()
   {
	//Remove our notify icon
	TrayMessage(windowSink.Hwnd, NIM_DELETE, (uint)uID, IntPtr.Zero);
   }
   public void Modify(IntPtr hIcon)
   {
	//Change the icon
	TrayMessage(windowSink.Hwnd, NIM_MODIFY, (uint)uID, hIcon);
   }
   /// <summary>
   /// Builds the data block for one shell call (icon, owner window, callback message and ID), with
   /// the icon and message flags set.
   /// </summary>
   private void TrayMessage(IntPtr hwnd, int dwMessage, uint uID, IntPtr hIcon)
   {
	//Create a new structure to send the message
	NOTIFYICONDATA data = new NOTIFYICONDATA();
	//Type of message to send
	data.cbSize = 152;
	data.hIcon = hIcon;
	//Form that recieves message
	data.hWnd = hwnd;
	//Message we're sending
	data.uCallbackMessage = WM_NOTIFY_TRAY;
	//Action flag
	data.uFlags = NIF_ICON | NIF_MESSAGE;
	//Notify icon identifier - generally used so we can have multiple icons per message
	//structure.
	data.uID = uID;
	//send that message
	Shell_NotifyIcon(dwMessage, ref data);
   }
   internal class WindowSink : MessageWindow
   {
	private int m_uID;
	private NotifyIcon TrayIcon;

	public WindowSink(NotifyIcon notIcon)
	{
	    TrayIcon = notIcon;
	}
	public int uID { set { m_uID = value; } }
	protected override void
	WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
	{
	    // Raises Click only for the tray callback message carrying a left-button press in LParam
	    // and this icon's ID in WParam.
	    if (msg.Msg == WM_NOTIFY_TRAY)
		if ((int)msg.LParam == WM_LBUTTONDOWN)
		    if ((int)msg.WParam == m_uID)
			if (TrayIcon.m_Event != null)
			    TrayIcon.m_Event(TrayIcon, null);
	}
   }
 }


private class DirectorySort : IComparer
{
  /// <summary>
  /// Orders folders by name using the default culture-aware string comparison.
  /// </summary>
  public int Compare(Object x, Object y)
  {
        DirectoryInfo d1 = x as DirectoryInfo;
        DirectoryInfo d2 = y as DirectoryInfo;
        return d1.Name.CompareTo(d2.Name);
  }
};
    #endregion

}  // end of class frmMain

}  // end of namespace
