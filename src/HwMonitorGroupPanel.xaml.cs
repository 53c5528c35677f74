/*
 * Builds one titled group of hardware sensor checkboxes, creating a HwMonitorGroupItem for each
 * entry in listItem with the same theme resource URI and group name. Groups HW_GROUP4, HW_GROUP5
 * and the unnamed group get a fixed panel height of 260. The created items are kept in listItem's
 * order for GetHwMonitorItemList.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LiveDash_UI
{
    /// <summary>
    /// HwMonitorGroupPanel.xaml 的交互逻辑
    /// </summary>
    public partial class HwMonitorGroupPanel : StackPanel
    {
        public HwMonitorGroupPanel(string res, string groupName, List<StructHWItem> listItem)
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = new Uri(res, UriKind.RelativeOrAbsolute);
            this.Resources = dict;

            InitializeComponent();
            TextBlock_Group.Text = groupName;

            if (groupName.Equals(Parameter.HW_GROUP4) || groupName.Equals(Parameter.HW_GROUP5)||groupName.Equals(""))
            {
                StackPanel_Group.Height = 260;
            }


            foreach (StructHWItem hwItem in listItem)
            {
                HwMonitorGroupItem item = new HwMonitorGroupItem(res, hwItem, groupName);
                listHwMonitorGroupItem.Add(item);
                StackPanel_Item.Children.Add(item);
            }
        }

        private List<HwMonitorGroupItem> listHwMonitorGroupItem = new List<HwMonitorGroupItem>();

        /// <summary>
        /// Returns the panel's own list rather than a copy, so changes made by callers affect it.
        /// </summary>
        public List<HwMonitorGroupItem> GetHwMonitorItemList()
        {
            return listHwMonitorGroupItem;
        }
    }
}
