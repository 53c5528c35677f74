/*
 * Switches the main window between the feature views of its three device tabs (Livedash, AIO and
 * MB2) and restores their controls from saved lists. The views that hold lists of items build
 * those items only while their panel is empty. Each view writes its captions, marks the chosen tab
 * and sub-button by setting their Tag to "Click", and sets which content grid and preview are
 * visible. SetDefault clears every checkbox and preset button, replays the saved lists through the
 * Default... methods, and then shows again whichever sub-button is tagged "Click". The remaining
 * handlers react to banner, text, lighting and color edits, mostly by updating previews or fields
 * and enabling the Apply button; the direction handler also writes the ini file at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Web;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using WpfAnimatedGif;


namespace LiveDash_UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window, IComponentConnector
    {
        #region Method
        /// <summary>
        /// Shows the preset-animation view of the Livedash tab. Preset items are created from
        /// listPG only while WrapPanel_PG is empty, so calling this again reuses the existing items
        /// and does not add a second set. listPGGroupItem receives the same items, which lets
        /// DefaultPG find them later by name. Apply is disabled on entry.
        /// </summary>
        private void SetPGGrid2()
        {

            // The group mode string names the sub-view now on screen; in this file it is set to
            // "PG", "TEXT", "HW" or "LED".
            m_GroupMode = "PG";

            if (WrapPanel_PG.Children.Count == 0)
            {
                foreach (StructPG _structPG in listPG)
                {
                    PGGroupItem pgGroupItem = new PGGroupItem(m_StyleRes, _structPG);
                    listPGGroupItem.Add(pgGroupItem);
                    WrapPanel_PG.Children.Add(pgGroupItem);
                }
            }

            TextBlock_Title2.Visibility = Visibility.Hidden;
            TextBlock_Title.Text = "Upload a custom image/animation or choose from the options below.\u00A0Any custom file must be formatted in GIF with a resolution of 256 x 64 pixels and a maximum size of 1.7MB.\u00A0 All files will automatically be converted to grayscale.";
            TextBlock_CusImg.Text = "Custom image/animation";
            Btn_FileBrowser.Content = "BROWSE";
            TextBlock_PreAni.Text = "Preloaded animation";
            Btn_Info.Visibility = Visibility.Collapsed;

            // Tag "Click" marks both the sub-button and its tab as selected; SetDefault tests
            // these tags to decide which view to show again.
            Btn_PG.Tag = "Click";
            Btn_Default.Content = "DEFAULT";
            TabBtn_Livedash.Tag = "Click";



            Grid_PG.Visibility = Visibility.Visible;
            Grid_HW.Visibility = Visibility.Hidden;
            Grid_HW_2.Visibility = Visibility.Hidden;
            Image_Png.Visibility = Visibility.Hidden;
            Image_Gif.Visibility = Visibility.Visible;
            TextBlock_text.Visibility = Visibility.Hidden;
            OLED_TextBlock.Visibility = Visibility.Hidden;
            // The standard preview gif is loaded first and is replaced by the second animation
            // only when CheckDevice reports a match for the two numbers passed. Both files come
            // from the style folder under RESOURCE_PATH.
            ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/PG/logo_pre.gif")));
            if (CheckDevice(0x0B05, 0x18B8))
            {
                ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/PG/logo_pre2.gif")));
            }
            Btn_Apply.IsEnabled = false;
        }
            /// <summary>
            /// Shows the music view with its EQ preview gif. Unlike SetMusicGrid2 it does not hide
            /// the hardware grids or the text overlays and does not touch Apply, so whatever those
            /// controls showed before stays as it was. SetDefault uses this version.
            /// </summary>
            private void SetMusicGrid()
            {
                TextBlock_Title.Text = "Displays an EQ visualization synchronized with your system audio output.";

                Btn_Music.Tag = "Click";
                TabBtn_Livedash.Tag = "Click";
                Btn_Default.Content = "DEFAULT";


                Grid_Music.Visibility = Visibility.Visible;
                Image_Png.Visibility = Visibility.Hidden;
                Image_Gif.Visibility = Visibility.Visible;
                ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/Music/music.gif")));
            }
        
            /// <summary>
            /// Full form of the music view: besides showing Grid_Music it hides both hardware
            /// grids, the PNG preview and both text overlays. It enables Apply right away, whereas
            /// the PG and text views start with Apply disabled.
            /// </summary>
            private void SetMusicGrid2()
            {
                TextBlock_Title.Text = "Displays an EQ visualization synchronized with your system audio output.";

                Btn_Music.Tag = "Click";
                TabBtn_Livedash.Tag = "Click";
                Btn_Default.Content = "DEFAULT";

                Grid_Music.Visibility = Visibility.Visible;
                Grid_HW.Visibility = Visibility.Hidden;
                Grid_HW_2.Visibility = Visibility.Hidden;
                Image_Png.Visibility = Visibility.Hidden;
                Image_Gif.Visibility = Visibility.Visible;
                TextBlock_text.Visibility = Visibility.Hidden;
                OLED_TextBlock.Visibility = Visibility.Hidden;
                ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/Music/music.gif")));
                Btn_Apply.IsEnabled = true;
            }
        /// <summary>
        /// Shows the Livedash text view: the PNG preview with the first banner template and both
        /// text overlays become visible, and the reset button is relabelled "CLEAR" instead of
        /// "DEFAULT". Apply stays off on entry; RadioBtn_TEXT_Click and
        /// TextBox_Text_Edit_TextChanged are among the handlers that turn it on.
        /// </summary>
        private void SetTEXTGrid()
        {
            m_GroupMode = "TEXT";
            Btn_Default.Content = "CLEAR";


            TextBlock_Title.Text = "Display your own strings with preset ELVAVEL logos.";
            TextBlock_step1.Text = "STEP 1. Choose an image";
            TextBlock_step2.Text = "STEP 2. Type text";

            Btn_TEXT.Tag = "Click";
            TabBtn_Livedash.Tag = "Click";

            Grid_TEXT.Visibility = Visibility.Visible;
            Grid_HW.Visibility = Visibility.Hidden;
            Grid_HW_2.Visibility = Visibility.Hidden;
            Image_Png.Visibility = Visibility.Visible;
            Image_Gif.Visibility = Visibility.Hidden;
            TextBlock_text.Visibility = Visibility.Visible;
            OLED_TextBlock.Visibility = Visibility.Visible;
            // textver1.png is the image of RadioBtn_1, which RadioBtn_TEXT_Click maps to icon
            // value 0x0D.
            Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/TextJpg/textver1.png"));
            Btn_Apply.IsEnabled = false;
        }
        /// <summary>
        /// Zeroes m_HwCheckCount and then replays the click handler of every hardware checkbox on
        /// each tab whose hardware button is tagged "Click". The handlers therefore run again from
        /// a zero count, using the checkboxes' current IsChecked values. The three tabs are tested
        /// independently, so more than one of them can be replayed in a single call.
        /// </summary>
        private void SetApplyHwMonitorItem()
        {
            m_HwCheckCount = 0;
            if (Btn_HW.Tag.Equals("Click"))
            {
                foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel)
                {
                    foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                    {
                        _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                    }
                }
            }
            if (AIO_Btn_HW.Tag.Equals("Click"))
            {
                foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel2)
                {
                    foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                    {
                        _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                    }
                }
            }
            if (MB2_Btn_HW.Tag.Equals("Click"))
            {
                foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel3)
                {
                    foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                    {
                        _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                    }
                }
            }
        }
        /// <summary>
        /// Unchecks every hardware checkbox in all three panel lists and calls each one's click
        /// handler, so the handler sees the unchecked state. SetDefault runs this before
        /// DefaultHwMonitor and its siblings, so that only the saved selections end up checked. A
        /// list that is still empty because its panel was never built is simply passed over.
        /// </summary>
        private void IniHwMonitorItem()
        {
            foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel)
            {
                foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                {
                    _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                    if (_hwMonitorGroupItem.CheckBox_Item.Tag.Equals(Parameter.HW_GROUP3) && _hwMonitorGroupItem.CheckBox_Item.Content.Equals("CPU"))
                        _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                    _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                }
            }
            foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel2)
            {
                foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                {
                    _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                    _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                }
            }
            foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel3)
            {
                foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                {
                    _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                    if (_hwMonitorGroupItem.CheckBox_Item.Tag.Equals(Parameter.HW_GROUP3) && _hwMonitorGroupItem.CheckBox_Item.Content.Equals("CPU"))
                        _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                    _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                }
            }
        }
        /// <summary>
        /// Clears the Tag of every Livedash preset button and resets m_PgItemCheck, leaving no
        /// preset marked as chosen. Only listPGGroupItem is reset here; the AIO and MB2 preset
        /// lists are left as they are.
        /// </summary>
        public void IniPGItem()
        {
            foreach (PGGroupItem _pgGroupItem in listPGGroupItem)
            {
                _pgGroupItem.Btn_Item.Tag = "";
            }
            m_PgItemCheck = false;
        }
        /// <summary>
        /// Restores saved hardware selections from hw into the panels. A saved item is found by
        /// position: the index of its group in hw picks the panel, and its index in that group's
        /// ItemList picks the checkbox. For example, the third item of the second group maps to
        /// panel 1, item 2. The panels must therefore have been built from a list in the same order
        /// with the same item counts. Items with IsCheck false are skipped, which is why
        /// IniHwMonitorItem has to clear everything first.
        /// </summary>
        private void DefaultHwMonitor(List<StructHW> hw)
        {
            foreach (StructHW _structHw in hw)
            {
                foreach (StructHWItem _structHwItem in _structHw.ItemList)
                {
                    // Items saved for "OLED" or "OLED_2" go to the Livedash panels in
                    // listHwMonitorGroupPanel. The third branch tests m_HwDevice1 instead of the
                    // item's own device and sends any other checked item to the MB2 panels in
                    // listHwMonitorGroupPanel3.
                    if (_structHwItem.IsCheck && _structHwItem.device == "OLED")
                    {
                        HwMonitorGroupItem _hwItem = listHwMonitorGroupPanel[hw.IndexOf(_structHw)].GetHwMonitorItemList()[_structHw.ItemList.IndexOf(_structHwItem)];
                        _hwItem.CheckBox_Item.IsChecked = _structHwItem.IsCheck;
                        _hwItem.CheckBox_Item_Click(_hwItem.CheckBox_Item, null);
                    }
                    else if (_structHwItem.IsCheck && _structHwItem.device == "OLED_2")
                    {
                        HwMonitorGroupItem _hwItem = listHwMonitorGroupPanel[hw.IndexOf(_structHw)].GetHwMonitorItemList()[_structHw.ItemList.IndexOf(_structHwItem)];
                        _hwItem.CheckBox_Item.IsChecked = _structHwItem.IsCheck;
                        _hwItem.CheckBox_Item_Click(_hwItem.CheckBox_Item, null);
                    }
                    else if (_structHwItem.IsCheck && m_HwDevice1 == "OLED_AIO") { 
                        HwMonitorGroupItem _hwItem = listHwMonitorGroupPanel3[hw.IndexOf(_structHw)].GetHwMonitorItemList()[_structHw.ItemList.IndexOf(_structHwItem)];
                        _hwItem.CheckBox_Item.IsChecked = _structHwItem.IsCheck;
                        _hwItem.CheckBox_Item_Click(_hwItem.CheckBox_Item, null);
                    }
                }
            }
        }
        /// <summary>
        /// Same positional restore as DefaultHwMonitor, for the AIO panels in
        /// listHwMonitorGroupPanel2. It takes only checked items whose device2 is "AIO_PANEL".
        /// </summary>
        private void DefaultAIOHwMonitor(List<StructHW> hw)
        {
            foreach (StructHW _structHw in hw)
            {
                foreach (StructHWItem _structHwItem in _structHw.ItemList)
                {
                    if (_structHwItem.IsCheck && _structHwItem.device2 == "AIO_PANEL")
                    {
                        HwMonitorGroupItem _hwItem = listHwMonitorGroupPanel2[hw.IndexOf(_structHw)].GetHwMonitorItemList()[_structHw.ItemList.IndexOf(_structHwItem)];
                        _hwItem.CheckBox_Item.IsChecked = _structHwItem.IsCheck;
                        _hwItem.CheckBox_Item_Click(_hwItem.CheckBox_Item, null);
                    }
                }
            }
        }
        /// <summary>
        /// Same positional restore, for the MB2 panels in listHwMonitorGroupPanel3. It takes only
        /// checked items whose device2 is "OLED_AIO".
        /// </summary>
        private void DefaultMB2HwMonitor(List<StructHW> hw)
        {
            foreach (StructHW _structHw in hw)
            {
                foreach (StructHWItem _structHwItem in _structHw.ItemList)
                {
                    if (_structHwItem.IsCheck && _structHwItem.device2 == "OLED_AIO")
                    {
                        HwMonitorGroupItem _hwItem = listHwMonitorGroupPanel3[hw.IndexOf(_structHw)].GetHwMonitorItemList()[_structHw.ItemList.IndexOf(_structHwItem)];
                        _hwItem.CheckBox_Item.IsChecked = _structHwItem.IsCheck;
                        _hwItem.CheckBox_Item_Click(_hwItem.CheckBox_Item, null);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the Livedash preset items if WrapPanel_PG is still empty, the same way SetPGGrid2
        /// does, and then checks each saved preset by name. Matching compares an item's displayed
        /// gif name with StructPG.Name. A saved name that matches no item is dropped without
        /// notice, and every item carrying a matching name is checked.
        /// </summary>
        private void DefaultPG(List<StructPG> pg)
        {
            if (WrapPanel_PG.Children.Count == 0)
            {
                foreach (StructPG _structPG in listPG)
                {
                    PGGroupItem pgGroupItem = new PGGroupItem(m_StyleRes, _structPG);
                    listPGGroupItem.Add(pgGroupItem);
                    WrapPanel_PG.Children.Add(pgGroupItem);
                }
            }

            foreach (StructPG _structPG in pg)
            {
                if (_structPG.IsCheck)
                {
                    // Saved presets are applied only while m_HwDevice is "OLED" or "OLED_2"; for
                    // any other value the loop runs but checks nothing.
                    if (m_HwDevice.Equals("OLED") || m_HwDevice.Equals("OLED_2"))
                    {
                        foreach (PGGroupItem _pgGroupItem in listPGGroupItem)
                        {
                            if (_pgGroupItem.TextBlock_GifName.Text.Equals(_structPG.Name))
                            {
                                _pgGroupItem.Btn_Item.IsChecked = _structPG.IsCheck;
                                _pgGroupItem.Btn_Item_Click(_pgGroupItem.Btn_Item, null);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// AIO counterpart of DefaultPG. Each entry of listAIOPG gets two separate AIOPGGroupItem
        /// instances, one per wrap panel, because a WPF element can have only one parent panel. If
        /// either panel is empty, both panels receive a new item for each entry, and their two
        /// lists grow in step.
        /// </summary>
        private void DefaultAIOPG(List<StructPG> pg)
        {
            if (AIO_WrapPanel_PG.Children.Count == 0 || AIO_WrapPanel_PG2.Children.Count == 0)
            {
                foreach (StructPG _structPG in listAIOPG)
                {
                    AIOPGGroupItem pgGroupItem = new AIOPGGroupItem(m_StyleRes, _structPG);
                    listAIOPGGroupItem2.Add(pgGroupItem);
                    AIO_WrapPanel_PG2.Children.Add(pgGroupItem);
                    AIOPGGroupItem pgGroupItem2 = new AIOPGGroupItem(m_StyleRes, _structPG);
                    listAIOPGGroupItem.Add(pgGroupItem2);
                    AIO_WrapPanel_PG.Children.Add(pgGroupItem2);
                }
            }

            foreach (StructPG _structPG in pg)
            {
                // The saved play type chooses the panel. PLAY_TYPE_PG restores into the items of
                // AIO_WrapPanel_PG2 (listAIOPGGroupItem2), and PLAY_TYPE_JPG restores into those
                // of AIO_WrapPanel_PG (listAIOPGGroupItem).
                if (_structPG.IsCheck && m_OLEDtype1 == Parameter.PLAY_TYPE_PG)
                {
                    foreach (AIOPGGroupItem _pgGroupItem in listAIOPGGroupItem2)
                    {
                        if (_pgGroupItem.TextBlock_GifName.Text.Equals(_structPG.Name))
                        {
                            _pgGroupItem.Btn_Item.IsChecked = _structPG.IsCheck;
                            _pgGroupItem.Btn_Item_Click(_pgGroupItem.Btn_Item, null);
                        }
                    }
                }
                if (_structPG.IsCheck && m_OLEDtype1 == Parameter.PLAY_TYPE_JPG)
                {
                    foreach (AIOPGGroupItem _pgGroupItem in listAIOPGGroupItem)
                    {
                        if (_pgGroupItem.TextBlock_GifName.Text.Equals(_structPG.Name))
                        {
                            _pgGroupItem.Btn_Item.IsChecked = _structPG.IsCheck;
                            _pgGroupItem.Btn_Item_Click(_pgGroupItem.Btn_Item, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// MB2 counterpart of DefaultAIOPG, with the same two-instance build. Only PLAY_TYPE_PG is
        /// restored, into listMB2PGGroupItem2 of MB2_WrapPanel_PG2; the items of MB2_WrapPanel_PG
        /// are built but not checked here.
        /// </summary>
        private void DefaultMB2PG(List<StructPG> pg)
        {
            if (MB2_WrapPanel_PG.Children.Count == 0 || MB2_WrapPanel_PG2.Children.Count == 0)
            {
                foreach (StructPG _structPG in listMB2PG)
                {
                    MB2PGGroupItem pgGroupItem = new MB2PGGroupItem(m_StyleRes, _structPG);
                    listMB2PGGroupItem2.Add(pgGroupItem);
                    MB2_WrapPanel_PG2.Children.Add(pgGroupItem);
                    MB2PGGroupItem pgGroupItem2 = new MB2PGGroupItem(m_StyleRes, _structPG);
                    listMB2PGGroupItem.Add(pgGroupItem2);
                    MB2_WrapPanel_PG.Children.Add(pgGroupItem2);
                }
            }

            foreach (StructPG _structPG in pg)
            {
                if (_structPG.IsCheck && m_OLEDtype1 == Parameter.PLAY_TYPE_PG)
                {
                    foreach (MB2PGGroupItem _pgGroupItem in listMB2PGGroupItem2)
                    {
                        if (_pgGroupItem.TextBlock_GifName.Text.Equals(_structPG.Name))
                        {
                            _pgGroupItem.Btn_Item.IsChecked = _structPG.IsCheck;
                            _pgGroupItem.Btn_Item_Click(_pgGroupItem.Btn_Item, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resets every tab to its saved settings, and the order of steps matters. All checkboxes
        /// and preset tags are cleared first, because the Default... methods only set items that
        /// were saved as checked. Next the hardware and preset selections are restored, then the
        /// text banners if either text play type is PLAY_TYPE_TEXT. Last, the first sub-button
        /// found tagged "Click" in the chain below is shown again, and Apply is disabled because
        /// the controls now hold the saved state.
        /// </summary>
        private void SetDefault()
        {
            IniHwMonitorItem();
            IniPGItem();

            DefaultHwMonitor(listHwMonitor);
            DefaultAIOHwMonitor(listAIOHwMonitor);
            DefaultMB2HwMonitor(listMB2HwMonitor);

            DefaultPG(listPG);
            DefaultAIOPG(listAIOPG);
            DefaultMB2PG(listMB2PG);


            if (m_OLEDtypeText == Parameter.PLAY_TYPE_TEXT || m_OLEDtypeText1 == Parameter.PLAY_TYPE_TEXT)
                SetTextDefault();


            if (Btn_HW.Tag.Equals("Click"))
            {
                // When both device flags are false, nothing is shown again for a selected hardware
                // or preset button. m_bOLED_Device takes precedence when both flags are set.
                if (m_bOLED_Device)
                    SetHwMonitorGrid();
                else if (m_bOLED2_Device)
                    SetHwMonitorGrid2();
            }
            else if (Btn_PG.Tag.Equals("Click"))
            {
                if (m_bOLED_Device)
                    SetPGGrid();
                else if (m_bOLED2_Device)
                    SetPGGrid2();
            }
            else if (Btn_Music.Tag.Equals("Click"))
            {
                SetMusicGrid();
            }
            else if (Btn_TEXT.Tag.Equals("Click"))
            {
                SetTEXTGrid();
            }
            else if (AIO_Btn_HW.Tag.Equals("Click"))
            {
                SetAIO_HwMonitorGrid();
            }
            else if (AIO_Btn_PG.Tag.Equals("Click"))
            {
                SetAIO_PGGrid();
            }
            else if (AIO_Btn_TEXT.Tag.Equals("Click"))
            {
                SetAIO_TEXTGrid();
            }
            else if (AIO_Btn_Lighting.Tag.Equals("Click"))
            {
                SetAIO_LightingGrid();
            }
            Btn_Apply.IsEnabled = false;
        }
        /// <summary>
        /// Shows the AIO hardware monitor view. On first use it builds one HwMonitorGroupPanel per
        /// entry of listHwMonitor into listHwMonitorGroupPanel2 and AIO_WrapPanel_HwMonitor. This
        /// is the same source list SetMB2_HwMonitorGrid builds from, and DefaultAIOHwMonitor
        /// indexes the panels by that order. Every new checkbox is then unchecked and its click
        /// handler run, so the view starts with nothing selected. Btn_Apply is not changed here.
        /// </summary>
        private void SetAIO_HwMonitorGrid()
        {
            m_GroupMode = "HW";
            if (AIO_WrapPanel_HwMonitor.Children.Count == 0)
            {
                foreach (StructHW _structHw in listHwMonitor)
                {
                    HwMonitorGroupPanel hwMonitorGroupPanel = new HwMonitorGroupPanel(m_StyleRes, _structHw.GroupSensor, _structHw.ItemList);
                    listHwMonitorGroupPanel2.Add(hwMonitorGroupPanel);
                    AIO_WrapPanel_HwMonitor.Children.Add(hwMonitorGroupPanel);
                }
                foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel2)
                {
                    foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                    {
                        _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                        if (_hwMonitorGroupItem.CheckBox_Item.Tag.Equals(Parameter.HW_GROUP3) && _hwMonitorGroupItem.CheckBox_Item.Content.Equals("CPU"))
                            _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                        _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                    }
                }
            }
            AIO_TextBlock_Title.Text = "Choose from the options below to use the OLED panel on your all-in-one cooler to monitor system information.";
            AIO_TextBlock_RBtn_D.Text = "Digital";
            AIO_TextBlock_RBtn_S.Text = "Speedometer";
            AIO_TextBlock_Cycle.Text = "Cycle";
            AIO_TextBlock_CycleUnit.Text = "sec";
            AIO_TextBlock_HW.Text = "Display";
            Btn_Default.Content = "DEFAULT";

            AIO_Btn_HW.Tag = "Click";
            TabBtn_AIO.Tag = "Click";
            AIO_Grid_HW.Visibility = Visibility.Visible;
            AIO_Grid_PG.Visibility = Visibility.Hidden;
            AIO_Grid_TEXT.Visibility = Visibility.Hidden;
            AIO_Grid_Lighting.Visibility = Visibility.Hidden;
            AIO_TextBlock.Visibility = Visibility.Hidden;
            AIO_Image_Png.Visibility = Visibility.Visible;
            AIO_Image_Gif.Visibility = Visibility.Hidden;
            AIO_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Elvavel/HW/temp.png"));

            AIO_Grid_SWITCH.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Shows the AIO preset view. When either wrap panel is empty, it builds two separate items
        /// per entry of listAIOPG, one for each panel. Right after adding each item, it reapplies
        /// that entry's saved IsCheck to every item with the same name already in the list. Unlike
        /// DefaultAIOPG, this ignores the play type: both copies receive the saved value, including
        /// false, and their click handlers run either way.
        /// </summary>
        private void SetAIO_PGGrid()
        {
            m_GroupMode = "PG";

            if (AIO_WrapPanel_PG.Children.Count == 0 || AIO_WrapPanel_PG2.Children.Count == 0)
            {
                foreach (StructPG _structPG in listAIOPG)
                {
                    AIOPGGroupItem pgGroupItem = new AIOPGGroupItem(m_StyleRes, _structPG);
                    listAIOPGGroupItem.Add(pgGroupItem);
                    AIO_WrapPanel_PG.Children.Add(pgGroupItem);
                    foreach (AIOPGGroupItem pgGroupItemTemp in listAIOPGGroupItem)
                    {
                        if (pgGroupItemTemp.TextBlock_GifName.Text.Equals(_structPG.Name))
                        {
                            pgGroupItemTemp.Btn_Item.IsChecked = _structPG.IsCheck;
                            pgGroupItemTemp.Btn_Item_Click(pgGroupItemTemp.Btn_Item, null);
                        }
                    }

                    AIOPGGroupItem pgGroupItem2 = new AIOPGGroupItem(m_StyleRes, _structPG);
                    listAIOPGGroupItem2.Add(pgGroupItem2);
                    AIO_WrapPanel_PG2.Children.Add(pgGroupItem2);
                    foreach (AIOPGGroupItem pgGroupItemTemp in listAIOPGGroupItem2)
                    {
                        if (pgGroupItemTemp.TextBlock_GifName.Text.Equals(_structPG.Name))
                        {
                            pgGroupItemTemp.Btn_Item.IsChecked = _structPG.IsCheck;
                            pgGroupItemTemp.Btn_Item_Click(pgGroupItemTemp.Btn_Item, null);
                        }
                    }
                }
            }

            AIO_TextBlock_Title.Text = "Upload a custom image/animation or choose from the options below.\u00A0 Any custom file must be formatted in either GIF or JPG with a resolution of 160 x 128 pixels and a maximum size of 1 MB.";
            AIO_TextBlock_PG.Text = "Upload a custom image or choose from the preloaded animations below.";
            AIO_TextBlock_PG_CHECK.Text = "Set to default boot gif file";
            AIO_TextBlock_CusImg.Text = "Custom image / animation";
            AIO_Btn_FileBrowser.Content = "BROWSE";
            AIO_TextBlock_PreAni.Text = "Preloaded image / animation";
            AIO_TextBlock_PG_Title.Text = "JPG Image: ";
            AIO_TextBlock_PG_Title2.Text = "GIF Animation: ";
            Btn_Default.Content = "DEFAULT";
            AIO_Btn_PG.Tag = "Click";
            TabBtn_AIO.Tag = "Click";
            AIO_Grid_HW.Visibility = Visibility.Hidden;
            AIO_Grid_PG.Visibility = Visibility.Visible;
            AIO_Grid_TEXT.Visibility = Visibility.Hidden;
            AIO_Grid_Lighting.Visibility = Visibility.Hidden;
            AIO_TextBlock.Visibility = Visibility.Hidden;
            AIO_Image_Png.Visibility = Visibility.Visible;
            AIO_Image_Gif.Visibility = Visibility.Hidden;
            AIO_Grid_SWITCH.Visibility = Visibility.Visible;
            AIO_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Elvavel/PG/Preset_image/elvavel.jpg"));
            Btn_Apply.IsEnabled = false;
        }
        /// <summary>
        /// Shows the AIO text view with the first banner as its preview and relabels the reset
        /// button "CLEAR". The banner choice and the text lines are not restored here;
        /// SetTextDefault fills them from listTextAIO.
        /// </summary>
        private void SetAIO_TEXTGrid()
        {
            m_GroupMode = "TEXT";

            Btn_Default.Content = "CLEAR";

            AIO_Grid_HW.Visibility = Visibility.Hidden;
            AIO_Grid_PG.Visibility = Visibility.Hidden;
            AIO_Grid_TEXT.Visibility = Visibility.Visible;
            AIO_Grid_Lighting.Visibility = Visibility.Hidden;
            AIO_TextBlock.Visibility = Visibility.Visible;
            AIO_Grid_SWITCH.Visibility = Visibility.Visible;
            AIO_Image_Png.Visibility = Visibility.Visible;
            AIO_Image_Gif.Visibility = Visibility.Hidden;

            TextBlock_Text_step1.Text = "STEP 1. Choose an image";
            TextBlock_Text_step2.Text = "STEP 2. Type text (English Only)";
            AIO_TextBlock_Title.Text = "Display your own strings with preset ELVAVEL logos.";
            AIO_Btn_TEXT.Tag = "Click";
            TabBtn_AIO.Tag = "Click";
            AIO_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Elvavel/TextJpg/bg1_n.png"));
            Btn_Apply.IsEnabled = false;
        }
        /// <summary>
        /// Shows the AIO lighting view and seeds its controls from the saved play type.
        /// PLAY_TYPE_LED restores the saved effect from listLighting. A null type only marks
        /// clockwise as selected and does not write the ini file. PLAY_TYPE_DEFAULT selects combo
        /// index 4 (effect 5 in LedEffectOfIndex), sets counter-clockwise through its handler,
        /// which writes "LED DIR" as 0, and sets the speed slider to 0, which is speed 4 by the
        /// 4-minus-value rule. Any other type leaves the controls as they were.
        /// </summary>
        private void SetAIO_LightingGrid()
        {

            if (m_OLEDtype2 == Parameter.PLAY_TYPE_LED)
                SetLightingDefault(int.Parse(listLighting[0]));
            else if (m_OLEDtype2 == null)
            {
                clockwise.Tag = "Click";
                counterClockwise.Tag = "";
            }
            else if (m_OLEDtype2 == Parameter.PLAY_TYPE_DEFAULT)
            {
                LED_Effect_comboBox.SelectedIndex = 4;
                clockwise_Click(counterClockwise, null);
                SdButtonResponse.Value = 0;
            }
            StringBuilder LED_DIR = new StringBuilder(255);
            // "LED DIR" is read from the "AIO_Settings" section, with "1" as the fallback when the
            // key is missing. int.Parse throws if the stored text is not a whole number.
            GetPrivateProfileString("AIO_Settings", "LED DIR", "1", LED_DIR, 255, m_szAppSettingIni);
            int LEDDIR = int.Parse(LED_DIR.ToString());

            AIO_Image_Png2.Visibility = Visibility.Collapsed;
            AIO_Grid_SWITCH.Visibility = Visibility.Collapsed;
            Btn_Default.Content = "DEFAULT";
            m_GroupMode = "LED";
            AIO_Grid_HW.Visibility = Visibility.Hidden;
            AIO_Grid_PG.Visibility = Visibility.Hidden;
            AIO_Grid_TEXT.Visibility = Visibility.Hidden;
            AIO_Grid_Lighting.Visibility = Visibility.Visible;
            AIO_Image_Png.Visibility = Visibility.Hidden;
            AIO_Image_Gif.Visibility = Visibility.Hidden;
            AIO_TextBlock.Visibility = Visibility.Hidden;
            AIO_TextBlock_Title.Margin = new Thickness(20, 2, 0, 2);
            AIO_TextBlock_Title.Text = "Adjust the lighting effects of your all-in-one cooler.";
            Dir_textblock.Text = "DIRECTION";
            Speed_textblock.Text = "SPEED";
            AIO_Btn_Lighting.Tag = "Click";
            TabBtn_AIO.Tag = "Click";
            Btn_Apply.IsEnabled = false;
        }
        /// <summary>
        /// Loads a saved lighting entry from listLighting into the controls and expects at least
        /// six numeric strings: effect, red, green, blue, direction and speed. The effect is mapped
        /// back to a combo index as the inverse of LedEffectOfIndex. Effect 0 gives index 6
        /// ("Off"), 10 gives 5 ("Comet"), and 1 to 5 give 0 to 4, so effect 3 selects index 2,
        /// "Flash".
        /// </summary>
        private void SetLightingDefault(int effect)
        {

            if (effect == 0)
                LED_Effect_comboBox.SelectedIndex = 6;
            else if (effect == 10)
                LED_Effect_comboBox.SelectedIndex = 5;
            else
                LED_Effect_comboBox.SelectedIndex = effect - 1;

            ucColorR_Static.setValue(int.Parse(listLighting[1]));
            ucColorG_Static.setValue(int.Parse(listLighting[2]));
            ucColorB_Static.setValue(int.Parse(listLighting[3]));

            // A stored direction of 1 selects clockwise and any other value selects
            // counter-clockwise. Both paths go through clockwise_Click, which also writes the
            // choice back to the ini file.
            if (int.Parse(listLighting[4]) == 1)
                clockwise_Click(clockwise, null);
            else
                clockwise_Click(counterClockwise, null);

            // The slider runs opposite to the stored speed. A stored 1 sets the slider to 3, and
            // ButtonResponse_ValueChange turns 3 back into m_SpeedButtonResponse 1, so the round
            // trip gives the same number.
            SdButtonResponse.Value = 4 - int.Parse(listLighting[5]);

            ButtonResponse_ValueChange((int)SdButtonResponse.Value, null);
        }
        /// <summary>
        /// Restores the text banners and lines for whichever text targets are saved, returning at
        /// once when neither m_Text nor m_Text1 is set. The Livedash entry stores its banner as
        /// icon value 13, 14 or 15, which RadioBtn_TEXT_Click produces as 0x0C plus the button's
        /// digit, followed by two lines of text. The AIO and MB2 entries store a file name
        /// containing "bg1", "bg2" or "bg3", followed by four lines. A banner value outside these
        /// leaves the banner unchanged, but the text boxes are still filled.
        /// </summary>
        private void SetTextDefault()
        {
            if (m_Text == null && m_Text1 == null)
                return;

            if (m_Text == "OLED_2")
            {
                if (int.Parse(listText[0]) == 13)
                    RadioBtn_TEXT_Click(RadioBtn_1, null);
                else if (int.Parse(listText[0]) == 14)
                    RadioBtn_TEXT_Click(RadioBtn_2, null);
                else if (int.Parse(listText[0]) == 15)
                    RadioBtn_TEXT_Click(RadioBtn_3, null);

                TextBox_Limit2.uc_TextBox_Limit.Tb_Test01.Text = listText[1];
                TextBox_Limit2.uc_TextBox_Limit.Tb_Test02.Text = listText[2];
            }
            // m_Text1 holds a single target, so at most one of the AIO and MB2 blocks runs.
            if (m_Text1 == "AIO_PANEL")
            {
                if (listTextAIO[0].Contains("bg1"))
                    RadioBtn_TEXT_Click(RadioBtn_Text1, null);
                else if (listTextAIO[0].Contains("bg2"))
                    RadioBtn_TEXT_Click(RadioBtn_Text2, null);
                else if (listTextAIO[0].Contains("bg3"))
                    RadioBtn_TEXT_Click(RadioBtn_Text3, null);

                TextBox_Limit.uc_TextBox_Limit.Tb_Test01.Text = listTextAIO[1];
                TextBox_Limit.uc_TextBox_Limit.Tb_Test02.Text = listTextAIO[2];
                TextBox_Limit.uc_TextBox_Limit.Tb_Test03.Text = listTextAIO[3];
                TextBox_Limit.uc_TextBox_Limit.Tb_Test04.Text = listTextAIO[4];
            }
            if (m_Text1 == "OLED_AIO")
            {
                if (listTextMB2[0].Contains("bg1"))
                    RadioBtn_TEXT_Click(MB2_RadioBtn_Text1, null);
                else if (listTextMB2[0].Contains("bg2"))
                    RadioBtn_TEXT_Click(MB2_RadioBtn_Text2, null);
                else if (listTextMB2[0].Contains("bg3"))
                    RadioBtn_TEXT_Click(MB2_RadioBtn_Text3, null);

                TextBox_Limit3.uc_TextBox_Limit.Tb_Test01.Text = listTextMB2[1];
                TextBox_Limit3.uc_TextBox_Limit.Tb_Test02.Text = listTextMB2[2];
                TextBox_Limit3.uc_TextBox_Limit.Tb_Test03.Text = listTextMB2[3];
                TextBox_Limit3.uc_TextBox_Limit.Tb_Test04.Text = listTextMB2[4];
            }
        }
        /// <summary>
        /// Shows an animated preview from path in the Livedash gif image and hides the PNG preview.
        /// new Uri(string) needs an absolute URI, so a relative path throws UriFormatException
        /// here.
        /// </summary>
        public void SetPGPreview(string path)
        {
            Image_Png.Visibility = Visibility.Hidden;
            Image_Gif.Visibility = Visibility.Visible;
            ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(path)));
        }
        /// <summary>
        /// MB2 counterpart of SetAIO_HwMonitorGrid. On first use it builds panels from
        /// listHwMonitor into listHwMonitorGroupPanel3 and MB2_WrapPanel_HwMonitor, then unchecks
        /// each checkbox and runs its handler. After that it sets the MB2 captions and shows
        /// MB2_Grid_HW with the fixed preview image.
        /// </summary>
        private void SetMB2_HwMonitorGrid()
        {
            m_GroupMode = "HW";
            if (MB2_WrapPanel_HwMonitor.Children.Count == 0)
            {
                foreach (StructHW _structHw in listHwMonitor)
                {
                    HwMonitorGroupPanel hwMonitorGroupPanel = new HwMonitorGroupPanel(m_StyleRes, _structHw.GroupSensor, _structHw.ItemList);
                    listHwMonitorGroupPanel3.Add(hwMonitorGroupPanel);
                    MB2_WrapPanel_HwMonitor.Children.Add(hwMonitorGroupPanel);
                }
                foreach (HwMonitorGroupPanel _hwMonitorGroupPanel in listHwMonitorGroupPanel3)
                {
                    foreach (HwMonitorGroupItem _hwMonitorGroupItem in _hwMonitorGroupPanel.GetHwMonitorItemList())
                    {
                        _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                        if (_hwMonitorGroupItem.CheckBox_Item.Tag.Equals(Parameter.HW_GROUP3) && _hwMonitorGroupItem.CheckBox_Item.Content.Equals("CPU"))
                            _hwMonitorGroupItem.CheckBox_Item.IsChecked = false;
                        _hwMonitorGroupItem.CheckBox_Item_Click(_hwMonitorGroupItem.CheckBox_Item, null);
                    }
                }

            }

            MB2_TextBlock_Title.Text = "Choose from the options below to use the OLED panel on your all-in-one cooler to monitor system information.";
            MB2_TextBlock_RBtn_D.Text = "Digital";
            MB2_TextBlock_RBtn_S.Text = "Speedometer";
            MB2_TextBlock_Cycle.Text = "Cycle";
            MB2_TextBlock_CycleUnit.Text = "sec";
            MB2_TextBlock_HW.Text = "Display";
            Btn_Default.Content = "DEFAULT";
            MB2_Btn_HW.Tag = "Click";
            TabBtn_MB2.Tag = "Click";
            MB2_Grid_HW.Visibility = Visibility.Visible;
            MB2_Grid_PG.Visibility = Visibility.Hidden;
            MB2_Grid_TEXT.Visibility = Visibility.Hidden;


            MB2_TextBlock.Visibility = Visibility.Hidden;
            MB2_Image_Png.Visibility = Visibility.Visible;
            MB2_Image_Gif.Visibility = Visibility.Hidden;
            MB2_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Elvavel/HW/temp.png"));

            MB2_Grid_SWITCH.Visibility = Visibility.Visible;


        }
        // The banner templates: Livedash RadioBtn_1..3 (text_jpg 0x0D, 14, 15), AIO RadioBtn_Text1..3 and MB2 MB2_RadioBtn_Text1..3.
        private void RadioBtn_TEXT_Click(object sender, RoutedEventArgs e)
        {
            // The template number is the last character of the button's name, so names must end in
            // a single digit: "RadioBtn_2" gives "2". The name prefix then picks the tab, testing
            // "MB2_" first and then "RadioBtn_Text" for AIO; everything else is the Livedash set.
            // For Livedash, m_Icon_Value becomes 0x0C + 2 = 14 and textver2.png is shown. The AIO
            // and MB2 branches change only their preview image.
            RadioButton btn = (RadioButton)sender;
            string number = btn.Name.Substring(btn.Name.Length - 1);

            // IsChecked is set here because SetTextDefault calls this method directly rather than
            // through a real click, and without it the radio button would not show the restored
            // choice.
            btn.IsChecked = true;
            Btn_Apply.IsEnabled = true;

            if (btn.Name.StartsWith("MB2_"))
            {
                MB2_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Rog/TextJpg/bg" + number + "_n.png"));
            }
            else if (btn.Name.StartsWith("RadioBtn_Text"))
            {
                AIO_Image_Png.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource//Elvavel/TextJpg/bg" + number + "_n.png"));
            }
            else
            {
                m_Icon_Value = (byte)(0x0C + int.Parse(number));
                Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/TextJpg/textver" + number + ".png"));
            }
        }
        /// <summary>
        /// Shared by the Livedash and MB2 text boxes. The sender is compared with
        /// MB2_TextBox_Text_Edit to pick which counter to update, and any other sender updates
        /// TextBlock_count. The count is the text's character length, so "Hello" shows 5.
        /// </summary>
        private void TextBox_Text_Edit_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox == MB2_TextBox_Text_Edit)
                MB2_TextBlock_Text_count.Text = textBox.Text.Length.ToString();
            else
                TextBlock_count.Text = textBox.Text.Length.ToString();
            Btn_Apply.IsEnabled = true;
        }
        /// <summary>
        /// AIO counterpart; it reads AIO_TextBox_Text_Edit directly instead of the sender, so it
        /// always counts that box.
        /// </summary>
        private void AIO_TextBox_Text_Edit_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBlock_Text_count.Text = AIO_TextBox_Text_Edit.Text.Length.ToString();
            Btn_Apply.IsEnabled = true;
        }
        // The effect number of each combo entry, as SetLightingDefault reads it back.
        private static readonly int[] LedEffectOfIndex = { 1, 2, 3, 4, 5, 10, 0 };
        /// <summary>
        /// The order of these names must match LedEffectOfIndex, since a combo position is turned
        /// into an effect number through that table: "Comet" at position 5 is effect 10, and "Off"
        /// at 6 is effect 0.
        /// </summary>
        private List<string> LoadComboBoxData()
        {
            return new List<string> { "Static", "Breathing", "Flash", "Color Cycle", "Rainbow", "Comet", "Off" };
        }
        /// <summary>
        /// Converts the combo position into an effect number through LedEffectOfIndex, stores it in
        /// the index field, and shows the matching option panel. Effects 1, 2, 3 and 10 (Static,
        /// Breathing, Flash, Comet) use the color picker; 4 uses the color-cycle panel, 5 the
        /// rainbow panel and 0 the off panel. For example, position 5 gives 10 and shows only the
        /// color picker.
        /// </summary>
        private void LED_Effect_Cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            index = LedEffectOfIndex[LED_Effect_comboBox.SelectedIndex];

            color_Picker_canvas.Visibility = (index == 1 || index == 2 || index == 3 || index == 10) ? Visibility.Visible : Visibility.Hidden;
            colorCycle_canvas.Visibility = index == 4 ? Visibility.Visible : Visibility.Hidden;
            Rainbow_canvas.Visibility = index == 5 ? Visibility.Visible : Visibility.Hidden;
            off_canvas.Visibility = index == 0 ? Visibility.Visible : Visibility.Hidden;
            Btn_Apply.IsEnabled = true;
        }
        /// <summary>
        /// Runs on an edit of the RGB boxes: it reads all three channels into m_colorR, m_colorG
        /// and m_colorB, updates the HSL controls to match, and enables Apply.
        /// </summary>
        private void OnTextChanged_Static(object sender, TextChangedEventArgs e)
        {
            m_colorR = ucColorR_Static.getValue();
            m_colorG = ucColorG_Static.getValue();
            m_colorB = ucColorB_Static.getValue();
            SetHSLParamsFromRGB(m_colorR, m_colorG, m_colorB);
            Btn_Apply.IsEnabled = true;
        }
        /// <summary>
        /// Derives hue, saturation and lightness for the static color and writes them to the HSL
        /// boxes, the hue text and the two sliders. Saturation and lightness are treated as
        /// fractions and scaled by 100, so s = 0.5 becomes 50; hue is rounded to a whole number.
        /// </summary>
        private void SetHSLParamsFromRGB(int r, int g, int b)
        {
            double h = 0, s = 0, l = 0;
            ucColorPicker_Static.RGBtoHSL(r, g, b);
            ucColorPicker_Static.RGBtoHSL(r, g, b, ref h, ref s, ref l);

            ucColorH_Static.setValue(Math.Round(h));
            ucColorS_Static.setValue((int)Math.Round(s * 100));
            ucColorL_Static.setValue((int)Math.Round(l * 100));
            TbStaticHue.Text = Math.Round(h).ToString();
            slider_S.Value = s * 100;
            slider_B.Value = l * 100;
        }
        /// <summary>
        /// Sets the static color to pure red, green or blue according to the button pressed. The
        /// pressed channel gets 255 and the other two get 0, so the green button gives (0, 255, 0).
        /// </summary>
        private void rgbButton_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            ucColorR_Static.setValue(btn == BtnStaticImglight_r ? 255 : 0);
            ucColorG_Static.setValue(btn == BtnStaticImglight_g ? 255 : 0);
            ucColorB_Static.setValue(btn == BtnStaticImglight_b ? 255 : 0);
        }
        /// <summary>
        /// Records the direction as 1 for clockwise and 0 for any other sender, and marks only the
        /// chosen button with Tag "Click". The value is written to "LED DIR" in the ini file at
        /// once, before Apply is pressed.
        /// </summary>
        private void clockwise_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            m_direction = btn == clockwise ? 1 : 0;
            clockwise.Tag = m_direction == 1 ? "Click" : "";
            counterClockwise.Tag = m_direction == 0 ? "Click" : "";
            WritePrivateProfileString("AIO_Settings", "LED DIR", m_direction.ToString(), m_szAppSettingIni);
            Btn_Apply.IsEnabled = true;
        }
        // SetLightingDefault calls it with an int as sender: the slider itself is read.
        private void ButtonResponse_ValueChange(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Stores the speed as 4 minus the slider value, so slider 0 means speed 4 and slider 3
            // means speed 1; this is the reverse of the conversion in SetLightingDefault.
            m_SpeedButtonResponse = 4 - (int)SdButtonResponse.Value;
            Btn_Apply.IsEnabled = true;
        }
        #endregion
    }
}
