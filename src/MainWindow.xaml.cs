/*
 * Builds the main window of a WPF dashboard that drives small OLED panels and an AIO cooler
 * through native calls (AURAIC.dll and the other imported DLLs), each addressed by vendor and
 * product ID. The constructor runs a fixed sequence: detect the board model and installed devices,
 * pick the Rog or HM style, load the XAML, seed the color controls, restore the OLED switches from
 * Settings.ini and, where supported, from the panel, then read the AIO firmware version and locate
 * the cooler's USB drive. The m_bSwitch fields are the shared state. Check-box handlers and the
 * Apply methods set them, store each under the OLED_Settings section of the INI file and send it
 * to a panel as a 0x5C command. LoadSettings and GetOLED_DisplaySetting read them back.
 */
using System;
using System.IO;
using System.Text;
using System.Media;
using System.Timers;
using System.Threading;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using WpfAnimatedGif;

namespace LiveDash_UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static handle to the most recently constructed window, assigned early in the constructor
        /// so other code can reach its public fields and methods.
        /// </summary>
        public static MainWindow CurrentMain =null;

#region Struct Parameter

        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        #endregion
        #region Fields

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// Standard kernel32 INI write; WriteSetting uses it to store "1" or "0" per key under
        /// OLED_Settings.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Standard kernel32 INI read: copies at most size characters into retVal and falls back to
        /// def when the key or file is missing, which ReadSetting relies on.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public string m_XmlCap = "";

        private List<PGGroupItem> listPGGroupItem = new List<PGGroupItem>();

        public List<AIOPGGroupItem> listAIOPGGroupItem = new List<AIOPGGroupItem>();

        public List<AIOPGGroupItem> listAIOPGGroupItem2 = new List<AIOPGGroupItem>();

        public List<MB2PGGroupItem> listMB2PGGroupItem = new List<MB2PGGroupItem>();

        public List<MB2PGGroupItem> listMB2PGGroupItem2 = new List<MB2PGGroupItem>();

        private List<HwMonitorGroupPanel> listHwMonitorGroupPanel = new List<HwMonitorGroupPanel>();

        private List<HwMonitorGroupPanel> listHwMonitorGroupPanel2 = new List<HwMonitorGroupPanel>();

        private List<HwMonitorGroupPanel> listHwMonitorGroupPanel3 = new List<HwMonitorGroupPanel>();

        private List<StructHW> listHwMonitor = new List<StructHW>();

        private List<StructHW> listAIOHwMonitor = new List<StructHW>();

        private List<StructHW> listMB2HwMonitor = new List<StructHW>();

        private List<StructPG> listPG = new List<StructPG>();

        private List<StructPG> listAIOPG = new List<StructPG>();

        private List<StructPG> listMB2PG = new List<StructPG>();

        public List<string> listText = new List<string>();

        public List<string> listTextAIO = new List<string>();

        public List<string> listTextMB2 = new List<string>(); 

        public List<string> listLighting = new List<string>(); 

        public string profile;

        public string profile1;

        public bool m_bStyleRog = false;

        private string m_StyleRes = "/CustomRogResource.xaml";

        private string m_StyleFolder = "Rog";

        private int m_PlayMode = 2;

        public int m_HwCheckCount;

        public string m_GroupMode = "HW";

        public bool m_PgItemCheck = false;

        public string m_HwRadioBtn = "S";

        public string m_HwDevice = "";

        public string m_HwDevice1 = "";

        private object[] m_ComArgvment = null;

        private Byte m_Icon_Value = 0x0D;

        public string m_Text;

        public string m_Text1;

        public string m_OLEDtype;

        public string m_OLEDtype1;

        public string m_OLEDtype2;

        public string m_OLEDtypeText;

        public string m_OLEDtypeText1; 

        //Thread for loading 
        private Thread m_LoadingThread = null;

        private Thread m_TestThread = null;

        private bool m_Destroy = false;

        public int OledType = 0; // 0 is not use ; 1 is 128 type and 2 is 160 version

        public bool m_bIsBRIVERIA = false;

        /// <summary>
        /// Full path of Settings.ini next to the entry executable, set first in the constructor
        /// because LoadSettings and every WriteSetting call read it.
        /// </summary>
        public string m_szAppSettingIni;

        /// <summary>
        /// The initial values of the S0, S5, OnOff and Rotate switches act as defaults:
        /// LoadSettings passes each current value to ReadSetting, so a missing INI key keeps it.
        /// </summary>
        public bool m_bSwitchS0 = true;

        public bool m_bSwitchS5 = true;

        public bool m_bSwitchOnOff = true;

        public bool m_bSwitchRotate = false;

        private string m_play_type = Parameter.PLAY_TYPE_DEFAULT;

        public int index = 1;

        public int m_colorR = 255;

