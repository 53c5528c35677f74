/*
 * Shows a help window on preparing a 128x32 black-and-white GIF for upload. The constructor shows
 * the main window's mask canvas, loads theme resources from the given URI, sets the icon, builds
 * the markup and fills in the text. The OK and close buttons both go through Closed, which hides
 * the mask again before closing.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LiveDash_UI
{
    /// <summary>
    /// GifHelpWindow.xaml 的交互逻辑
    /// </summary>
    public partial class GifHelpWindow : Window
    {
        public GifHelpWindow(string res)
        {
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Visible;

            // The dictionary is assigned before InitializeComponent so that resource references in
            // the markup resolve against the chosen theme file.
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri(res, UriKind.RelativeOrAbsolute);
            this.Resources = dict;

            if (res.Contains("Rog"))
            {
                this.Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));
            }
            else
            {
                this.Icon = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource/HM/oled_icon_hm.ico"));
            }

            InitializeComponent();
            SettingUI();
        }

        private void SettingUI()
        {
            Rect workArea = SystemParameters.WorkArea;
            // Centers MainWindows in the desktop work area; for example, a 1920-wide work area and
            // a 500-wide window give Left = 710.
            MainWindows.Left = (workArea.Width - MainWindows.Width) / 2;
            MainWindows.Top = (workArea.Height - MainWindows.Height) / 2;

            TextBlock_Title.Text = "About GIF animation";
            TextBlock_Info1.Text = "1. Create some images with a size of 128px x 32px (W x H) and in a block and white format (no grayscale).";
            TextBlock_Info2.Text = "2. Using your preferred gif maker, set the gif size to 128px x 32px and set the animation speed and the repeat to infinite.";
            TextBlock_Info3.Text = "3. Save the newly outputted image and upload it via the LiveDash software.";
            Btn_OK.Content = "OK";
        }

        private void MainWindows_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left mouse button to be held down, which this handler's event
            // provides.
            this.DragMove();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Closed();
        }

        private void Btn_OK_Click(object sender, RoutedEventArgs e)
        {
            Closed();
        }

        private void Closed()
        {
            // Hides the mask that the constructor made visible.
            MainWindow.CurrentMain.Canvas_Mask.Visibility = Visibility.Hidden;
            this.Close();
        }
    }
}
