/*
 * Turns two kinds of XML text into in-memory state for the main window: a capability document
 * listing device numbers and sensors, and a saved profile whose player entries reselect items in
 * the window's lists. ParsingXML reads the capability document into device and SensorData lists
 * and keeps the last one built in a static field, and its ModifySensorData looks up a group and
 * item in HwTable to flag a sensor by name. HwTable holds fixed lookups from group_item keys to
 * sensor names and types, and from long sensor names to short display names. ParsingProfileXML
 * takes lists and settings from MainWindow.CurrentMain, stores the raw profile sections back on it
 * and clears the check flags. It then walks each section's player nodes, setting device and mode
 * fields on the window and marking matching items checked. Because StructPG and StructHWItem are
 * value types, each mark is made by copying the element, changing the copy and putting it back at
 * the same index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml;

namespace LiveDash_UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {

        /// <summary>
        /// Delegate shape for a Windows hook callback: a hook code plus the message's wParam and
        /// lParam, returning an int.
        /// </summary>
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Five int fields in declaration order; structs use sequential layout by default, so the
        /// field order matters if this record is filled from unmanaged memory.
        /// </summary>
        private struct KeyboardHookStruct
        {
            public int VirtualKeyCode;
            public int ScanCode;
            public int Flags;
            public int Time;
            public int ExtraInfo;
        }
    }

    /// <summary>
    /// One selectable picture entry: Name is compared against logo names decoded from profile codes
    /// and Path against file paths, and IsCheck records the selection. As a struct, changing
    /// IsCheck on a list element means copying it out and writing the copy back.
    /// </summary>
    public struct StructPG
    {
        public string Name;
        public string Path;
        public bool IsCheck;
    }

    /// <summary>
    /// One hardware sensor choice within a group; device and device2 receive the play-device text
    /// of the main and AIO profile sections when ReadXmlHwMonitorPro marks the item.
    /// </summary>
    public struct StructHWItem
    {
        public string ItemName;
        public bool IsCheck;
        public string device;
        public string device2;
    }

    /// <summary>
    /// A sensor group whose GroupSensor is compared with the HW_GROUP constants. ItemList is a
    /// reference, so the struct copies made by foreach still edit the same item list.
    /// </summary>
    public struct StructHW
    {
        public string GroupSensor;
        public List<StructHWItem> ItemList;
    }

    /// <summary>
    /// The numbers match the type element in sensor XML and the second column of HwTable entries,
    /// e.g. "4" for CPU frequency. Casting an int outside 0 to 4 still succeeds, but such a value
    /// matches no case in ReadXmlHwMonitorPro.
    /// </summary>
    public enum SensorType
    {
        snrVoltage = 0,
        snrTemperature = 1,
        snrFanSpeed = 2,
        snrWaterFlow = 3,
        snrCpuFrequency = 4
    }

    /// <summary>
    /// A class, unlike the structs above, so ModifySensorData can set IsCheck on the list element
    /// directly without a write-back.
    /// </summary>
    public class SensorData
    {
        public string ID;
        public string Name;
        public SensorType Type;
        public bool IsCheck;
    }

    /// <summary>
    /// Holds the device numbers and sensors from one capability document. The public constructor
    /// publishes itself as the shared instance, so GetInstance returns the most recently parsed
    /// document, or an empty one if nothing has been parsed yet.
    /// </summary>
    public class ParsingXML
    {
        /// <summary>
        /// Set by the public constructor and lazily by GetInstance; each successful parse replaces
        /// it.
        /// </summary>
        private static ParsingXML instance;
        private List<int> listDevice = new List<int>();
        private List<SensorData> listSensor = new List<SensorData>();

        /// <summary>
        /// Reached only through GetInstance, and yields empty device and sensor lists.
        /// </summary>
        private ParsingXML()
        {
        }

        public ParsingXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            // LoadXml throws XmlException on malformed text, before any list is filled or the
            // shared instance is replaced.
            doc.LoadXml(xml);

            // Paths are relative to the document node, so the root element must be named
            // capability; e.g. a device element with text "3" in quotes yields 3 once the quotes
            // are stripped.
            foreach (XmlNode node in doc.SelectNodes("capability/device_list/device"))
            {
                // int.Parse throws FormatException if the text is not a whole number after the
                // quotes are removed.
                listDevice.Add(int.Parse(node.InnerText.Replace("\"", "")));
            }

            foreach (XmlNode node in doc.SelectNodes("capability/sensor_list/sensor"))
            {
                SensorData data = new SensorData();
                // The key attribute is taken as-is, while the name and type child texts have
                // double quotes removed. A sensor without a key attribute, name or type raises
                // NullReferenceException here or on the next lines.
                data.ID = node.Attributes["key"].Value;
                data.Name = node.SelectSingleNode("name").InnerText.Replace("\"", "");
                // The numeric type is cast straight to SensorType with no range check.
                data.Type = (SensorType)int.Parse(node.SelectSingleNode("type").InnerText.Replace("\"", ""));
                listSensor.Add(data);
            }

            // Registered only after both lists are filled, so a parse that throws leaves the
            // previous instance in place.
            instance = this;
        }

        /// <summary>
        /// Returns the last parsed instance; on a first call with none parsed, it creates an empty
        /// one that a later public constructor call replaces.
        /// </summary>
        public static ParsingXML GetInstance()
        {
            if (instance == null)
            {
                instance = new ParsingXML();
            }
            return instance;
        }

        /// <summary>
        /// Returns the field itself, so changes a caller makes are seen by this instance.
        /// </summary>
        public List<int> GetDeviceData()
        {
            return listDevice;
        }

        /// <summary>
        /// Same list object the constructor filled; IsCheck flags set by ModifySensorData show
        /// through it.
        /// </summary>
        public List<SensorData> GetSensorData()
        {
            return listSensor;
        }

        /// <summary>
        /// Marks one sensor by its HwTable name. The key is group + "_" + item, e.g. ("Voltage",
        /// "CPU") gives "Voltage_CPU", whose first column is "CPU Core Voltage"; the first sensor
        /// with exactly that Name gets IsCheck. An unknown key returns without change, and a name
        /// not present in listSensor also changes nothing.
        /// </summary>
        public void ModifySensorData(string group, string item, bool isCheck)
        {
            string[] values;
            // The new HwTable is built only to reach CurrentInstance, which returns the static
            // shared table, creating it on first use. Lookups therefore see any entries added
            // through InsertHwTable on that shared table.
            if (!new HwTable().CurrentInstance().GetHWTable().TryGetValue(group + "_" + item, out values))
                return;

            foreach (SensorData data in listSensor)
            {
                // Exact, case-sensitive comparison; only the first match is changed.
                if (data.Name.Equals(values[0]))
                {
                    data.IsCheck = isCheck;
                    break;
                }
            }
        }

        /// <summary>
        /// Writes every device number and every sensor's key, name and type to the console, one
        /// line each.
        /// </summary>
        public void ShowList()
        {
            foreach (int device in listDevice)
            {
                Console.WriteLine("ParsingXML() device : " + device);
            }

            foreach (SensorData data in listSensor)
            {
                Console.WriteLine("ParsingXML() sensor : " + data.ID + ", " + data.Name + ", " + data.Type);
            }
        }
    }

    /// <summary>
    /// String constants: the player keys compared with the key attribute of profile player nodes,
    /// and the sensor group names compared with StructHW.GroupSensor.
    /// </summary>
    internal class Parameter
    {
        /*Player Type*/
        public const string PLAY_TYPE_HW = "hw_monitor_player";
        public const string PLAY_TYPE_PG = "gif_player";
        public const string PLAY_TYPE_MUSIC = "music_player";
        public const string PLAY_TYPE_DEFAULT = "default_player";
        public const string PLAY_TYPE_LED = "led_player";
        public const string PLAY_TYPE_TEXT = "text_player";
        public const string PLAY_TYPE_JPG = "jpg_player";
        /// <summary>
        /// A siteoforigin pack URI base, pointing at files beside the application's launch location
        /// rather than embedded resources.
        /// </summary>
        public const string RESOURCE_PATH = @"pack://siteoforigin:,,,/Resource/";
        public const string COM_SERVICE_NAME = "AsRogAuraService.ServiceMediator";
        public const string TAG_STRING = "Click";
        /// <summary>
        /// HW_GROUP1 to HW_GROUP5 are the group names ReadXmlHwMonitorPro uses to choose which
        /// StructHW groups to search for each SensorType.
        /// </summary>
        public const string HW_GROUP1 = "Frequency"; //CPU Freq
        public const string HW_GROUP2 = "Voltage";  //Voltage
        public const string HW_GROUP3 = "Temperature"; //Temp.
        public const string HW_GROUP4 = "Fan Speed";
        public const string HW_GROUP5 = "Watercooling"; //status
    }

    /// <summary>
    /// Fixed lookup tables for hardware sensors. hwTable maps "Group_Item" keys to {name, numeric
    /// SensorType, short name}, and nameTable maps full sensor names to short display names.
    /// </summary>
    internal class HwTable
    {
        /// <summary>
        /// Keys use the default case-sensitive comparer. Each value built in the constructor has
        /// three elements, and index 0 is the name ModifySensorData searches for.
        /// </summary>
        Dictionary<string, string[]> hwTable = new Dictionary<string, string[]>();
        /// <summary>
        /// Maps many name spellings to one short name; both capitalizations of the fan names are
        /// separate keys because lookups are case-sensitive.
        /// </summary>
        Dictionary<string, string> nameTable = new Dictionary<string, string>();

        /// <summary>
        /// Shared table returned by CurrentInstance; constructing HwTable directly does not set it.
        /// </summary>
        private static HwTable instance;

        /// <summary>
        /// Instance method that returns the static table, building it on first call; the object it
        /// is called on plays no part in the result.
        /// </summary>
        public HwTable CurrentInstance()
        {
            if (instance == null)
            {
                instance = new HwTable();
            }
            return instance;
        }

        /// <summary>
        /// Fills both tables. Dictionary.Add throws ArgumentException on a repeated key, so every
        /// key listed here must be distinct within its table.
        /// </summary>
        public HwTable()
        {
            string[] values;

            //CPU Frequency
            values = new string[3] { "CPU Frequency", "4", "CPU Freq" }; //AIO name, type, main name1
            // Type "4" is snrCpuFrequency; below, "0" is snrVoltage, "1" snrTemperature and "2"
            // snrFanSpeed.
            hwTable.Add("Frequency_CPU", values);

            //CPU Core Voltage
            values = new string[3] { "CPU Core Voltage", "0", "CPU Voltage" };
            hwTable.Add("Voltage_CPU", values);

            //DRAM Voltage CHAB Voltage DRAM Voltage
            values = new string[3] { "DRAM Voltage AB", "0", "DRAM Voltage" };
            hwTable.Add("Voltage_DRAM", values);

            //CPU
            values = new string[3] { "CPU", "1", "CPU Temp." };
            hwTable.Add("Temperature_CPU", values);

            //PCH
            values = new string[3] { "PCH", "1", "PCH Temp." };
            hwTable.Add("Temperature_PCH", values);

            //Water In T Sensor
            values = new string[3] { "Water In T Sensor", "1", "W In Temp." };
            hwTable.Add("Watercooling_Water In", values);

            //Water Out T Sensor 
            values = new string[3] { "Water Out T Sensor", "1", "W Out Temp." };
            hwTable.Add("Watercooling_Water Out", values);

            //Flow Rate
            values = new string[3] { "Flow Rate", "2", "Flow Rate" };
            // Flow rates use type "2", the fan-speed value, which fits ReadXmlHwMonitorPro
            // handling fan speed and water flow in one case.
            hwTable.Add("Watercooling_Water Flow", values);

            //WB In T sensor
            values = new string[3] { "WB In T Sensor", "1", "WB In Temp." };
            hwTable.Add("Watercooling_WB In", values);

            //WB Out T sensor
            values = new string[3] { "WB Out T Sensor", "1", "WB Out Temp." };
            hwTable.Add("Watercooling_WB Out", values);

            //WB Flow Rate
            values = new string[3] { "WB Flow Rate", "2", "WB Flow Rate" };
            hwTable.Add("Watercooling_WB Flow", values);


            //
            // Main name table, MainName (AIO)
            //

            nameTable.Add("CPU Frequency", "CPU Freq");
            nameTable.Add("CPU Core Voltage", "CPU Voltage");
            // The three DRAM voltage spellings here all map to the same short name, so any of them
            // displays alike.
            nameTable.Add("DRAM Voltage AB", "DRAM Voltage");
            nameTable.Add("DRAM CHAB Voltage", "DRAM Voltage");
            nameTable.Add("DRAM Voltage", "DRAM Voltage");
            nameTable.Add("CPU", "CPU Temp.");
            nameTable.Add("PCH", "PCH Temp.");
            nameTable.Add("Water In T Sensor", "W In Temp.");
            nameTable.Add("Water Out T Sensor", "W Out Temp.");
            nameTable.Add("Flow Rate", "Flow Rate");
            nameTable.Add("WB In T Sensor", "WB In Temp.");
            nameTable.Add("WB Out T Sensor", "WB Out Temp.");
            nameTable.Add("WB Flow Rate", "WB Flow Rate");

            // The short forms from here on ("W Pump+ 1", "Cha. Fan 1", "Ext. Fan 1") follow the
            // prefix-plus-final-character pattern that ReadXmlHwMonitorPro's fan matching tests
            // for.
            nameTable.Add("High Amp Fan", "High Amp");
            nameTable.Add("Water Pump + 1", "W Pump+ 1");
            nameTable.Add("Water Pump + 2", "W Pump+ 2");

            nameTable.Add("Chassis Fan 1", "Cha. Fan 1");
            nameTable.Add("Chassis Fan 2", "Cha. Fan 2");
            nameTable.Add("Chassis Fan 3", "Cha. Fan 3");
            // These lower-case keys coexist with the capitalized ones above only because the
            // comparer is case-sensitive.
            nameTable.Add("Chassis fan 1", "Cha. Fan 1");
            nameTable.Add("Chassis fan 2", "Cha. Fan 2");
            nameTable.Add("Chassis fan 3", "Cha. Fan 3");

            nameTable.Add("Extension Fan 1", "Ext. Fan 1");
            nameTable.Add("Extension Fan 2", "Ext. Fan 2");
            nameTable.Add("Extension Fan 3", "Ext. Fan 3");
            nameTable.Add("Extension Fan 4", "Ext. Fan 4");
            nameTable.Add("Extension Fan 5", "Ext. Fan 5");
            nameTable.Add("Extension Fan 6", "Ext. Fan 6");
            nameTable.Add("Extension fan 1", "Ext. Fan 1");
            nameTable.Add("Extension fan 2", "Ext. Fan 2");
            nameTable.Add("Extension fan 3", "Ext. Fan 3");
            nameTable.Add("Extension fan 4", "Ext. Fan 4");
            nameTable.Add("Extension fan 5", "Ext. Fan 5");
            nameTable.Add("Extension fan 6", "Ext. Fan 6");
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so entries added later through InsertHwTable
        /// appear in it.
        /// </summary>
        public Dictionary<string, string[]> GetHWTable()
        {
            return hwTable;
        }

        public Dictionary<string, string> GetNameTable()
        {
            return nameTable;
        }

        /// <summary>
        /// Adds to hwTable only; a key already present makes Add throw ArgumentException, and the
        /// existing entry is kept.
        /// </summary>
        public void InsertHwTable(string key, string[] value)
        {
            hwTable.Add(key, value);
        }

        /// <summary>
        /// Behaves exactly like InsertHwTable.
        /// </summary>
        public void InsertHwTable2(string key, string[] value)
        {
            hwTable.Add(key, value);
        }
    }

    /// <summary>
    /// Applies one saved profile to MainWindow.CurrentMain. Lists are fetched from the window at
    /// construction and the list objects it returns are edited in place, along with device and mode
    /// fields set directly on the window.
    /// </summary>
    public class ParsingProfileXML
    {
        /// <summary>
        /// HW, PG and TEXT lists come in three sets, main, AIO and MB2. The profile section feeds
        /// the main set, and profile1 feeds AIO or MB2 depending on its play device.
        /// </summary>
        private List<StructHW> listProfileHW;
        private List<StructHW> listProfileAIOHW;
        private List<StructHW> listProfileMB2HW;
        private List<StructPG> listProfilePG;
        private List<StructPG> listProfileAIOPG;
        private List<StructPG> listProfileMB2PG;
        private List<string> listProfileTEXT;
        private List<string> listProfileAIOTEXT;
        private List<string> listProfileMB2TEXT;
        private List<string> listProfileLED;
        private bool bAllFan = false;
        //for publish
        public XmlNode rootNode = null;
        /// <summary>
        /// rootNode, rootNode1 and rootNode2 start at the first player of the profile, profile1 and
        /// profile2 sections. The constructor advances them through NextSibling until null, so
        /// after it returns each is null if its section had players.
        /// </summary>
        public XmlNode rootNode1 = null;
        public XmlNode rootNode2 = null;
        //
        private XmlNode profileNode = null;
        /// <summary>
        /// Section elements whose inner XML is re-wrapped in its own tag and stored on the window.
        /// </summary>
        private XmlNode profile1Node = null;
        private XmlNode profile2Node = null;
        /// <summary>
        /// Gates for ReadXmlHwMonitorPro: it updates listProfileHW only while profile equals
        /// "profile", and listProfileAIOHW only while profile1 equals "profile1". Both start with
        /// the window's values.
        /// </summary>
        public string profile = null;
        public string profile1 = null;

        /// <summary>
        /// Clears IsCheck on every item of the three HW lists and the three picture lists, so only
        /// items named in the new profile end up selected. Text and LED lists are left untouched
        /// here.
        /// </summary>
        private void InitalProfile()
        {
            /* HW monitor data */
            for (int i = 0; i < listProfileHW.Count; i++)
            {
                for (int j = 0; j < listProfileHW[i].ItemList.Count; j++)
                {
                    // The indexer returns a copy of the struct, so the flag is cleared on the copy
                    // and the copy is written back.
                    StructHWItem structItem = listProfileHW[i].ItemList[j];
                    structItem.IsCheck = false;

                    // IndexOf and Remove use struct value equality and find the first element with
                    // the same field values. Insert at that index keeps the order and Count
                    // unchanged, so j advances over every element.
                    int idx = listProfileHW[i].ItemList.IndexOf(listProfileHW[i].ItemList[j]);
                    listProfileHW[i].ItemList.Remove(listProfileHW[i].ItemList[j]);
                    listProfileHW[i].ItemList.Insert(idx, structItem);
                }
            }

            for (int i = 0; i < listProfileAIOHW.Count; i++)
            {
                for (int j = 0; j < listProfileAIOHW[i].ItemList.Count; j++)
                {
                    StructHWItem structItem = listProfileAIOHW[i].ItemList[j];
                    structItem.IsCheck = false;

                    int idx = listProfileAIOHW[i].ItemList.IndexOf(listProfileAIOHW[i].ItemList[j]);
                    listProfileAIOHW[i].ItemList.Remove(listProfileAIOHW[i].ItemList[j]);
                    listProfileAIOHW[i].ItemList.Insert(idx, structItem);
                }
            }

            for (int i = 0; i < listProfileMB2HW.Count; i++)
            {
                for (int j = 0; j < listProfileMB2HW[i].ItemList.Count; j++)
                {
                    StructHWItem structItem = listProfileMB2HW[i].ItemList[j];
                    structItem.IsCheck = false;

                    int idx = listProfileMB2HW[i].ItemList.IndexOf(listProfileMB2HW[i].ItemList[j]);
                    listProfileMB2HW[i].ItemList.Remove(listProfileMB2HW[i].ItemList[j]);
                    listProfileMB2HW[i].ItemList.Insert(idx, structItem);
                }
            }

            /* gif, jpg player data */
            for (int i = 0; i < listProfilePG.Count; i++)
            {
                // Same copy, clear and write-back pattern, applied to picture entries.
                StructPG structNew = listProfilePG[i];
                structNew.IsCheck = false;

                int idx = listProfilePG.IndexOf(listProfilePG[i]);
                listProfilePG.Remove(listProfilePG[i]);
                listProfilePG.Insert(idx, structNew);
            }

            for (int i = 0; i < listProfileAIOPG.Count; i++)
            {
                StructPG structNew = listProfileAIOPG[i];
                structNew.IsCheck = false;

                int idx = listProfileAIOPG.IndexOf(listProfileAIOPG[i]);
                listProfileAIOPG.Remove(listProfileAIOPG[i]);
                listProfileAIOPG.Insert(idx, structNew);
            }

            for (int i = 0; i < listProfileMB2PG.Count; i++)
            {
                StructPG structNew = listProfileMB2PG[i];
                structNew.IsCheck = false;

                int idx = listProfileMB2PG.IndexOf(listProfileMB2PG[i]);
                listProfileMB2PG.Remove(listProfileMB2PG[i]);
                listProfileMB2PG.Insert(idx, structNew);
            }
        }

        /// <summary>
        /// Loads a profile fragment and applies it. Order matters: section text is saved on the
        /// window first, then flags are cleared, then players are read. A fragment with no player
        /// nodes therefore returns before clearing and keeps the earlier selections.
        /// </summary>
        public ParsingProfileXML(string xml)
        {
            // These calls need MainWindow.CurrentMain to be set before the parser is constructed.
            listProfileHW = MainWindow.CurrentMain.GetListStructHW();
            listProfileAIOHW = MainWindow.CurrentMain.GetAIOListStructHW();
            listProfileMB2HW = MainWindow.CurrentMain.GetMB2ListStructHW();
            listProfilePG = MainWindow.CurrentMain.GetListStructPG();
            listProfileAIOPG = MainWindow.CurrentMain.GetAIOListStructPG();
            listProfileMB2PG = MainWindow.CurrentMain.GetMB2ListStructPG();
            listProfileTEXT = MainWindow.CurrentMain.listText;
            listProfileAIOTEXT = MainWindow.CurrentMain.listTextAIO;
            listProfileMB2TEXT = MainWindow.CurrentMain.listTextMB2;
            listProfileLED = MainWindow.CurrentMain.listLighting;
            profile = MainWindow.CurrentMain.profile;
            profile1 = MainWindow.CurrentMain.profile1;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The input may hold several top-level elements such as profile and profile1; wrapping
            // them in one profiles root makes a single-rooted document, which LoadXml requires.
            string xmlProfile = "<profiles>" + xml + "</profiles>";

            doc.LoadXml(xmlProfile);

            profileNode = doc.SelectSingleNode("profiles/profile"); //for publish
            if (profileNode != null)
            {
                // Only the first profile element is kept, its inner XML re-wrapped in a profile
                // tag.
                MainWindow.CurrentMain.WriteLastProfile = "<profile>" + profileNode.InnerXml + "</profile>";
            }
            profile1Node = doc.SelectSingleNode("profiles/profile1"); //for publish
            if (profile1Node != null)
            {
                MainWindow.CurrentMain.WriteLastProfile1 = "<profile1>" + profile1Node.InnerXml + "</profile1>";
            }
            profile2Node = doc.SelectSingleNode("profiles/profile2"); //for publish
            if (profile2Node != null)
            {
                MainWindow.CurrentMain.WriteLastProfile2 = "<profile2>" + profile2Node.InnerXml + "</profile2>";
            }
            // Each points at the first player under main/single of its section; a missing section
            // gives null.
            rootNode = doc.SelectSingleNode("profiles/profile/main/single/player"); //for publish
            rootNode1 = doc.SelectSingleNode("profiles/profile1/main/single/player"); //for publish
            rootNode2 = doc.SelectSingleNode("profiles/profile2/main/single/player"); //for publish

            // Nothing to apply, so it returns before InitalProfile and the existing check flags
            // stay.
            if (rootNode == null && rootNode1 == null && rootNode2 == null)
            {
                return;
            }

            InitalProfile();

            // Walks the first player and its following siblings. The last player processed decides
            // m_GroupMode, and any player in profile2 comes after all others.
            while (rootNode != null)
            {
                XmlAttributeCollection attrColInf = rootNode.Attributes;

                // The key attribute chooses the reader, and keys other than these four are
                // skipped. A sibling with no key attribute raises NullReferenceException.
                if (attrColInf["key"].Value == Parameter.PLAY_TYPE_PG)
                {
                    MainWindow.CurrentMain.m_OLEDtype = Parameter.PLAY_TYPE_PG;
                    ReadXmlGifPro(rootNode);
                    MainWindow.CurrentMain.m_GroupMode = "PG";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_HW)
                {
                    // Opens the main-list gate just before reading this hardware player; later in
                    // the loop profile is set back to null after every player.
                    profile = "profile";
                    MainWindow.CurrentMain.m_OLEDtype = Parameter.PLAY_TYPE_HW;
                    ReadXmlHwMonitorPro(rootNode);
                    MainWindow.CurrentMain.m_GroupMode = "HW";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_JPG)
                {
                    MainWindow.CurrentMain.m_OLEDtype = Parameter.PLAY_TYPE_JPG;
                    ReadXmlJpgPro(rootNode);
                    MainWindow.CurrentMain.m_GroupMode = "PG";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_TEXT)
                {
                    MainWindow.CurrentMain.m_OLEDtypeText = Parameter.PLAY_TYPE_TEXT;
                    ReadXmlTextPro(rootNode);
                    MainWindow.CurrentMain.m_GroupMode = "TEXT";
                }
                // Closes the gate after every player. It stays null through the profile1 loop, so
                // hardware players there update only the AIO list, unless this section had no
                // players and profile still holds the window's value.
                profile = null;
                rootNode = rootNode.NextSibling;
            }

            // Same dispatch for the profile1 section, writing the player type to m_OLEDtype1 or
            // m_OLEDtypeText1.
            while (rootNode1 != null)
            {
                XmlAttributeCollection attrColInf = rootNode1.Attributes;

                if (attrColInf["key"].Value == Parameter.PLAY_TYPE_PG)
                {
                    MainWindow.CurrentMain.m_OLEDtype1 = Parameter.PLAY_TYPE_PG;
                    ReadXmlGifPro(rootNode1);
                    MainWindow.CurrentMain.m_GroupMode = "PG";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_HW)
                {
                    // Opens the AIO gate for this player. Nothing sets profile1 during the first
                    // loop, so a hardware player in the profile section also updates the AIO list
                    // when the window's profile1 already equals "profile1".
                    profile1 = "profile1";
                    MainWindow.CurrentMain.m_OLEDtype1 = Parameter.PLAY_TYPE_HW;
                    ReadXmlHwMonitorPro(rootNode1);
                    MainWindow.CurrentMain.m_GroupMode = "HW";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_JPG)
                {
                    MainWindow.CurrentMain.m_OLEDtype1 = Parameter.PLAY_TYPE_JPG;
                    ReadXmlJpgPro(rootNode1);
                    MainWindow.CurrentMain.m_GroupMode = "PG";
                }
                else if (attrColInf["key"].Value == Parameter.PLAY_TYPE_TEXT)
                {
                    MainWindow.CurrentMain.m_OLEDtypeText1 = Parameter.PLAY_TYPE_TEXT;
                    ReadXmlTextPro(rootNode1);
                    MainWindow.CurrentMain.m_GroupMode = "TEXT";
                }
                profile1 = null;
                rootNode1 = rootNode1.NextSibling;
            }

            while (rootNode2 != null)
            {
                XmlAttributeCollection attrColInf = rootNode2.Attributes;
                // Reset to the default for every node, so m_OLEDtype2 ends as the LED type only
                // when the last player in profile2 is an LED player.
                MainWindow.CurrentMain.m_OLEDtype2 = Parameter.PLAY_TYPE_DEFAULT; //for led mode

                if (attrColInf["key"].Value == Parameter.PLAY_TYPE_LED)
                {
                    MainWindow.CurrentMain.m_OLEDtype2 = Parameter.PLAY_TYPE_LED; //for led mode
                    ReadXmlLEDPro(rootNode2);
                    MainWindow.CurrentMain.m_GroupMode = "LED";
                }
                rootNode2 = rootNode2.NextSibling;
            }
        }

        /// <summary>
        /// Replaces the LED list with the led_effect texts under setting/led_list, in document
        /// order. The list is cleared only when at least one led_effect exists; otherwise it keeps
        /// its contents.
        /// </summary>
        private void ReadXmlLEDPro(XmlNode node)
        {
            node = node.SelectSingleNode("setting/led_list/led_effect");
            if (node == null)
                return;

            listProfileLED.Clear();
            while (node != null)
            {
                // Strips double quotes and turns each doubled backslash into one, e.g. the quoted
                // text x\\y becomes x\y.
                string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                // Advances before adding, so the loop ends after the last sibling; NextSibling
                // returns any following node, not only led_effect elements.
                node = node.NextSibling;

                listProfileLED.Add(filePath);
                Console.WriteLine("ReadXmlLEDPro() : " + filePath);
            }
        }

        /// <summary>
        /// Routes text_jpg entries by play_device: AIO_PANEL to the AIO text list, OLED_AIO to the
        /// MB2 text list and OLED_2 to the main text list, each also recording the device in
        /// m_Text1 or m_Text. Entries are appended without clearing, and any other play_device
        /// reads nothing.
        /// </summary>
        private void ReadXmlTextPro(XmlNode node)
        {
            // play_device must exist; a player without it raises NullReferenceException on this
            // test.
            if (node.SelectSingleNode("setting/play_device").InnerText.Equals("AIO_PANEL"))
            {
                MainWindow.CurrentMain.m_Text1 = "AIO_PANEL";
                node = node.SelectSingleNode("setting/text_list/text_jpg");
                if (node == null)
                    return;

                while (node != null)
                {
                    string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                    node = node.NextSibling;

                    listProfileAIOTEXT.Add(filePath);
                    Console.WriteLine("ReadXmlTextPro() : " + filePath);
                }
                return;
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_AIO"))
            {
                MainWindow.CurrentMain.m_Text1 = "OLED_AIO";
                node = node.SelectSingleNode("setting/text_list/text_jpg");
                if (node == null)
                    return;

                while (node != null)
                {
                    string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                    node = node.NextSibling;

                    listProfileMB2TEXT.Add(filePath);
                    Console.WriteLine("ReadXmlTextPro() : " + filePath);
                }
                return;
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_2"))
            {
                MainWindow.CurrentMain.m_Text = "OLED_2";
                node = node.SelectSingleNode("setting/text_list/text_jpg");
                if (node == null)
                    return;

                while (node != null)
                {
                    string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                    node = node.NextSibling;

                    listProfileTEXT.Add(filePath);
                    Console.WriteLine("ReadXmlTextPro() : " + filePath);
                }
            }
        }

        /// <summary>
        /// Marks the AIO picture entry named by each jpg_file code, whatever the play_device. Codes
        /// 0 to 5 map in order to six logo names; any other number leaves fileN empty.
        /// </summary>
        private void ReadXmlJpgPro(XmlNode node)
        {
            node = node.SelectSingleNode("setting/jpg_list/jpg_file");
            if (node == null)
                return;

            while (node != null)
            {
                string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                node = node.NextSibling;

                // The code is parsed inside this loop, so with an empty AIO list nothing is
                // parsed. With entries present, a non-numeric code throws FormatException.
                foreach (StructPG i in listProfileAIOPG)
                {
                    string fileN = "";
                    if (int.Parse(filePath) == 0)
                    {
                        fileN = "ROG Logo";
                    }
                    else if (int.Parse(filePath) == 1)
                    {
                        fileN = "ROG Logo Red";
                    }
                    else if (int.Parse(filePath) == 2)
                    {
                        fileN = "ROG Logo White";
                    }
                    else if (int.Parse(filePath) == 3)
                    {
                        fileN = "ROG Logo Only";
                    }
                    else if (int.Parse(filePath) == 4)
                    {
                        fileN = "ROG Logo Only Red";
                    }
                    else if (int.Parse(filePath) == 5)
                    {
                        fileN = "ROG Logo Only White";
                    }
                    if (i.Name.Equals(fileN))
                    {
                        StructPG temp = i;
                        temp.IsCheck = true;
                        // Writes the flagged copy back at its index. The list has just changed, so
                        // the loop must break before the enumerator moves on, or it would throw
                        // InvalidOperationException.
                        int idx = listProfileAIOPG.IndexOf(i);
                        listProfileAIOPG.Remove(i);
                        listProfileAIOPG.Insert(idx, temp);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the window's play device from play_device, then marks each gif_file entry in the
        /// lists chosen by the window's device fields. OLED and OLED_2 go to m_HwDevice, AIO_PANEL
        /// and OLED_AIO to m_HwDevice1. Values left by earlier players are not cleared, so one
        /// entry can be checked in both the main list and an AIO list.
        /// </summary>
        private void ReadXmlGifPro(XmlNode node)
        {
            // This test stands apart from the else-if chain below; for AIO_PANEL the chain then
            // matches nothing and m_HwDevice keeps its earlier value.
            if (node.SelectSingleNode("setting/play_device").InnerText.Equals("AIO_PANEL"))
            {
                MainWindow.CurrentMain.m_HwDevice1 = "AIO_PANEL";
            }

            if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_AIO"))
            {
                MainWindow.CurrentMain.m_HwDevice1 = "OLED_AIO";
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_2"))
            {
                MainWindow.CurrentMain.m_HwDevice = "OLED_2";
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED"))
            {
                MainWindow.CurrentMain.m_HwDevice = "OLED";
            }


            node = node.SelectSingleNode("setting/play_list/gif_file");
            if (node == null)
                return;

            while (node != null)
            {
                //for OLED
                string filePath = node.InnerText.Replace("\"", "").Replace("\\\\", "\\");
                node = node.NextSibling;

                // Main panels match by full path, compared exactly after the quote and backslash
                // cleanup.
                if(MainWindow.CurrentMain.m_HwDevice == "OLED_2" || MainWindow.CurrentMain.m_HwDevice == "OLED")
                {
                    foreach (StructPG i in listProfilePG)
                    {
                        if (i.Path == filePath)
                        {
                            StructPG temp = i;
                            temp.IsCheck = true;
                            int idx = listProfilePG.IndexOf(i);
                            listProfilePG.Remove(i);
                            listProfilePG.Insert(idx, temp);
                            break;
                        }
                    }
                }

                // AIO panel entries are numeric codes: 0, 1, 3, 4, 5 and 6 map to the six logo
                // names, and any other number, 2 included, gives an empty name. A non-numeric
                // entry throws FormatException when the list has items.
                if (MainWindow.CurrentMain.m_HwDevice1 == "AIO_PANEL")
                {
                    foreach (StructPG i in listProfileAIOPG)
                    {
                        string fileN = "";
                        if (int.Parse(filePath) == 0)
                        {
                            fileN = "ROG Logo";
                        }
                        else if (int.Parse(filePath) == 1)
                        {
                            fileN = "ROG Logo Red";
                        }
                        else if (int.Parse(filePath) == 3)
                        {
                            fileN = "ROG Logo White";
                        }
                        else if (int.Parse(filePath) == 4)
                        {
                            fileN = "ROG Logo Only";
                        }
                        else if (int.Parse(filePath) == 5)
                        {
                            fileN = "ROG Logo Only Red";
                        }
                        else if(int.Parse(filePath) == 6)
                        {
                            fileN = "ROG Logo Only White";
                        }

                        if (i.Name.Equals(fileN))
                        {
                            StructPG temp = i;
                            temp.IsCheck = true;
                            int idx = listProfileAIOPG.IndexOf(i);
                            listProfileAIOPG.Remove(i);
                            listProfileAIOPG.Insert(idx, temp);
                            break;
                        }
                    }
                }
                else if(MainWindow.CurrentMain.m_HwDevice1 == "OLED_AIO")
                {
                    // Codes 0, 1 and 2 map to three logo names. The name is computed once per
                    // entry before listProfileMB2PG is scanned, and other codes leave it empty.
                    string fileN = "";
                    if (int.Parse(filePath) == 0)
                    {
                        fileN = "Dominus Logo";
                    }
                    else if (int.Parse(filePath) == 1)
                    {
                        fileN = "AURA Logo";
                    }
                    else if (int.Parse(filePath) == 2)
                    {
                        fileN = "ROG Logo";
                    }

                    foreach (StructPG i in listProfileMB2PG)
                    {
                        if (i.Name.Equals(fileN))
                        {
                            StructPG temp = i;
                            temp.IsCheck = true;
                            int idx = listProfileMB2PG.IndexOf(i);
                            listProfileMB2PG.Remove(i);
                            listProfileMB2PG.Insert(idx, temp);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores a hardware-monitor player. It sets device and layout fields on the window, then
        /// checks the listed sensors in listProfileHW and listProfileAIOHW as the profile and
        /// profile1 gates allow, storing m_HwDevice in device or m_HwDevice1 in device2.
        /// </summary>
        private void ReadXmlHwMonitorPro(XmlNode node)
        {
            //
            // play device and mode
            //

            if (node.SelectSingleNode("setting/play_device").InnerText.Equals("AIO_PANEL"))
            {
                MainWindow.CurrentMain.m_HwDevice1 = "AIO_PANEL";
            }

            if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_AIO"))
            {
                MainWindow.CurrentMain.m_HwDevice1 = "OLED_AIO";
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED_2"))
            {
                MainWindow.CurrentMain.m_HwDevice = "OLED_2";
            }
            else if (node.SelectSingleNode("setting/play_device").InnerText.Equals("OLED"))
            {
                MainWindow.CurrentMain.m_HwDevice = "OLED";
            }

            // play_mode "1" selects "L" and "0" selects "S"; other values leave m_HwRadioBtn
            // unchanged, and a missing play_mode throws NullReferenceException.
            if (node.SelectSingleNode("setting/play_mode").InnerText.Equals("1"))
            {
                MainWindow.CurrentMain.m_HwRadioBtn = "L";
            }
            else if (node.SelectSingleNode("setting/play_mode").InnerText.Equals("0"))
            {
                MainWindow.CurrentMain.m_HwRadioBtn = "S";
            }

            //
            // recovery selected hw sensors
            //

            node = node.SelectSingleNode("setting/sensor_list/sensor");
            if (node == null)
                return;

            while (node != null)
            {
                // Quotes are stripped from name and type. A type number outside the enum matches
                // no case, and that sensor is skipped.
                string name = node.SelectSingleNode("name").InnerText.Replace("\"", "");
                SensorType type = (SensorType)int.Parse(node.SelectSingleNode("type").InnerText.Replace("\"", ""));

                switch (type)
                {
                    // CPU frequency searches only the first group named Frequency and marks the
                    // first item whose name occurs inside the sensor name, e.g. an item CPU within
                    // "CPU Freq". The outer break ends the search after that group whether or not
                    // an item matched.
                    case SensorType.snrCpuFrequency:

                        if (profile == "profile")
                        {
                            foreach (StructHW i in listProfileHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP1))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        // The substring test runs on the sensor name, so a short
                                        // item name can match a longer sensor name.
                                        if (name.Contains(j.ItemName))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device = MainWindow.CurrentMain.m_HwDevice;

                                            // Writes the struct copy back. Breaking right after
                                            // changing ItemList stops the foreach enumerator from
                                            // throwing on its next step.
                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        
                        if (profile1 == "profile1")
                        {
                            foreach (StructHW i in listProfileAIOHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP1))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (name.Contains(j.ItemName))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device2 = MainWindow.CurrentMain.m_HwDevice1;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        break;

                    // Fan speed and water flow share one search over every group named Fan Speed,
                    // Watercooling or empty. There is no outer break, so one sensor can mark an
                    // item in each such group.
                    case SensorType.snrFanSpeed:
                    case SensorType.snrWaterFlow:
                        if (profile == "profile")
                        {
                            foreach (StructHW i in listProfileHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP4) || i.GroupSensor.Equals(Parameter.HW_GROUP5) || i.GroupSensor.Equals(""))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        // Match rules: the item name contains the sensor name; or,
                                        // for Ext. Fan, Cha. Fan and W Pump+ names, the last
                                        // characters agree and the item starts with E, C or W; or
                                        // the two flow-rate names map to Water Flow and WB Flow.
                                        // E.g. "Cha. Fan 2" matches item "Chassis Fan 2", since
                                        // both end in 2 and the item starts with C.
                                        if (j.ItemName.Contains(name) || 
                                                (name.Contains("Ext. Fan") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('E')) || 
                                                (name.Contains("Cha. Fan") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('C')) || 
                                                (name.Contains("W Pump+ ") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('W')) || 
                                                (name.Equals("Flow Rate") && j.ItemName.Equals("Water Flow")) || 
                                                (name.Equals("WB Flow Rate") && j.ItemName.Equals("WB Flow")))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device = MainWindow.CurrentMain.m_HwDevice;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (profile1 == "profile1")
                        {
                            foreach (StructHW i in listProfileAIOHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP4) || i.GroupSensor.Equals(Parameter.HW_GROUP5) || i.GroupSensor.Equals(""))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (j.ItemName.Contains(name) ||
                                                (name.Contains("Ext. Fan") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('E')) || 
                                                (name.Contains("Cha. Fan") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('C')) || 
                                                (name.Contains("W Pump+ ") && name[name.Length - 1].Equals(j.ItemName[j.ItemName.Length - 1]) && j.ItemName[0].Equals('W')) || 
                                                (name.Equals("Flow Rate") && j.ItemName.Equals("Water Flow")) ||
                                                (name.Equals("WB Flow Rate") && j.ItemName.Equals("WB Flow")))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device2 = MainWindow.CurrentMain.m_HwDevice1;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // Temperature searches every Temperature and Watercooling group. An item
                    // matches if the sensor name contains it, if it contains the name minus "
                    // Temp.", or through the W In/Water In and W Out/Water Out pairing. E.g. "PCH
                    // Temp." trims to "PCH", found in item PCH, and "W In Temp." matches item
                    // "Water In" through the pairing.
                    case SensorType.snrTemperature:
                        if (profile == "profile")
                        {
                            foreach (StructHW i in listProfileHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP3) || i.GroupSensor.Equals(Parameter.HW_GROUP5))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (name.Contains(j.ItemName) ||    
                                                (j.ItemName.Contains(name.Replace(" Temp.", ""))) ||
                                                (j.ItemName.Contains("Water In") && name.Contains("W In")) ||
                                                (j.ItemName.Contains("Water Out") && name.Contains("W Out")))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device = MainWindow.CurrentMain.m_HwDevice;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        
                        if (profile1 == "profile1")
                        {
                            foreach (StructHW i in listProfileAIOHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP3) || i.GroupSensor.Equals(Parameter.HW_GROUP5))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (name.Contains(j.ItemName) ||
                                                (j.ItemName.Contains(name.Replace(" Temp.", ""))) ||
                                                (j.ItemName.Contains("Water In") && name.Contains("W In")) ||
                                                (j.ItemName.Contains("Water Out") && name.Contains("W Out")))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device2 = MainWindow.CurrentMain.m_HwDevice1;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        break;

                    // Voltage searches only the first Voltage group and marks the first item whose
                    // name occurs in the sensor name, e.g. an item DRAM within "DRAM Voltage".
                    case SensorType.snrVoltage:

                        if (profile == "profile")
                        {
                            foreach (StructHW i in listProfileHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP2))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (name.Contains(j.ItemName))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device = MainWindow.CurrentMain.m_HwDevice;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        
                        if (profile1 == "profile1")
                        {
                            foreach (StructHW i in listProfileAIOHW)
                            {
                                if (i.GroupSensor.Equals(Parameter.HW_GROUP2))
                                {
                                    foreach (StructHWItem j in i.ItemList)
                                    {
                                        if (name.Contains(j.ItemName))
                                        {
                                            StructHWItem temp = j;
                                            temp.IsCheck = true;
                                            temp.device2 = MainWindow.CurrentMain.m_HwDevice1;

                                            int idx = i.ItemList.IndexOf(j);
                                            i.ItemList.Remove(j);
                                            i.ItemList.Insert(idx, temp);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        break;
                }

                // Sensors are read sibling by sibling until none remain; each one may mark items
                // in both lists when both gates are open.
                node = node.NextSibling;
            }
        }

        public void Show()
        {
            foreach (StructHW i in listProfileHW)
            {
                foreach (StructHWItem j in i.ItemList)
                {
                }
            }

            foreach (StructHW i in listProfileHW)
            {
                foreach (StructHWItem j in i.ItemList)
                {
                }
            }


            foreach (StructPG i in listProfilePG)
            {
            }
        }
    }
}
