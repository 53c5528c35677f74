/*
 * Represents one hardware sensor entry as a checkbox whose Tag carries its group name. A click
 * writes the new checked state for that group and item name through ParsingXML, updates the main
 * window's check counter and enables its Apply button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LiveDash_UI
{
    /// <summary>
    /// HwMonitorGroupItem.xaml 的交互逻辑
    /// </summary>
    public partial class HwMonitorGroupItem : StackPanel
    {
        public HwMonitorGroupItem(string res, StructHWItem item, string groupName)
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri(res, UriKind.RelativeOrAbsolute);
            this.Resources = dict;

            InitializeComponent();
            TextBlock_Item.Text = item.ItemName;
            CheckBox_Item.Content = item.ItemName;
            CheckBox_Item.IsChecked = item.IsCheck;
            CheckBox_Item.Tag = groupName;
            // An empty group name is stored as Parameter.HW_GROUP4, so items from an unnamed group
            // are saved under that group.
            if (groupName == "")
            {
                CheckBox_Item.Tag = Parameter.HW_GROUP4;
            }
        }

        public void CheckBox_Item_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
        }

        public void CheckBox_Item_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            ParsingXML.GetInstance().ModifySensorData((string)checkBox.Tag, (string)checkBox.Content, checkBox.IsChecked.Value);
            // The counter is raised only when the click leaves the box checked.
            if (checkBox.IsChecked.Value)
            {
                MainWindow.CurrentMain.m_HwCheckCount++;
            }
            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;
        }
    }
}
