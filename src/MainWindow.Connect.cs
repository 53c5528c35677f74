#pragma warning disable 1591

namespace LiveDash_UI {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        internal LiveDash_UI.MainWindow MainWindows;
        internal System.Windows.Controls.Grid Main_Grid;
        internal System.Windows.Controls.RowDefinition Grid_MainTitle;
        internal System.Windows.Controls.RowDefinition Grid_MainContent;
        internal System.Windows.Controls.Button Btn_Close;
        internal System.Windows.Controls.Button Btn_Small;
        internal System.Windows.Controls.Button Btn_Quest;
        internal System.Windows.Controls.Button Btn_Setting;
        internal System.Windows.Controls.Button TabBtn_Livedash;
        internal System.Windows.Controls.Button TabBtn_MB2;
        internal System.Windows.Controls.Button TabBtn_AIO;
        internal System.Windows.Controls.Grid Livedash_UI;
        internal System.Windows.Controls.ColumnDefinition Grid_MainGroup;
        internal System.Windows.Controls.ColumnDefinition Grid_MainItem;
        internal System.Windows.Controls.StackPanel StackPanel_Group;
        internal System.Windows.Controls.Button Btn_HW;
        internal System.Windows.Controls.Button Btn_PG;
        internal System.Windows.Controls.Button Btn_TEXT;
        internal System.Windows.Controls.Button Btn_Music;
        internal System.Windows.Controls.RowDefinition Pic_Preview;
        internal System.Windows.Controls.RowDefinition Item_Preview;
        internal System.Windows.Controls.Image Image_Png;
        internal System.Windows.Controls.Image Image_Gif;
        internal System.Windows.Controls.TextBlock TextBlock_text;
        internal System.Windows.Controls.Grid OLED_TextBlock;
        internal System.Windows.Controls.TextBlock TextBlock_text1;
        internal System.Windows.Controls.TextBlock TextBlock_text2;
        internal System.Windows.Controls.TextBlock TextBlock_Title;
        internal System.Windows.Controls.TextBlock TextBlock_Title2;
        internal System.Windows.Controls.Grid Grid_SWITCH;
        internal System.Windows.Controls.TextBlock Switch_OLED_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_OLED;
        internal System.Windows.Controls.TextBlock Switch_Rotate_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_Rotate;
        internal System.Windows.Controls.Grid Grid_HW;
        internal System.Windows.Controls.RadioButton RadioBtn_L;
        internal System.Windows.Controls.TextBlock TextBlock_RBtn_L;
        internal System.Windows.Controls.TextBlock TextBlock_RBtn_L_D;
        internal System.Windows.Controls.RadioButton RadioBtn_S;
        internal System.Windows.Controls.TextBlock TextBlock_RBtn_S;
        internal System.Windows.Controls.TextBlock TextBlock_RBtn_S_D;
        internal System.Windows.Controls.WrapPanel WrapPanel_HwMonitor;
        internal System.Windows.Controls.TextBlock TextBlock_Cycle;
        internal System.Windows.Controls.TextBox TextBlock_CycleValue;
        internal System.Windows.Controls.TextBlock TextBlock_CycleUnit;
        internal System.Windows.Controls.Grid Grid_HW_2;
        internal System.Windows.Controls.WrapPanel WrapPanel_HwMonitor2;
        internal System.Windows.Controls.Grid Grid_PG;
        internal System.Windows.Controls.TextBlock TextBlock_PG;
        internal System.Windows.Controls.RadioButton RadioBtn_CusImg;
        internal System.Windows.Controls.TextBlock TextBlock_CusImg;
        internal System.Windows.Controls.TextBox TextBlock_FileBrowser;
        internal System.Windows.Controls.Button Btn_FileBrowser;
        internal System.Windows.Controls.Button Btn_Info;
        internal System.Windows.Controls.TextBox TextBlock_FileBrowser2;
        internal System.Windows.Controls.Button Btn_FileBrowser2;
        internal System.Windows.Controls.TextBox TextBlock_FileBrowser3;
        internal System.Windows.Controls.Button Btn_FileBrowser3;
        internal System.Windows.Controls.RadioButton RadioBtn_PreAni;
        internal System.Windows.Controls.TextBlock TextBlock_PreAni;
        internal System.Windows.Controls.WrapPanel WrapPanel_PG;
        internal System.Windows.Controls.Grid Grid_TEXT;
        internal System.Windows.Controls.TextBlock TextBlock_step1;
        internal System.Windows.Controls.RadioButton RadioBtn_1;
        internal System.Windows.Controls.Image Text_Pre1;
        internal System.Windows.Controls.RadioButton RadioBtn_2;
        internal System.Windows.Controls.Image Text_Pre2;
        internal System.Windows.Controls.RadioButton RadioBtn_3;
        internal System.Windows.Controls.Image Text_Pre3;
        internal System.Windows.Controls.TextBlock TextBlock_step2;
        internal LiveDash_UI.TextBox_Limit2 ucTextBox2;
        internal System.Windows.Controls.TextBox TextBox_Text_Edit;
        internal System.Windows.Controls.TextBlock TextBlock_count;
        internal System.Windows.Controls.Grid Grid_Music;
        internal System.Windows.Controls.TextBlock TextBlock_Music;
        internal System.Windows.Controls.Grid AIO_UI;
        internal System.Windows.Controls.ColumnDefinition AIO_Grid_MainGroup;
        internal System.Windows.Controls.ColumnDefinition AIO_Grid_MainItem;
        internal System.Windows.Controls.StackPanel AIO_StackPanel_Group;
        internal System.Windows.Controls.Button AIO_Btn_HW;
        internal System.Windows.Controls.Button AIO_Btn_PG;
        internal System.Windows.Controls.Button AIO_Btn_TEXT;
        internal System.Windows.Controls.Button AIO_Btn_Lighting;
        internal System.Windows.Controls.RowDefinition AIO_Pic_Preview;
        internal System.Windows.Controls.RowDefinition AIO_Item_Preview;
        internal System.Windows.Controls.Grid AIO_Pic_Preview2;
        internal System.Windows.Controls.Border AIO_Image_Png2;
        internal System.Windows.Controls.Image AIO_Image_Png;
        internal System.Windows.Controls.Border AIO_Image_Gif2;
        internal System.Windows.Controls.Image AIO_Image_Gif;
        internal System.Windows.Controls.Grid AIO_TextBlock;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_text1;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_text2;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_text3;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_text4;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_Title;
        internal System.Windows.Controls.Grid AIO_Grid_SWITCH;
        internal System.Windows.Controls.TextBlock Switch_aioOLED_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_aioOLED;
        internal System.Windows.Controls.TextBlock Switch_aioRotate_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_aioRotate;
        internal System.Windows.Controls.Grid AIO_Grid_HW;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_HW;
        internal System.Windows.Controls.RadioButton AIO_RadioBtn_D;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_RBtn_D;
        internal System.Windows.Controls.RadioButton AIO_RadioBtn_S;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_RBtn_S;
        internal System.Windows.Controls.WrapPanel AIO_WrapPanel_HwMonitor;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_Cycle;
        internal System.Windows.Controls.TextBox AIO_TextBlock_CycleValue;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_CycleUnit;
        internal System.Windows.Controls.Grid AIO_Grid_PG;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_PG;
        internal System.Windows.Controls.RadioButton AIO_RadioBtn_CusImg;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_CusImg;
        internal System.Windows.Controls.TextBox AIO_TextBlock_FileBrowser;
        internal System.Windows.Controls.Button AIO_Btn_FileBrowser;
        internal System.Windows.Controls.Button AIO_Btn_Info;
        internal System.Windows.Controls.RadioButton AIO_RadioBtn_PreAni;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_PreAni;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_PG_Title;
        internal System.Windows.Controls.WrapPanel AIO_WrapPanel_PG;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_PG_Title2;
        internal System.Windows.Controls.WrapPanel AIO_WrapPanel_PG2;
        internal System.Windows.Controls.CheckBox AIO_CheckBtn_Root;
        internal System.Windows.Controls.TextBlock AIO_TextBlock_PG_CHECK;
        internal System.Windows.Controls.Grid AIO_Grid_TEXT;
        internal System.Windows.Controls.TextBlock TextBlock_Text_step1;
        internal System.Windows.Controls.RadioButton RadioBtn_Text1;
        internal System.Windows.Controls.Image AIO_Text_Pre1;
        internal System.Windows.Controls.RadioButton RadioBtn_Text2;
        internal System.Windows.Controls.Image AIO_Text_Pre2;
        internal System.Windows.Controls.RadioButton RadioBtn_Text3;
        internal System.Windows.Controls.Image AIO_Text_Pre3;
        internal System.Windows.Controls.TextBlock TextBlock_Text_step2;
        internal System.Windows.Controls.TextBox AIO_TextBox_Text_Edit;
        internal LiveDash_UI.TextBox_Limit ucTextBox;
        internal System.Windows.Controls.TextBlock TextBlock_Text_count;
        internal System.Windows.Controls.Grid AIO_Grid_Lighting;
        internal System.Windows.Controls.ComboBox LED_Effect_comboBox;
        internal System.Windows.Controls.Canvas color_Picker_canvas;
        internal LiveDash_UI.ColorPicker ucColorPicker_Static;
        internal LiveDash_UI.NumericUpDown ucColorR_Static;
        internal LiveDash_UI.NumericUpDown ucColorG_Static;
        internal LiveDash_UI.NumericUpDown ucColorB_Static;
        internal LiveDash_UI.NumericUpDown ucColorH_Static;
        internal LiveDash_UI.NumericUpDown ucColorS_Static;
        internal LiveDash_UI.NumericUpDown ucColorL_Static;
        internal System.Windows.Controls.TextBox TbStaticHue;
        internal System.Windows.Controls.Label LblSaturation_Static;
        internal System.Windows.Controls.Slider slider_S;
        internal System.Windows.Controls.Label LblBrightness_Static;
        internal System.Windows.Controls.Slider slider_B;
        internal System.Windows.Controls.Button BtnStaticImglight_r;
        internal System.Windows.Controls.Button BtnStaticImglight_g;
        internal System.Windows.Controls.Button BtnStaticImglight_b;
        internal System.Windows.Controls.Canvas colorCycle_canvas;
        internal System.Windows.Controls.Canvas Rainbow_canvas;
        internal System.Windows.Controls.TextBlock Dir_textblock;
        internal System.Windows.Controls.Button clockwise;
        internal System.Windows.Controls.Button counterClockwise;
        internal System.Windows.Controls.TextBlock Speed_textblock;
        internal System.Windows.Controls.Image ImgButtonResponse_bg;
        internal System.Windows.Controls.Slider SdButtonResponse;
        internal System.Windows.Controls.Canvas off_canvas;
        internal System.Windows.Controls.Grid MB2_UI;
        internal System.Windows.Controls.ColumnDefinition MB2_Grid_MainGroup;
        internal System.Windows.Controls.ColumnDefinition MB2_Grid_MainItem;
        internal System.Windows.Controls.StackPanel MB2_StackPanel_Group;
        internal System.Windows.Controls.Button MB2_Btn_HW;
        internal System.Windows.Controls.Button MB2_Btn_PG;
        internal System.Windows.Controls.Button MB2_Btn_TEXT;
        internal System.Windows.Controls.RowDefinition MB2_Pic_Preview;
        internal System.Windows.Controls.RowDefinition MB2_Item_Preview;
        internal System.Windows.Controls.Grid MB2_Pic_Preview2;
        internal System.Windows.Controls.Border MB2_Image_Png2;
        internal System.Windows.Controls.Image MB2_Image_Png;
        internal System.Windows.Controls.Border MB2_Image_Gif2;
        internal System.Windows.Controls.Image MB2_Image_Gif;
        internal System.Windows.Controls.Grid MB2_TextBlock;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_text1;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_text2;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_text3;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_text4;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_Title;
        internal System.Windows.Controls.Grid MB2_Grid_SWITCH;
        internal System.Windows.Controls.TextBlock Switch_MB2OLED_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_MB2OLED;
        internal System.Windows.Controls.TextBlock Switch_MB2Rotate_TextBlock;
        internal System.Windows.Controls.CheckBox CheckBox_Switch_MB2Rotate;
        internal System.Windows.Controls.Grid MB2_Grid_HW;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_HW;
        internal System.Windows.Controls.RadioButton AIOMB2_RadioBtn_D;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_RBtn_D;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_S;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_RBtn_S;
        internal System.Windows.Controls.WrapPanel MB2_WrapPanel_HwMonitor;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_Cycle;
        internal System.Windows.Controls.TextBox MB2_TextBlock_CycleValue;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_CycleUnit;
        internal System.Windows.Controls.Grid MB2_Grid_PG;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_PG;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_CusImg;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_CusImg;
        internal System.Windows.Controls.TextBox MB2_TextBlock_FileBrowser;
        internal System.Windows.Controls.Button MB2_Btn_FileBrowser;
        internal System.Windows.Controls.Button MB2_Btn_Info;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_PreAni;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_PreAni;
        internal System.Windows.Controls.WrapPanel MB2_WrapPanel_PG;
        internal System.Windows.Controls.WrapPanel MB2_WrapPanel_PG2;
        internal System.Windows.Controls.CheckBox MB2_CheckBtn_Root;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_PG_CHECK;
        internal System.Windows.Controls.Grid MB2_Grid_TEXT;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_Text_step1;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_Text1;
        internal System.Windows.Controls.Image MB2_Text_Pre1;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_Text2;
        internal System.Windows.Controls.Image MB2_Text_Pre2;
        internal System.Windows.Controls.RadioButton MB2_RadioBtn_Text3;
        internal System.Windows.Controls.Image MB2_Text_Pre3;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_Text_step2;
        internal System.Windows.Controls.TextBox MB2_TextBox_Text_Edit;
        internal LiveDash_UI.TextBox_Limit3 ucTextBox3;
        internal System.Windows.Controls.TextBlock MB2_TextBlock_Text_count;
        internal System.Windows.Controls.StackPanel StackPanel_SettingBtn;
        internal System.Windows.Controls.Button Btn_Default;
        internal System.Windows.Controls.Button Btn_Apply;
        internal System.Windows.Controls.Canvas Canvas_Mask;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/LiveDash_UI;component/mainwindow.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.MainWindows = ((LiveDash_UI.MainWindow)(target));
                
