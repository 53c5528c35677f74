/*
 * Switches the visible panels of a three-tab window (Livedash, AIO, MB2) and builds the XML
 * profile elements that describe what a display device should play. Group and tab clicks go
 * through Group_Btn_Click. It first calls InitialGroup to clear every button Tag and hide every
 * content grid, then calls one setup method, which re-marks its own buttons with Tag "Click".
 * PGProfile, JPGProfile and TextProfile later read those "Click" tags to decide which tab's
 * controls feed the XML. SetProfile wraps their result in a profile/main/single/player/setting
 * tree whose root name depends on m_play_device. The builders share window fields such as
 * m_play_device, m_PlayMode, fileIndex, filename and the group-item lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Xml.Linq;

namespace LiveDash_UI
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shows the MB2 preset-image group and fills its two preset panels the first time it is
        /// opened.
        /// </summary>
        private void SetMB2_PGGrid()
        {
            // Records the active group; the TEXT setup method overwrites the same field.
            m_GroupMode = "PG";
            // The panels are filled only while either one is still empty, so later visits reuse
            // the existing items and their checked state instead of rebuilding them.
            if (MB2_WrapPanel_PG.Children.Count == 0 || MB2_WrapPanel_PG2.Children.Count == 0)
            {
                // Each preset gets two separate item controls, one per panel, and each is kept in
                // its own list. PGProfile reads listMB2PGGroupItem2 and JPGProfile reads
                // listMB2PGGroupItem.
                foreach (StructPG pg in listMB2PG)
                {
                    MB2PGGroupItem mb2PGGroupItem = new MB2PGGroupItem(m_StyleRes, pg);
                    listMB2PGGroupItem.Add(mb2PGGroupItem);
                    MB2_WrapPanel_PG.Children.Add(mb2PGGroupItem);

                    // Rescans every item added so far, not only the new one. Any item whose shown
                    // name equals pg.Name takes pg.IsCheck and has its click handler run directly
                    // with a null event argument. With presets A, B, C the scan covers 1, then 2,
                    // then 3 items.
                    foreach (MB2PGGroupItem item in listMB2PGGroupItem)
                    {
                        if (item.TextBlock_GifName.Text.Equals(pg.Name)) //比對檔名資料
                        {
                            item.Btn_Item.IsChecked = pg.IsCheck;
                            item.Btn_Item_Click(item.Btn_Item, null);
                        }
                    }

                    // Same steps for the second panel, which uses its own list so the two panels
                    // never share control instances.
                    MB2PGGroupItem mb2PGGroupItem2 = new MB2PGGroupItem(m_StyleRes, pg);
                    listMB2PGGroupItem2.Add(mb2PGGroupItem2);
                    MB2_WrapPanel_PG2.Children.Add(mb2PGGroupItem2);

                    foreach (MB2PGGroupItem item in listMB2PGGroupItem2)
                    {
                        if (item.TextBlock_GifName.Text.Equals(pg.Name)) //比對檔名資料
                        {
                            item.Btn_Item.IsChecked = pg.IsCheck;
                            item.Btn_Item_Click(item.Btn_Item, null);
                        }
                    }

                }
            }

            // Labels are reassigned on every visit because the TEXT setup changes
            // Btn_Default.Content to CLEAR.
            MB2_TextBlock_Title.Text = "Upload a custom image/animation or choose from the options below.\u00A0 Any custom file must be formatted in either GIF or JPG with a resolution of 160 x 128 pixels and a maximum size of 1 MB.";
            MB2_TextBlock_PG.Text = "Upload a custom image or choose from the preloaded animations below.";
            MB2_TextBlock_PG_CHECK.Text = "Set to default boot gif file";
            MB2_TextBlock_CusImg.Text = "Custom image / animation";
            MB2_Btn_FileBrowser.Content = "BROWSE";
            MB2_TextBlock_PreAni.Text = "Preloaded image / animation";
            Btn_Default.Content = "DEFAULT";

            // These tags are the state the profile builders test, so they must be set after
            // InitialGroup has cleared them.
            MB2_Btn_PG.Tag = "Click";
            TabBtn_MB2.Tag = "Click";

            // Only the PG grid is shown, and the preview uses the static PNG image rather than the
            // GIF image.
            MB2_Grid_HW.Visibility = Visibility.Hidden;
            MB2_Grid_PG.Visibility = Visibility.Visible;
            MB2_Grid_TEXT.Visibility = Visibility.Hidden;
            MB2_TextBlock.Visibility = Visibility.Hidden;
            MB2_Image_Png.Visibility = Visibility.Visible;
            MB2_Image_Gif.Visibility = Visibility.Hidden;
            MB2_Grid_SWITCH.Visibility = Visibility.Visible;

            // A siteoforigin pack URI resolves against the application's launch folder, so the
            // preview file must exist on disk there, not as an embedded resource.
            MB2_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Rog/PG/Preset_image/rog.jpg"));
            // Apply starts disabled on each visit; Group_Btn_Click never re-enables it for MB2
            // groups.
            Btn_Apply.IsEnabled = false;

        }

        /// <summary>
        /// Shows the MB2 text group, in which the user picks a background image and types up to
        /// four lines.
        /// </summary>
        private void SetMB2_TEXTGrid()
        {
            m_GroupMode = "TEXT";
            // In text mode the Default button becomes CLEAR; SetMB2_PGGrid changes it back to
            // DEFAULT.
            Btn_Default.Content = "CLEAR";
            MB2_Grid_HW.Visibility = Visibility.Hidden;
            MB2_Grid_PG.Visibility = Visibility.Hidden;
            MB2_Grid_TEXT.Visibility = Visibility.Visible;
            MB2_TextBlock.Visibility = Visibility.Visible;
            MB2_Grid_SWITCH.Visibility = Visibility.Visible;
            MB2_Image_Png.Visibility = Visibility.Visible;
            MB2_Image_Gif.Visibility = Visibility.Hidden;

            MB2_TextBlock_Text_step1.Text = "STEP 1. Choose an image";
            MB2_TextBlock_Text_step2.Text = "STEP 2. Type text (English Only)";
            MB2_TextBlock_Title.Text = "Display your own strings with preset ROG logos.";

            // Marks the MB2 tab as active, so TextProfile takes its strings from TextBox_Limit3.
            MB2_Btn_TEXT.Tag = "Click";
            TabBtn_MB2.Tag = "Click";

            // Default background preview, loaded from the launch folder like the PG preset
            // preview.
            MB2_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Rog/TextJpg/bg1_n.png"));
            Btn_Apply.IsEnabled = false;

        }

        /// <summary>
        /// Resets every group and tab to its unselected state. Group_Btn_Click calls this before
        /// each setup method, so at most the buttons that setup method tags again keep a "Click"
        /// tag.
        /// </summary>
        private void InitialGroup()
        {
            // Nav-Bar buttons
            Btn_HW.Tag = "";
            // An empty Tag means "not selected"; the profile builders only compare against
            // "Click".
            Btn_PG.Tag = "";
            Btn_TEXT.Tag = "";
            Btn_Music.Tag = "";

            // AIO buttons
            AIO_Btn_HW.Tag = "";
            AIO_Btn_PG.Tag = "";
            AIO_Btn_TEXT.Tag = "";
            AIO_Btn_Lighting.Tag = "";

            MB2_Btn_HW.Tag = "";
            MB2_Btn_PG.Tag = "";
            MB2_Btn_TEXT.Tag = "";

            // Tab buttons
            TabBtn_Livedash.Tag = "";
            // Tab tags are cleared too, so the active tab is known only if the following setup
            // method tags it again.
            TabBtn_AIO.Tag = "";
            TabBtn_MB2.Tag = "";

            // All Livedash content grids are hidden; the chosen setup method shows the one it
            // needs.
            Grid_HW.Visibility = Visibility.Hidden;
            Grid_HW_2.Visibility = Visibility.Hidden;
            Grid_PG.Visibility = Visibility.Hidden;
            Grid_TEXT.Visibility = Visibility.Hidden;
            Grid_Music.Visibility = Visibility.Hidden;

            AIO_Grid_HW.Visibility = Visibility.Hidden;
            AIO_Grid_PG.Visibility = Visibility.Hidden;
            AIO_Grid_TEXT.Visibility = Visibility.Hidden;
            AIO_Grid_Lighting.Visibility = Visibility.Hidden;
            // For AIO and MB2 the switch grid and the PNG preview are left visible and the GIF
            // preview hidden, giving each setup method the same starting state.
            AIO_Grid_SWITCH.Visibility = Visibility.Visible;
            AIO_Image_Png2.Visibility = Visibility.Visible;
            AIO_Image_Gif2.Visibility = Visibility.Hidden;
            // Title margin is reset here for both AIO and MB2 on every group change.
            AIO_TextBlock_Title.Margin = new Thickness(175, 0, 0, 0);

            MB2_Grid_HW.Visibility = Visibility.Hidden;
            MB2_Grid_PG.Visibility = Visibility.Hidden;
            MB2_Grid_TEXT.Visibility = Visibility.Hidden;
            MB2_Grid_SWITCH.Visibility = Visibility.Visible;
            MB2_Image_Png2.Visibility = Visibility.Visible;
            MB2_Image_Gif2.Visibility = Visibility.Hidden;
            MB2_TextBlock_Title.Margin = new Thickness(175, 0, 0, 0);
        }


        /// <summary>
        /// Enables or disables every Livedash preset button together.
        /// </summary>
        private void SetPGItem(bool isEnable)
        {
            for (int i = 0; i < listPGGroupItem.Count; i++)
            {
                listPGGroupItem[i].Btn_Item.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// Covers both AIO preset lists, because each preset has a control in each of the two AIO
        /// panels.
        /// </summary>
        private void SetAIOPGItem(bool isEnable)
        {
            for (int i = 0; i < listAIOPGGroupItem.Count; i++)
            {
                listAIOPGGroupItem[i].Btn_Item.IsEnabled = isEnable;
            }
            for (int i = 0; i < listAIOPGGroupItem2.Count; i++)
            {
                listAIOPGGroupItem2[i].Btn_Item.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// Covers both MB2 preset lists filled by SetMB2_PGGrid.
        /// </summary>
        private void SetMB2PGItem(bool isEnable)
        {
            for (int i = 0; i < listMB2PGGroupItem.Count; i++)
            {
                listMB2PGGroupItem[i].Btn_Item.IsEnabled = isEnable;
            }
            for (int i = 0; i < listMB2PGGroupItem2.Count; i++)
            {
                listMB2PGGroupItem2[i].Btn_Item.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// Builds the full profile element for a play type. The branch is chosen with Contains in a
        /// fixed order (PG, HW, JPG, LED, TEXT, then default), so a string that contains several
        /// type constants takes the first branch that matches.
        /// </summary>
        private XElement SetProfile(string playType)
        {
            XElement player;
            XElement profile;
            string profileName = "";

            // Root name rule used by most branches: "profile" for OLED and OLED_2, "profile1" for
            // AIO_PANEL and OLED_AIO. Any other device leaves the name empty, and XElement rejects
            // an empty name with an exception.
            if (playType.Contains(Parameter.PLAY_TYPE_PG))
            {
                player = PGProfile();
                if (m_play_device == "OLED_2" || m_play_device == "OLED")
                {
                    profileName = "profile";
                }
                else if (m_play_device == "AIO_PANEL")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "OLED_AIO")
                {
                    profileName = "profile1";
                }

                // Shape: root/main/single/player[key=playType]/setting holding play_device,
                // play_source, play_mode and the play_list element. Only the PG and JPG branches
                // write play_source.
                profile = new XElement(profileName,
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_source", m_play_source),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));
            }
            else if (playType.Contains(Parameter.PLAY_TYPE_HW))
            {
                // The sensor list is built before the device check, so it is produced even if the
                // device name later fails.
                player = HwProfile();
                if (m_play_device == "OLED")
                {
                    profileName = "profile";
                    // For OLED only, the play mode field is overwritten from the radio button (0
                    // when RadioBtn_S is checked, otherwise 1) before it is written. The new value
                    // stays in m_PlayMode for later calls.
                    if (RadioBtn_S.IsChecked.Value)
                    {
                        m_PlayMode = 0;
                    }
                    else
                    {
                        m_PlayMode = 1;
                    }
                }
                else if (m_play_device == "OLED_2")
                {
                    profileName = "profile";
                }
                else if (m_play_device == "AIO_PANEL")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "OLED_AIO")
                {
                    profileName = "profile1";
                }

                profile = new XElement(profileName,
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));
            }
            else if (playType.Contains(Parameter.PLAY_TYPE_JPG))
            {
                // JPG uses the same root-name rule and setting layout as PG, with a jpg_list in
                // place of a play_list.
                player = JPGProfile();
                if (m_play_device == "OLED_2" || m_play_device == "OLED")
                {
                    profileName = "profile";
                }
                else if (m_play_device == "AIO_PANEL")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "OLED_AIO")
                {
                    profileName = "profile1";
                }

                profile = new XElement(profileName,
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_source", m_play_source),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));
            }
            else if (playType.Contains(Parameter.PLAY_TYPE_LED))
            {
                // LED profiles always use the root "profile2", whatever m_play_device holds.
                player = LEDProfile();

                profile = new XElement("profile2",
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));

            }
            else if (playType.Contains(Parameter.PLAY_TYPE_TEXT))
            {
                player = TextProfile();
                if (m_play_device == "OLED_2" || m_play_device == "OLED")
                {
                    profileName = "profile";
                }
                else if (m_play_device == "AIO_PANEL")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "OLED_AIO")
                {
                    profileName = "profile1";
                }

                profile = new XElement(profileName,
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));
            }
            else //default
            {
                // Unmatched play types get an empty "default" player. This is the only branch that
                // maps AIO_LED to "profile2".
                player = new XElement("default");
                if (m_play_device == "OLED_2" || m_play_device == "OLED")
                {
                    profileName = "profile";
                }
                else if (m_play_device == "AIO_PANEL")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "OLED_AIO")
                {
                    profileName = "profile1";
                }
                else if (m_play_device == "AIO_LED")
                {
                    profileName = "profile2";
                }

                profile = new XElement(profileName,
                            new XElement("main",
                                new XElement("single",
                                    new XElement("player",
                                        new XAttribute("key", playType),
                                        new XElement("setting",
                                        new XElement("play_device", m_play_device),
                                        new XElement("play_mode", m_PlayMode),
                                        player)))));
            }

            return profile;

        }

        /// <summary>
        /// Builds a sensor_list with one sensor element per checked entry from the ParsingXML
        /// singleton; no checked entries give an empty list.
        /// </summary>
        private XElement HwProfile()
        {
            List<SensorData> listData = ParsingXML.GetInstance().GetSensorData();
            XElement sensor_list = new XElement("sensor_list");

            foreach (SensorData data in listData)
            {
                if (!data.IsCheck) //沒有勾選，就不顯示
                    continue;

                string myName;
                string defaultName;
                // The name table is fetched once per sensor. When a sensor's Name is not a key,
                // the raw name is used, so name and default_name always hold the same text here.
                Dictionary<string, string> lang_table = new HwTable().CurrentInstance().GetNameTable();
                if (lang_table.ContainsKey(data.Name))
                    myName = defaultName = lang_table[data.Name];
                else
                    myName = defaultName = data.Name;

                // The key attribute carries the sensor ID, and the type enum is written as its
                // integer value.
                XElement sensor = new XElement("sensor",
                                   new XAttribute("key", data.ID),
                                   new XElement("name", myName),
                                   new XElement("default_name", defaultName),
                                   new XElement("type", (int)data.Type));

                sensor_list.Add(sensor);
            }
            return sensor_list;
        }

        /// <summary>
        /// Picks its source from whichever tab Tag is "Click", testing Livedash, then AIO, then
        /// MB2. If none is tagged it returns an empty play_list.
        /// </summary>
        private XElement PGProfile()
        {
            XElement play_list = new XElement("play_list");

            if (TabBtn_Livedash.Tag.Equals("Click"))
            {
                // Livedash custom mode adds up to three gif_file entries in browser order 1, 2, 3,
                // skipping any browser whose text is empty.
                if (RadioBtn_CusImg.IsChecked.Value)
                {
                    if (TextBlock_FileBrowser.Text.Length > 0)
                    {
                        play_list.Add(new XElement("gif_file", TextBlock_FileBrowser.Text));
                    }
                    if (TextBlock_FileBrowser2.Text.Length > 0)
                    {
                        play_list.Add(new XElement("gif_file", TextBlock_FileBrowser2.Text));
                    }
                    if (TextBlock_FileBrowser3.Text.Length > 0)
                    {
                        play_list.Add(new XElement("gif_file", TextBlock_FileBrowser3.Text));
                    }
                }
                else if (RadioBtn_PreAni.IsChecked.Value)
                {
                    // Each checked preset adds its DataContext as the file and has its Tag
                    // cleared. This only happens for OLED_2 and OLED; other devices add nothing.
                    foreach (PGGroupItem item in listPGGroupItem)
                    {
                        if (m_play_device == "OLED_2")
                        {
                            if (item.Btn_Item.IsChecked.Value) //掃描預設圖檔,IsChecked勾選的話，搞的話加入到 XML中，IsChecked用在更新畫面上的
                            {
                                play_list.Add(new XElement("gif_file", item.Btn_Item.DataContext));
                                item.Btn_Item.Tag = "";
                            }
                        }
                        else if (m_play_device == "OLED")
                        {
                            if (item.Btn_Item.IsChecked.Value)
                            {
                                play_list.Add(new XElement("gif_file", item.Btn_Item.DataContext));
                                item.Btn_Item.Tag = "";
                            }
                        }
                    }
                }
            }
            else if (TabBtn_AIO.Tag.Equals("Click"))
            {
                if (AIO_RadioBtn_CusImg.IsChecked.Value)
                {
                    if (AIO_TextBlock_FileBrowser.Text.Length > 0)
                    {
                        // The file-browser text only decides whether an entry is added; the value
                        // written is the destinationFile field.
                        play_list.Add(new XElement("gif_file", destinationFile));
                    }
                }
                else if (AIO_RadioBtn_PreAni.IsChecked.Value)
                {
                    // AIO presets are read from the second AIO list. Each checked item adds the
                    // shared fileIndex field, so two checked items add the same value twice.
                    foreach (AIOPGGroupItem item in listAIOPGGroupItem2)
                    {
                        if (item.Btn_Item.IsChecked.Value) //掃描預設圖檔,IsChecked勾選的話，搞的話加入到 XML中，IsChecked用在更新畫面上的
                        {
                            play_list.Add(new XElement("gif_file", fileIndex));
                            item.Btn_Item.Tag = "";
                        }
                    }
                }
            }
            else if (TabBtn_MB2.Tag.Equals("Click"))
            {
                if (MB2_RadioBtn_CusImg.IsChecked.Value)
                {
                    if (MB2_TextBlock_FileBrowser.Text.Length > 0)
                    {
                        play_list.Add(new XElement("gif_file", MB2_TextBlock_FileBrowser.Text));
                    }
                }
                else if (MB2_RadioBtn_PreAni.IsChecked.Value)
                {
                    // MB2 presets are read from listMB2PGGroupItem2, the copy shown in
                    // MB2_WrapPanel_PG2.
                    foreach (MB2PGGroupItem item in listMB2PGGroupItem2)
                    {
                        if (item.Btn_Item.IsChecked.Value) //掃描預設圖檔,IsChecked勾選的話，搞的話加入到 XML中，IsChecked用在更新畫面上的
                        {
                            play_list.Add(new XElement("gif_file", fileIndex));
                            item.Btn_Item.Tag = "";
                        }
                    }
                }
            }
            return play_list;
        }

        /// <summary>
        /// Builds a jpg_list of jpg_file entries. Its AIO branches require the AIO tab Tag, while
        /// its MB2 branches test only the MB2 radio buttons.
        /// </summary>
        private XElement JPGProfile()
        {
            XElement play_list = new XElement("jpg_list");

            // If the AIO tab is tagged but neither AIO radio button is checked, control falls
            // through to the MB2 radio checks.
            if (TabBtn_AIO.Tag.Equals("Click") && AIO_RadioBtn_CusImg.IsChecked.Value)
            {
                if (AIO_TextBlock_FileBrowser.Text.Length > 0)
                {
                    play_list.Add(new XElement("jpg_file", AIO_TextBlock_FileBrowser.Text));
                }
            }
            else if (TabBtn_AIO.Tag.Equals("Click") && AIO_RadioBtn_PreAni.IsChecked.Value)
            {
                // Unlike PGProfile, this reads the first AIO list and the first MB2 list, not the
                // second copies.
                foreach (AIOPGGroupItem item in listAIOPGGroupItem)
                {
                    if (item.Btn_Item.IsChecked.Value) //掃描預設圖檔,IsChecked勾選的話，搞的話加入到 XML中，IsChecked用在更新畫面上的
                    {
                        play_list.Add(new XElement("jpg_file", fileIndex));
                        item.Btn_Item.Tag = "";
                    }
                }
            }
            else if (MB2_RadioBtn_CusImg.IsChecked.Value)
            {
                if (MB2_TextBlock_FileBrowser.Text.Length > 0)
                {
                    play_list.Add(new XElement("jpg_file", MB2_TextBlock_FileBrowser.Text));
                }
            }
            else if (MB2_RadioBtn_PreAni.IsChecked.Value)
            {
                foreach (MB2PGGroupItem item in listMB2PGGroupItem)
                {
                    if (item.Btn_Item.IsChecked.Value) //掃描預設圖檔,IsChecked勾選的話，搞的話加入到 XML中，IsChecked用在更新畫面上的
                    {
                        play_list.Add(new XElement("jpg_file", fileIndex));
                        item.Btn_Item.Tag = "";
                    }
                }
            }

            return play_list;
        }

        /// <summary>
        /// Writes the current lighting fields as six children in fixed order. index here is the
        /// window field of that name.
        /// </summary>
        private XElement LEDProfile()
        {
            XElement led_list = new XElement("led_list");
            led_list.Add(new XElement("led_effect", index));
            led_list.Add(new XElement("led_colorr", m_colorR));
            led_list.Add(new XElement("led_colorg", m_colorG));
            led_list.Add(new XElement("led_colorb", m_colorB));
            led_list.Add(new XElement("led_dir", m_direction));
            led_list.Add(new XElement("led_speed", m_SpeedButtonResponse));

            return led_list;
        }

        /// <summary>
        /// The tab tag chooses the source. AIO uses filename and four lines from TextBox_Limit, MB2
        /// uses filename and four lines from TextBox_Limit3, and any other case uses m_Icon_Value
        /// and two lines from TextBox_Limit2.
        /// </summary>
        private XElement TextProfile()
        {
            XElement text_list = new XElement("text_list");
            if (TabBtn_AIO.Tag.Equals("Click"))
            {
                text_list.Add(new XElement("text_jpg", filename));

                // Empty text boxes still produce elements, with empty content.
                text_list.Add(new XElement("text_string1", TextBox_Limit.uc_TextBox_Limit.Tb_Test01.Text));
                text_list.Add(new XElement("text_string2", TextBox_Limit.uc_TextBox_Limit.Tb_Test02.Text));
                text_list.Add(new XElement("text_string3", TextBox_Limit.uc_TextBox_Limit.Tb_Test03.Text));
                text_list.Add(new XElement("text_string4", TextBox_Limit.uc_TextBox_Limit.Tb_Test04.Text));
            }
            else if (TabBtn_MB2.Tag.Equals("Click"))
            {
                text_list.Add(new XElement("text_jpg", filename));

                text_list.Add(new XElement("text_string1", TextBox_Limit3.uc_TextBox_Limit.Tb_Test01.Text));
                text_list.Add(new XElement("text_string2", TextBox_Limit3.uc_TextBox_Limit.Tb_Test02.Text));
                text_list.Add(new XElement("text_string3", TextBox_Limit3.uc_TextBox_Limit.Tb_Test03.Text));
                text_list.Add(new XElement("text_string4", TextBox_Limit3.uc_TextBox_Limit.Tb_Test04.Text));
            }
            else
            {
                text_list.Add(new XElement("text_jpg", m_Icon_Value));

                text_list.Add(new XElement("text_string1", TextBox_Limit2.uc_TextBox_Limit.Tb_Test01.Text));
                text_list.Add(new XElement("text_string2", TextBox_Limit2.uc_TextBox_Limit.Tb_Test02.Text));
            }

            return text_list;
        }

        /// <summary>
        /// Builds a one-file game profile. The index parameter hides the window field of the same
        /// name used by LEDProfile.
        /// </summary>
        private XElement SetGameProfile(string playType, int index)
        {
            // Absolute folder path made from the application base directory and the style folder.
            // With m_StyleFolder "Rog" the default file becomes BaseDirectory +
            // "Resource\Rog\PG\boxing_all.gif".
            string folder = AppDomain.CurrentDomain.BaseDirectory + "Resource\\" + m_StyleFolder + "\\PG\\";

            // default
            string gif_file = "boxing_all.gif";

            // Only 0x25 and 0x27 change the file; every other index keeps boxing_all.gif.
            switch (index)
            {
                // left
                case 0x25:
                    gif_file = "boxing_left.gif";
                    break;
                // right
                case 0x27:
                    gif_file = "boxing_right.gif";
                    break;
            }

            XElement play_list = new XElement("play_list");
            play_list.Add(new XElement("gif_file", folder + gif_file));

            // Unlike SetProfile, the root is always "profile", play_mode is fixed at 2, and no
            // play_device is written.
            XElement profile = new XElement("profile",
                                    new XElement("main",
                                        new XElement("single",
                                            new XElement("player",
                                                new XAttribute("key", playType),
                                                new XElement("setting",
                                                new XElement("play_mode", 2),
                                                play_list)))));

            return profile;
        }

        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is pressed, which holds inside this
            // MouseLeftButtonDown handler.
            DragMove();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before Close(), so it is already true when any closing events raised
            // by Close run.
            m_Destroy = true;

            Close();
        }

        private void Btn_Setting_Click(object sender, RoutedEventArgs e)
        {
            // Runs before the settings window is built; that window receives m_bSwitchS0 and
            // m_bSwitchS5 as bool values at construction.
            GetOLED_DisplaySetting();

            SettingWindow settingWindows = new SettingWindow(m_StyleRes, "LiveDash Setting", m_bSwitchS0, m_bSwitchS5);
            // ShowDialog blocks this handler until the settings window closes.
            settingWindows.ShowDialog();
        }

        private void Btn_Quest_Click(object sender, RoutedEventArgs e)
        {
            ProgramInfoWindow infoWindows = new ProgramInfoWindow(m_StyleRes, "Program Information ");
            infoWindows.ShowDialog();
        }

        private void Btn_Small_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void TopTab_Btn_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws if the sender is not a Button, so this handler must only be wired to
            // the three tab buttons.
            Button tab = (Button)sender;

            // Exactly one of the three UI roots is shown, chosen by comparing the sender with each
            // tab button.
            Livedash_UI.Visibility = tab == TabBtn_Livedash ? Visibility.Visible : Visibility.Hidden;
            AIO_UI.Visibility = tab == TabBtn_AIO ? Visibility.Visible : Visibility.Hidden;
            MB2_UI.Visibility = tab == TabBtn_MB2 ? Visibility.Visible : Visibility.Hidden;

            // open the tab's first visible group
            if (tab == TabBtn_Livedash)
                Group_Btn_Click(Btn_HW, null);
            else if (tab == TabBtn_MB2)
                Group_Btn_Click(MB2_Btn_HW, null);
            else if (AIO_Btn_HW.Visibility == Visibility.Visible)
                Group_Btn_Click(AIO_Btn_HW, null);
            else if (AIO_Btn_PG.Visibility == Visibility.Visible)
                Group_Btn_Click(AIO_Btn_PG, null);
            else
                Group_Btn_Click(AIO_Btn_Lighting, null);
        }

        /// <summary>
        /// Routes by the control's Name string, so renaming a button in XAML leaves its case
        /// unmatched. Then only InitialGroup runs and every grid stays hidden.
        /// </summary>
        private void Group_Btn_Click(object sender, RoutedEventArgs e)
        {
            Button group = (Button)sender;
            // Resetting first is what lets each setup method assume all grids are hidden and all
            // tags are empty.
            InitialGroup();

            switch (group.Name)
            {
                case "Btn_HW":
                    // An OLED device takes precedence over OLED2. If neither flag is set, no HW
                    // grid is shown.
                    if (m_bOLED_Device)
                        SetHwMonitorGrid();
                    else if (m_bOLED2_Device)
                        SetHwMonitorGrid2();

                    // Apply is disabled when the chosen group matches what is already playing.
                    // Otherwise the setup method's own Apply setting stands.
                    if (m_play_type == Parameter.PLAY_TYPE_HW)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "Btn_PG":
                    if (m_bOLED_Device)
                        SetPGGrid();
                    else if (m_bOLED2_Device)
                        SetPGGrid2();

                    if (m_play_type == Parameter.PLAY_TYPE_PG)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "Btn_Music":
                    SetMusicGrid();
                    // Music is the only group that explicitly enables Apply, and only when music
                    // is not the current play type.
                    if (m_play_type != Parameter.PLAY_TYPE_MUSIC)
                        Btn_Apply.IsEnabled = true;
                    break;
                case "Btn_TEXT":
                    SetTEXTGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_TEXT)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "AIO_Btn_HW":
                    SetAIO_HwMonitorGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_HW)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "AIO_Btn_PG":
                    SetAIO_PGGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_PG)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "AIO_Btn_TEXT":
                    SetAIO_TEXTGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_TEXT)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "AIO_Btn_Lighting":
                    SetAIO_LightingGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_LED)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "MB2_Btn_HW":
                    SetMB2_HwMonitorGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_HW)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "MB2_Btn_PG":
                    // SetMB2_PGGrid already disables Apply, so this check changes nothing for this
                    // group.
                    SetMB2_PGGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_PG)
                        Btn_Apply.IsEnabled = false;
                    break;
                case "MB2_Btn_TEXT":
                    SetMB2_TEXTGrid();
                    if (m_play_type == Parameter.PLAY_TYPE_TEXT)
                        Btn_Apply.IsEnabled = false;
                    break;
            }
        }
    }
}
