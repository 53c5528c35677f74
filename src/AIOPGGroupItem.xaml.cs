/*
 * A selectable tile that shows one item's name and PNG preview and stores the item's path as the
 * button's DataContext. Clicking it records a selection on the main window, enables the main
 * window's apply button, and enables or disables the main window's root check button depending on
 * which of the main window's two tile lists holds a checked tile.
 */
using LiveDash_UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace LiveDash_UI
{
    /// <summary>
    /// AIOPGGroupItem.xaml 的交互逻辑
    /// </summary>
    public partial class AIOPGGroupItem : StackPanel
    {
        /// <summary>
        /// 是否被勾选
        /// </summary>
        public bool m_BtnCheck;
        /// <summary>
        /// 存储已经被选择的AIO动效资源
        /// </summary>
        public static AIOPGGroupItem AIOStackPanel;
        public AIOPGGroupItem(string res, StructPG pgItem)
        {
            // The resource dictionary is loaded from res and assigned before InitializeComponent,
            // so resources the XAML refers to can be found while it loads.
            ResourceDictionary rd = new ResourceDictionary();
            rd.Source = new Uri(res, UriKind.RelativeOrAbsolute);
            this.Resources = rd;

            // The preview path is the item path with every ".jpg" replaced by ".png". The
            // single-argument Uri constructor throws for a relative path.
            InitializeComponent();

            //绑定AIO的名字
            TextBlock_GifName.Text = pgItem.Name;
            //绑定Gif的资源地址
            Btn_Item.DataContext = pgItem.Path;
            //绑定Png的资源地址
            Image_Png.Source = new BitmapImage(new Uri(pgItem.Path.Replace(".jpg", ".png")));

            //是否被选中
            if (pgItem.IsCheck)
            {
                MainWindow.CurrentMain.m_PgItemCheck = true;
            }



        }

        public void Btn_Item_Click(object sender, RoutedEventArgs e)
        {
            //点击了AIO动效
            MainWindow.CurrentMain.m_PgItemCheck = true;
            RadioButton btn_Item = (RadioButton)sender;
            // Tag holds the checked state as a string: "Click" when the button is checked and
            // empty otherwise.
            btn_Item.Tag = "";
            if (btn_Item.IsChecked == true)
            {
                btn_Item.Tag = "Click";
            }
            else
            {
                btn_Item.Tag = "";
            }

            //启用应用
            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;
            //如果选择了静态AIO
            MainWindow.CurrentMain.AIO_CheckBtn_Root.IsEnabled = false;
            // The root check button ends enabled only if some tile in listAIOPGGroupItem2 is
            // checked and none in listAIOPGGroupItem is. The second loop runs last, so a checked
            // tile there overrides the first loop and also unchecks the root button.
            foreach (AIOPGGroupItem item in MainWindow.CurrentMain.listAIOPGGroupItem2)
            {
                if (item.Btn_Item.IsChecked == true)
                {
                    MainWindow.CurrentMain.AIO_CheckBtn_Root.IsEnabled = true;
                }
            }
            //如果选择了动态Gif
            foreach (AIOPGGroupItem item in MainWindow.CurrentMain.listAIOPGGroupItem)
            {
                if (item.Btn_Item.IsChecked == true)
                {
                    MainWindow.CurrentMain.AIO_CheckBtn_Root.IsEnabled = false;

                    MainWindow.CurrentMain.AIO_CheckBtn_Root.IsChecked = false;
                }
            }


        }

    }
}