                #line 29 "..\..\MainWindow.xaml"
                this.MainWindows.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.MainWindows_MouseLeftButtonDown);
                
                #line default
                #line hidden
                return;
            case 2:
                this.Main_Grid = ((System.Windows.Controls.Grid)(target));
                return;
            case 3:
                this.Grid_MainTitle = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 4:
                this.Grid_MainContent = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 5:
                this.Btn_Close = ((System.Windows.Controls.Button)(target));
                
                #line 39 "..\..\MainWindow.xaml"
                this.Btn_Close.Click += new System.Windows.RoutedEventHandler(this.Btn_Close_Click);
                
                #line default
                #line hidden
                return;
            case 6:
                this.Btn_Small = ((System.Windows.Controls.Button)(target));
                
                #line 40 "..\..\MainWindow.xaml"
                this.Btn_Small.Click += new System.Windows.RoutedEventHandler(this.Btn_Small_Click);
                
                #line default
                #line hidden
                return;
            case 7:
                this.Btn_Quest = ((System.Windows.Controls.Button)(target));
                
                #line 42 "..\..\MainWindow.xaml"
                this.Btn_Quest.Click += new System.Windows.RoutedEventHandler(this.Btn_Quest_Click);
                
                #line default
                #line hidden
                return;
            case 8:
                this.Btn_Setting = ((System.Windows.Controls.Button)(target));
                
                #line 45 "..\..\MainWindow.xaml"
                this.Btn_Setting.Click += new System.Windows.RoutedEventHandler(this.Btn_Setting_Click);
                
                #line default
                #line hidden
                return;
            case 9:
                this.TabBtn_Livedash = ((System.Windows.Controls.Button)(target));
                
                #line 47 "..\..\MainWindow.xaml"
                this.TabBtn_Livedash.Click += new System.Windows.RoutedEventHandler(this.TopTab_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 10:
                this.TabBtn_MB2 = ((System.Windows.Controls.Button)(target));
                
                #line 49 "..\..\MainWindow.xaml"
                this.TabBtn_MB2.Click += new System.Windows.RoutedEventHandler(this.TopTab_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 11:
                this.TabBtn_AIO = ((System.Windows.Controls.Button)(target));
                
                #line 51 "..\..\MainWindow.xaml"
                this.TabBtn_AIO.Click += new System.Windows.RoutedEventHandler(this.TopTab_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 12:
                this.Livedash_UI = ((System.Windows.Controls.Grid)(target));
                return;
            case 13:
                this.Grid_MainGroup = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 14:
                this.Grid_MainItem = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 15:
                this.StackPanel_Group = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 16:
                this.Btn_HW = ((System.Windows.Controls.Button)(target));
                
                #line 67 "..\..\MainWindow.xaml"
                this.Btn_HW.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 17:
                this.Btn_PG = ((System.Windows.Controls.Button)(target));
                
                #line 70 "..\..\MainWindow.xaml"
                this.Btn_PG.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 18:
                this.Btn_TEXT = ((System.Windows.Controls.Button)(target));
                
                #line 73 "..\..\MainWindow.xaml"
                this.Btn_TEXT.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 19:
                this.Btn_Music = ((System.Windows.Controls.Button)(target));
                
                #line 76 "..\..\MainWindow.xaml"
                this.Btn_Music.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 20:
                this.Pic_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 21:
                this.Item_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 22:
                this.Image_Png = ((System.Windows.Controls.Image)(target));
                return;
            case 23:
                this.Image_Gif = ((System.Windows.Controls.Image)(target));
                return;
            case 24:
                this.TextBlock_text = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 25:
                this.OLED_TextBlock = ((System.Windows.Controls.Grid)(target));
                return;
            case 26:
                this.TextBlock_text1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 27:
                this.TextBlock_text2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 28:
                this.TextBlock_Title = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 29:
                this.TextBlock_Title2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 30:
                this.Grid_SWITCH = ((System.Windows.Controls.Grid)(target));
                return;
            case 31:
                this.Switch_OLED_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 32:
                this.CheckBox_Switch_OLED = ((System.Windows.Controls.CheckBox)(target));
                
                #line 166 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_OLED.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchOnOff_Click);
                
                #line default
                #line hidden
                return;
            case 33:
                this.Switch_Rotate_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 34:
                this.CheckBox_Switch_Rotate = ((System.Windows.Controls.CheckBox)(target));
                
                #line 171 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_Rotate.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchRotate_Click);
                
                #line default
                #line hidden
                return;
            case 35:
                this.Grid_HW = ((System.Windows.Controls.Grid)(target));
                return;
            case 36:
                this.RadioBtn_L = ((System.Windows.Controls.RadioButton)(target));
                
                #line 192 "..\..\MainWindow.xaml"
                this.RadioBtn_L.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 37:
                this.TextBlock_RBtn_L = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 38:
                this.TextBlock_RBtn_L_D = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 39:
                this.RadioBtn_S = ((System.Windows.Controls.RadioButton)(target));
                
                #line 207 "..\..\MainWindow.xaml"
                this.RadioBtn_S.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 40:
                this.TextBlock_RBtn_S = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 41:
                this.TextBlock_RBtn_S_D = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 42:
                this.WrapPanel_HwMonitor = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 43:
                this.TextBlock_Cycle = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 44:
                this.TextBlock_CycleValue = ((System.Windows.Controls.TextBox)(target));
                
                #line 239 "..\..\MainWindow.xaml"
                this.TextBlock_CycleValue.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.TextBlock_CycleValue_PreviewTextInput);
                
                #line default
                #line hidden
                return;
            case 45:
                this.TextBlock_CycleUnit = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 46:
                this.Grid_HW_2 = ((System.Windows.Controls.Grid)(target));
                return;
            case 47:
                this.WrapPanel_HwMonitor2 = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 48:
                this.Grid_PG = ((System.Windows.Controls.Grid)(target));
                return;
            case 49:
                this.TextBlock_PG = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 50:
                this.RadioBtn_CusImg = ((System.Windows.Controls.RadioButton)(target));
                
                #line 302 "..\..\MainWindow.xaml"
                this.RadioBtn_CusImg.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 51:
                this.TextBlock_CusImg = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 52:
                this.TextBlock_FileBrowser = ((System.Windows.Controls.TextBox)(target));
                return;
            case 53:
                this.Btn_FileBrowser = ((System.Windows.Controls.Button)(target));
                
                #line 335 "..\..\MainWindow.xaml"
                this.Btn_FileBrowser.Click += new System.Windows.RoutedEventHandler(this.Btn_FileBrowser_Click);
                
                #line default
                #line hidden
                return;
            case 54:
                this.Btn_Info = ((System.Windows.Controls.Button)(target));
                
                #line 337 "..\..\MainWindow.xaml"
                this.Btn_Info.Click += new System.Windows.RoutedEventHandler(this.Btn_Info_Click);
                
                #line default
                #line hidden
                return;
            case 55:
                this.TextBlock_FileBrowser2 = ((System.Windows.Controls.TextBox)(target));
                return;
            case 56:
                this.Btn_FileBrowser2 = ((System.Windows.Controls.Button)(target));
                
                #line 345 "..\..\MainWindow.xaml"
                this.Btn_FileBrowser2.Click += new System.Windows.RoutedEventHandler(this.Btn_FileBrowser_Click);
                
                #line default
                #line hidden
                return;
            case 57:
                this.TextBlock_FileBrowser3 = ((System.Windows.Controls.TextBox)(target));
                return;
            case 58:
                this.Btn_FileBrowser3 = ((System.Windows.Controls.Button)(target));
                
                #line 358 "..\..\MainWindow.xaml"
                this.Btn_FileBrowser3.Click += new System.Windows.RoutedEventHandler(this.Btn_FileBrowser_Click);
                
                #line default
                #line hidden
                return;
            case 59:
                this.RadioBtn_PreAni = ((System.Windows.Controls.RadioButton)(target));
                
                #line 363 "..\..\MainWindow.xaml"
                this.RadioBtn_PreAni.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 60:
                this.TextBlock_PreAni = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 61:
                this.WrapPanel_PG = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 62:
                this.Grid_TEXT = ((System.Windows.Controls.Grid)(target));
                return;
            case 63:
                this.TextBlock_step1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 64:
                this.RadioBtn_1 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 418 "..\..\MainWindow.xaml"
                this.RadioBtn_1.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 65:
                this.Text_Pre1 = ((System.Windows.Controls.Image)(target));
                return;
            case 66:
                this.RadioBtn_2 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 453 "..\..\MainWindow.xaml"
                this.RadioBtn_2.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 67:
                this.Text_Pre2 = ((System.Windows.Controls.Image)(target));
                return;
            case 68:
                this.RadioBtn_3 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 488 "..\..\MainWindow.xaml"
                this.RadioBtn_3.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 69:
                this.Text_Pre3 = ((System.Windows.Controls.Image)(target));
                return;
            case 70:
                this.TextBlock_step2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 71:
                this.ucTextBox2 = ((LiveDash_UI.TextBox_Limit2)(target));
                return;
            case 72:
                this.TextBox_Text_Edit = ((System.Windows.Controls.TextBox)(target));
                
                #line 523 "..\..\MainWindow.xaml"
                this.TextBox_Text_Edit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextBox_Text_Edit_TextChanged);
                
                #line default
                #line hidden
                return;
            case 73:
                this.TextBlock_count = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 74:
                this.Grid_Music = ((System.Windows.Controls.Grid)(target));
                return;
            case 75:
                this.TextBlock_Music = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 76:
                this.AIO_UI = ((System.Windows.Controls.Grid)(target));
                return;
            case 77:
                this.AIO_Grid_MainGroup = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 78:
                this.AIO_Grid_MainItem = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 79:
                this.AIO_StackPanel_Group = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 80:
                this.AIO_Btn_HW = ((System.Windows.Controls.Button)(target));
                
                #line 559 "..\..\MainWindow.xaml"
                this.AIO_Btn_HW.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 81:
                this.AIO_Btn_PG = ((System.Windows.Controls.Button)(target));
                
                #line 562 "..\..\MainWindow.xaml"
                this.AIO_Btn_PG.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 82:
                this.AIO_Btn_TEXT = ((System.Windows.Controls.Button)(target));
                
                #line 565 "..\..\MainWindow.xaml"
                this.AIO_Btn_TEXT.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 83:
                this.AIO_Btn_Lighting = ((System.Windows.Controls.Button)(target));
                
                #line 568 "..\..\MainWindow.xaml"
                this.AIO_Btn_Lighting.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 84:
                this.AIO_Pic_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 85:
                this.AIO_Item_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 86:
                this.AIO_Pic_Preview2 = ((System.Windows.Controls.Grid)(target));
                return;
            case 87:
                this.AIO_Image_Png2 = ((System.Windows.Controls.Border)(target));
                return;
            case 88:
                this.AIO_Image_Png = ((System.Windows.Controls.Image)(target));
                return;
            case 89:
                this.AIO_Image_Gif2 = ((System.Windows.Controls.Border)(target));
                return;
            case 90:
                this.AIO_Image_Gif = ((System.Windows.Controls.Image)(target));
                return;
            case 91:
                this.AIO_TextBlock = ((System.Windows.Controls.Grid)(target));
                return;
            case 92:
                this.AIO_TextBlock_text1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 93:
                this.AIO_TextBlock_text2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 94:
                this.AIO_TextBlock_text3 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 95:
                this.AIO_TextBlock_text4 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 96:
                this.AIO_TextBlock_Title = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 97:
                this.AIO_Grid_SWITCH = ((System.Windows.Controls.Grid)(target));
                return;
            case 98:
                this.Switch_aioOLED_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 99:
                this.CheckBox_Switch_aioOLED = ((System.Windows.Controls.CheckBox)(target));
                
                #line 761 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_aioOLED.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchOnOff_Click);
                
                #line default
                #line hidden
                return;
            case 100:
                this.Switch_aioRotate_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 101:
                this.CheckBox_Switch_aioRotate = ((System.Windows.Controls.CheckBox)(target));
                
                #line 766 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_aioRotate.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchRotate_Click);
                
                #line default
                #line hidden
                return;
            case 102:
                this.AIO_Grid_HW = ((System.Windows.Controls.Grid)(target));
                return;
            case 103:
                this.AIO_TextBlock_HW = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 104:
                this.AIO_RadioBtn_D = ((System.Windows.Controls.RadioButton)(target));
                
                #line 780 "..\..\MainWindow.xaml"
                this.AIO_RadioBtn_D.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 105:
                this.AIO_TextBlock_RBtn_D = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 106:
                this.AIO_RadioBtn_S = ((System.Windows.Controls.RadioButton)(target));
                
                #line 795 "..\..\MainWindow.xaml"
                this.AIO_RadioBtn_S.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 107:
                this.AIO_TextBlock_RBtn_S = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 108:
                this.AIO_WrapPanel_HwMonitor = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 109:
                this.AIO_TextBlock_Cycle = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 110:
                this.AIO_TextBlock_CycleValue = ((System.Windows.Controls.TextBox)(target));
                
                #line 827 "..\..\MainWindow.xaml"
                this.AIO_TextBlock_CycleValue.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.TextBlock_CycleValue_PreviewTextInput);
                
                #line default
                #line hidden
                return;
            case 111:
                this.AIO_TextBlock_CycleUnit = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 112:
                this.AIO_Grid_PG = ((System.Windows.Controls.Grid)(target));
                return;
            case 113:
                this.AIO_TextBlock_PG = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 114:
                this.AIO_RadioBtn_CusImg = ((System.Windows.Controls.RadioButton)(target));
                
                #line 886 "..\..\MainWindow.xaml"
                this.AIO_RadioBtn_CusImg.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 115:
                this.AIO_TextBlock_CusImg = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 116:
                this.AIO_TextBlock_FileBrowser = ((System.Windows.Controls.TextBox)(target));
                return;
            case 117:
                this.AIO_Btn_FileBrowser = ((System.Windows.Controls.Button)(target));
                
                #line 921 "..\..\MainWindow.xaml"
                this.AIO_Btn_FileBrowser.Click += new System.Windows.RoutedEventHandler(this.Btn_FileBrowser_Click);
                
                #line default
                #line hidden
                return;
            case 118:
                this.AIO_Btn_Info = ((System.Windows.Controls.Button)(target));
                
                #line 923 "..\..\MainWindow.xaml"
                this.AIO_Btn_Info.Click += new System.Windows.RoutedEventHandler(this.Btn_USBReset_Click);
                
                #line default
                #line hidden
                return;
            case 119:
                this.AIO_RadioBtn_PreAni = ((System.Windows.Controls.RadioButton)(target));
                
                #line 929 "..\..\MainWindow.xaml"
                this.AIO_RadioBtn_PreAni.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 120:
                this.AIO_TextBlock_PreAni = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 121:
                this.AIO_TextBlock_PG_Title = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 122:
                this.AIO_WrapPanel_PG = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 123:
                this.AIO_TextBlock_PG_Title2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 124:
                this.AIO_WrapPanel_PG2 = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 125:
                this.AIO_CheckBtn_Root = ((System.Windows.Controls.CheckBox)(target));
                
                #line 953 "..\..\MainWindow.xaml"
                this.AIO_CheckBtn_Root.Click += new System.Windows.RoutedEventHandler(this.AIO_CheckBtn_Root_Click);
                
                #line default
                #line hidden
                return;
            case 126:
                this.AIO_TextBlock_PG_CHECK = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 127:
                this.AIO_Grid_TEXT = ((System.Windows.Controls.Grid)(target));
                return;
            case 128:
                this.TextBlock_Text_step1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 129:
                this.RadioBtn_Text1 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1038 "..\..\MainWindow.xaml"
                this.RadioBtn_Text1.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 130:
                this.AIO_Text_Pre1 = ((System.Windows.Controls.Image)(target));
                return;
            case 131:
                this.RadioBtn_Text2 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1073 "..\..\MainWindow.xaml"
                this.RadioBtn_Text2.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 132:
                this.AIO_Text_Pre2 = ((System.Windows.Controls.Image)(target));
                return;
            case 133:
                this.RadioBtn_Text3 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1108 "..\..\MainWindow.xaml"
                this.RadioBtn_Text3.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 134:
                this.AIO_Text_Pre3 = ((System.Windows.Controls.Image)(target));
                return;
            case 135:
                this.TextBlock_Text_step2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 136:
                this.AIO_TextBox_Text_Edit = ((System.Windows.Controls.TextBox)(target));
                
                #line 1143 "..\..\MainWindow.xaml"
                this.AIO_TextBox_Text_Edit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.AIO_TextBox_Text_Edit_TextChanged);
                
                #line default
                #line hidden
                return;
            case 137:
                this.ucTextBox = ((LiveDash_UI.TextBox_Limit)(target));
                return;
            case 138:
                this.TextBlock_Text_count = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 139:
                this.AIO_Grid_Lighting = ((System.Windows.Controls.Grid)(target));
                return;
            case 140:
                this.LED_Effect_comboBox = ((System.Windows.Controls.ComboBox)(target));
                
                #line 1181 "..\..\MainWindow.xaml"
                this.LED_Effect_comboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LED_Effect_Cb_SelectionChanged);
                
                #line default
                #line hidden
                return;
            case 141:
                this.color_Picker_canvas = ((System.Windows.Controls.Canvas)(target));
                return;
            case 142:
                this.ucColorPicker_Static = ((LiveDash_UI.ColorPicker)(target));
                return;
            case 143:
                this.ucColorR_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 144:
                this.ucColorG_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 145:
                this.ucColorB_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 146:
                this.ucColorH_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 147:
                this.ucColorS_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 148:
                this.ucColorL_Static = ((LiveDash_UI.NumericUpDown)(target));
                return;
            case 149:
                this.TbStaticHue = ((System.Windows.Controls.TextBox)(target));
                return;
            case 150:
                this.LblSaturation_Static = ((System.Windows.Controls.Label)(target));
                return;
            case 151:
                this.slider_S = ((System.Windows.Controls.Slider)(target));
                return;
            case 152:
                this.LblBrightness_Static = ((System.Windows.Controls.Label)(target));
                return;
            case 153:
                this.slider_B = ((System.Windows.Controls.Slider)(target));
                return;
            case 154:
                this.BtnStaticImglight_r = ((System.Windows.Controls.Button)(target));
                
                #line 1341 "..\..\MainWindow.xaml"
                this.BtnStaticImglight_r.Click += new System.Windows.RoutedEventHandler(this.rgbButton_Click);
                
                #line default
                #line hidden
                return;
            case 155:
                this.BtnStaticImglight_g = ((System.Windows.Controls.Button)(target));
                
                #line 1344 "..\..\MainWindow.xaml"
                this.BtnStaticImglight_g.Click += new System.Windows.RoutedEventHandler(this.rgbButton_Click);
                
                #line default
                #line hidden
                return;
            case 156:
                this.BtnStaticImglight_b = ((System.Windows.Controls.Button)(target));
                
                #line 1347 "..\..\MainWindow.xaml"
                this.BtnStaticImglight_b.Click += new System.Windows.RoutedEventHandler(this.rgbButton_Click);
                
                #line default
                #line hidden
                return;
            case 157:
                this.colorCycle_canvas = ((System.Windows.Controls.Canvas)(target));
                return;
            case 158:
                this.Rainbow_canvas = ((System.Windows.Controls.Canvas)(target));
                return;
            case 159:
                this.Dir_textblock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 160:
                this.clockwise = ((System.Windows.Controls.Button)(target));
                
                #line 1400 "..\..\MainWindow.xaml"
                this.clockwise.Click += new System.Windows.RoutedEventHandler(this.clockwise_Click);
                
                #line default
                #line hidden
                return;
            case 161:
                this.counterClockwise = ((System.Windows.Controls.Button)(target));
                
                #line 1403 "..\..\MainWindow.xaml"
                this.counterClockwise.Click += new System.Windows.RoutedEventHandler(this.clockwise_Click);
                
                #line default
                #line hidden
                return;
            case 162:
                this.Speed_textblock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 163:
                this.ImgButtonResponse_bg = ((System.Windows.Controls.Image)(target));
                return;
            case 164:
                this.SdButtonResponse = ((System.Windows.Controls.Slider)(target));
                
                #line 1416 "..\..\MainWindow.xaml"
                this.SdButtonResponse.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.ButtonResponse_ValueChange);
                
                #line default
                #line hidden
                return;
            case 165:
                this.off_canvas = ((System.Windows.Controls.Canvas)(target));
                return;
            case 166:
                this.MB2_UI = ((System.Windows.Controls.Grid)(target));
                return;
            case 167:
                this.MB2_Grid_MainGroup = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 168:
                this.MB2_Grid_MainItem = ((System.Windows.Controls.ColumnDefinition)(target));
                return;
            case 169:
                this.MB2_StackPanel_Group = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 170:
                this.MB2_Btn_HW = ((System.Windows.Controls.Button)(target));
                
                #line 1448 "..\..\MainWindow.xaml"
                this.MB2_Btn_HW.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 171:
                this.MB2_Btn_PG = ((System.Windows.Controls.Button)(target));
                
                #line 1451 "..\..\MainWindow.xaml"
                this.MB2_Btn_PG.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 172:
                this.MB2_Btn_TEXT = ((System.Windows.Controls.Button)(target));
                
                #line 1454 "..\..\MainWindow.xaml"
                this.MB2_Btn_TEXT.Click += new System.Windows.RoutedEventHandler(this.Group_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 173:
                this.MB2_Pic_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 174:
                this.MB2_Item_Preview = ((System.Windows.Controls.RowDefinition)(target));
                return;
            case 175:
                this.MB2_Pic_Preview2 = ((System.Windows.Controls.Grid)(target));
                return;
            case 176:
                this.MB2_Image_Png2 = ((System.Windows.Controls.Border)(target));
                return;
            case 177:
                this.MB2_Image_Png = ((System.Windows.Controls.Image)(target));
                return;
            case 178:
                this.MB2_Image_Gif2 = ((System.Windows.Controls.Border)(target));
                return;
            case 179:
                this.MB2_Image_Gif = ((System.Windows.Controls.Image)(target));
                return;
            case 180:
                this.MB2_TextBlock = ((System.Windows.Controls.Grid)(target));
                return;
            case 181:
                this.MB2_TextBlock_text1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 182:
                this.MB2_TextBlock_text2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 183:
                this.MB2_TextBlock_text3 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 184:
                this.MB2_TextBlock_text4 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 185:
                this.MB2_TextBlock_Title = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 186:
                this.MB2_Grid_SWITCH = ((System.Windows.Controls.Grid)(target));
                return;
            case 187:
                this.Switch_MB2OLED_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 188:
                this.CheckBox_Switch_MB2OLED = ((System.Windows.Controls.CheckBox)(target));
                
                #line 1552 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_MB2OLED.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchOnOff_Click);
                
                #line default
                #line hidden
                return;
            case 189:
                this.Switch_MB2Rotate_TextBlock = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 190:
                this.CheckBox_Switch_MB2Rotate = ((System.Windows.Controls.CheckBox)(target));
                
                #line 1557 "..\..\MainWindow.xaml"
                this.CheckBox_Switch_MB2Rotate.Click += new System.Windows.RoutedEventHandler(this.CheckBtn_SwitchRotate_Click);
                
                #line default
                #line hidden
                return;
            case 191:
                this.MB2_Grid_HW = ((System.Windows.Controls.Grid)(target));
                return;
            case 192:
                this.MB2_TextBlock_HW = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 193:
                this.AIOMB2_RadioBtn_D = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1571 "..\..\MainWindow.xaml"
                this.AIOMB2_RadioBtn_D.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 194:
                this.MB2_TextBlock_RBtn_D = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 195:
                this.MB2_RadioBtn_S = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1586 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_S.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_HW_Click);
                
                #line default
                #line hidden
                return;
            case 196:
                this.MB2_TextBlock_RBtn_S = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 197:
                this.MB2_WrapPanel_HwMonitor = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 198:
                this.MB2_TextBlock_Cycle = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 199:
                this.MB2_TextBlock_CycleValue = ((System.Windows.Controls.TextBox)(target));
                
                #line 1618 "..\..\MainWindow.xaml"
                this.MB2_TextBlock_CycleValue.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.TextBlock_CycleValue_PreviewTextInput);
                
                #line default
                #line hidden
                return;
            case 200:
                this.MB2_TextBlock_CycleUnit = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 201:
                this.MB2_Grid_PG = ((System.Windows.Controls.Grid)(target));
                return;
            case 202:
                this.MB2_TextBlock_PG = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 203:
                this.MB2_RadioBtn_CusImg = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1677 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_CusImg.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 204:
                this.MB2_TextBlock_CusImg = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 205:
                this.MB2_TextBlock_FileBrowser = ((System.Windows.Controls.TextBox)(target));
                return;
            case 206:
                this.MB2_Btn_FileBrowser = ((System.Windows.Controls.Button)(target));
                
                #line 1712 "..\..\MainWindow.xaml"
                this.MB2_Btn_FileBrowser.Click += new System.Windows.RoutedEventHandler(this.Btn_FileBrowser_Click);
                
                #line default
                #line hidden
                return;
            case 207:
                this.MB2_Btn_Info = ((System.Windows.Controls.Button)(target));
                
                #line 1715 "..\..\MainWindow.xaml"
                this.MB2_Btn_Info.Click += new System.Windows.RoutedEventHandler(this.Btn_Info_Click);
                
                #line default
                #line hidden
                return;
            case 208:
                this.MB2_RadioBtn_PreAni = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1724 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_PreAni.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_PG_Click);
                
                #line default
                #line hidden
                return;
            case 209:
                this.MB2_TextBlock_PreAni = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 210:
                this.MB2_WrapPanel_PG = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 211:
                this.MB2_WrapPanel_PG2 = ((System.Windows.Controls.WrapPanel)(target));
                return;
            case 212:
                this.MB2_CheckBtn_Root = ((System.Windows.Controls.CheckBox)(target));
                
                #line 1752 "..\..\MainWindow.xaml"
                this.MB2_CheckBtn_Root.Click += new System.Windows.RoutedEventHandler(this.AIO_CheckBtn_Root_Click);
                
                #line default
                #line hidden
                return;
            case 213:
                this.MB2_TextBlock_PG_CHECK = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 214:
                this.MB2_Grid_TEXT = ((System.Windows.Controls.Grid)(target));
                return;
            case 215:
                this.MB2_TextBlock_Text_step1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 216:
                this.MB2_RadioBtn_Text1 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1829 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_Text1.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 217:
                this.MB2_Text_Pre1 = ((System.Windows.Controls.Image)(target));
                return;
            case 218:
                this.MB2_RadioBtn_Text2 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1864 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_Text2.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 219:
                this.MB2_Text_Pre2 = ((System.Windows.Controls.Image)(target));
                return;
            case 220:
                this.MB2_RadioBtn_Text3 = ((System.Windows.Controls.RadioButton)(target));
                
                #line 1899 "..\..\MainWindow.xaml"
                this.MB2_RadioBtn_Text3.Click += new System.Windows.RoutedEventHandler(this.RadioBtn_TEXT_Click);
                
                #line default
                #line hidden
                return;
            case 221:
                this.MB2_Text_Pre3 = ((System.Windows.Controls.Image)(target));
                return;
            case 222:
                this.MB2_TextBlock_Text_step2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 223:
                this.MB2_TextBox_Text_Edit = ((System.Windows.Controls.TextBox)(target));
                
                #line 1934 "..\..\MainWindow.xaml"
                this.MB2_TextBox_Text_Edit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TextBox_Text_Edit_TextChanged);
                
                #line default
                #line hidden
                return;
            case 224:
                this.ucTextBox3 = ((LiveDash_UI.TextBox_Limit3)(target));
                return;
            case 225:
                this.MB2_TextBlock_Text_count = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 226:
                this.StackPanel_SettingBtn = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 227:
                this.Btn_Default = ((System.Windows.Controls.Button)(target));
                
                #line 2077 "..\..\MainWindow.xaml"
                this.Btn_Default.Click += new System.Windows.RoutedEventHandler(this.Control_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 228:
                this.Btn_Apply = ((System.Windows.Controls.Button)(target));
                
                #line 2078 "..\..\MainWindow.xaml"
                this.Btn_Apply.Click += new System.Windows.RoutedEventHandler(this.Control_Btn_Click);
                
                #line default
                #line hidden
                return;
            case 229:
                this.Canvas_Mask = ((System.Windows.Controls.Canvas)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
