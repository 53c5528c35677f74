/*
 * Reacts to the main window's image pickers, checkboxes, display-type radio buttons and the shared
 * APPLY/DEFAULT/CLEAR button. The pickers and radio handlers record the user's choices in text
 * blocks, checkboxes and window fields, and they turn Btn_Apply on. Control_Btn_Click finds the
 * active tab as the first tab button whose Tag equals "Click". It checks the selection and fills
 * m_play_device, m_play_type, m_play_source, m_PlayMode, filename and fileIndex. It then builds a
 * profiles document through LoadProfile and SetProfile and starts ComService_Oled_SetProfile on a
 * new thread. PicFileIndex must run before the AIO preloaded-GIF branch reads fileIndex.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;


namespace LiveDash_UI
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>

    public partial class MainWindow : Window
    {
        #region Local Function


        /// <summary>
        /// One handler serves several browse buttons; it branches on the sender's Name, so a new
        /// browse button works only if its Name matches one of the strings tested here. Cancelling
        /// the dialog changes nothing.
        /// </summary>
        private void Btn_FileBrowser_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            // The three OLED browse buttons share one GIF-only dialog; which text block receives
            // the path is then chosen by comparing the sender with each button instance.
            if (btn.Name == "Btn_FileBrowser" || btn.Name == "Btn_FileBrowser2" || btn.Name == "Btn_FileBrowser3")
            {
                dlg.DefaultExt = ".gif";
                dlg.Filter = "GIF Files (*.gif)|*.gif";

                // Display OpenFileDialog by calling ShowDialog method 
                bool? result = dlg.ShowDialog();

                // Get the selected file name and display in a TextBox 
                if (result == true)
                {
                    // Open document 
                    string filename = dlg.FileName;
                    try
                    {
                        // On OLED_2 hardware any chosen GIF is accepted without IsSupported, while
                        // other OLED hardware must pass IsSupported or gets a warning and keeps
                        // its old path and Apply state.
                        if (m_bOLED2_Device)
                        {
                            if (btn == Btn_FileBrowser)
                            {
                                TextBlock_FileBrowser.Text = filename;
                            }
                            else if (btn == Btn_FileBrowser2)
                            {
                                TextBlock_FileBrowser2.Text = filename;
                            }
                            else if (btn == Btn_FileBrowser3)
                            {
                                TextBlock_FileBrowser3.Text = filename;
                            }

                            // The preview and Apply enabling happen only after a path has been
                            // stored, so Apply is never enabled by a cancelled or rejected pick.
                            SetPGPreview(filename);
                            Btn_Apply.IsEnabled = true;
                        }
                        else
                        {
                            if (IsSupported(filename))
                            {
                                if (btn == Btn_FileBrowser)
                                {
                                    TextBlock_FileBrowser.Text = filename;
                                }
                                else if (btn == Btn_FileBrowser2)
                                {
                                    TextBlock_FileBrowser2.Text = filename;
                                }
                                else if (btn == Btn_FileBrowser3)
                                {
                                    TextBlock_FileBrowser3.Text = filename;
                                }

                                SetPGPreview(filename);
                                Btn_Apply.IsEnabled = true;
                            }
                            else
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "This GIF file is not Supported.");
                                msg.ShowDialog();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while previewing or checking the file are only written to the
                        // debug output; the user sees no message.
                        OutputDebugString("[LIVEDASH] Btn_FileBrowser_Click()" + ex.ToString());
                    }
                }
            }
            else if (btn.Name == "AIO_Btn_FileBrowser")
            {
                // The AIO picker also accepts JPG; the filter order makes GIF the default filter
                // shown.
                dlg.DefaultExt = ".gif";
                dlg.Filter = "GIF Files (*.gif)|*.gif|JPG Files (*.jpg)|*.jpg";

                // Display OpenFileDialog by calling ShowDialog method 
                bool? result = dlg.ShowDialog();

                // Get the selected file name and display in a TextBox 
                if (result == true)
                {
                    // Open document 
                    string filename = dlg.FileName;
                    try
                    {
                        // btn is already known to be named AIO_Btn_FileBrowser here, so this
                        // branch runs for that button instance and sends a 256-byte buffer, with
                        // only its first byte set, through WriteCommand with the same two leading
                        // identifiers that Btn_USBReset_Click tries first.
                        if (btn == AIO_Btn_FileBrowser)
                        {
                            AIO_TextBlock_FileBrowser.Text = dlg.FileName;
                            byte[] buffer = new byte[256];
                            buffer[0] = 0x80;
                            WriteCommand(0x0B05, 0x1887, 0x60, buffer);
                        }
                        // Apply is enabled before the format checks below, so a JPG of the wrong
                        // size still leaves Apply enabled with an empty path.
                        Btn_Apply.IsEnabled = true;

                        // The file name and folder are kept separately in fields, and
                        // destinationFile is built from the path field plus a fixed name, ready
                        // for later copying code.
                        m_filename = Path.GetFileName(filename);
                        m_fileDir = Path.GetDirectoryName(filename);
                        destinationFile = path + "\\RYU_GIF1.gif";
                        Console.WriteLine("[AIO Pic] " + m_fileDir + m_filename);
                        OutputDebugString("[AIO Pic] " + m_fileDir + m_filename);
                        // The extension test is on the lowercased full path, so "photo.JPG" counts
                        // as JPG; a path containing neither ".jpg" nor ".gif" changes neither
                        // checkbox.
                        if (filename.ToLower().Contains(".jpg"))
                        {
                            // A JPG cannot be set as the stored default, so the root checkbox is
                            // cleared and locked; choosing a GIF later unlocks it again.
                            AIO_CheckBtn_Root.IsChecked = false;
                            AIO_CheckBtn_Root.IsEnabled = false;
                            BitmapImage image = new BitmapImage();
                            image.BeginInit();
                            // OnLoad reads the whole file during EndInit, so the pixel size is
                            // known immediately and a bad file throws here into the catch below.
                            image.CacheOption = BitmapCacheOption.OnLoad;
                            image.UriSource = new Uri(filename);
                            image.EndInit();
                            // Only a 160 x 128 image is accepted; for example 320 x 256 fails the
                            // width test, the path is cleared and a warning is shown.
                            if (image.PixelWidth != 160 || image.PixelHeight != 128)
                            {
                                AIO_TextBlock_FileBrowser.Text = "";
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "Could not load image file.\u00A0 Please check the format, resolution, or file size and try again.");
                                msg.ShowDialog();
                            }

                        }
                        else if (filename.ToLower().Contains(".gif"))
                        {
                            // Only the GIF case unlocks the root checkbox; its current checked
                            // state is kept.
                            AIO_CheckBtn_Root.IsEnabled = true;

                        }
                    }
                    catch (Exception ex)
                    {
                        OutputDebugString("[AIO] Btn_FileBrowser_Click()" + ex.ToString());
                    }
                }
            }
            else if (btn.Name == "MB2_Btn_FileBrowser")
            {
                dlg.DefaultExt = ".gif";
                dlg.Filter = "GIF Files (*.gif)|*.gif|JPG Files (*.jpg)|*.jpg";

                // Display OpenFileDialog by calling ShowDialog method 
                bool? result = dlg.ShowDialog();

                // Get the selected file name and display in a TextBox 
                if (result == true)
                {
                    // Open document 
                    string filename = dlg.FileName;
                    try
                    {
                        // The MB2 picker follows the same steps as the AIO one but sends no device
                        // command and records no file name fields.
                        MB2_TextBlock_FileBrowser.Text = dlg.FileName;

                        Btn_Apply.IsEnabled = true;

                        if (filename.ToLower().Contains(".jpg"))
                        {
                            MB2_CheckBtn_Root.IsChecked = false;
                            MB2_CheckBtn_Root.IsEnabled = false;
                            BitmapImage image = new BitmapImage();
                            image.BeginInit();
                            image.CacheOption = BitmapCacheOption.OnLoad;
                            image.UriSource = new Uri(filename);
                            image.EndInit();
                            // Same 160 x 128 rule as the AIO panel; on failure only the text is
                            // cleared, so Control_Btn_Click later sees an empty path and asks for
                            // an image.
                            if (image.PixelWidth != 160 || image.PixelHeight != 128)
                            {
                                MB2_TextBlock_FileBrowser.Text = "";
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "Could not load image file.\u00A0 Please check the format, resolution, or file size and try again.");
                                msg.ShowDialog();
                            }


                        }
                        else if (filename.ToLower().Contains(".gif"))
                        {
                            MB2_CheckBtn_Root.IsEnabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        OutputDebugString("[MB2] Btn_FileBrowser_Click()" + ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Any click on the root checkbox enables Apply and copies the sender's state onto
        /// AIO_CheckBtn_Root; an indeterminate (null) state becomes unchecked.
        /// </summary>
        private void AIO_CheckBtn_Root_Click(object sender, RoutedEventArgs e)
        {
            Btn_Apply.IsEnabled = true;
            CheckBox cb = (CheckBox)sender;
            if (cb.IsChecked == true)
                AIO_CheckBtn_Root.IsChecked = true;
            else
                AIO_CheckBtn_Root.IsChecked = false;
        }

        /// <summary>
        /// Writes the numbers 1 through 9999 to the console and sets no result on the event
        /// arguments.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 1; i < 10000; i++)
            {
                Console.WriteLine(i);
            }
        }

     
        /// <summary>
        /// The button's Content picks the action: "APPLY" sends the current tab's settings,
        /// "DEFAULT" sends default settings, "CLEAR" empties text boxes; any other caption does
        /// nothing beyond resetting bApplyGif.
        /// </summary>
        private void Control_Btn_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            // Folder of the bundled text background images for the current style, used by the TEXT
            // branches to set filename.
            string path = AppDomain.CurrentDomain.BaseDirectory + "Resource\\" + m_StyleFolder + "\\TextJpg\\";
            // bApplyGif is cleared on every press and set again only when an AIO custom GIF upload
            // thread is started below.
            bApplyGif = false;

            if ((string)btn.Content == "APPLY")
            {
                // Every validation failure below shows a warning and returns before LoadProfile,
                // so nothing is sent and Btn_Apply stays enabled.
                try
                {
                    // Give some limitations the hw_monitor mode                

                    SetApplyHwMonitorItem();

                    // init
                    m_play_type = Parameter.PLAY_TYPE_DEFAULT;
                    // Tabs are tested in a fixed order and only the first button tagged "Click" is
                    // handled, so the order of this chain decides which tab wins if two carry the
                    // tag.
                    if (Btn_HW.Tag.Equals("Click"))
                    {
                        m_play_device = "OLED";
                        // OLED_2 hardware overrides the plain OLED device name; the same two-step
                        // choice repeats in the PG and Music branches.
                        if (m_bOLED2_Device)
                        {
                            m_play_device = "OLED_2";
                        }

                        // The large layout needs exactly one monitor item; with m_HwCheckCount 0
                        // or 2 the warning is shown.
                        if (RadioBtn_L.IsChecked == true && m_HwCheckCount != 1)
                        {
                            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You cannot choose more than one or none.");
                            msg.ShowDialog();
                            return;
                        }

                        // The lower bound applies whatever layout is chosen, the upper bound only
                        // with the small layout: a count of 6 fails with RadioBtn_S, a count of 0
                        // fails with either.
                        if ((RadioBtn_S.IsChecked == true && m_HwCheckCount > 5) || m_HwCheckCount < 1)
                        {
                            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You cannot choose more than five or less than one.");
                            msg.ShowDialog();
                            return;
                        }

                        m_play_type = Parameter.PLAY_TYPE_HW;

                    }
                    else if (Btn_PG.Tag.Equals("Click"))
                    {
                        m_play_device = "OLED";
                        if (m_bOLED2_Device)
                        {
                            m_play_device = "OLED_2";
                        }

                        // A preloaded animation needs at least one group item tagged "Click"; the
                        // loop stops at the first one found.
                        if (RadioBtn_PreAni.IsChecked == true)
                        {
                            bool PreAni_Choose_one_gif = false;
                            m_play_source = 0;
                            foreach (PGGroupItem group in listPGGroupItem)
                            {
                                if (group.Btn_Item.Tag.Equals("Click"))
                                {
                                    PreAni_Choose_one_gif = true;
                                    break;
                                }
                            }
                            if (!PreAni_Choose_one_gif)
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to choose one gif.");
                                msg.ShowDialog();
                                return;
                            }
                        }
                        if (RadioBtn_CusImg.IsChecked == true)
                        {
                            m_play_source = 0;
                        }

                        // The custom-image path passes if any one of the three path boxes is
                        // filled.
                        if (RadioBtn_CusImg.IsChecked == true && TextBlock_FileBrowser.Text.Equals("") &&
                            TextBlock_FileBrowser2.Text.Equals("") && TextBlock_FileBrowser3.Text.Equals(""))
                        {
                            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to browse a gif.");
                            msg.ShowDialog();
                            return;
                        }
                        m_play_type = Parameter.PLAY_TYPE_PG;
                    }
                    else if (Btn_TEXT.Tag.Equals("Click"))
                    {
                        // The OLED text tab always targets OLED_2, whatever device flags are set.
                        m_play_device = "OLED_2";

                        // filename is a window field; if none of the three radio buttons is
                        // checked it keeps its previous value.
                        if (RadioBtn_1.IsChecked == true)
                        {
                            filename = path + "textver1.png";
                        }
                        else if (RadioBtn_2.IsChecked == true)
                        {
                            filename = path + "textver2.png";
                        }
                        else if (RadioBtn_3.IsChecked == true)
                        {
                            filename = path + "textver3.png";
                        }
                        m_play_type = Parameter.PLAY_TYPE_TEXT;
                    }
                    else if (Btn_Music.Tag.Equals("Click"))
                    {
                        m_play_device = "OLED";
                        if (m_bOLED2_Device)
                        {
                            m_play_device = "OLED_2";
                        }
                        m_play_type = Parameter.PLAY_TYPE_MUSIC;
                    }
                    else if (AIO_Btn_HW.Tag.Equals("Click"))
                    {
                        // The AIO hardware monitor forces m_PlayMode 2 and allows one to five
                        // items, unlike the OLED tab where the rule depends on layout.
                        m_play_device = "AIO_PANEL";
                        m_PlayMode = 2;

                        if ((m_HwCheckCount > 5) || m_HwCheckCount < 1)
                        {
                            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You must select between a minimum of one and a maximum of five options.");
                            msg.ShowDialog();
                            return;
                        }

                        m_play_type = Parameter.PLAY_TYPE_HW;

                    }
                    else if (AIO_Btn_PG.Tag.Equals("Click"))
                    {
                        // This branch never sets m_play_type on the path where no image radio is
                        // checked, so that case keeps PLAY_TYPE_DEFAULT from the reset above.
                        m_PlayMode = 2;
                        m_play_device = "AIO_PANEL";

                        if (AIO_RadioBtn_PreAni.IsChecked == true)
                        {
                            // fileIndex is filled from the checked item before the loops below,
                            // because SaveAIO_Settings_toFW reads it when the root checkbox is
                            // checked.
                            PicFileIndex(0);

                            m_play_source = 1;
                            bool PreAni_Choose_one_gif = false;
                            // The first list holds still images and yields PLAY_TYPE_JPG; the
                            // second holds animations and yields PLAY_TYPE_PG, so if items in both
                            // were checked the GIF list's result wins.
                            foreach (AIOPGGroupItem group in listAIOPGGroupItem)
                            {
                                if (group.Btn_Item.IsChecked == true)
                                {
                                    m_play_type = Parameter.PLAY_TYPE_JPG;
                                    PreAni_Choose_one_gif = true;
                                    break;
                                }
                            }
                            foreach (AIOPGGroupItem group in listAIOPGGroupItem2)
                            {
                                if (group.Btn_Item.IsChecked == true)
                                {
                                    m_play_type = Parameter.PLAY_TYPE_PG;
                                    PreAni_Choose_one_gif = true;
                                    if (AIO_CheckBtn_Root.IsChecked == true)
                                    {
                                        // Storing the preloaded GIF as the default happens only
                                        // when the root checkbox is checked, before the profile is
                                        // sent.
                                        SaveAIO_Settings_toFW(16, 1, 0, (byte)fileIndex);
                                    }
                                    // The UI thread is blocked for 100 ms here whether or not
                                    // settings were stored.
                                    System.Threading.Thread.Sleep(100);
                                    break;
                                }
                            }
                            if (!PreAni_Choose_one_gif)
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to choose one gif.");
                                msg.ShowDialog();
                                return;
                            }
                        }
                        else if (AIO_RadioBtn_CusImg.IsChecked == true)
                        {
                            // The kind is decided by the extension in the displayed path; a
                            // non-empty path with neither extension sets no type and shows no
                            // warning.
                            if (AIO_TextBlock_FileBrowser.Text.ToLower().Contains(".jpg"))
                            {
                                m_play_source = 0;
                                m_play_type = Parameter.PLAY_TYPE_JPG;
                            }
                            else if (AIO_TextBlock_FileBrowser.Text.ToLower().Contains(".gif"))
                            {
                                m_play_source = 0;
                                m_play_type = Parameter.PLAY_TYPE_PG;

                                // The chosen path and root flag are copied into fields before the
                                // upload thread starts, so ApplyGifHandler gets them without
                                // touching controls.
                                SelectGifPath = AIO_TextBlock_FileBrowser.Text;
                                bSet2Default = AIO_CheckBtn_Root.IsChecked.Value;
                                bApplyHanderRunning = true;

                                // The wait window is shown modelessly so this handler keeps
                                // running and the profile below is still sent while the upload
                                // thread works.
                                pApplyGifWindows = new PopUp2Window(m_StyleRes, "LiveDash", "File uploading, please wait ...");
                                pApplyGifWindows.Show();

                                // The upload runs on its own thread; bApplyHanderRunning is set
                                // before it starts so the flag is already true when the handler
                                // begins.
                                mApplyGifThread = new System.Threading.Thread(new System.Threading.ThreadStart(ApplyGifHandler));
                                mApplyGifThread.Start();

                                bApplyGif = true;

                            }
                            else if (AIO_TextBlock_FileBrowser.Text.Equals(""))
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to browse a image.");
                                msg.ShowDialog();
                                return;
                            }
                        }
                    }
                    else if (AIO_Btn_TEXT.Tag.Equals("Click"))
                    {
                        // Same backgrounds and selection rule as the OLED text tab, but the images
                        // are the JPG set and the device is the AIO panel.
                        m_play_device = "AIO_PANEL";

                        // As in the OLED text branch, no checked radio leaves filename unchanged.
                        if (RadioBtn_Text1.IsChecked == true)
                        {
                            filename = path + "bg1_n.jpg";
                        }
                        else if (RadioBtn_Text2.IsChecked == true)
                        {
                            filename = path + "bg2_n.jpg";
                        }
                        else if (RadioBtn_Text3.IsChecked == true)
                        {
                            filename = path + "bg3_n.jpg";
                        }
                        m_play_type = Parameter.PLAY_TYPE_TEXT;
                    }
                    else if (AIO_Btn_Lighting.Tag.Equals("Click"))
                    {
                        // Lighting goes to a separate LED target only on the second-generation AIO
                        // flag; otherwise it is carried by the panel profile.
                        if (m_bAIO2_Device)
                        {
                            m_play_device = "AIO_LED";                            
                        }
                        else
                        {
                            m_play_device = "AIO_PANEL";                   
                        }

                        m_play_type = Parameter.PLAY_TYPE_LED;

                    }
                    else if (MB2_Btn_HW.Tag.Equals("Click"))
                    {
                        // The MB2 monitor uses the same one-to-five rule as the AIO monitor, on
                        // the OLED_AIO device.
                        m_play_device = "OLED_AIO";
                        m_PlayMode = 2;

                        if ((m_HwCheckCount > 5) || m_HwCheckCount < 1)
                        {
                            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You must select between a minimum of one and a maximum of five options.");
                            msg.ShowDialog();
                            return;
                        }

                        m_play_type = Parameter.PLAY_TYPE_HW;

                    }
                    else if (MB2_Btn_PG.Tag.Equals("Click"))
                    {
                        m_PlayMode = 2;
                        m_play_device = "OLED_AIO";

                        // PicFileIndex(1) picks from the combined MB2 lists, but the MB2 path
                        // neither stores a default nor pauses, unlike the AIO path.
                        if (MB2_RadioBtn_PreAni.IsChecked == true)
                        {
                            PicFileIndex(1);

                            m_play_source = 1;
                            bool PreAni_Choose_one_gif = false;
                            foreach (MB2PGGroupItem group in listMB2PGGroupItem)
                            {
                                if (group.Btn_Item.IsChecked == true)
                                {
                                    m_play_type = Parameter.PLAY_TYPE_JPG;
                                    PreAni_Choose_one_gif = true;
                                    break;
                                }
                            }
                            // Checked in second place, so a checked animation overrides a checked
                            // still image and yields PLAY_TYPE_PG.
                            foreach (MB2PGGroupItem group in listMB2PGGroupItem2)
                            {
                                if (group.Btn_Item.IsChecked == true)
                                {
                                    m_play_type = Parameter.PLAY_TYPE_PG;
                                    PreAni_Choose_one_gif = true;
                                    break;
                                }
                            }
                            if (!PreAni_Choose_one_gif)
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to choose one gif.");
                                msg.ShowDialog();
                                return;
                            }
                        }
                        else if (MB2_RadioBtn_CusImg.IsChecked == true)
                        {
                            if (MB2_TextBlock_FileBrowser.Text.ToLower().Contains(".jpg"))
                            {
                                m_play_source = 0;
                                m_play_type = Parameter.PLAY_TYPE_JPG;
                            }
                            else if (MB2_TextBlock_FileBrowser.Text.ToLower().Contains(".gif"))
                            {
                                // A custom MB2 GIF uses play source 3 while a custom AIO GIF uses
                                // 0; only the AIO path starts an upload thread.
                                m_play_source = 3;
                                m_play_type = Parameter.PLAY_TYPE_PG;
                            }
                            else if (MB2_TextBlock_FileBrowser.Text.Equals(""))
                            {
                                PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "You have to browse a image.");
                                msg.ShowDialog();
                                return;
                            }
                        }
                    }
                    else if (MB2_Btn_TEXT.Tag.Equals("Click"))
                    {
                        m_play_device = "OLED_AIO";

                        if (MB2_RadioBtn_Text1.IsChecked == true)
                        {
                            filename = path + "bg1_n.jpg";
                        }
                        else if (MB2_RadioBtn_Text2.IsChecked == true)
                        {
                            filename = path + "bg2_n.jpg";
                        }
                        else if (MB2_RadioBtn_Text3.IsChecked == true)
                        {
                            filename = path + "bg3_n.jpg";
                        }
                        m_play_type = Parameter.PLAY_TYPE_TEXT;
                    }

                    // Apply
                    LoadProfile();
                    // SetProfile builds the profile for the current device and type; the text it
                    // returns tells which slot it fills.
                    string tempStr = SetProfile(m_play_type).ToString();
                    // The other two stored profiles are appended so the document always carries
                    // three slots: a new "<profile>" gets WriteLastProfile1 and WriteLastProfile2
                    // after it. "<profile1>" cannot match the first test because a digit comes
                    // before its '>'.
                    if (tempStr.Contains("<profile>"))
                    {
                        tempStr = tempStr + WriteLastProfile1 + WriteLastProfile2;
                    }
                    else if (tempStr.Contains("<profile1>"))
                    {
                        tempStr = tempStr + WriteLastProfile + WriteLastProfile2;
                    }
                    else if (tempStr.Contains("<profile2>"))
                    {
                        tempStr = tempStr + WriteLastProfile + WriteLastProfile1;
                    }

                    // The argument array is assigned before the worker thread is started.
                    m_ComArgvment = new object[] { "<profiles>" + tempStr + "</profiles>" };
                    // The send runs off the UI thread and is not awaited, so Apply is disabled
                    // right away even though the device may not have the profile yet.
                    new System.Threading.Thread(ComService_Oled_SetProfile).Start();

                    // Recover
                    Btn_Apply.IsEnabled = false;
                }
                catch (Exception)
                {
                    // Any exception in the APPLY path, including a missing name in the file index
                    // tables, ends here with one generic warning.
                    PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "Apply Error. Please retry again.");
                    msg.ShowDialog();
                }
            }
            else if ((string)btn.Content == "DEFAULT")
            {
                try
                {
                    // DEFAULT also picks the tab by its Tag; the AIO tab is tested first.
                    if (TabBtn_AIO.Tag.Equals("Click"))
                    {                        
                        m_play_device = "AIO_PANEL";

                        // HW Monitor
                        foreach (HwMonitorGroupPanel group in listHwMonitorGroupPanel2)
                        {
                            // Clearing every AIO monitor checkbox puts the monitor selection back
                            // to nothing before the default profile is built.
                            foreach (HwMonitorGroupItem item in group.GetHwMonitorItemList())
                            {
                                item.CheckBox_Item.IsChecked = false;
                            }
                        }
                        // Recover
                        Btn_Apply.IsEnabled = false;

                        // Warning for LED mode
                        PopUpWindow msg;
                        // AIO2 hardware sends only the LED default and warns about fan and
                        // lighting; other AIO hardware also resets the panel, so its message
                        // mentions the display.
                        if (m_bAIO2_Device)
                        {                            
                            m_play_device = "AIO_LED";
                            msg = new PopUpWindow(m_StyleRes, "Information", "The fan speed and lighting effect will all return to the default setting.");
                        }
                        else
                        {
                            msg = new PopUpWindow(m_StyleRes, "Information", "The fan speed, OLED display, and lighting effect will all return to the default setting.");
                        }                        
                        msg.ShowDialog();
                        // The profile is rebuilt only when the dialog's OK button was marked
                        // "Click".
                        if (msg.Btn_OK.Tag.Equals("Click"))
                        {
                            msg.Close();
                            LoadProfile();
                            string tempStr = SetProfile(Parameter.PLAY_TYPE_DEFAULT).ToString();

                            // Special Handle, if applying LED ,add pannel setting                            
                            if (m_play_device == "AIO_PANEL")
                            {
                                // For the panel device both defaults are built: m_play_device is
                                // switched to AIO_LED for the second SetProfile call and restored
                                // afterwards, so later code still sees AIO_PANEL.
                                m_play_device = "AIO_LED";
                                string tempStr1 = SetProfile(Parameter.PLAY_TYPE_DEFAULT).ToString();
                                tempStr = tempStr + WriteLastProfile + tempStr1;

                                m_play_device = "AIO_PANEL";
                            }
                            else
                            {
                                if (tempStr.Contains("<profile>"))
                                {
                                    tempStr = tempStr + WriteLastProfile1 + WriteLastProfile2;
                                }
                                else if (tempStr.Contains("<profile1>"))
                                {
                                    tempStr = tempStr + WriteLastProfile + WriteLastProfile2;
                                }
                                else if (tempStr.Contains("<profile2>"))
                                {
                                    tempStr = tempStr + WriteLastProfile + WriteLastProfile1;
                                }
                            }

                            m_ComArgvment = new object[] { "<profiles>" + tempStr + "</profiles>" };
                        }
                        // The LED effect list, direction and button response controls are reset
                        // here without checking which button closed the dialog.
                        LED_Effect_comboBox.SelectedIndex = 4;
                        clockwise_Click(counterClockwise, null);
                        SdButtonResponse.Value = 0;
                    }
                    else if (TabBtn_MB2.Tag.Equals("Click"))
                    {
                        // The MB2 default follows the APPLY logic with three slots, using
                        // PLAY_TYPE_DEFAULT for the OLED_AIO device.
                        m_play_device = "OLED_AIO";

                        // Recover
                        Btn_Apply.IsEnabled = false;

                        LoadProfile();
                        string tempStr = SetProfile(Parameter.PLAY_TYPE_DEFAULT).ToString();
                        if (tempStr.Contains("<profile>"))
                        {
                            tempStr = tempStr + WriteLastProfile1 + WriteLastProfile2;
                        }
                        else if (tempStr.Contains("<profile1>"))
                        {
                            tempStr = tempStr + WriteLastProfile + WriteLastProfile2;
                        }
                        else if (tempStr.Contains("<profile2>"))
                        {
                            tempStr = tempStr + WriteLastProfile + WriteLastProfile1;
                        }
                        m_ComArgvment = new object[] { "<profiles>" + tempStr + "</profiles>" };
                    }
                    else
                    {
                        // Switch to type Radiobtn_HW when default mode
                        if (m_bOLED2_Device)
                        {
                            m_play_device = "OLED_2";
                        }
                        else
                        {
                            m_play_device = "OLED";
                        }

                        LoadProfile();
                        string tempStr = SetProfile(Parameter.PLAY_TYPE_DEFAULT).ToString();
                        // OLED defaults carry only two slots: a new "<profile>" is joined to
                        // WriteLastProfile1 and a new "<profile1>" to WriteLastProfile. Any other
                        // result is sent alone.
                        if (tempStr.Contains("<profile>"))
                        {
                            tempStr += WriteLastProfile1;
                        }
                        else if (tempStr.Contains("<profile1>"))
                        {
                            tempStr += WriteLastProfile;
                        }

                        m_ComArgvment = new object[] { "<profiles>" + tempStr + "</profiles>" };

                        // When the OLED monitor tab is open, the controls are put back to the
                        // default selection so they match the profile just built.
                        if (Btn_HW.Tag.Equals("Click"))
                        {
                            // Calling the radio handler directly switches to the small layout,
                            // sets m_PlayMode 0 and enables Apply again.
                            if (m_bOLED_Device)
                            {
                                RadioBtn_HW_Click(RadioBtn_S, null);
                            }

                            foreach (HwMonitorGroupPanel group in listHwMonitorGroupPanel)
                            {
                                foreach (HwMonitorGroupItem item in group.GetHwMonitorItemList())
                                {
                                    // Only the item tagged HW_GROUP3 whose content is "CPU" stays
                                    // checked; every other item is cleared.
                                    if (item.CheckBox_Item.Tag == (object)Parameter.HW_GROUP3 && item.CheckBox_Item.Content.Equals("CPU"))
                                    {
                                        item.CheckBox_Item.IsChecked = true;
                                    }
                                    else
                                    {
                                        item.CheckBox_Item.IsChecked = false;
                                    }
                                }
                            }
                        }
                    }

                    // One send thread covers all three DEFAULT branches and uses whatever
                    // m_ComArgvment holds at this point.
                    new System.Threading.Thread(ComService_Oled_SetProfile).Start();
                }
                catch (Exception)
                {
                    PopUpWindow msg = new PopUpWindow(m_StyleRes, "Warning", "Apply Error. Please retry again.");
                    msg.ShowDialog();
                }
            }
            else if ((string)btn.Content == "CLEAR")
            {
                // CLEAR empties the text inputs of the active text tab: four lines on AIO and MB2,
                // two on OLED; errors are ignored and Apply is disabled in every case.
                if (AIO_Btn_TEXT.Tag.Equals("Click"))
                {
                    try
                    {
                        TextBox_Limit.uc_TextBox_Limit.Tb_Test01.Clear();
                        TextBox_Limit.uc_TextBox_Limit.Tb_Test02.Clear();
                        TextBox_Limit.uc_TextBox_Limit.Tb_Test03.Clear();
                        TextBox_Limit.uc_TextBox_Limit.Tb_Test04.Clear();
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (MB2_Btn_TEXT.Tag.Equals("Click"))
                {
                    try
                    {
                        TextBox_Limit3.uc_TextBox_Limit.Tb_Test01.Clear();
                        TextBox_Limit3.uc_TextBox_Limit.Tb_Test02.Clear();
                        TextBox_Limit3.uc_TextBox_Limit.Tb_Test03.Clear();
                        TextBox_Limit3.uc_TextBox_Limit.Tb_Test04.Clear();
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (Btn_TEXT.Tag.Equals("Click"))
                {
                    try
                    {
                        TextBox_Limit2.uc_TextBox_Limit.Tb_Test01.Clear();
                        TextBox_Limit2.uc_TextBox_Limit.Tb_Test02.Clear();
                    }
                    catch (Exception)
                    {
                    }
                }
                Btn_Apply.IsEnabled = false;
            }
        }

        // The numbers the profile carries for the preloaded images, as ParsingProfileXML reads them back.
        private static readonly Dictionary<string, int> AIOGifFileIndex = new Dictionary<string, int> { { "ROG Logo", 0 }, { "ROG Logo Red", 1 }, { "ROG Logo White", 3 }, { "ROG Logo Only", 4 } };
        /// <summary>
        /// The JPG table numbers the same names contiguously while the GIF table leaves out 2, so
        /// the same name can map to different numbers, for example 2 for the third name here and 3
        /// in the GIF table.
        /// </summary>
        private static readonly Dictionary<string, int> AIOJpgFileIndex = new Dictionary<string, int> { { "ROG Logo", 0 }, { "ROG Logo Red", 1 }, { "ROG Logo White", 2 }, { "ROG Logo Only", 3 } };
        /// <summary>
        /// A name not present in these tables makes the indexer throw KeyNotFoundException, which
        /// Control_Btn_Click turns into its generic apply warning.
        /// </summary>
        private static readonly Dictionary<string, int> MB2FileIndex = new Dictionary<string, int> { { "Dominus Logo", 0 }, { "AURA Logo", 1 }, { "ROG Logo", 2 } };

        // fileIndex from the checked preloaded item: type 0 the AIO tab (GIF items first, then JPG), type 1 the MB2 tab
        private void PicFileIndex(int type)
        {
            // Only the first checked item is used; if none is checked, or type is neither 0 nor 1,
            // fileIndex keeps its previous value.
            if (type == 0)
            {
                // GIF items are searched before JPG items, so a checked GIF decides the index even
                // when a JPG is also checked.
                foreach (AIOPGGroupItem item in listAIOPGGroupItem2)
                {
                    if (item.Btn_Item.IsChecked == true)
                    {
                        fileIndex = AIOGifFileIndex[item.TextBlock_GifName.Text];
                        return;
                    }
                }
                // The key is the item's displayed name, so renaming that text breaks the lookup.
                foreach (AIOPGGroupItem item in listAIOPGGroupItem)
                {
                    if (item.Btn_Item.IsChecked == true)
                    {
                        fileIndex = AIOJpgFileIndex[item.TextBlock_GifName.Text];
                        return;
                    }
                }
            }
            else if (type == 1)
            {
                // MB2 uses one table for both lists; the GIF list comes first in the concatenated
                // sequence.
                foreach (MB2PGGroupItem item in listMB2PGGroupItem2.Concat(listMB2PGGroupItem))
                {
                    if (item.Btn_Item.IsChecked == true)
                    {
                        fileIndex = MB2FileIndex[item.TextBlock_GifName.Text];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the text input event to the window's own OnPreviewTextInput.
        /// </summary>
        private void TextBlock_CycleValue_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            this.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Also called directly with a null event by DEFAULT; a sender that is neither name only
        /// enables Apply.
        /// </summary>
        private void RadioBtn_HW_Click(object sender, RoutedEventArgs e)
        {

            RadioButton btn = (RadioButton)sender;

            Btn_Apply.IsEnabled = true;

            switch (btn.Name)
            {
                case "RadioBtn_L":
                    {
                        Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/HW/hw_monitor_fre.png"));
                        // m_PlayMode 1 marks the large layout and 0 the small one; the AIO and MB2
                        // handlers use 2.
                        m_PlayMode = 1;
                        RadioBtn_L.IsChecked = true;
                    }
                    break;
                case "RadioBtn_S":
                    {
                        Image_Png.Source = new BitmapImage(new Uri(Parameter.RESOURCE_PATH + m_StyleFolder + "/HW/small_voltage.png"));
                        m_PlayMode = 0;
                        RadioBtn_S.IsChecked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each radio button enables its own file picker or its preloaded list and turns off the
        /// other, and it enables Apply.
        /// </summary>
        private void RadioBtn_PG_Click(object sender, RoutedEventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            Btn_Apply.IsEnabled = true;

            // Used by both preloaded cases to record whether any animation item is checked.
            bool CheckChoostGif;
            switch (btn.Name)
            {
                case "RadioBtn_CusImg":
                    {
                        RadioBtn_CusImg.IsChecked = true;
                        Btn_FileBrowser.IsEnabled = true;
                        TextBlock_FileBrowser.IsEnabled = true;
                        Btn_FileBrowser2.IsEnabled = true;
                        TextBlock_FileBrowser2.IsEnabled = true;
                        Btn_FileBrowser3.IsEnabled = true;
                        TextBlock_FileBrowser3.IsEnabled = true;

                        //Disable Predefinded animation
                        SetPGItem(false);
                    }
                    break;
                case "RadioBtn_PreAni":
                    {
                        RadioBtn_PreAni.IsChecked = true;
                        Btn_FileBrowser.IsEnabled = false;
                        TextBlock_FileBrowser.IsEnabled = false;
                        Btn_FileBrowser2.IsEnabled = false;
                        TextBlock_FileBrowser2.IsEnabled = false;
                        Btn_FileBrowser3.IsEnabled = false;
                        TextBlock_FileBrowser3.IsEnabled = false;

                        //Enabel Predefinded animation
                        SetPGItem(true);
                    }
                    break;
                case "AIO_RadioBtn_CusImg":
                    {
                        m_PlayMode = 2;
                        AIO_RadioBtn_CusImg.IsChecked = true;
                        AIO_Btn_FileBrowser.IsEnabled = true;
                        AIO_TextBlock_FileBrowser.IsEnabled = true;
                        // The root checkbox is usable only when the current custom path names a
                        // GIF; otherwise it is also unchecked so no stale choice is saved.
                        if (AIO_TextBlock_FileBrowser.Text.ToLower().Contains(".gif"))
                        {
                            AIO_CheckBtn_Root.IsEnabled = true;
                        }
                        else
                        {
                            AIO_CheckBtn_Root.IsChecked = false;
                            AIO_CheckBtn_Root.IsEnabled = false;
                        }

                        //Disable aio Predefinded animation
                        SetAIOPGItem(false);
                    }
                    break;
                case "AIO_RadioBtn_PreAni":
                    {
                        m_PlayMode = 2;
                        AIO_RadioBtn_PreAni.IsChecked = true;
                        AIO_Btn_FileBrowser.IsEnabled = false;
                        AIO_TextBlock_FileBrowser.IsEnabled = false;
                        // Only the animation list counts here, since still images cannot be stored
                        // as the default.
                        CheckChoostGif = false;
                        foreach (AIOPGGroupItem group in CurrentMain.listAIOPGGroupItem2)
                        {
                            if (group.Btn_Item.IsChecked.Value == true)
                            {
                                CheckChoostGif = true;
                            }
                        }
                        // With no animation checked the root checkbox is cleared and locked, so a
                        // later Apply cannot store a default.
                        if (!CheckChoostGif)
                        {
                            AIO_CheckBtn_Root.IsChecked = false;
                            AIO_CheckBtn_Root.IsEnabled = false;
                        }
                        else
                        {
                            AIO_CheckBtn_Root.IsEnabled = true;
                        }

                        //Enabel aio Predefinded animation
                        SetAIOPGItem(true);
                    }
                    break;
                case "MB2_RadioBtn_CusImg":
                    {
                        m_PlayMode = 2;
                        MB2_RadioBtn_CusImg.IsChecked = true;
                        MB2_Btn_FileBrowser.IsEnabled = true;
                        MB2_TextBlock_FileBrowser.IsEnabled = true;
                        // Same rule as the AIO custom case, applied to the MB2 controls.
                        if (MB2_TextBlock_FileBrowser.Text.ToLower().Contains(".gif"))
                        {
                            MB2_CheckBtn_Root.IsEnabled = true;
                        }
                        else
                        {
                            MB2_CheckBtn_Root.IsChecked = false;
                            MB2_CheckBtn_Root.IsEnabled = false;
                        }

                        //Disable aio Predefinded animation
                        SetMB2PGItem(false);
                    }
                    break;
                case "MB2_RadioBtn_PreAni":
                    {
                        m_PlayMode = 2;
                        MB2_RadioBtn_PreAni.IsChecked = true;
                        MB2_Btn_FileBrowser.IsEnabled = false;
                        MB2_TextBlock_FileBrowser.IsEnabled = false;
                        CheckChoostGif = false;
                        // Same check as the AIO preloaded case, over the MB2 animation list.
                        foreach (MB2PGGroupItem group in CurrentMain.listMB2PGGroupItem2)
                        {
                            if (group.Btn_Item.IsChecked.Value == true)
                            {
                                CheckChoostGif = true;
                            }
                        }
                        if (!CheckChoostGif)
                        {
                            MB2_CheckBtn_Root.IsChecked = false;
                            MB2_CheckBtn_Root.IsEnabled = false;
                        }
                        else
                        {
                            MB2_CheckBtn_Root.IsEnabled = true;
                        }

                        //Enabel aio Predefinded animation
                        SetMB2PGItem(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the GIF help window modally; nothing follows it.
        /// </summary>
        private void Btn_Info_Click(object sender, RoutedEventArgs e)
        {
            GifHelpWindow msg = new GifHelpWindow(m_StyleRes);
            msg.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation, then sends one reset command to the first of two devices that
        /// CheckDevice finds; if neither is found nothing is sent.
        /// </summary>
        private void Btn_USBReset_Click(object sender, RoutedEventArgs e)
        {
            PopUpWindow msg = new PopUpWindow(m_StyleRes, "Retry", "If the OLED panel does not display normally, press YES to reset the OLED and remount Zephyr AIO cooler’s internal USB drive.\n\nDo you want to continue?");
            // The OK button is relabelled NO and the YES button is shown, so a tag on Btn_YES
            // means the user agreed.
            msg.Btn_YES.Visibility = Visibility;
            msg.Btn_OK.Content = "NO";
            msg.Btn_YES.Content = "YES";
            msg.ShowDialog();
            if (msg.Btn_YES.Tag.Equals("Click"))
            {
                msg.Close();
                // 65 bytes: a six-byte ASCII marker, the reset code, then zeros.
                byte[] buffer = new byte[65 ];
                buffer[0] = 0x52; //R
                buffer[1] = 0x53; //S
                buffer[2] = 0x54; //T
                buffer[3] = 0x41; //A
                buffer[4] = 0x43; //C
                buffer[5] = 0x54; //T
                buffer[6] = 0xFF; // USB Reset
                // The first device is preferred; the second is tried only when the first is
                // absent, so at most one command goes out.
                if(CheckDevice(0x0B05, 0x1887))
                {
                    WriteCommand(0x0B05, 0x1887, 0x11, buffer);
                }
                else if(CheckDevice(0x0B05, 0x18A6))
                {
                    WriteCommand(0x0B05, 0x18A6, 0x11, buffer);
                }                
            }
        }

        #endregion

    }
}
