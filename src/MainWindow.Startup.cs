/*
 * Prepares the main window at startup and pushes selected content to the attached display
 * hardware. CheckMBModel and GetInstalledDeviceType set the shared m_b… flags from a WMI status
 * query and from the device codes in the parsed capability data. SetUiStructure and SettingUI read
 * those flags to decide which sensor groups, preset images, tabs and panels exist. The COM helpers
 * reach the service registered under Parameter.COM_SERVICE_NAME by late binding, to fetch
 * capability or profile XML or to apply a profile. ApplyGifHandler and SaveAIO_Settings_toFW send
 * a file path or a 256-byte command to whichever of two device ids CheckDevice finds first.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Policy;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using WpfAnimatedGif;

namespace LiveDash_UI
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Decides the board style flag m_bStyleRog, which SetUiStructure later reads to add the
        /// water-cooling group. The flag is cleared first, so it stays false if AsWMI_Open fails or
        /// anything throws. The debug line naming the model is written only when the WMI open
        /// succeeds.
        /// </summary>
        void CheckMBModel()
        {
            m_bStyleRog = false;
            try
            {
                if (AsWMI_Open())
                {
                    uint lpStatus = 0;
                    // lpStatus starts at 0, so if the status query returns false the value stays 0
                    // and the else branch logs the other model. Only a status of exactly 2 sets
                    // the flag.
                    if (AsWMI_GetDeviceStatus(0xA0000000, ref lpStatus))
                    {
                        Console.WriteLine(lpStatus);
                    }
                    if (lpStatus == 2)
                    {
                        m_bStyleRog = true;
                        OutputDebugString("[LiveDash] ROG Model .....");
                    }
                    else
                        OutputDebugString("[LiveDash] HM Model .....");
                }
            }
            catch (Exception ex)
            {
                // An exception only reaches the debug log; the flag keeps the false value set at
                // the top.
                OutputDebugString("[LiveDash] " + ex.Message);
            }
        }
        /// <summary>
        /// Resets all five device flags, then sets them from the device codes returned by
        /// ParsingXML.GetInstance().GetDeviceData(). Inside the loop flags are only ever set to
        /// true, so several codes can turn on several flags at once. Codes other than 0x1, 0x2,
        /// 0x10, 0x20 and 0xF9 are ignored.
        /// </summary>
        void GetInstalledDeviceType()
        {
            //OLED
            m_bOLED_Device = false;
            //OLED2
            m_bOLED2_Device = false;
            //OLED3
            m_bOLED3_Device = false;
            //AIO
            m_bAIO_Device = false;
            //AIO2
            m_bAIO2_Device = false;

            // The HashSet drops repeated codes, so a code listed twice is handled once. An empty
            // device list leaves every flag false.
            HashSet<int> targetDeviceList = new HashSet<int>(ParsingXML.GetInstance().GetDeviceData());

            foreach (int tDevice in targetDeviceList)
            {
                if (targetDeviceList.Count == 0)
                {
                    return;
                }
                else if (targetDeviceList.Count > 0)
                {
                    if (tDevice == 0x1 || tDevice == 0x2)
                    {
                        m_bOLED_Device = true;
                    }
                    else if (tDevice == 0x10)
                    {
                        m_bOLED2_Device = true;
                    }
                    else if (tDevice == 0x20)
                    {
                        // Code 0x20 covers two devices. If CheckDevice finds the 0x0B05/0x18BB id,
                        // the OLED3 flag is set; otherwise the AIO flag is set. The result
                        // therefore depends on which hardware is present at the time of the call.
                        if (CheckDevice(0x0B05, 0x18BB))
                        {
                            m_bOLED3_Device = true;
                        }
                        else
                        {
                            m_bAIO_Device = true;
                        }
                    }
                    else if (tDevice == 0xF9)
                    {
                        m_bAIO2_Device = true;
                    }
                }
            }

        }

        /// <summary>
        /// Queues a PopUpWindow onto the window's dispatcher at Background priority. It can be
        /// called from a non-UI thread, because the popup is created on the UI thread once
        /// higher-priority work is done. The method returns without waiting for the popup.
        /// </summary>
        void LoadingThread()
        {
            this.Dispatcher.BeginInvoke(new Action(() => {
                PopUpWindow notifyRestore = new PopUpWindow(m_StyleRes, "aaa", "aaa");
                notifyRestore.Show();
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Sends the path in SelectGifPath to the device through WriteFileToFW with first argument
        /// 1, passing it as a char array with its length. CheckDevice tries the 0x1887 id before
        /// 0x18AE, so if both are present only the first receives the path. If neither is present
        /// nothing is written, but the flags at the end are still cleared.
        /// </summary>
        public void ApplyGifHandler()
        {
            {
                if (CheckDevice(0x0B05, 0x1887))
                    WriteFileToFW(1, 0x0B05, 0x1887, SelectGifPath.ToCharArray(), SelectGifPath.Length);
                else if (CheckDevice(0x0B05, 0x18AE))
                    WriteFileToFW(1, 0x0B05, 0x18AE, SelectGifPath.ToCharArray(), SelectGifPath.Length);
                // When bSet2Default is set, the same path is also written with first argument 2.
                // SaveAIO_Settings_toFW(16, 1, 1, 2) then sends a 0x5C command whose data starts
                // with bytes 16, 1, 1, 2.
                if (bSet2Default)
                {
                    if (CheckDevice(0x0B05, 0x1887))
                        WriteFileToFW(2, 0x0B05, 0x1887, SelectGifPath.ToCharArray(), SelectGifPath.Length);
                    else if (CheckDevice(0x0B05, 0x18AE))
                        WriteFileToFW(2, 0x0B05, 0x18AE, SelectGifPath.ToCharArray(), SelectGifPath.Length);
                    SaveAIO_Settings_toFW(16, 1, 1, 2);
                }
                // Both flags are cleared once the writes above complete. bSet2Default therefore
                // applies to a single run, and bApplyHanderRunning reads false after this handler
                // has finished.
                bSet2Default = false;
                bApplyHanderRunning = false;
            }
        }

        // The AIO panel's boot image and display items: data {item, enable, source, index}, command 0x5C.
        public void SaveAIO_Settings_toFW(int item, int enable, int source, byte index)
        {
            // The buffer is always 256 bytes; only the first four are filled and the rest stay
            // zero. item, enable and source are cast to byte, which keeps only their low 8 bits,
            // so item 16 becomes 0x10 while 300 would become 44.
            Byte[] data = new byte[256];
            data[0] = (byte)item;
            data[1] = (byte)enable;
            data[2] = (byte)source;
            data[3] = index;
            // The command goes to the first id CheckDevice finds, 0x1887 before 0x18AE. With
            // neither present, the data is built but never sent.
            if (CheckDevice(0x0B05, 0x1887))
                WriteCommand(0x0B05, 0x1887, 0x5C, data);
            else if (CheckDevice(0x0B05, 0x18AE))
                WriteCommand(0x0B05, 0x18AE, 0x5C, data);
        }

        /// <summary>
        /// Calls Oled_RestoreLastProfile with no arguments on a new instance of the COM service,
        /// which is looked up by its ProgID at run time. GetCOMService runs this method on its own
        /// thread. Every exception is swallowed, including the one Activator.CreateInstance throws
        /// when GetTypeFromProgID returns null for an unregistered ProgID, so a failure leaves no
        /// trace.
        /// </summary>
        void ComService_Oled_RestoreLastProfile()
        {
            try
            {
                Type t = Type.GetTypeFromProgID(Parameter.COM_SERVICE_NAME);
                object s = Activator.CreateInstance(t);
                Object[] theParams = new Object[] { };
                t.InvokeMember("Oled_RestoreLastProfile", BindingFlags.InvokeMethod, null, s, theParams);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the arguments held in m_ComArgvment through the service's Oled_SetProfile. It
        /// then reads the profile back with Oled_GetProfile and passes its string form to a new
        /// ParsingProfileXML; the resulting object is not kept.
        /// </summary>
        void ComService_Oled_SetProfile()
        {
            try
            {
                // When bApplyGif is set, this blocks in 100 ms steps until mApplyGifThread has
                // ended, so the profile is applied only after that thread's work. mApplyGifThread
                // must have been created whenever bApplyGif is true. If that thread never ends,
                // this call never returns.
                if (bApplyGif)
                {
                    while (mApplyGifThread.IsAlive)
                    {
                        Thread.Sleep(100);
                    }
                }
                Type t = Type.GetTypeFromProgID(Parameter.COM_SERVICE_NAME);
                object s = Activator.CreateInstance(t);
                t.InvokeMember("Oled_SetProfile", BindingFlags.InvokeMethod, null, s, m_ComArgvment);
                Object[] theParams = new Object[] { };
                new ParsingProfileXML(t.InvokeMember("Oled_GetProfile", BindingFlags.InvokeMethod, null, s, theParams).ToString());
            }
            catch (Exception)
            {
                // The warning is posted through the dispatcher so the popup is built on the UI
                // thread even when this method runs on another thread. BeginInvoke returns at
                // once; ShowDialog then blocks the UI thread until the user closes the popup.
                this.Dispatcher.BeginInvoke(new Action(() => new PopUpWindow(m_StyleRes, "Warning", "Apply Error. Please retry again.").ShowDialog()));
            }
        }
        /// <summary>
        /// Fetches the current profile XML from the service, parses it with ParsingProfileXML and
        /// calls Show on the result. Any failure is swallowed and nothing is shown; this includes
        /// an unregistered ProgID and a null return, since ToString on null throws.
        /// </summary>
        void LoadProfile()
        {
            try
            {
                Type t = Type.GetTypeFromProgID(Parameter.COM_SERVICE_NAME);
                object s = Activator.CreateInstance(t);
                Object[] theParams = new Object[] { };
                var strm = t.InvokeMember("Oled_GetProfile", BindingFlags.InvokeMethod, null, s, theParams);
                ParsingProfileXML mParsingX = new ParsingProfileXML(strm.ToString());
                mParsingX.Show();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Only calls Oled_GetProfile on the service and discards the returned value, so any effect
        /// comes from the service call itself. Exceptions are swallowed.
        /// </summary>
        void WriteLastProfileToXML()
        {
            try
            {
                Type t = Type.GetTypeFromProgID(Parameter.COM_SERVICE_NAME);
                object s = Activator.CreateInstance(t);
                Object[] theParams = new Object[] { };
                t.InvokeMember("Oled_GetProfile", BindingFlags.InvokeMethod, null, s, theParams);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the capability XML from the service into m_XmlCap and starts a separate thread
        /// that restores the last profile. It then builds a ParsingXML from the capability text and
        /// calls ShowList on ParsingXML.GetInstance().
        /// </summary>
        void GetCOMService()
        {
            try
            {
                Type t = Type.GetTypeFromProgID(Parameter.COM_SERVICE_NAME);
                object s = Activator.CreateInstance(t);
                Object[] theParams = new Object[] { };
                m_XmlCap = (string)t.InvokeMember("Oled_GetCapability", BindingFlags.InvokeMethod, null, s, theParams);
                // The restore runs on a new foreground thread in parallel with the parsing below.
                // Nothing here waits for it, so its service call may still be running when this
                // method returns.
                new Thread(ComService_Oled_RestoreLastProfile).Start();
                // GetInstalledDeviceType and SetUiStructure read their device and sensor lists
                // through ParsingXML.GetInstance(), the accessor called on the next line, so they
                // rely on this parse having run. If the service call above throws, m_XmlCap keeps
                // its earlier value and no parser is built here.
                new ParsingXML(m_XmlCap);
                ParsingXML.GetInstance().ShowList();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fills the hardware-monitor group lists (listHwMonitor, listAIOHwMonitor,
        /// listMB2HwMonitor) and the preset image lists (listPG, listAIOPG, listMB2PG). Each group
        /// is added to all three monitor lists with the same ItemList, so the three panels start
        /// with the same groups. The method appends without clearing, so a second call doubles
        /// every list. It reads m_bAIO_Device, m_bStyleRog and m_bOLED2_Device, so those flags must
        /// be set first.
        /// </summary>
        void SetUiStructure()
        {
            List<StructHWItem> list = new List<StructHWItem>();
            StructHW item = new StructHW();
            //FrequencyGroup
            item.GroupSensor = Parameter.HW_GROUP1;
            StructHWItem hwItem = new StructHWItem();
            hwItem.ItemName = "CPU";
            hwItem.IsCheck = false;
            hwItem.device = null;
            hwItem.device2 = null;
            list.Add(hwItem);
            item.ItemList = list;
            listHwMonitor.Add(item);
            item.ItemList = list;
            listAIOHwMonitor.Add(item);
            item.ItemList = list;
            listMB2HwMonitor.Add(item);
            item.GroupSensor = Parameter.HW_GROUP2;
            list = new List<StructHWItem>();
            hwItem.ItemName = "CPU";
            hwItem.IsCheck = false;
            list.Add(hwItem);
            hwItem.ItemName = "DRAM";
            hwItem.IsCheck = false;
            list.Add(hwItem);
            item.ItemList = list;
            listHwMonitor.Add(item);
            item.ItemList = list;
            listAIOHwMonitor.Add(item);
            item.ItemList = list;
            listMB2HwMonitor.Add(item);
            item.GroupSensor = Parameter.HW_GROUP3;
            list = new List<StructHWItem>();
            hwItem.ItemName = "CPU";
            // In group three the CPU entry starts checked unless m_bAIO_Device is set. Every other
            // monitor entry built in this method starts unchecked.
            if (m_bAIO_Device)
            {
                hwItem.IsCheck = false;
            }
            else
                hwItem.IsCheck = true;
            list.Add(hwItem);
            hwItem.ItemName = "PCH";
            hwItem.IsCheck = false;
            list.Add(hwItem);
            item.ItemList = list;
            listHwMonitor.Add(item);
            item.ItemList = list;
            listAIOHwMonitor.Add(item);
            item.ItemList = list;
            listMB2HwMonitor.Add(item);
            List<SensorData> listSensorData = ParsingXML.GetInstance().GetSensorData();
            item.GroupSensor = Parameter.HW_GROUP4;
            list = new List<StructHWItem>();
            // A fan is a fan-speed sensor whose name doesn't contain "flow" in any letter case.
            // The same test is repeated in each loop below so the count and the lists agree.
            int fanCount = 0;
            foreach (SensorData items in listSensorData)
            {
                if (items.Type.Equals(SensorType.snrFanSpeed) && !items.Name.ToLower().Contains("flow"))
                {
                    fanCount++;
                }
            }
            // Up to six fans go into a single group. From seven fans up, the first fanCount / 2
            // (integer division) go into group four and the rest into a second group. For 9 fans,
            // count is 4: fans 1–4 fill the first group and fans 5–9 the second.
            if (fanCount < 7)
            {
                foreach (SensorData items in listSensorData)
                {
                    if (items.Type.Equals(SensorType.snrFanSpeed) && !items.Name.ToLower().Contains("flow"))
                    {
                        hwItem.ItemName = items.Name;
                        hwItem.IsCheck = false;
                        list.Add(hwItem);
                        // Each listed fan also gets a hardware-table entry keyed "Fan Speed_" plus
                        // its name, with the array {name, "2", name}.
                        string MonName = "Fan Speed_" + items.Name;
                        string[] mArray = { items.Name, "2", items.Name };
                        new HwTable().CurrentInstance().InsertHwTable(MonName, mArray);
                    }
                }
                item.ItemList = list;
                listHwMonitor.Add(item);
                item.ItemList = list;
                listAIOHwMonitor.Add(item);
                item.ItemList = list;
                listMB2HwMonitor.Add(item);
            }
            else
            {
                int count = fanCount / 2;
                foreach (SensorData items in listSensorData)
                {
                    // Once count reaches 0 no more fans are added, so only the first fanCount / 2
                    // fans enter this group; the loop still walks the remaining sensors.
                    if (items.Type.Equals(SensorType.snrFanSpeed) && !items.Name.ToLower().Contains("flow") && count != 0)
                    {
                        hwItem.ItemName = items.Name;
                        hwItem.IsCheck = false;
                        list.Add(hwItem);
                        string MonName = "Fan Speed_" + items.Name;
                        string[] mArray = { items.Name, "2", items.Name };
                        new HwTable().CurrentInstance().InsertHwTable(MonName, mArray);
                        count--;
                    }
                }
                item.ItemList = list;
                listHwMonitor.Add(item);
                item.ItemList = list;
                listAIOHwMonitor.Add(item);
                item.ItemList = list;
                listMB2HwMonitor.Add(item);
                // The second fan group gets an empty GroupSensor rather than one of the Parameter
                // group names.
                item.GroupSensor="";
                list = new List<StructHWItem>();
                count = fanCount / 2;
                foreach (SensorData items in listSensorData)
                {
                    if (items.Type.Equals(SensorType.snrFanSpeed) && !items.Name.ToLower().Contains("flow"))
                    {
                        // Here count is decremented for every fan, and a fan is added only after
                        // count has dropped below 1. This skips exactly the first fanCount / 2
                        // fans already taken by the first group.
                        if(count < 1)
                        {
                            hwItem.ItemName = items.Name;
                            hwItem.IsCheck = false;
                            list.Add(hwItem);
                            string MonName = "Fan Speed_" + items.Name;
                            string[] mArray = { items.Name, "2", items.Name };
                            new HwTable().CurrentInstance().InsertHwTable(MonName, mArray);
                        }
                        count--;
                    }
                }
                item.ItemList = list;
                listHwMonitor.Add(item);
                item.ItemList = list;
                listAIOHwMonitor.Add(item);
                item.ItemList = list;
                listMB2HwMonitor.Add(item);
            }

            // Group five is added only when CheckMBModel set the style flag. It holds three fixed
            // water entries, plus three WB entries if any water-flow sensor has "wb" in its name
            // in any case. The break keeps the WB entries to one set even when several sensors
            // match.
            if (m_bStyleRog)
            {
                item.GroupSensor = Parameter.HW_GROUP5;
                list = new List<StructHWItem>();
                hwItem.ItemName = "Water In";
                hwItem.IsCheck = false;
                list.Add(hwItem);
                hwItem.ItemName = "Water Out";
                hwItem.IsCheck = false;
                list.Add(hwItem);
                hwItem.ItemName = "Water Flow";
                hwItem.IsCheck = false;
                list.Add(hwItem);
                foreach (SensorData items in listSensorData)
                {
                    OutputDebugString("[LiveDash] items - " + items.Name);
                    if (items.Type.Equals(SensorType.snrWaterFlow) && items.Name.ToLower().Contains("wb"))
                    {
                        OutputDebugString("[LiveDash] Water flow - " + items.Name);
                        hwItem.ItemName = "WB In";
                        hwItem.IsCheck = false;
                        list.Add(hwItem);
                        hwItem.ItemName = "WB Out";
                        hwItem.IsCheck = false;
                        list.Add(hwItem);
                        hwItem.ItemName = "WB Flow";
                        hwItem.IsCheck = false;
                        list.Add(hwItem);
                        break;
                    }
                }

                item.ItemList = list;
                listHwMonitor.Add(item);
                item.ItemList = list;
                listAIOHwMonitor.Add(item);
                item.ItemList = list;
                listMB2HwMonitor.Add(item);
            }
            // Preset animation paths are built by joining the application base directory, the
            // style folder and the PG folder. The files are not checked for existence here.
            string assetsPath = AppDomain.CurrentDomain.BaseDirectory + "Resource\\" + m_StyleFolder + "\\PG\\";
            // OLED2 devices get nine presets, and the first entry's name and file depend on
            // whether the 0x0B05/0x18A5 id is present. All other devices get seven presets.
            // StructPG is filled without new, so it is a struct: each Add stores a copy, and
            // reusing itemPG for the next entry leaves earlier entries unchanged.
            if (m_bOLED2_Device)
            {
                StructPG itemPG;
                if (CheckDevice(0x0B05, 0x18A5))
                {
                    itemPG.Name = "ROG";
                    itemPG.Path = assetsPath + "rog_logo2.gif";
                }
                else
                {
                    itemPG.Name = "Briveria";
                    itemPG.Path = assetsPath + "briveria_logo2.gif";
                }
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Dino";
                itemPG.Path = assetsPath + "dino2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "UFO";
                itemPG.Path = assetsPath + "ufo2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Spaceman";
                itemPG.Path = assetsPath + "spaceman2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Dance";
                itemPG.Path = assetsPath + "dance2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Blink";
                itemPG.Path = assetsPath + "blink2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Shark";
                itemPG.Path = assetsPath + "shark2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Elephant";
                itemPG.Path = assetsPath + "elephant.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Guitar";
                itemPG.Path = assetsPath + "guitar2.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
            }
            else
            {
                StructPG itemPG;
                itemPG.Name = "ROG";
                itemPG.Path = assetsPath + "rog_logo.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Dino";
                itemPG.Path = assetsPath + "dino.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "UFO";
                itemPG.Path = assetsPath + "ufo.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Spaceman";
                itemPG.Path = assetsPath + "spaceman.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Dance";
                itemPG.Path = assetsPath + "dance.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Blink";
                itemPG.Path = assetsPath + "blink.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
                itemPG.Name = "Shark";
                itemPG.Path = assetsPath + "shark.gif";
                itemPG.IsCheck = false;
                listPG.Add(itemPG);
            }

            // The AIO and MB2 preset lists use the Preset_image subfolder. Of the four AIO presets
            // only the last starts checked; all three MB2 presets start unchecked.
            string assetsPath2 = AppDomain.CurrentDomain.BaseDirectory + "Resource\\" + m_StyleFolder + "\\PG\\Preset_image\\";
            StructPG itemAIOPG;

            itemAIOPG.Name = "ROG Logo";
            itemAIOPG.Path = assetsPath2 + "rog.jpg";
            itemAIOPG.IsCheck = false;
            listAIOPG.Add(itemAIOPG);
            itemAIOPG.Name = "ROG Logo White";
            itemAIOPG.Path = assetsPath2 + "rog_white.jpg";
            itemAIOPG.IsCheck = false;
            listAIOPG.Add(itemAIOPG);
            itemAIOPG.Name = "ROG Logo Red";
            itemAIOPG.Path = assetsPath2 + "rog_red.jpg";
            itemAIOPG.IsCheck = false;
            listAIOPG.Add(itemAIOPG);
            itemAIOPG.Name = "ROG Logo Only";
            itemAIOPG.Path = assetsPath2 + "logo_original.jpg";
            itemAIOPG.IsCheck = true;
            listAIOPG.Add(itemAIOPG);

            StructPG itemMB2PG;

            itemMB2PG.Name = "Dominus Logo";
            itemMB2PG.Path = assetsPath2 + "dominus_n.jpg";
            itemMB2PG.IsCheck = false;
            listMB2PG.Add(itemMB2PG);
            itemMB2PG.Name = "AURA Logo";
            itemMB2PG.Path = assetsPath2 + "aura_n.jpg";
            itemMB2PG.IsCheck = false;
            listMB2PG.Add(itemMB2PG);
            itemMB2PG.Name = "ROG Logo";
            itemMB2PG.Path = assetsPath2 + "rog.jpg";
            itemMB2PG.IsCheck = false;
            listMB2PG.Add(itemMB2PG);
        }

        /// <summary>
        /// This getter and the five after it return the list fields themselves, not copies, so
        /// changes a caller makes are visible to this window.
        /// </summary>
        public List<StructHW> GetListStructHW()
        {
            return listHwMonitor;
        }

        public List<StructHW> GetAIOListStructHW()
        {
            return listAIOHwMonitor;
        }

        public List<StructHW> GetMB2ListStructHW()
        {
            return listMB2HwMonitor;
        }

        public List<StructPG> GetListStructPG()
        {
            return listPG;
        }

        public List<StructPG> GetAIOListStructPG()
        {
            return listAIOPG;
        }

        public List<StructPG> GetMB2ListStructPG()
        {
            return listMB2PG;
        }

        /// <summary>
        /// Returns m_StyleRes, the same style value this window passes to every PopUpWindow,
        /// HwMonitorGroupPanel and PGGroupItem it creates.
        /// </summary>
        public string GetStyleRes()
        {
            return m_StyleRes;
        }

        /// <summary>
        /// Lays out the window for the detected devices. It centers the window, sets fixed labels
        /// and hides every tab and device panel. It then shows and selects the tab and group that
        /// match the flags from GetInstalledDeviceType. The grid builders and SetDefault run before
        /// the tab choice, and the method ends with Apply disabled and the three text-style
        /// previews loaded.
        /// </summary>
        void SettingUI()
        {
            var desktopWorkingArea = System.Windows.SystemParameters.WorkArea;
            // Centering uses the work area, not the full screen. With a 1920 x 1040 work area and
            // a 1000 x 600 window, Left is 460 and Top is 220.
            MainWindows.Left = (desktopWorkingArea.Width - MainWindows.Width) / 2;
            MainWindows.Top = (desktopWorkingArea.Height - MainWindows.Height) / 2;
            Btn_HW.Content = "HARDWARE\nMONITOR";
            Btn_PG.Content = "IMAGE OR\nANIMATION";
            Btn_TEXT.Content = "CUSTOM\nBANNER";
            Btn_Music.Content = "MUSIC EQ";
            AIO_Btn_HW.Content = "HARDWARE\nMONITOR";
            AIO_Btn_PG.Content = "IMAGE OR\nANIMATION";
            AIO_Btn_TEXT.Content = "CUSTOM\nBANNER";
            AIO_Btn_Lighting.Content = "LIGHTING\nCONTROL";
            MB2_Btn_HW.Content = "HARDWARE\nMONITOR";
            MB2_Btn_PG.Content = "IMAGE OR\nANIMATION";
            MB2_Btn_TEXT.Content = "CUSTOM\nBANNER";
            Btn_Default.Content = "DEFAULT";
            Btn_Apply.Content = "APPLY";
            Switch_OLED_TextBlock.Text = "OLED :";
            Switch_aioOLED_TextBlock.Text = "OLED :";
            Switch_MB2OLED_TextBlock.Text = "OLED :";
            AIO_TextBlock.Visibility = Visibility.Hidden;
            MB2_TextBlock.Visibility = Visibility.Hidden;
            TextBlock_text.Visibility = Visibility.Hidden;


            // All tabs and device panels start hidden. Only the branches below make the relevant
            // ones visible again.
            TabBtn_AIO.Visibility = Visibility.Hidden;
            TabBtn_MB2.Visibility = Visibility.Hidden;
            AIO_UI.Visibility = Visibility.Hidden;
            MB2_UI.Visibility = Visibility.Hidden;
            TabBtn_Livedash.Visibility = Visibility.Hidden;
            Livedash_UI.Visibility = Visibility.Hidden;
            Switch_aioRotate_TextBlock.Text = "ROTATE :";
            Switch_Rotate_TextBlock.Text = "ROTATE :";
            Switch_MB2Rotate_TextBlock.Text = "ROTATE :";

            // For the first OLED type, Text is hidden and Music shown; the second OLED type hides
            // Music. If both flags are set, Music ends hidden because the second check runs last.
            if (m_bOLED_Device)
            {
                //Lock function
                Btn_TEXT.Visibility = Visibility.Hidden;
                Btn_Music.Visibility = Visibility.Visible;
            }
            if (m_bOLED2_Device)
            {
                Btn_Music.Visibility = Visibility.Hidden;
            }
            {
                // Only one of the two OLED monitor grids is built, with the first type taking
                // precedence. The MB2 and AIO grids are built in every case; for AIO2 the AIO
                // group buttons are hidden first.
                if (m_bOLED_Device)
                {
                    RadioBtn_HW_Click(RadioBtn_S, null);
                    SetHwMonitorGrid();
                }
                else if (m_bOLED2_Device)
                {
                    SetHwMonitorGrid2();
                }
                SetMB2_HwMonitorGrid();
                if (m_bAIO2_Device)
                {
                    AIO_Btn_HW.Visibility = Visibility.Hidden;
                    AIO_Btn_PG.Visibility = Visibility.Hidden;
                    AIO_Btn_TEXT.Visibility = Visibility.Hidden;
                }
                SetAIO_HwMonitorGrid();
            }


            {
                // SetDefault runs before the branches below, which read m_GroupMode and
                // m_HwRadioBtn as they stand after it.
                SetDefault();
                // When m_bIsBRIVERIA is false, only the two AIO types are accepted. AIO opens on
                // the image group and AIO2 on lighting, with m_GroupMode and m_play_type set to
                // match. Any other case shows a modal warning, sets m_Destroy and closes the
                // window.
                if (!m_bIsBRIVERIA)
                {
                    if (m_bAIO_Device)
                    {
                        AIO_Btn_HW.Visibility = Visibility.Hidden;
                        AIO_Grid_HW.Visibility = Visibility.Hidden;
                        TabBtn_AIO.Visibility = Visibility.Visible;
                        AIO_UI.Visibility = Visibility.Visible;
                        TopTab_Btn_Click(TabBtn_AIO, null);
                        m_GroupMode = "PG";
                        Group_Btn_Click(AIO_Btn_PG, null);
                        m_play_type = Parameter.PLAY_TYPE_PG;
                    }
                    else if (m_bAIO2_Device)
                    {
                        AIO_Btn_HW.Visibility = Visibility.Hidden;
                        AIO_Grid_HW.Visibility = Visibility.Hidden;
                        TabBtn_AIO.Visibility = Visibility.Visible;
                        AIO_UI.Visibility = Visibility.Visible;
                        TopTab_Btn_Click(TabBtn_AIO, null);
                        m_GroupMode = "LED";
                        AIO_Btn_Lighting.Margin = new Thickness(26, 18, 0, 0);
                        Group_Btn_Click(AIO_Btn_Lighting, null);
                        m_play_type = Parameter.PLAY_TYPE_LED;
                    }
                    else
                    {
                        PopUpWindow notifyHelp = new PopUpWindow(m_StyleRes, "Warning", "BRIVERIA's device no found !!");
                        notifyHelp.ShowDialog();
                        m_Destroy = true;
                        Close();
                    }
                }
                else
                {
                    // With m_bIsBRIVERIA set, the warning and close happen only when none of the
                    // five device flags is set.
                    if (!m_bOLED_Device && !m_bOLED2_Device && !m_bAIO_Device && !m_bAIO2_Device && !m_bOLED3_Device)
                    {
                        PopUpWindow notifyHelp = new PopUpWindow(m_StyleRes, "Warning", "BRIVERIA's device no found !!");
                        notifyHelp.ShowDialog();
                        m_Destroy = true;
                        Close();
                    }
                    // An AIO or AIO2 device shows the AIO tab and also makes MB2_UI visible. AIO
                    // opens on the hardware group; AIO2 opens on lighting, with the lighting
                    // button's margin set to 26, 18.
                    if (m_bAIO_Device)
                    {
                        TabBtn_AIO.Visibility = Visibility.Visible;
                        AIO_UI.Visibility = Visibility.Visible;
                        MB2_UI.Visibility = Visibility.Visible;
                        TopTab_Btn_Click(TabBtn_AIO, null);
                        Group_Btn_Click(AIO_Btn_HW, null);
                    }
                    else if (m_bAIO2_Device)
                    {
                        TabBtn_AIO.Visibility = Visibility.Visible;
                        AIO_UI.Visibility = Visibility.Visible;
                        MB2_UI.Visibility = Visibility.Visible;
                        AIO_Btn_Lighting.Margin = new Thickness(26, 18, 0, 0);
                        TopTab_Btn_Click(TabBtn_AIO, null);
                        Group_Btn_Click(AIO_Btn_Lighting, null);
                    }
                    // An OLED device takes the selected tab from any AIO tab chosen just above,
                    // because TopTab_Btn_Click runs again. Group_Btn_Click(Btn_HW) runs first as a
                    // base selection. For the first OLED type, m_GroupMode then reselects HW, PG
                    // or MUSIC and sets m_play_type. For HW, m_HwRadioBtn "L" selects large text
                    // and any other value selects small.
                    if (m_bOLED2_Device || m_bOLED_Device)
                    {
                        TabBtn_Livedash.Visibility = Visibility.Visible;
                        Livedash_UI.Visibility = Visibility.Visible;
                        TopTab_Btn_Click(TabBtn_Livedash, null);
                        Group_Btn_Click(Btn_HW, null);
                        if (m_bOLED_Device)
                        {
                            if (m_GroupMode.Equals("HW"))
                            {
                                Group_Btn_Click(Btn_HW, null);
                                if (m_HwRadioBtn.Equals("L"))
                                {
                                    RadioBtn_HW_Click(RadioBtn_L, null);
                                }
                                else
                                {
                                    RadioBtn_HW_Click(RadioBtn_S, null);
                                }
                                m_play_type = Parameter.PLAY_TYPE_HW;
                            }
                            else if (m_GroupMode.Equals("PG"))
                            {
                                Group_Btn_Click(Btn_PG, null);
                                m_play_type = Parameter.PLAY_TYPE_PG;
                            }
                            else if (m_GroupMode.Equals("MUSIC"))
                            {
                                Group_Btn_Click(Btn_Music, null);
                                m_play_type = Parameter.PLAY_TYPE_MUSIC;
                            }
                        }
                    }
                    else if (m_bOLED3_Device)
                    {
                        // OLED3 is reached only when neither OLED flag is set. It restores HW, PG
                        // or TEXT from m_GroupMode in the same way. A mode matching none of them
                        // leaves the HW group selected and m_play_type unchanged.
                        TabBtn_MB2.Visibility = Visibility.Visible;
                        MB2_UI.Visibility = Visibility.Visible;
                        TopTab_Btn_Click(TabBtn_MB2, null);
                        Group_Btn_Click(MB2_Btn_HW, null);
                        if (m_GroupMode.Equals("HW"))
                        {
                            Group_Btn_Click(MB2_Btn_HW, null);
                            m_play_type = Parameter.PLAY_TYPE_HW;
                        }
                        else if (m_GroupMode.Equals("PG"))
                        {
                            Group_Btn_Click(MB2_Btn_PG, null);
                            m_play_type = Parameter.PLAY_TYPE_PG;
                        }
                        else if (m_GroupMode.Equals("TEXT"))
                        {
                            Group_Btn_Click(MB2_Btn_TEXT, null);
                            m_play_type = Parameter.PLAY_TYPE_TEXT;
                        }
                    }

                }
            }
            // Apply starts disabled whichever branch ran. The previews are loaded from
            // Parameter.RESOURCE_PATH plus the style folder.
            Btn_Apply.IsEnabled = false;
            Text_Pre1.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/TextJpg/textver1.png"));
            Text_Pre2.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/TextJpg/textver2.png"));
            Text_Pre3.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/TextJpg/textver3.png"));
        }
        /// <summary>
        /// Shows the first OLED type's hardware-monitor page. Group panels are built from
        /// listHwMonitor only while WrapPanel_HwMonitor is empty, so repeated calls reuse the
        /// existing panels instead of adding duplicates. Each new panel is also recorded in
        /// listHwMonitorGroupPanel.
        /// </summary>
        void SetHwMonitorGrid()
        {
            if (WrapPanel_HwMonitor.Children.Count == 0)
            {
                foreach (var item in listHwMonitor)
                {
                    HwMonitorGroupPanel tempHwMonitorGroupPanel = new HwMonitorGroupPanel(m_StyleRes, item.GroupSensor, item.ItemList);
                    listHwMonitorGroupPanel.Add(tempHwMonitorGroupPanel);
                    WrapPanel_HwMonitor.Children.Add(tempHwMonitorGroupPanel);
                }
            }
            TextBlock_Title.Text = "Choose from the options below to use the OLED to monitor system information.  One option can be selected using the large text, while the small text will allow up to 5 choices.";
            TextBlock_Title2.Visibility = Visibility.Hidden;
            TextBlock_RBtn_L.Text = "Large text";
            TextBlock_RBtn_S.Text = "Small text";
            TextBlock_Cycle.Text = "Cycle";
            TextBlock_CycleUnit.Text = "sec";
            Btn_Default.Content = "DEFAULT";
            Btn_HW.Tag = "Click";
            TabBtn_Livedash.Tag = "Click";
            Grid_HW.Visibility = Visibility.Visible;
            Grid_HW_2.Visibility = Visibility.Hidden;
            Image_Png.Visibility = Visibility.Visible;
            Image_Gif.Visibility = Visibility.Hidden;
            // The preview image follows the large/small radio buttons. If neither is checked, the
            // previous image source stays.
            if (RadioBtn_L.IsChecked == true)
            {
                Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/HW/hw_monitor_fre.png"));
            }
            else if (RadioBtn_S.IsChecked == true)
            {
                Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/HW/small_voltage.png"));
            }
        }

        /// <summary>
        /// Builds the monitor page for the second OLED type. It sets m_GroupMode to "HW" and, on
        /// the first call only, builds panels from the same listHwMonitor into
        /// WrapPanel_HwMonitor2. Those panels go into the same listHwMonitorGroupPanel that
        /// SetHwMonitorGrid uses. Unlike that method, it disables Apply and always shows the single
        /// dashboard preview.
        /// </summary>
        void SetHwMonitorGrid2()
        {
            m_GroupMode = "HW";
            if (WrapPanel_HwMonitor2.Children.Count == 0)
            {
                foreach (var item in listHwMonitor)
                {
                    HwMonitorGroupPanel tempHwMonitorGroupPanel = new HwMonitorGroupPanel(m_StyleRes, item.GroupSensor, item.ItemList);
                    listHwMonitorGroupPanel.Add(tempHwMonitorGroupPanel);
                    WrapPanel_HwMonitor2.Children.Add(tempHwMonitorGroupPanel);
                }
            }
            TextBlock_Title2.Visibility = Visibility.Hidden;
            TextBlock_Title.Text = "Choose from the options below to use the OLED to monitor system information. You can select up to five options.";
            Btn_Default.Content = "DEFAULT";
            Btn_HW.Tag = "Click";
            TabBtn_Livedash.Tag = "Click";
            Grid_HW.Visibility = Visibility.Hidden;
            Grid_HW_2.Visibility = Visibility.Visible;
            Image_Png.Visibility = Visibility.Visible;
            Image_Gif.Visibility = Visibility.Hidden;
            TextBlock_text.Visibility = Visibility.Hidden;
            OLED_TextBlock.Visibility = Visibility.Hidden;
            Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/HW/temp_dash.png"));
            Btn_Apply.IsEnabled = false;
        }

        /// <summary>
        /// Shows the OLED tab's animation page, with one PGGroupItem per listPG entry, also kept in
        /// listPGGroupItem. Items are built only while WrapPanel_PG is empty. If listPG is still
        /// empty on a call, nothing is added and a later call tries again.
        /// </summary>
        void SetPGGrid()
        {
            if (WrapPanel_PG.Children.Count == 0)
            {
                foreach (var item in listPG)
                {
                    PGGroupItem tempPGGroupItem = new PGGroupItem(m_StyleRes, item);
                    listPGGroupItem.Add(tempPGGroupItem);
                    WrapPanel_PG.Children.Add(tempPGGroupItem);
                }
            }
            TextBlock_Title.Text = "Upload a custom image or choose from the preloaded animations below.  If uploading a custom image, the image should be created in black and white with a resolution of 128 x 32 px.  The file size cannot exceed 100kB.";
            TextBlock_PG.Text = "Upload a custom image or choose from the preloaded animations below.";
            TextBlock_CusImg.Text = "Custom image";
            Btn_FileBrowser.Content = "BROWSE";
            Btn_FileBrowser2.Content = "BROWSE";
            Btn_FileBrowser3.Content = "BROWSE";
            TextBlock_PreAni.Text = "Fun animations";
            Btn_Info.Visibility = Visibility.Visible;
            Btn_Default.Content = "DEFAULT";
            Btn_PG.Tag = "Click";
            TabBtn_Livedash.Tag = "Click";
            Grid_PG.Visibility = Visibility.Visible;
            Image_Png.Visibility = Visibility.Hidden;
            Image_Gif.Visibility = Visibility.Visible;
            // The preview uses ImageBehavior from WpfAnimatedGif so the GIF animates in Image_Gif,
            // which is shown while Image_Png is hidden.
            ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/PG/rog_pre.gif")));
        }
    }
}