#region Hook Parameter 

        /// <summary>
        /// 13 is the Windows identifier of the low-level keyboard hook for SetWindowsHookEx.
        /// </summary>
        private const int WH_KEYBOARD_LL = 13;

        private static int m_HookHandle = 0;

        /// <summary>
        /// A delegate handed to SetWindowsHookEx must stay referenced for as long as the hook is
        /// installed, or the garbage collector may free it while native code still calls it; this
        /// field holds that reference.
        /// </summary>
        private HookProc m_KbdHookProc;

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

        #endregion

        #endregion

        #region Constructor


        public MainWindow()
        {
            // Must come before LoadSettings, which reads the INI file at this path.
            m_szAppSettingIni = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\Settings.ini";
            // Initialize Icon of App
            Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/Rog/oled_icon_rog.ico"));

            CurrentMain = this;

            m_HwRadioBtn = "S";

            m_HwCheckCount = 0;

            m_bStyleRog = false;

            // Check Model and set layout and mapping slot be displayed
            m_bIsBRIVERIA = IsASUSMB();
            // IsASUSMB comes from MBIsSupported.dll; when it returns true, CheckMBModel picks the
            // layout, otherwise the Rog style is forced and a debug line is written.
            if (m_bIsBRIVERIA == true)
            {
                CheckMBModel();
            }
            else
            {
                m_bStyleRog = true;
                OutputDebugString("[LiveDash] Non-BRIVERIA moodel !!");
            }

            // Get Service of COM 
            GetCOMService();

            // Runs before the style choice and the device blocks further down, which test the
            // m_bOLED and m_bAIO flags.
            GetInstalledDeviceType();

            // Load different style and color board
            if (!m_bStyleRog)
            {
                // The HM resources and icon replace the Rog defaults only when m_bStyleRog is
                // still false after the model check and at least one of the three OLED flags is
                // set; every other case keeps /CustomRogResource.xaml.
                if (m_bOLED_Device || m_bOLED2_Device || m_bOLED3_Device)
                {
                    m_StyleRes = "/CustomHMResource.xaml";
                    m_StyleFolder = "HM";
                    Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));
                }
            }

            //Set UI structure
            SetUiStructure();

            //Set style resources
            ResourceDictionary dictionary = new ResourceDictionary();
            // The dictionary is assigned to Resources before InitializeComponent, so the chosen
            // style is already in place while the XAML elements are created.
            dictionary.Source = new Uri(m_StyleRes, UriKind.RelativeOrAbsolute);
            this.Resources = dictionary;

            // Load xaml componet
            InitializeComponent();

            //Init Light Combox when it is preExecute

            ucColorR_Static.tbColor.TextChanged += OnTextChanged_Static;
            // Handlers can only be attached after InitializeComponent has created the named
            // controls; all three color boxes share OnTextChanged_Static.
            ucColorG_Static.tbColor.TextChanged += OnTextChanged_Static;
            ucColorB_Static.tbColor.TextChanged += OnTextChanged_Static;

            // The starting color is pure red (255, 0, 0); SetHSLParamsFromRGB receives the same
            // three values, so the HSL side starts from that color as well.
            ucColorR_Static.setValue(255);
            ucColorG_Static.setValue(0);
            ucColorB_Static.setValue(0);

            SetHSLParamsFromRGB(255, 0, 0);
            this.LED_Effect_comboBox.SelectedIndex = 0;
            this.LED_Effect_comboBox.ItemsSource = LoadComboBoxData();

            //Load Parameter and Profile
            LoadSettings();
            LoadProfile();

            //Initial HW Monitor 
            SettingUI();
            // The AIO hardware-monitor button is hidden on boards for which IsASUSMB returned
            // false.
            if (m_bIsBRIVERIA == false)
            {
                AIO_Btn_HW.Visibility = Visibility.Collapsed;
            }

            if (m_bOLED_Device)
            {
                OledType = 0; // Not used
                // GetOLEType asks AURAIC.dll for the panel variant behind product 0x1872; only
                // variant 2 gets its S0 and S5 state read back here.
                OledType = GetOLEType(0x0B05, 0x1872);
                
                OutputDebugString("****" + OledType + "******");

                // Because this runs after LoadSettings, a successful ReadCommand overwrites the
                // INI values of m_bSwitchS0 and m_bSwitchS5 with the panel's own.
                if (OledType == 2) // more 160x64 OLED
                {
                    // Get OLED Display parameter
                    GetOLED_DisplaySetting();
                }
            }
            else if (m_bOLED2_Device)
            {
                // OLED2 panels are read back without any variant check.
                GetOLED_DisplaySetting();
            }

            if (m_bAIO_Device)
            {

                // data[0] = 0x5C with command 2 is the same read request GetOLED_DisplaySetting
                // sends; here the 256-byte reply is treated as ASCII text that holds the firmware
                // version.
                Byte[] data = new byte[256];
                data[0] = 0x5c;
                Byte[] buffer = new byte[256];

                m_AIO_FW_Version = "";

                // Product 0x1887 is tried first and 0x18AE second; if neither answers,
                // m_AIO_FW_Version stays "".
                if (CheckDevice(0x0B05, 0x1887))
                {
                    ReadCommand(0x0B05, 0x1887, 2, data, buffer);
                    string devInfo = System.Text.Encoding.ASCII.GetString(buffer);
                    // ASCII decoding turns each of the 256 bytes into one character, so
                    // Substring(12, 4) is always in range and takes bytes 12 to 15. For example,
                    // reply bytes 'A','B','C','D' at those offsets give "ABCD"; bytes above 0x7F
                    // become '?'.
                    m_AIO_FW_Version = devInfo.Substring(12, 4);
                }
                else if (CheckDevice(0x0B05, 0x18AE))
                {                    
                   ReadCommand(0x0B05, 0x18AE, 2, data, buffer);
                   string devInfo = System.Text.Encoding.ASCII.GetString(buffer);
                   m_AIO_FW_Version = devInfo.Substring(12, 4);
                }
                

                OutputDebugString("[LiveDash] GetHardDisks .....");
                // The drive lookup runs only for the first AIO variant; it fills path with the
                // root of the cooler's drive.
                GetHardDisks();
            }
            else if (m_bAIO2_Device)
            {

                Byte[] data = new byte[256];
                data[0] = 0x5c;
                Byte[] buffer = new byte[256];

                m_AIO_FW_Version = "";

                // The second AIO variant is addressed as product 0x879E with usage 1 and usage
                // page 0xFF through the WithUsage calls; it gets the version read but no drive
                // lookup.
                if (CheckDeviceWithUsage(0x0B05, 0x879E, 1, 0xFF))
                {
                    ReadCommandWithUsage(0x0B05, 0x879E, 1, 0xFF, 2, data, buffer);
                    string devInfo = System.Text.Encoding.ASCII.GetString(buffer);
                    m_AIO_FW_Version = devInfo.Substring(12, 4);
                }
            }
        }

        #endregion

        #region OLED display settings

        // Display settings go to a panel as WriteCommand(vid, pid, 0x5C, data), data[0] the item and data[1] its value (1 on, 0 off):
        // 0x01 OLED on/off, 0x02 rotate, 0x03 shown in the working state (S0), 0x04 shown in sleep or soft-off (S5), 0x10 boot image.
        // OLED2's working state (S0) is its on/off item 0x01.
        // ReadCommand(vid, pid, 2, data, buffer) with data[0] = 0x5C reads them back, buffer[item] holding each.
        private void WriteDisplaySetting(int nDeviceVID, int nDevicePID, byte item, bool enable)
        {
            // The 256-byte buffer starts zero-filled, so only data[0] and data[1] carry content.
            Byte[] data = new byte[256];
            data[0] = item;
            data[1] = (byte)(enable ? 1 : 0);
            WriteCommand(nDeviceVID, nDevicePID, 0x5C, data);
        }

        /// <summary>
        /// Any stored text other than exactly "1", such as "true" or " 1", reads as false; a
        /// missing key yields the default's "1" or "0".
        /// </summary>
        private bool ReadSetting(string key, bool defaultValue)
        {
            StringBuilder value = new StringBuilder(255);
            GetPrivateProfileString("OLED_Settings", key, defaultValue ? "1" : "0", value, 255, m_szAppSettingIni);
            return value.ToString() == "1";
        }

        private void WriteSetting(string key, bool value)
        {
            WritePrivateProfileString("OLED_Settings", key, value ? "1" : "0", m_szAppSettingIni);
        }

        /// <summary>
        /// Must run after InitializeComponent because it writes to the check boxes. The OLED boxes
        /// of all three tabs show the single m_bSwitchOnOff value, and the three Rotate boxes show
        /// m_bSwitchRotate.
        /// </summary>
        void LoadSettings()
        {
            m_bSwitchS0 = ReadSetting("S0", m_bSwitchS0);
            m_bSwitchS5 = ReadSetting("S5", m_bSwitchS5);
            m_bSwitchOnOff = ReadSetting("OnOff", m_bSwitchOnOff);
            m_bSwitchRotate = ReadSetting("Rotate", m_bSwitchRotate);

            CheckBox_Switch_OLED.IsChecked = m_bSwitchOnOff;
            CheckBox_Switch_aioOLED.IsChecked = m_bSwitchOnOff;
            CheckBox_Switch_MB2OLED.IsChecked = m_bSwitchOnOff;
            CheckBox_Switch_Rotate.IsChecked = m_bSwitchRotate;
            CheckBox_Switch_aioRotate.IsChecked = m_bSwitchRotate;
            CheckBox_Switch_MB2Rotate.IsChecked = m_bSwitchRotate;
        }

        /// <summary>
        /// Always addresses product 0x1872, whichever OLED flag is set, and leaves the fields with
        /// their LoadSettings values when ReadCommand fails. Example: on a non-OLED2 panel, a reply
        /// with buffer[3] = 1 and buffer[4] = 0 gives S0 true and S5 false; any value other than 1
        /// counts as off.
        /// </summary>
        void GetOLED_DisplaySetting()
        {
            Byte[] data = new byte[256];
            data[0] = 0x5C;
            Byte[] buffer = new byte[256];

            if (ReadCommand(0x0B05, 0x1872, 2, data, buffer))
            {
                m_bSwitchS0 = buffer[m_bOLED2_Device ? 0x01 : 0x03] == 1;
                m_bSwitchS5 = buffer[0x04] == 1;
            }
        }

        // The OLED and ROTATE check boxes of the three tabs, each writing to its own tab's panel.
        private void WriteTabDisplaySetting(CheckBox checkBox, byte item, bool enable)
        {
            // The sender is compared by reference with the AIO and MB2 boxes; anything else,
            // including the first tab's boxes, goes to product 0x1872. The AIO branch does not use
            // WriteDisplaySetting: it passes the item and 1 or 0 to SaveAIO_Settings_toFW, with
            // two zeros.
            if (checkBox == CheckBox_Switch_aioOLED || checkBox == CheckBox_Switch_aioRotate)
                SaveAIO_Settings_toFW(item, enable ? 1 : 0, 0, 0);
            else if (checkBox == CheckBox_Switch_MB2OLED || checkBox == CheckBox_Switch_MB2Rotate)
                WriteDisplaySetting(0x0B05, 0x18BB, item, enable);
            else
                WriteDisplaySetting(0x0B05, 0x1872, item, enable);
        }

        /// <summary>
        /// One handler serves the OLED box of all three tabs. They share m_bSwitchOnOff and the
        /// OnOff INI key, so the other tabs show a change at the next LoadSettings, while only the
        /// clicked tab's device receives the command.
        /// </summary>
        private void CheckBtn_SwitchOnOff_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            m_bSwitchOnOff = checkBox.IsChecked.Value;
            WriteSetting("OnOff", m_bSwitchOnOff);
            WriteTabDisplaySetting(checkBox, 0x01, m_bSwitchOnOff);
        }

        /// <summary>
        /// Same pattern as the on/off handler, with item 0x02 and the Rotate key.
        /// </summary>
        private void CheckBtn_SwitchRotate_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            m_bSwitchRotate = checkBox.IsChecked.Value;
            WriteSetting("Rotate", m_bSwitchRotate);
            WriteTabDisplaySetting(checkBox, 0x02, m_bSwitchRotate);
        }

        /// <summary>
        /// Updates the field, the INI key and the panel at product 0x1872, in that order, without
        /// touching any check box.
        /// </summary>
        public void ApplyS0Settings(bool enable)
        {
            m_bSwitchS0 = enable;
            WriteSetting("S0", enable);
            WriteDisplaySetting(0x0B05, 0x1872, 0x03, enable);
        }

        /// <summary>
        /// Same sequence as ApplyS0Settings, for S5 with item 0x04.
        /// </summary>
        public void ApplyS5Settings(bool enable)
        {
            m_bSwitchS5 = enable;
            WriteSetting("S5", enable);
            WriteDisplaySetting(0x0B05, 0x1872, 0x04, enable);
        }

        // OLED2's working state is its on/off switch.
        public void ApplyOledOnOffSettings(bool enable)
        {
            // Both fields and both INI keys get the same value, and item 0x01 is sent instead of
            // the S0 item 0x03.
            m_bSwitchS0 = enable;
            m_bSwitchOnOff = enable;
            WriteSetting("S0", enable);
            WriteSetting("OnOff", enable);
            WriteDisplaySetting(0x0B05, 0x1872, 0x01, enable);
            // Only the first tab's check box is updated here; the AIO and MB2 boxes pick up the
            // value at the next LoadSettings.
            CheckBox_Switch_OLED.IsChecked = enable;
        }

        /// <summary>
        /// Delegates to ApplyS5Settings, so it sends item 0x04 to product 0x1872 just as that
        /// method does.
        /// </summary>
        public void ApplyOled_S5_OnOffSettings(bool enable)
        {
            ApplyS5Settings(enable);
        }

        // The AIO cooler's internal USB drive (its model names RYU, as the RYU_GIF1.gif uploaded there): its root, "E:", into path.
        void GetHardDisks()
        {
            try
            {
                // WMI walk from USB disk drives to their partitions and then to their logical
                // disks.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'");
                foreach (ManagementObject drive in searcher.Get())
                {
                    // The match is a case-sensitive substring test on Model; a null Model converts
                    // to "" and is skipped.
                    if (!Convert.ToString(drive["Model"]).Contains("RYU"))
                        continue;

                    foreach (ManagementObject partition in drive.GetRelated("Win32_DiskPartition"))
                    {
                        foreach (ManagementObject disk in partition.GetRelated("Win32_LogicalDisk"))
                        {
                            // A logical disk's DeviceID is its drive letter with a colon, for
                            // example "E:". The first logical disk found ends the whole search; if
                            // no drive matches, path keeps its earlier value.
                            path = disk["DeviceID"].ToString();
                            OutputDebugString("[LiveDash] AIO drive " + path);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A WMI failure is only logged, and path stays unchanged.
                OutputDebugString("[LiveDash] " + ex.Message);
            }
        }

        #endregion

        #region function

        #region LED flash

        public int m_musicEffect = 0;

        #endregion

        #region Music Mode 0: Spectrum 1: Classic
        public int tempValue = 0;
        public int m_SpeedButtonResponse = 0;

        #endregion

        #region load and play music
        public bool m_bUsingPicker = false;
        public string filename;
        private string m_play_device;
        private int m_play_source = 0;
        private string m_fileDir;
        private string m_filename;
        public string sourceFile;
        public string destinationFile;
        public int fileIndex;

        #endregion

        #region Button 4 button  group
        public string textEdit1;
        public string textEdit2;
        public string textEdit3;
        public string textEdit4;
        #endregion

        #region Default 
        private int m_iLastColorR_Static;
        private int m_iLastColorG_Static;
        private int m_iLastColorB_Static;


        #endregion
        #region Devices exist or not : Originally in Form1.cs
        /// <summary>
        /// Device presence flags, false until the constructor's device detection; they decide the
        /// style, the settings read-back and the AIO version read.
        /// </summary>
        public bool m_bOLED_Device = false;
        public bool m_bOLED2_Device = false;
        public bool m_bOLED3_Device = false;
        public bool m_bAIO_Device = false;
        public bool m_bAIO2_Device = false;
        /// <summary>
        /// Stays null when neither AIO flag is set; otherwise it holds "" or the four characters
        /// read from the cooler.
        /// </summary>
        public string m_AIO_FW_Version = null;
        #endregion

        #region Apply gif
        public bool m_bEnableRootImage;
        private string SelectGifPath;
        public PopUp2Window pApplyGifWindows;
        public Thread mApplyGifThread;
        public bool bSet2Default;
        public bool bApplyHanderRunning;
        public bool bApplyGif;
        #endregion

        #region Keyboard checking 

        public string WriteLastProfile;
        public string WriteLastProfile1;
        public string WriteLastProfile2;

        private string m_LedEffect;

        #endregion

        #region Parameter function

        public int m_colorG;

        public int m_colorB;

        public int m_direction = 1;

        /// <summary>
        /// Root of the cooler's drive as found by GetHardDisks, for example "E:"; stays null when
        /// no matching drive is found.
        /// </summary>
        private string path;

        private int line = 1;

        #endregion

        #region Noitice Content  

        public List<string> myStringLists = new List<string>();
        #endregion

        #endregion

        #region DLL Control
        [DllImport("IsSupported.dll", CharSet = CharSet.Unicode)]
        public static extern bool IsSupported(string gifPath);

        [DllImport("MBIsSupported.dll", CharSet = CharSet.Unicode)]
        public static extern bool IsASUSMB();

        [DllImport("ACPIWMI.dll", CharSet = CharSet.Unicode)]
        public static extern bool AsWMI_Open();

        [DllImport("ACPIWMI.dll", CharSet = CharSet.Unicode)]
        public static extern bool AsWMI_Close();

        [DllImport("ACPIWMI.dll", CharSet = CharSet.Unicode)]
        public static extern bool AsWMI_GetDeviceStatus(uint dwID, ref uint dwResult);

        /// <summary>
        /// Returns the panel variant that the constructor compares with 2.
        /// </summary>
        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern int GetOLEType(int nDeviceVID, int nDevicePID);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern int GetOLETypeWithUsage(int nDeviceVID, int nDevicePID, int nUsage, int nUsagePage);

        /// <summary>
        /// Sends icommand with iData and fills retData; every caller here passes 256-byte arrays
        /// for both.
        /// </summary>
        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool ReadCommand(int nDeviceVID, int nDevicePID, int icommand, byte[] iData, byte[] retData);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool ReadCommandWithUsage(int nDeviceVID, int nDevicePID, int nUsage, int nUsagePage, int icommand, byte[] iData, byte[] retData);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool WriteCommand(int nDeviceVID, int nDevicePID, int icommand, byte[] iData);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool WriteCommandWithUsage(int nDeviceVID, int nDevicePID, int nUsage, int nUsagePage, int icommand, byte[] iData);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetFullScreen(int nDeviceVID, int nDevicePID, byte ColorR, byte ColorG, byte ColorB);

        /// <summary>
        /// Presence test the constructor uses to choose between AIO product IDs before reading.
        /// </summary>
        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool CheckDevice(int nDeviceVID, int nDevicePID);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool CheckDeviceWithUsage(int nDeviceVID, int nDevicePID, int nUsage, int nUsagePage);

        [DllImport("AURAIC.dll", CharSet = CharSet.Unicode)]
        public static extern bool WriteFileToFW(int index, int nDeviceVID, int nDevicePID, char[] pFile, int len);

        #endregion

    }



}
