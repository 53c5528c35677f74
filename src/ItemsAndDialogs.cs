/*
 * Builds the item tiles and modal dialogs of the main window, each reaching back into the shared
 * MainWindow.CurrentMain instance for its state and controls. The two tile types load a resource
 * dictionary from a given path, show a name and image for one StructPG, and on click set the main
 * window's m_PgItemCheck flag and enable its Btn_Apply. The dialogs show the main window's
 * Canvas_Mask when built and collapse it again on close, pick their icon from the resource path,
 * and most center themselves in the desktop work area. PopUp2Window runs a BackgroundWorker that
 * fills a progress bar while the main window's bApplyHanderRunning flag stays true, then closes
 * itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Markup;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;

using System.IO;
using System.Diagnostics;

using System.Reflection;
using System.Linq;


using System.Security.Principal;

using System.Management;
using System.Windows.Threading;
using WpfAnimatedGif;





namespace LiveDash_UI {
#region
    public partial class MB2PGGroupItem : StackPanel {
        public bool m_BtnCheck = false;
        public static MB2PGGroupItem MB2StackPanel = null;

        public MB2PGGroupItem(string res, StructPG pgItem) {

            // The dictionary comes from the caller's path and is assigned before
            // InitializeComponent, so the markup's resource references resolve against it.
            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            InitializeComponent();

            TextBlock_GifName.Text = pgItem.Name;
            // The item path travels in DataContext so click handlers and the main window can read
            // it back from the button.
            Btn_Item.DataContext = pgItem.Path;
            // The still preview sits next to the item's file: for "skin/a.jpg" the image loads
            // "skin/a.png", with every ".jpg" in the path swapped.
            Image_Png.Source = new BitmapImage(new Uri(pgItem.Path.Replace(".jpg", ".png")));

            // A preselected item only raises m_PgItemCheck; nothing here lowers it when IsCheck is
            // false.
            if (pgItem.IsCheck == true)
            {
                MainWindow.CurrentMain.m_PgItemCheck = true;
            }
        }

        public void Btn_Item_Click(System.Object sender, RoutedEventArgs e) {

            MainWindow.CurrentMain.m_PgItemCheck = true;

            System.Windows.Controls.RadioButton radioButton = (System.Windows.Controls.RadioButton)sender;
            // Tag mirrors the checked state, "Click" when checked and empty otherwise.
            radioButton.Tag = "";
            if (radioButton.IsChecked == true)
            {
                radioButton.Tag = "Click";
            }
            else
            {
                radioButton.Tag = "";
            }

            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;
            // The root checkbox starts disabled and the two loops below settle its state; their
            // order matters because the second overrides the first.
            MainWindow.CurrentMain.MB2_CheckBtn_Root.IsEnabled = false;

            // Any checked item in listMB2PGGroupItem2 enables the root checkbox.
            foreach (MB2PGGroupItem mb2 in MainWindow.CurrentMain.listMB2PGGroupItem2)
            {
                if (mb2.Btn_Item.IsChecked == true)
                {
                    MainWindow.CurrentMain.MB2_CheckBtn_Root.IsEnabled = true;
                }
            }
            // Any checked item in listMB2PGGroupItem disables and unchecks it again, so with one
            // checked item in each list the root ends disabled and unchecked.
            foreach (MB2PGGroupItem mb2 in MainWindow.CurrentMain.listMB2PGGroupItem)
            {
                if (mb2.Btn_Item.IsChecked == true)
                {
                    MainWindow.CurrentMain.MB2_CheckBtn_Root.IsEnabled = false;
                    MainWindow.CurrentMain.MB2_CheckBtn_Root.IsChecked = false;
                }
            }

        }       
    }
#endregion

#region
    public partial class PGGroupItem : StackPanel {

        public PGGroupItem(string res, StructPG pgItem) {

            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            InitializeComponent();

            TextBlock_GifName.Text = pgItem.Name;
            Btn_Item.DataContext = pgItem.Path;
            Btn_Item.Tag = "";
            // WpfAnimatedGif plays the file at pgItem.Path as an animation in Image_Gif, unlike
            // the still PNG used by MB2PGGroupItem.
            ImageBehavior.SetAnimatedSource(Image_Gif, new BitmapImage(new Uri(pgItem.Path)));

            if (pgItem.IsCheck == true)
            {
                MainWindow.CurrentMain.m_PgItemCheck = true;
            }
        }

        public void Btn_Item_Click(object sender, RoutedEventArgs e) {

            MainWindow.CurrentMain.m_PgItemCheck = true;

            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)sender;
            if (checkBox.IsChecked == true)
            {
                checkBox.Tag = "Click";
            }
            else
            {
                checkBox.Tag = "";
            }

            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;
            // The clicked box's DataContext holds the item path set in the constructor, which the
            // main window uses for its preview.
            MainWindow.CurrentMain.SetPGPreview((string)checkBox.DataContext);
        }
    }
#endregion

#region
    public partial class PopUpWindow : Window {

        public PopUpWindow(string res, string title, string content) {

            // The mask is shown before anything else loads and is hidden again in Window_Closed,
            // which runs whichever way this window closes.
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Visible;

            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            //ico.
            if (res.Contains("Rog") == true) Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/Rog/oled_icon_rog.ico"));
            else Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));

            InitializeComponent();

            this.Title = title;
            this.TextBlock_Title.Text = title;
            this.TextBlock_Content.Text = content;
        }

        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            this.DragMove();
        }

        // Btn_OK and Btn_YES: the caller reads which one was pressed from its Tag after the box closes.
        private void Btn_Click(object sender, RoutedEventArgs e) {
            ((System.Windows.Controls.Button)sender).Tag = "Click";
            // Closing raises Closed, whose handler collapses the main window's mask.
            this.Close();
        }

        private void Window_Closed(object sender, EventArgs e) {
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
        }
    }
#endregion

#region
    public partial class PopUp2Window : Window {
        /// <summary>
        /// Handlers are attached and the run started in Window_ContentRendered; completion closes
        /// the dialog.
        /// </summary>
        public BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Loop counter for worker_DoWork, kept as a field rather than a local.
        /// </summary>
        int i = 0;

        public PopUp2Window(string res, string title, string content) {

            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Visible;

            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            //ico.
            if (res.Contains("Rog") == true) Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/Rog/oled_icon_rog.ico"));
            else Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));

            InitializeComponent();

            SettingUI();

            this.Title = title;
            this.TextBlock_Title.Text = title;
            this.TextBlock_Content.Text = content;
        }

        private void SettingUI()
        {
            // WorkArea is the desktop minus the taskbar; only its width and height are used, so
            // for a 1920-wide area and a 600-wide window Left becomes 660.
            System.Windows.Rect workingArea = System.Windows.SystemParameters.WorkArea;


            MainWindows.Left = ((workingArea.Width - MainWindows.Width) / 2);
            MainWindows.Top = ((workingArea.Height - MainWindows.Height) / 2);
        }

        #region 按Btn_Close_Click 處理.
        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            this.DragMove();
        }

        public void Btn_Close_Click(object sender, RoutedEventArgs e) {
            Closed();
        }



        /// <summary>
        /// Collapses the mask before closing; both the close button and the worker's completion go
        /// through here.
        /// </summary>
        private void Closed()
        {
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
            this.Close();
        }
        #endregion




        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the thread that started the worker, here the UI thread,
            // so the bar is set directly; values arrive as 0 to 99.
            UpdateProgress.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Fires after DoWork returns, whether the loop finished, broke early or was cancelled.
            Closed();
        }




        /// <summary>
        /// Starting only once the content is on screen lets the bar be seen from 0; the range is
        /// fixed at 0 to 100.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e) {
            worker.WorkerReportsProgress = true;
            worker.DoWork += worker_DoWork;
            worker.ProgressChanged += worker_ProgressChanged;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            UpdateProgress.Value = 0;
            UpdateProgress.Minimum = 0;
            UpdateProgress.Maximum = 100;

            worker.RunWorkerAsync();
        }



        private void worker_DoWork(object sender, DoWorkEventArgs e) {
            // Up to 100 steps of 250 ms, about 25 seconds of progress, ending early as soon as
            // bApplyHanderRunning turns false.
            for (i = 0; i < 100; i++)
            {
                if (false == MainWindow.CurrentMain.bApplyHanderRunning)
                {
                    break;
                }

                // Abort the operation if the user has canceled.
                if (worker.CancellationPending)
                {
                    // Setting Cancel lets RunWorkerCompleted see a cancelled run.
                    e.Cancel = true;
                    break;
                }

                Thread.Sleep(250);
                (sender as BackgroundWorker).ReportProgress(i);
            }

            // If the apply work outlasts the 100 steps, the bar stays at 99 and this polls the
            // flag once a second until it clears.
            while (LiveDash_UI.MainWindow.CurrentMain.bApplyHanderRunning == true)
            {
                Thread.Sleep(1000);
            }
        }


    }
#endregion


#region
    public partial class ProgramInfoWindow : Window {

        public ProgramInfoWindow(string res, string title) {

            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Visible;

            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            //ico.
            if (res.Contains("Rog") == true) Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/Rog/oled_icon_rog.ico"));
            else Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));

            InitializeComponent();

            SettingUI();

            this.Title = title;
            this.TextBlock_Title.Text = title;

            //Program
            this.TextBlock_Version.Text = "Software Version";
            this.TextBlock_FwVersion.Text = "Firmware Version";

            int iPos = Assembly.GetExecutingAssembly().GetName().Version.ToString().LastIndexOf(".");
            TextBlock_Version_text.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, iPos);
            // Shows whatever firmware string the main window already holds; nothing is read from
            // the device here.
            TextBlock_FwVersion_text.Text = MainWindow.CurrentMain.m_AIO_FW_Version;

            this.TextBlock_Note.Text = "Notes";
            this.TextBlock_Note_text.Text = "The HARDWARE MONITOR function can only be used with BRIVERIA motherboards. Please install FanXpert to enable this function. ";
            

            this.TextBlock_Copyright.Text = "Copyright";
            this.TextBlock_Copyright_text.Text = "©ObroDor Computer Inc.";

            //Support   
            this.TextBlock_Firmware_text.Text = "Check out the latest version for LiveDash and firmware available.";

            // Only the Support tab shows the link button, so it starts hidden while the Program
            // tab is active.
            this.Btn_Link.Visibility = Visibility.Hidden;
        }

        private void SettingUI()
        {
            System.Windows.Rect workingArea = System.Windows.SystemParameters.WorkArea;


            MainWindows.Left = ((workingArea.Width - MainWindows.Width) / 2);
            MainWindows.Top = ((workingArea.Height - MainWindows.Height) / 2);


            // These Content strings double as the keys Btn_Tab_Click switches on; renaming one
            // without its matching case makes that tab do nothing.
            this.Btn_OK.Content = "OK";
            this.Btn_Link.Content = "CHECK UPDATES";
            this.Btn_Program.Content = "PROGRAM";
            this.Btn_Support.Content = "SUPPORT";
            // The Program tab starts selected, matching the Tag state Btn_Tab_Click sets for that
            // tab.
            this.Btn_Program.Tag = "Click";
        }

        #region 按Btn_Close_Click 處理.
        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            this.DragMove();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e) {

            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
            this.Close();
        }

        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
            this.Close();
        }


        private void Btn_Tab_Click(object sender, RoutedEventArgs e)
        {
            // The tab is found by its visible label; an unknown label falls to default and changes
            // nothing.
            string content = ((System.Windows.Controls.Button)sender).Content.ToString();

            switch (content)
            {
                case "PROGRAM":
                    Btn_Program.Tag = "Click";
                    Btn_Support.Tag = "";
                    // Program shows OK and hides the link button; Support does the reverse, so
                    // exactly one of the two is visible.
                    Program_Grid.Visibility = Visibility.Visible;
                    Support_Grid.Visibility = Visibility.Collapsed;
                    Btn_Link.Visibility = Visibility.Collapsed;
                    Btn_OK.Visibility = Visibility.Visible;
                    break;
                case "SUPPORT":
                    Btn_Support.Tag = "Click";
                    Btn_Program.Tag = "";
                    Btn_OK.Visibility = Visibility.Collapsed;
                    Btn_Link.Visibility = Visibility.Visible;
                    Program_Grid.Visibility = Visibility.Collapsed;
                    Support_Grid.Visibility = Visibility.Visible;          
                    break;
                default: 
                    break;
            }              
        }

        private void Btn_Link_Click(object sender, RoutedEventArgs e)
        {
            // Opens the support page with the system's default handler for the address, then
            // closes the dialog like OK.
            System.Diagnostics.Process.Start("https://www.briveria.example/us/Cooling/ROG-RYUO-120/Helpdesk_Download/");

            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
            this.Close();
        }

        #endregion
    }
#endregion


#region
    public partial class SettingWindow : Window {

        /// <summary>
        /// bS0 and bS5 seed the two checkboxes; true checks a box, false leaves it at its markup
        /// default.
        /// </summary>
        public SettingWindow(string res, string title, bool bS0, bool bS5) {

            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Visible;

            ResourceDictionary res2 = new ResourceDictionary();
            res2.Source = new Uri(res, UriKind.RelativeOrAbsolute);

            this.Resources = res2;

            //ico.
            if (res.Contains("Rog") == true) Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/Rog/oled_icon_rog.ico"));
            else Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));

            InitializeComponent();

            SettingUI();

            this.Title = title;
            this.TextBlock_Title.Text = title;
            // The first checkbox covers the working state, the second the sleep, hibernate and
            // soft-off states.
            this.TextBlock_Content.Text = "When system is in working state";
            this.TextBlock_Content1.Text = "When system is in sleep, hibernate or soft off states";

            if (bS0 == true)
            {
                this.CheckBox_SwitchS0.IsChecked = true;
            }

            if (bS5 == true)
            {
                this.CheckBox_SwitchS5.IsChecked = true;
            }
        }

        private void SettingUI()
        {
            System.Windows.Rect workingArea = System.Windows.SystemParameters.WorkArea;


            MainWindows.Left = ((workingArea.Width - MainWindows.Width) / 2);
            MainWindows.Top = ((workingArea.Height - MainWindows.Height) / 2);


            this.Btn_OK.Content = "OK";
        }

        #region 按Btn_Close_Click 處理.
        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            this.DragMove();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e) {

            Closed();
        }

        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            Closed();
        }

        private void CheckBtn_SwitchS0_Click(object sender, RoutedEventArgs e)
        {
            // Each click applies at once; OK and close only dismiss the window. Which main-window
            // method runs depends on m_bOLED2_Device.
            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)sender;

            if(MainWindow.CurrentMain.m_bOLED2_Device == false)
            {
                // IsChecked.Value needs the box to be two-state; a null value throws
                // InvalidOperationException.
                MainWindow.CurrentMain.ApplyS0Settings(checkBox.IsChecked.Value);
            }
            else
            {
                MainWindow.CurrentMain.ApplyOledOnOffSettings(checkBox.IsChecked.Value);
            }
        }

        private void CheckBtn_SwitchS5_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)sender;

            // Same device split as the working-state box, for the sleep, hibernate and soft-off
            // setting.
            if (MainWindow.CurrentMain.m_bOLED2_Device == false)
            {
                MainWindow.CurrentMain.ApplyS5Settings(checkBox.IsChecked.Value);
            }
            else
            {
                MainWindow.CurrentMain.ApplyOled_S5_OnOffSettings(checkBox.IsChecked.Value);
            }
        }

        /// <summary>
        /// Shared by the close and OK buttons so both collapse the mask before the window closes.
        /// </summary>
        private void Closed()
        {
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Collapsed;
            this.Close();
        }
            #endregion
    }
#endregion
}
