using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LiveDash_UI
{
    /// <summary>
    /// Interaction logic for TextBox_Limit3.xaml
    /// </summary>
    public partial class TextBox_Limit3 : UserControl
    {
        /// <summary>
        /// Each constructor overwrites this with the instance being built, so it refers to the most
        /// recently created TextBox_Limit3.
        /// </summary>
        public static TextBox_Limit3 uc_TextBox_Limit;

        /// <summary>
        /// m_bTb01 to m_bTb04: while true, the automatic caret jumps and character carries in
        /// TextBox_KeyDown and TextBox_TextChanged are skipped for that line. They are set for
        /// navigation keys and Backspace and on a mouse press, and all four are cleared at the
        /// start of every TextBox_PreviewKeyDown.
        /// </summary>
        bool m_bTb01 = false;
        bool m_bTb02 = false;
        bool m_bTb03 = false;
        bool m_bTb04 = false;

        /// <summary>
        /// Per-line character limit. Joins append a trailing space, so a line can reach MAX + 1,
        /// and several checks use &gt;= MAX for that reason.
        /// </summary>
        public const int MAX = 20;

        /// <summary>
        /// Set when a line has already been rewritten directly, by TextBox_KeyDown or by a
        /// Backspace join, so that TextBox_TextChanged does not prepend a carried character to it a
        /// second time. TextBox_TextChanged clears the flag for its own line each time it handles
        /// that line.
        /// </summary>
        bool m_bMAX02 = false;
        bool m_bMAX03 = false;
        bool m_bMAX04 = false;

        /// <summary>
        /// Holds the one-character string that TextBox_KeyDown cut from the end of line N when that
        /// line overflowed; it is meant to be prepended to line N+1.
        /// </summary>
        string iCaret_after_01="";
        string iCaret_after_02 = "";
        string iCaret_after_03 = "";
        string iCaret_after_04 = "";

        /// <summary>
        /// m_bBack02 to m_bBack04 mark that a Backspace at the start of line N has already pulled
        /// text into line N-1 during this key press. This blocks the later join branch from acting
        /// on the shifted lines, and tells TextBox_TextChanged to leave the caret on line N-1.
        /// </summary>
        bool m_bBack01 = false;
        bool m_bBack02 = false;
        bool m_bBack03 = false;
        bool m_bBack04 = false;

        public TextBox_Limit3()
        {
            InitializeComponent();

            uc_TextBox_Limit = this;
        }

        /// <summary>
        /// Handles editing keys for whichever line raised the event. Every branch tests the caret
        /// or text as it stands at that point, so earlier branches in the same call can change what
        /// later ones see.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Starts each key press with all suppression flags cleared; only the branches below,
            // or a later mouse press, set one again.
            m_bTb01 = false;
            m_bTb02 = false;
            m_bTb03 = false;
            m_bTb04 = false;

            // The sender is cast directly, so a sender that is not a TextBox throws
            // InvalidCastException.
            TextBox tb = (TextBox)sender;

            //1번 텍스트박스
            if (tb == Tb_Test01)
            {
                if ((e.Key == Key.Back) || (e.Key == Key.Right) || (e.Key == Key.Left))
                {
                    m_bTb01 = true;
                }

                if ((e.Key == Key.Right) && (Tb_Test01.SelectionStart == Tb_Test01.Text.Length))
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = 0;
                }

                if ((e.Key == Key.Return) && (Tb_Test01.SelectionStart == Tb_Test01.Text.Length))
                {
                    Tb_Test02.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = "";
                }

                if ((e.Key == Key.Return) && (Tb_Test01.SelectionStart != Tb_Test01.Text.Length))
                {
                    int index = Tb_Test01.CaretIndex;
                    string str = Tb_Test01.Text.Substring(index);
                    Tb_Test01.Text = Tb_Test01.Text.Remove(index);
                    Tb_Test02.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = str;
                }

                //아래로
                if (e.Key == Key.Down)
                {
                    int index1 = Tb_Test01.CaretIndex;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = index1;
                    m_bTb01 = true;
                }


            }

            //2번 텍스트박스
            if (tb == Tb_Test02)
            {
                m_bBack02 = false;

                //2번 text지움
                if ((e.Key == Key.Back) && (Tb_Test01.Text.Length < MAX) && (Tb_Test02.Text == "") && (Tb_Test02.SelectionStart == 0))
                {
                    Tb_Test01.Text += " ";
                    Tb_Test02.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";

                    Tb_Test01.Focus();

                    m_bBack02 = true;
                }

                //2번,1번 text지움
                if ((e.Key == Key.Back) && (Tb_Test01.Text == "") && (Tb_Test02.Text != "") && (Tb_Test02.SelectionStart == 0))
                {
                    Tb_Test01.Text = Tb_Test02.Text;
                    Tb_Test02.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";

                    Tb_Test01.Focus();

                    m_bBack02 = true;
                }

                //1번 text가 상관없고 2번 text가 상관있을때 text지움키 발생
                if ((e.Key == Key.Back) && (Tb_Test01.Text != "") && (Tb_Test02.Text != "") && (Tb_Test02.SelectionStart == 0) && (!m_bBack02))
                {
                    int inow_length_02 = MAX - Tb_Test01.Text.Length;
                    int inow_length_03 = Tb_Test02.Text.Length;
                    
                    //잘라낸 text를 붙여넣기
                    if ((Tb_Test02.Text.Length > inow_length_02) && (Tb_Test01.Text.Length < MAX))
                    {
                        string mystr1 = Tb_Test02.Text.Substring(0, inow_length_02);
                       
                        string mystr2 = Tb_Test02.Text.Substring(inow_length_02);
                        Tb_Test01.Text += mystr1 + " ";
                        Tb_Test02.Text = mystr2;
                    }

                    //2text 4가 꽉찰, 2text 4가 비어있을 때
                    if ((inow_length_03 <= inow_length_02) && (Tb_Test01.Text.Length != MAX))
                    {
                        Tb_Test01.Text += Tb_Test02.Text + " ";
                        Tb_Test02.Text = Tb_Test03.Text;
                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";
                        Tb_Test01.SelectionStart = 0;

                    }

                    //1번이 꽉찰때
                    if((inow_length_02 == 0) && (Tb_Test01.Text.Length >= MAX) && (Tb_Test02.Text.Length != 0))
                    {
                        string mystr11 = Tb_Test02.Text.Substring(0, 1);
                        Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);
                        Tb_Test01.Text += mystr11 + " ";
                        Tb_Test02.Text = Tb_Test02.Text.Substring(1, Tb_Test02.Text.Length - 1);

                        m_bBack02 = true;
                    }
                }

                

                // Set after the Backspace handling, so the joins above still ran with this line's
                // overflow handling active.
                if ((e.Key == Key.Back) || (e.Key == Key.Right) || (e.Key == Key.Left))
                {
                    m_bTb02 = true;
                }

                if ((e.Key == Key.Left) && (Tb_Test02.SelectionStart == 0))
                {
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                }

                if ((e.Key == Key.Right) && (Tb_Test02.SelectionStart == Tb_Test02.Text.Length))
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = 0;
                }

                if ((e.Key == Key.Back) && (Tb_Test02.SelectionStart == 0))
                {
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                }

                if ((e.Key == Key.Return) && (Tb_Test02.SelectionStart == Tb_Test02.Text.Length))
                {
                    Tb_Test03.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = "";
                }

                //test.02 엔터키 세번째로
                if ((e.Key == Key.Return) && (Tb_Test02.SelectionStart != Tb_Test02.Text.Length))
                {
                    int index2 = Tb_Test02.CaretIndex;
                    string str2 = Tb_Test02.Text.Substring(index2);
                    Tb_Test02.Text = Tb_Test02.Text.Remove(index2);
                    Tb_Test03.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = str2;
                }

                //위로
                if (e.Key == Key.Up)
                {
                    // Up and Down keep the caret index when moving to the neighbouring line.
                    int index_back = Tb_Test02.CaretIndex;
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = index_back;
                    m_bTb02 = true;
                }

                //아래로
                if (e.Key == Key.Down)
                {
                    int index3 = Tb_Test02.CaretIndex;
                    Tb_Test03.Focus(); 
                    Tb_Test03.SelectionStart = index3;
                    m_bTb02 = true;
                }

            }

            //3번 텍스트박스
            if (tb == Tb_Test03)
            {
                m_bBack03 = false;

                //3번 text지움
                if ((e.Key == Key.Back) && (Tb_Test02.Text.Length < MAX) && (Tb_Test03.Text == "") && (Tb_Test03.SelectionStart == 0))
                {
                    Tb_Test02.Text += " ";
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";

                    Tb_Test02.Focus();

                    m_bBack03 = true;
                }

                //3번,2번 text지움
                if ((e.Key == Key.Back) && (Tb_Test02.Text == "") && (Tb_Test03.Text != "") && (Tb_Test03.SelectionStart == 0))
                {
                    Tb_Test02.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";

                    Tb_Test02.Focus();

                    m_bBack03 = true;
                }

                //1번 text,2번 text가 상관없고 3번 text가 상관있을때 text지움키 발생
                if ((e.Key == Key.Back) && (Tb_Test02.Text != "") && (Tb_Test03.Text != "") && (Tb_Test03.SelectionStart == 0) && (!m_bBack03))
                {
                    int inow_length_03 = MAX - Tb_Test02.Text.Length;
                    int inow_length_04 = Tb_Test03.Text.Length;
                    
                    //잘라낸 text를 붙여넣기
                    if ((Tb_Test03.Text.Length > inow_length_03) && (Tb_Test02.Text.Length < MAX))
                    {
                        string mystr1 = Tb_Test03.Text.Substring(0, inow_length_03);
                        
                        string mystr2 = Tb_Test03.Text.Substring(inow_length_03);
                        Tb_Test02.Text += mystr1+" ";
                        Tb_Test03.Text = mystr2;
                    }

                    //2text 4가 꽉찰, 2text 4가 비어있을 때
                    if ((inow_length_04 <= inow_length_03) && (Tb_Test02.Text.Length != MAX))
                    {
                        Tb_Test02.Text += Tb_Test03.Text + " ";
                        Tb_Test02.SelectionStart = 0;
                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";
                        
                    }

                    //2번이 꽉찰때
                    if ((inow_length_03 == 0) && (Tb_Test02.Text.Length >= MAX) && (Tb_Test03.Text.Length != 0))
                    {
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string mystr11 = Tb_Test03.Text.Substring(0, 1);
                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);
                        Tb_Test02.Text += mystr11 + " ";
                        Tb_Test03.Text = Tb_Test03.Text.Substring(1, Tb_Test03.Text.Length - 1);

                        m_bBack03 = true;

                        m_bMAX03 = true;
                        m_bMAX04 = true;
                    }

                    

                }

                if ((e.Key == Key.Back) || (e.Key == Key.Right) || (e.Key == Key.Left))
                {
                    m_bTb03 = true;
                }

                if((e.Key == Key.Back ) && (Tb_Test03.SelectionStart ==0))
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length;
                }

                if ((e.Key == Key.Left) && (Tb_Test03.SelectionStart == 0))
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length;
                }

                if ((e.Key == Key.Right) && (Tb_Test03.SelectionStart == Tb_Test03.Text.Length))
                {
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = 0;
                }

                if ((e.Key == Key.Return) && (Tb_Test03.SelectionStart == Tb_Test03.Text.Length))
                {
                    Tb_Test04.Focus();
                    Tb_Test04.Text = "";
                    
                }

                //test.02 엔터키 네번째로
                if ((e.Key == Key.Return) && (Tb_Test03.SelectionStart != Tb_Test03.Text.Length))
                {
                    int index4 = Tb_Test03.CaretIndex;
                    string str4 = Tb_Test03.Text.Substring(index4);
                    Tb_Test03.Text = Tb_Test03.Text.Remove(index4);
                    Tb_Test04.Focus();
                    Tb_Test04.Text = str4;
                }

                //위로
                if (e.Key == Key.Up)
                {
                    int index_back3 = Tb_Test03.CaretIndex;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = index_back3;
                    m_bTb03 = true;
                }

                //아래로
                if (e.Key == Key.Down)
                {
                    int index7 = Tb_Test03.CaretIndex;
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = index7;
                    m_bTb03 = true;
                }
            }

            //4번 텍스트박스
            if (tb == Tb_Test04)
            {
                m_bBack04 = false;

                //4번 text지움
                if ((e.Key == Key.Back) && (Tb_Test03.Text == "") && (Tb_Test04.Text != "") && (Tb_Test04.SelectionStart == 0))
                {
                    Tb_Test03.Text = Tb_Test04.Text+" ";
                    Tb_Test04.Text = "";

                    Tb_Test03.Focus();

                    m_bBack04 = true;
                }

                //3번 text,4번 text가 상관없고 4번 text가 상관있을때 text지움키 발생
                if ((e.Key == Key.Back) && (Tb_Test03.Text != "") && (Tb_Test04.Text != "") && (Tb_Test04.SelectionStart == 0) && (!m_bBack04))
                {
                    int inow_length_04 = MAX - Tb_Test03.Text.Length;
                    int inow_length_05 = Tb_Test04.Text.Length;
                    
                    //잘라낸 text를 붙여넣기
                    if ((Tb_Test04.Text.Length > inow_length_04) && (Tb_Test03.Text.Length < MAX))
                    {
                        string mystr1 = Tb_Test04.Text.Substring(0, inow_length_04);
                        
                        string mystr2 = Tb_Test04.Text.Substring(inow_length_04);
                        Tb_Test03.Text += mystr1+" ";
                        Tb_Test04.Text = mystr2;
                    }

                    //3text 4가 꽉찰, 2text 4가 비어있을 때
                    if ((inow_length_05 <= inow_length_04) && (Tb_Test03.Text.Length != MAX))
                    {
                        Tb_Test03.Text += Tb_Test04.Text +" ";
                        Tb_Test03.SelectionStart = 0;
                        Tb_Test04.Text = "";
                    }

                    //3번이 꽉찰때
                    if ((inow_length_04 == 0) && (Tb_Test03.Text.Length >= MAX) && (Tb_Test04.Text.Length != 0))
                    {

                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string mystr11 = Tb_Test04.Text.Substring(0, 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text += mystr11 + " ";
                        Tb_Test04.Text = Tb_Test04.Text.Substring(1);

                        m_bBack04 = true;

                        m_bMAX03 = true;
                        m_bMAX04 = true;
                    }

                }

                if ((e.Key == Key.Back) && (Tb_Test04.SelectionStart == 0))
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }

                if ((e.Key == Key.Left) && (Tb_Test04.SelectionStart == 0))
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }

                //test.02엔터키
                if ((e.Key == Key.Return) && (Tb_Test04.SelectionStart != Tb_Test04.Text.Length))
                {
                    int index9 = Tb_Test04.CaretIndex;
                    Tb_Test04.Text = Tb_Test04.Text.Remove(index9);
                    Tb_Test04.SelectionStart = Tb_Test04.Text.Length;
                }

                //위로
                if (e.Key == Key.Up)
                {
                    int index_back4 = Tb_Test04.CaretIndex;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = index_back4;
                }

            }

        }

        /// <summary>
        /// A mouse press may reposition the caret, so that line's overflow handling stays off until
        /// the next key press clears the flag.
        /// </summary>
        private void TextBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (tb == Tb_Test01)
            {
                m_bTb01 = true;
            }
            if (tb == Tb_Test02)
            {
                m_bTb02 = true;
            }
            if (tb == Tb_Test03)
            {
                m_bTb03 = true;
            }
            if (tb == Tb_Test04)
            {
                m_bTb04 = true;
            }
        }

        /// <summary>
        /// Runs for every text change, including changes made by the other handlers, so the flags
        /// decide whether this run moves the caret or carries characters.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change to any line marks the settings as editable by enabling Apply.
            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;

            TextBox tb = (TextBox)sender;

            //1번 텍스트 박스
            if (tb == Tb_Test01)
            {
                MainWindow.CurrentMain.MB2_TextBlock_text1.Text = Tb_Test01.Text;

                //커서 옮기기_A
                if ((Tb_Test01.Text.Length >= MAX) && (!(m_bTb01)) && (Tb_Test01.Text.Length != MAX))

                {
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                    m_bTb01 = false;
                }

                //커서 옮기기_B
                if ((Tb_Test01.Text.Length >= MAX) && (!(m_bTb01)) && (Tb_Test01.SelectionStart == Tb_Test01.Text.Length) && (!(m_bBack02)))
                {
                    Tb_Test02.SelectionStart = 0;
                    Tb_Test02.Focus();
                    m_bTb01 = false;

                }

                //커서 옮기기_B
                if ((Tb_Test01.Text.Length >= MAX) && (!(m_bTb01)) && (Tb_Test01.SelectionStart == Tb_Test01.Text.Length) && (m_bBack02 == true))
                {
                    m_bBack02 = false;
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length - 1;
                    m_bTb01 = false;
                }

                //커서 옮기기_C
                if ((Tb_Test01.Text.Length >= MAX) && (!(m_bTb01)) && (Tb_Test01.SelectionStart != Tb_Test01.Text.Length))
                {
                    int index1 = Tb_Test01.CaretIndex;

                    if(false == m_bMAX02)
                    {
                        Tb_Test02.Text = iCaret_after_01 + Tb_Test02.Text;
                    }
                    
                    Tb_Test01.SelectionStart = index1;

                    

                    m_bTb01 = false;
                }


            }

            //2번 텍스트 박스
            if (tb == Tb_Test02)
            {
                MainWindow.CurrentMain.MB2_TextBlock_text2.Text = Tb_Test02.Text;
                //커서 옮기기
                if ((Tb_Test02.Text.Length >= MAX) && (!(m_bTb02)) && (Tb_Test02.Text.Length != MAX))
                {

                    m_bTb02 = false;
                }

                if ((Tb_Test02.Text.Length >= MAX) && (!(m_bTb02)) && (Tb_Test02.SelectionStart == Tb_Test02.Text.Length) && (!(m_bBack03)))
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = 0;
                    m_bTb02 = false;
                }

                //커서 옮기기_B
                if ((Tb_Test02.Text.Length >= MAX) && (!(m_bTb02)) && (Tb_Test02.SelectionStart == Tb_Test02.Text.Length) && (m_bBack03 == true))
                {
                    m_bBack03 = false;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length - 1;
                    m_bTb02 = false;
                }

                //커서 옮기기
                if ((Tb_Test02.Text.Length >= MAX) && (!(m_bTb02)) && (Tb_Test02.SelectionStart != Tb_Test02.Text.Length) && (!(m_bMAX02)))
                {
                    int index2 = Tb_Test02.CaretIndex;
                    Tb_Test02.SelectionStart = index2;

                    
                    //3으로 안옮기고 수동으로 문자 가져옴(M_bMAX03)
                    if (false == m_bMAX03)
                    {
                        Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                    }

                    m_bTb02 = false;
                }

                m_bMAX02 = false;
            }

            //3번 텍스트 박스
            if (tb == Tb_Test03)
            {
                MainWindow.CurrentMain.MB2_TextBlock_text3.Text = Tb_Test03.Text;
                //커서 옮기기
                if ((Tb_Test03.Text.Length >= MAX) && (!(m_bTb03)) && (Tb_Test03.Text.Length != MAX))
                {

                    m_bTb03 = false;
                }

                if ((Tb_Test03.Text.Length >= MAX) && (!(m_bTb03)) && (Tb_Test03.SelectionStart == Tb_Test03.Text.Length) && (!(m_bBack04)))
                {
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = 0;
                    
                    m_bTb03 = false;
                }

                //커서 옮기기_B
                if ((Tb_Test03.Text.Length >= MAX) && (!(m_bTb03)) && (Tb_Test03.SelectionStart == Tb_Test03.Text.Length) && (m_bBack04 == true))
                {
                    m_bBack04 = false;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length - 1;
                    m_bTb03 = false;
                }

                //커서 옮기기
                if ((Tb_Test03.Text.Length >= MAX) && (!(m_bTb03)) && (Tb_Test03.SelectionStart != Tb_Test03.Text.Length) && (!(m_bMAX03)))
                {
                    int index3 = Tb_Test03.CaretIndex;
                    Tb_Test03.SelectionStart = index3;


                    if (false == m_bMAX04)
                    {
                        Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                    }

                    

                    m_bTb03 = false;
                }

                m_bMAX03 = false;


            }

            //4번 텍스트 박스
            if (tb == Tb_Test04)
            {
                MainWindow.CurrentMain.MB2_TextBlock_text4.Text = Tb_Test04.Text;

                //커서 옮기기
                if ((Tb_Test04.Text.Length >= MAX) && (!(m_bTb04)) && (Tb_Test04.SelectionStart != Tb_Test04.Text.Length) && (!(m_bMAX04)))
                {
                    int index4 = Tb_Test04.CaretIndex;
                    Tb_Test04.SelectionStart = index4;
                }

                m_bMAX04 = false;
            }


        }

        /// <summary>
        /// Handles overflow before the typed character is applied. A full line either hands focus
        /// to the next line or drops its last character so the new one fits, passing the dropped
        /// characters down through the following lines.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (tb == Tb_Test01)
            {
                //커서 옮기기_A
                if ((Tb_Test01.Text.Length == MAX) && (!(m_bTb01)) && (Tb_Test01.SelectionStart == Tb_Test01.Text.Length))
                {
                    Tb_Test02.SelectionStart = 0;
                    Tb_Test02.Focus();
                    
                    m_bTb01 = false;

                }

                //커서 옮기기_C
                if ((Tb_Test01.Text.Length >= MAX) && (!(m_bTb01)) && (Tb_Test01.SelectionStart != Tb_Test01.Text.Length))
                {
                    int index1 = Tb_Test01.CaretIndex;
                    iCaret_after_01 = Tb_Test01.Text.Substring(Tb_Test01.Text.Length - 1);
                    // the last character moves on only through full lines: stop where a line can take it
                    bool bCarry03 = Tb_Test02.Text.Length >= MAX && Tb_Test03.Text.Length >= MAX;
                    bool bCarry04 = bCarry03 && Tb_Test04.Text.Length >= MAX;

                    Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);

                    Tb_Test01.SelectionStart = index1;

                    //1,2.3,4.5의 값이 20보다 width가 높을때
                    if(Tb_Test02.Text.Length >= MAX)
                    {
                        m_bMAX02 = true;

                        iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);
                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);

                        if (Tb_Test02.Text.Length < MAX)
                        {
                            Tb_Test02.Text = iCaret_after_01 + Tb_Test02.Text;
                            m_bMAX02 = true;
                        }

                    }

                    if(bCarry03)
                    {
                        m_bMAX03 = true;
                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);

                        if(Tb_Test03.Text.Length < MAX)
                        {
                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                            m_bMAX03 = true;
                        }
                    }

                    if(bCarry04)
                    {
                        m_bMAX04 = true;
                        iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);
                        Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);

                        if(Tb_Test04.Text.Length < MAX)
                        {
                            Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                            m_bMAX04 = true;
                        }
                    }
                }
            }

            if (tb == Tb_Test02)
            {
                //커서 옮기기_A
                if ((Tb_Test02.Text.Length == MAX) && (!(m_bTb02)) && (Tb_Test02.SelectionStart == Tb_Test02.Text.Length))
                {
                    Tb_Test03.SelectionStart = 0;
                    Tb_Test03.Focus();
                    m_bTb02 = false;

                }

                //커서 옮기기_C
                if ((Tb_Test02.Text.Length >= MAX) && (!(m_bTb02)) && (Tb_Test02.SelectionStart != Tb_Test02.Text.Length))
                {
                    iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);
                    bool bCarry04 = Tb_Test03.Text.Length >= MAX && Tb_Test04.Text.Length >= MAX;
                    int index2 = Tb_Test02.CaretIndex;

                    Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);

                    Tb_Test02.SelectionStart = index2;

                    if(Tb_Test03.Text.Length >= MAX)
                    {
                        m_bMAX03 = true;
                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);

                        if(Tb_Test03.Text.Length < MAX)
                        {
                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                            m_bMAX03 = true;
                        }
                    }

                    if(bCarry04)
                    {
                        m_bMAX04 = true;
                        iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);
                        Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);

                        if (Tb_Test04.Text.Length < MAX)
                        {
                            Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                            m_bMAX04 = true;
                        }
                    }

                    m_bTb02 = false;
                }

            }

            if (tb == Tb_Test03)
            {
                //커서 옮기기_A
                if ((Tb_Test03.Text.Length == MAX) && (!(m_bTb03)) && (Tb_Test03.SelectionStart == Tb_Test03.Text.Length))
                {
                    Tb_Test04.SelectionStart = 0;
                    Tb_Test04.Focus();

                    m_bTb03 = false;

                }

                //커서 옮기기_C
                if ((Tb_Test03.Text.Length >= MAX) && (!(m_bTb03)) && (Tb_Test03.SelectionStart != Tb_Test03.Text.Length))
                {
                    iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);
                    int index3 = Tb_Test03.CaretIndex;

                    Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);

                    Tb_Test03.SelectionStart = index3;

                    if(Tb_Test04.Text.Length >= MAX)
                    {
                        m_bMAX04 = true;
                        iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);
                        Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);

                        if (Tb_Test04.Text.Length < MAX)
                        {
                            Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                            m_bMAX04 = true;
                        }
                    }

                    m_bTb03 = false;
                }
            }

            if (tb == Tb_Test04)
            {
                //커서 옮기기_C
                if ((Tb_Test04.Text.Length >= MAX) && (!(m_bTb04)) && (Tb_Test04.SelectionStart != Tb_Test04.Text.Length))
                {
                    iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);
                    int index4 = Tb_Test04.CaretIndex;

                    Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);

                    Tb_Test04.SelectionStart = index4;
                }
            }
        }

    }
}
