/*
 * Makes four single-line TextBoxes, Tb_Test01 to Tb_Test04, act like one four-line editor whose
 * lines hold MAX characters. Typing inside a full line pushes its last character down into the
 * next box, and a line that fills while typing at its end hands focus to the next box. Each key
 * press goes through PreviewKeyDown first, which clears all per-box flags and then handles Enter
 * (split a line or insert a blank one, shifting lower lines down), Backspace at a line start (pull
 * the next line up) and arrow moves between boxes. KeyDown then sees the text before a typed
 * character is inserted and trims full lines. TextChanged completes the carry, moves the caret or
 * focus, enables the main window's Apply button and mirrors boxes 1 and 2 into its text blocks.
 * The handlers communicate only through the shared m_bTb, m_bBack and m_bMAX flags and the
 * iCaret_after strings.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LiveDash_UI
{
    public partial class TextBox_Limit2 : UserControl
    {
        /// <summary>
        /// Static handle to the most recently constructed instance; each constructor call
        /// overwrites it.
        /// </summary>
        public static TextBox_Limit2 uc_TextBox_Limit;

        /// <summary>
        /// Per-box flags marking a change that is not plain typing. PreviewKeyDown sets one for
        /// Back, Left, Right and the Up/Down keys a box handles (never for box 4), and a mouse
        /// click sets it for any box. All four are cleared at the start of every PreviewKeyDown.
        /// While a flag is set, TextChanged and KeyDown skip their wrap and carry logic for that
        /// box.
        /// </summary>
        bool m_bTb01 = false;
        bool m_bTb02 = false;
        bool m_bTb03 = false;
        bool m_bTb04 = false;

        /// <summary>
        /// Length at which a line counts as full: typing on a full line carries text onward, and
        /// backspace merges fill the line above up to this many characters plus a trailing space.
        /// </summary>
        public const int MAX = 11;

        /// <summary>
        /// Set when a carried character has already been placed at the front of box 2, 3 or 4, so
        /// TextChanged for the box above does not prepend it again. Each is cleared at the end of
        /// its own box's TextChanged branch, so code that edits that box has to set the flag again
        /// after the edit.
        /// </summary>
        bool m_bMAX02 = false;
        bool m_bMAX03 = false;
        bool m_bMAX04 = false;

        /// <summary>
        /// Last character cut from a full line in KeyDown; the next box receives it as its first
        /// character, either directly in KeyDown or later in TextChanged.
        /// </summary>
        string iCaret_after_01 = "";
        string iCaret_after_02 = "";
        string iCaret_after_03 = "";
        string iCaret_after_04 = "";


        /// <summary>
        /// The second to fourth flags are set when Backspace at the start of that box pulled text
        /// up into the box above. TextChanged for the upper box reads them to keep the caret on
        /// that line, and within the same keystroke they stop the general merge from running a
        /// second time.
        /// </summary>
        bool m_bBack01 = false;
        bool m_bBack02 = false;
        bool m_bBack03 = false;
        bool m_bBack04 = false;

        public TextBox_Limit2()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so the boxes already exist when the instance is
            // reached through the static field.
            uc_TextBox_Limit = this;

        }

        /// <summary>
        /// Runs before the TextBox's own key handling and never sets e.Handled, so the key still
        /// goes on to the TextBox after these edits.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {


          
            // Clearing every flag here means a click or arrow key counts only until the next key
            // press; a typed character leaves the flags false, so the overflow logic applies to
            // it.
            m_bTb01 = false;
            m_bTb02 = false;
            m_bTb03 = false;
            m_bTb04 = false;

            if (sender == Tb_Test01)
            {

               
                // These keys move or delete without adding text, so marking the box keeps
                // TextChanged from treating the resulting change as typing past the limit.
                if (e.Key == Key.Back || e.Key == Key.Right || e.Key == Key.Left)
                {
                  

                    m_bTb01 = true;
                }

                if (e.Key == Key.Right && Tb_Test01.SelectionStart == Tb_Test01.Text.Length)
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = 0;
                }

                if (e.Key == Key.Enter && Tb_Test01.SelectionStart == Tb_Test01.Text.Length)
                {
                    Tb_Test02.Focus();

                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = "";

                }

                if (e.Key == Key.Enter && Tb_Test01.SelectionStart != Tb_Test01.Text.Length)
                {
                    int caretIndex = Tb_Test01.CaretIndex;

                    string after_remove = Tb_Test01.Text.Substring(caretIndex);
                    Tb_Test01.Text = Tb_Test01.Text.Remove(caretIndex);
                    Tb_Test02.Focus();

                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = after_remove;
                }

                // Down keeps the column by copying the caret index into box 2.
                if (e.Key == Key.Down)
                {
                    int caretIndex = Tb_Test01.CaretIndex;

                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = caretIndex;

                    m_bTb01 = true;

                }



            }

            // Backspace at the start of box 2 tries three merges in order; the third is skipped
            // once either of the first two has rearranged the boxes.
            if (sender == Tb_Test02)
            {
                 m_bBack02 = false;

                if (e.Key == Key.Back && Tb_Test01.Text.Length < MAX && Tb_Test02.Text == "" && Tb_Test02.SelectionStart == 0)
                {
                  


                    Tb_Test01.Text = Tb_Test01.Text + " ";


                    Tb_Test02.Text = Tb_Test03.Text;

                    Tb_Test03.Text = Tb_Test04.Text;

                    Tb_Test04.Text = "";
                    Tb_Test01.Focus();
                    m_bBack02 = true;



                }

                if (e.Key == Key.Back && Tb_Test01.Text == "" && Tb_Test02.Text != "" && Tb_Test02.SelectionStart == 0)
                {
                   
                    Tb_Test01.Text = Tb_Test02.Text;

                    Tb_Test02.Text = Tb_Test03.Text;


                    Tb_Test03.Text = Tb_Test04.Text;

                    Tb_Test04.Text = "";
                    Tb_Test01.Focus();
                    m_bBack02 = true;
                }

                // Both lines hold text; the m_bBack02 test keeps this from running after one of
                // the branches above has already handled this keystroke.
                if (e.Key == Key.Back && Tb_Test01.Text != "" && Tb_Test02.Text != "" && Tb_Test02.SelectionStart == 0 && m_bBack02 == false)
                {
                    string Temp02_before;
                    string Temp02_rear;
                   
                    

                    int AddToTb02 = MAX - Tb_Test01.Text.Length;

                    int iLen = Tb_Test02.Text.Length;

                    

                    if (Tb_Test02.Text.Length > AddToTb02 && Tb_Test01.Text.Length < MAX)
                    {

                      
                        Temp02_before = Tb_Test02.Text.Substring(0, AddToTb02);


                        Temp02_rear = Tb_Test02.Text.Substring(AddToTb02);

                        Tb_Test01.Text = Tb_Test01.Text + Temp02_before + " ";
                        Tb_Test02.Text = Temp02_rear;



                    }


                    if(iLen <=AddToTb02&&Tb_Test01.Text.Length != MAX)
                    {
                        Tb_Test01.Text = Tb_Test01.Text + Tb_Test02.Text + " ";


                    


                        Tb_Test02.Text = Tb_Test03.Text;
                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";


                        Tb_Test01.SelectionStart = 0;


                    }

                  





                    if(AddToTb02 == 0 &&Tb_Test01.Text.Length >= MAX && Tb_Test02.Text.Length != 0)  
                    {
                        string Temp02_first;

                        Temp02_first = Tb_Test02.Text.Substring(0, 1);
                        Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);
                        Tb_Test01.Text = Tb_Test01.Text + Temp02_first + " ";

                        Tb_Test02.Text = Tb_Test02.Text.Substring(1, Tb_Test02.Text.Length - 1);
                        m_bBack02 = true;

                    }
                    

                    



                }


                if (e.Key == Key.Back || e.Key == Key.Right || e.Key == Key.Left)
                {
                 

                    m_bTb02 = true;
                }




                if (e.Key == Key.Left && Tb_Test02.SelectionStart == 0)
                {

                 

                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;


                }

                if (e.Key == Key.Right && Tb_Test02.SelectionStart == Tb_Test02.Text.Length)
                {
                 

                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = 0;

                }

                if (e.Key == Key.Back && Tb_Test02.SelectionStart == 0)
                {
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                }

                if (e.Key == Key.Enter && Tb_Test02.SelectionStart == Tb_Test02.Text.Length)
                {
                    Tb_Test03.Focus();

                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = "";

                }

                if (e.Key == Key.Enter && Tb_Test02.SelectionStart != Tb_Test02.Text.Length)
                {
                    int caretIndex = Tb_Test02.CaretIndex;
               
                    string after_remove = Tb_Test02.Text.Substring(caretIndex);
                    Tb_Test02.Text = Tb_Test02.Text.Remove(caretIndex);
                    Tb_Test03.Focus();

                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = after_remove;
                }


                // Up and Down keep the column by copying the caret index into the neighbouring
                // box.
                if (e.Key == Key.Up)
                {

                    int caretIndex = Tb_Test02.CaretIndex;


                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = caretIndex;

                    m_bTb02 = true;

                }

                if (e.Key == Key.Down)
                {


                    int caretIndex = Tb_Test02.CaretIndex;


                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = caretIndex;

                    m_bTb02 = true;

                }



            }

            // Box 3 repeats box 2's handling one line lower, merging into box 2 and shifting box 4
            // up.
            if (sender == Tb_Test03)
            {

               

                m_bBack03 = false;


                if (e.Key == Key.Back && Tb_Test02.Text.Length < MAX && Tb_Test03.Text == "" &&  Tb_Test03.SelectionStart == 0)
                {


                    Tb_Test02.Text = Tb_Test02.Text + " ";

                  

                    Tb_Test03.Text = Tb_Test04.Text;

                    Tb_Test04.Text = "";
                    Tb_Test02.Focus();
                    m_bBack03 = true;



                }

                if (e.Key == Key.Back && Tb_Test02.Text == "" && Tb_Test03.Text != "" && Tb_Test03.SelectionStart == 0)
                {

                    Tb_Test02.Text = Tb_Test03.Text;



                    Tb_Test03.Text = Tb_Test04.Text;

                    Tb_Test04.Text = "";
                    Tb_Test02.Focus();
                    m_bBack03 = true;
                }

                if (e.Key == Key.Back && Tb_Test02.Text != "" && Tb_Test03.Text != "" && Tb_Test03.SelectionStart == 0 && m_bBack03 == false)
                {
                    string Temp03_before;
                    string Temp03_rear;

                    int AddTo03 = MAX - Tb_Test02.Text.Length;

                    int iLen = Tb_Test03.Text.Length;

                    if (Tb_Test03.Text.Length > AddTo03 && Tb_Test02.Text.Length < MAX)
                    {
                        Temp03_before = Tb_Test03.Text.Substring(0, AddTo03);



                        Temp03_rear = Tb_Test03.Text.Substring(AddTo03);
                        Tb_Test02.Text = Tb_Test02.Text + Temp03_before + " ";
                        Tb_Test03.Text = Temp03_rear;

                    }


                    if(iLen <= AddTo03 && Tb_Test02.Text.Length != MAX)
                    {
                        
                      
                        Tb_Test02.Text = Tb_Test02.Text + Tb_Test03.Text+" ";

                        Tb_Test02.SelectionStart = 0;


                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";
                    }




                    // The m_bMAX flags are set before the edits so the TextChanged events those
                    // edits raise skip the carry prepend. The box 3 edit raises its TextChanged,
                    // which clears m_bMAX03, so both flags are set again afterwards.
                    if (AddTo03 == 0 && Tb_Test02.Text.Length >= MAX && Tb_Test03.Text.Length != 0)
                    {
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string Temp03_first;

                        Temp03_first = Tb_Test03.Text.Substring(0, 1);
                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);
                        Tb_Test02.Text = Tb_Test02.Text + Temp03_first+ " ";


                        
                     
                        Tb_Test03.Text = Tb_Test03.Text.Substring(1, Tb_Test03.Text.Length - 1);
                        m_bBack03 = true;
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                    }






                }


                if (e.Key == Key.Back || e.Key == Key.Right || e.Key == Key.Left)
                {
                

                    m_bTb03 = true;
                }


                if (e.Key == Key.Back && Tb_Test03.SelectionStart == 0)
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length;
                }



                if (e.Key == Key.Left && Tb_Test03.SelectionStart == 0)
                {


                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length;


                }


                if (e.Key == Key.Right && Tb_Test03.SelectionStart == Tb_Test03.Text.Length)
                {
                 
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = 0;

                }

                if (e.Key == Key.Enter && Tb_Test03.SelectionStart == Tb_Test03.Text.Length)
                {
                    Tb_Test04.Focus();


                    Tb_Test04.Text = "";

                }

                if (e.Key == Key.Enter && Tb_Test03.SelectionStart != Tb_Test03.Text.Length)
                {
                    int caretIndex = Tb_Test03.CaretIndex;


                    string after_remove = Tb_Test03.Text.Substring(caretIndex);
                    Tb_Test03.Text = Tb_Test03.Text.Remove(caretIndex);
                    Tb_Test04.Focus();

                    Tb_Test04.Text = after_remove;
                
                }


                if (e.Key == Key.Up)
                {

                    int caretIndex = Tb_Test03.CaretIndex;


                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = caretIndex;

                    m_bTb03 = true;

                }

                if (e.Key == Key.Down)
                {


                    int caretIndex = Tb_Test03.CaretIndex;


                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = caretIndex;

                    m_bTb03 = true;

                }



            }

            // Box 4 has no box below it, so its merges only pull text up into box 3, and nothing
            // shifts in from below.
            if (sender == Tb_Test04)
            {
                
                   

                m_bBack04 = false;
                
                if (e.Key == Key.Back && Tb_Test03.Text == "" && Tb_Test04.Text != "" && Tb_Test04.SelectionStart == 0)
                {

                    Tb_Test03.Text = Tb_Test04.Text + " ";

                    

                    Tb_Test04.Text = "";
                    Tb_Test03.Focus();
                    m_bBack04 = true;
                }


                // The three-way merge as above, except that when everything fits, box 4 is simply
                // cleared.
                if (e.Key == Key.Back && Tb_Test03.Text != "" && Tb_Test04.Text != "" && Tb_Test04.SelectionStart == 0 && m_bBack04 == false)
                {
                    string Temp04_before;
                    string Temp04_rear;

                    int AddTo04 = MAX - Tb_Test03.Text.Length;

                    int iLen = Tb_Test04.Text.Length;

                    if (Tb_Test04.Text.Length > AddTo04 && Tb_Test03.Text.Length < MAX)
                    {
                        Temp04_before = Tb_Test04.Text.Substring(0, AddTo04);

                        Temp04_rear = Tb_Test04.Text.Substring(AddTo04);
                        Tb_Test03.Text = Tb_Test03.Text + Temp04_before + " ";
                        Tb_Test04.Text = Temp04_rear;

                    }


                    if(iLen <= AddTo04 && Tb_Test03.Text.Length != MAX)
                    {
                        Tb_Test03.Text = Tb_Test03.Text + Tb_Test04.Text + " ";




                        Tb_Test03.SelectionStart = 0;
                        Tb_Test04.Text = "";
                    }




                    // The flags are set before and after the edits. The box 3 and box 4 edits
                    // raise TextChanged events that clear m_bMAX03 and m_bMAX04, and the flags
                    // must still be set afterwards.
                    if (AddTo04 == 0             &&   Tb_Test03.Text.Length >= MAX &&     Tb_Test04.Text.Length != 0)
                    {
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string Temp04_first;

                        Temp04_first = Tb_Test04.Text.Substring(0, 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text + Temp04_first+ " ";



                        Tb_Test04.Text = Tb_Test04.Text.Substring(1);

                        m_bBack04 = true;
                        m_bMAX03 = true;
                        m_bMAX04 = true;
                    }







                }



                if (e.Key == Key.Back  && Tb_Test04.SelectionStart == 0)
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }

                if ( e.Key == Key.Left  && Tb_Test04.SelectionStart == 0)
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }


          

                // Enter inside the last line has no line to send the tail to, so the text after
                // the caret is removed and the caret goes to the new end. Enter at the end of box
                // 4 has no branch.
                if (e.Key == Key.Enter && Tb_Test04.SelectionStart != Tb_Test04.Text.Length)
                {
                    int caretIndex = Tb_Test04.CaretIndex;
                    Tb_Test04.Text = Tb_Test04.Text.Remove(caretIndex);
                    Tb_Test04.SelectionStart = Tb_Test04.Text.Length;
                }




                if (e.Key == Key.Up)
                {

                    int caretIndex = Tb_Test04.CaretIndex;


                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = caretIndex;

                    
                   



                }







            }





        }



        /// <summary>
        /// A click marks the box, so wrap and carry logic stays off for it until the next key press
        /// clears the flag.
        /// </summary>
        private void TextBox_MouseDown(object sender, MouseButtonEventArgs e)
        {


            if (sender == Tb_Test01)
            {




                m_bTb01 = true;

            }

            if (sender == Tb_Test02)
            {




                m_bTb02 = true;

            }

            if (sender == Tb_Test03)
            {




                m_bTb03 = true;

            }

            if (sender == Tb_Test04)
            {




                m_bTb04 = true;

            }

        }





        /// <summary>
        /// Runs at once on every text change, including assignments made by the other handlers, so
        /// flags set just before an assignment are seen here.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
          

            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;

            if (sender == Tb_Test01)
            {
                MainWindow.CurrentMain.TextBlock_text1.Text = Tb_Test01.Text;


                if (Tb_Test01.Text.Length >= MAX && m_bTb01 == false && Tb_Test01.Text.Length != MAX)
                {
              
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;

                    m_bTb01 = false;
                }





              

                if (Tb_Test01.Text.Length >= MAX && m_bTb01 == false && Tb_Test01.SelectionStart == Tb_Test01.Text.Length && m_bBack02 == false)
                {
               




                    Tb_Test02.SelectionStart = 0;

                    Tb_Test02.Focus();

                    m_bTb01 = false;
                }
                if (Tb_Test01.Text.Length >= MAX && m_bTb01 == false && Tb_Test01.SelectionStart == Tb_Test01.Text.Length && m_bBack02 == true)
                {
                

                    m_bBack02 = false;
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length - 1;

                    m_bTb01 = false;
                }





                if (Tb_Test01.Text.Length >= MAX && m_bTb01 == false && Tb_Test01.SelectionStart != Tb_Test01.Text.Length)
                {
                    int caretIndex = Tb_Test01.CaretIndex;



                    if (m_bMAX02 == false)
                    {
                        Tb_Test02.Text = iCaret_after_01 + Tb_Test02.Text;
                    }

                    Tb_Test01.SelectionStart = caretIndex;


                    m_bTb01 = false;
                }








            }

            if (sender == Tb_Test02)
            {
                MainWindow.CurrentMain.TextBlock_text2.Text = Tb_Test02.Text;

                if (Tb_Test02.Text.Length >= MAX && m_bTb02 == false && Tb_Test02.Text.Length != MAX)
                {






                    m_bTb02 = false;
                }

                if (Tb_Test02.Text.Length >= MAX && m_bTb02 == false && Tb_Test02.SelectionStart == Tb_Test02.Text.Length && m_bBack03 == false)
                {
             

                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = 0;

                    m_bTb02 = false;
                }
                if (Tb_Test02.Text.Length >= MAX && m_bTb02 == false && Tb_Test02.SelectionStart == Tb_Test02.Text.Length && m_bBack03 == true)
                {


                    m_bBack03 = false;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length - 1;

                    m_bTb02 = false;
                }



                if (Tb_Test02.Text.Length >= MAX && m_bTb02 == false && Tb_Test02.SelectionStart != Tb_Test02.Text.Length && m_bMAX02 == false)
                {
                    int caretIndex = Tb_Test02.CaretIndex;
              
                    Tb_Test02.SelectionStart = caretIndex;

                    if (m_bMAX03 == false)
                    {
                        Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                    }
                    m_bTb02 = false;
                }


                // Cleared on every box 2 change, so the flag lasts only until box 2's next text
                // change.
                m_bMAX02 = false;

            }

            if (sender == Tb_Test03)
            {
                if (Tb_Test03.Text.Length >= MAX && m_bTb03 == false && Tb_Test03.Text.Length != MAX)
                {
                    m_bTb03 = false;
                }

                if (Tb_Test03.Text.Length >= MAX && m_bTb03 == false && Tb_Test03.SelectionStart == Tb_Test03.Text.Length && m_bBack04 == false)
                {
             

                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = 0;

                    m_bTb03 = false;
                }
                if (Tb_Test03.Text.Length >= MAX && m_bTb03 == false && Tb_Test03.SelectionStart == Tb_Test03.Text.Length && m_bBack04 == true)
                {

    
                    m_bBack04 = false;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length - 1;

                    m_bTb03 = false;
                }


                if (Tb_Test03.Text.Length >= MAX && m_bTb03 == false && Tb_Test03.SelectionStart != Tb_Test03.Text.Length && m_bMAX03 == false)
                {
                    int caretIndex = Tb_Test03.CaretIndex;

                 

                    Tb_Test03.SelectionStart = caretIndex;

                    if (m_bMAX04 == false)
                    {
                        Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                    }

                    m_bTb03 = false;
                }

                m_bMAX03 = false;

            }

            // Box 4 has no line below, so it only restores the caret.
            if (sender == Tb_Test04)
            {
                if (Tb_Test04.Text.Length >= MAX && m_bTb04 == false && Tb_Test04.SelectionStart != Tb_Test04.Text.Length && m_bMAX04 == false)
                {
                    int caretIndex = Tb_Test04.CaretIndex;



                    Tb_Test04.SelectionStart = caretIndex;

                  
                }




                m_bMAX04 = false;
            }


        }



        /// <summary>
        /// For character keys this runs before the character is inserted. A full line is therefore
        /// trimmed by one here to leave room, and TextChanged then runs for the inserted character.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {



            if (sender == Tb_Test01)
            {
                if (Tb_Test01.Text.Length == MAX && m_bTb01 == false && Tb_Test01.SelectionStart == Tb_Test01.Text.Length) // 붙여 넣기후에 추가로 겹칠경우 잇엄
                {

                    Tb_Test02.SelectionStart = 0;

                    Tb_Test02.Focus();

                    m_bTb01 = false;
                }

                if (Tb_Test01.Text.Length >= MAX && m_bTb01 == false && Tb_Test01.SelectionStart != Tb_Test01.Text.Length) // 붙여 넣기후에 추가로 겹칠경우 잇엄
                {
                    int caretIndex = Tb_Test01.CaretIndex;
                  
                    iCaret_after_01 = Tb_Test01.Text.Substring(Tb_Test01.Text.Length - 1);
                    // the last character moves on only through full lines: stop where a line can take it
                    bool bCarry03 = Tb_Test02.Text.Length >= MAX && Tb_Test03.Text.Length >= MAX;
                    // Both carry tests are taken before any box is edited, because the edits below
                    // and the TextChanged events they raise change the lengths being tested.
                    bool bCarry04 = bCarry03 && Tb_Test04.Text.Length >= MAX;

                    // If the line held exactly MAX, it is now below MAX, so the TextChanged raised
                    // here runs none of box 1's overflow branches.
                    Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);




                 

                    // Puts the caret back at the index it had before the text was replaced.
                    Tb_Test01.SelectionStart = caretIndex;

                    if (Tb_Test02.Text.Length >= MAX)
                    {
                        m_bMAX02 = true;

                        iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);

                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);





                        if (Tb_Test02.Text.Length < MAX)
                        {
                            
                         
                            Tb_Test02.Text = iCaret_after_01 + Tb_Test02.Text;
                           


                            // Set again because each box 2 assignment raised its TextChanged,
                            // which clears m_bMAX02. The flag must last until box 1's TextChanged
                            // for the inserted character, so that iCaret_after_01 is not prepended
                            // twice.
                            m_bMAX02 = true;
                        }
                    }


                 


                    if (bCarry03)
                    {
                        m_bMAX03 = true;

                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);

                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);

                        if (Tb_Test03.Text.Length < MAX)
                        {
                            
                               
                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                       


                            // Set again because the box 3 assignments cleared m_bMAX03 through box
                            // 3's TextChanged.
                            m_bMAX03 = true;
                        }
                    }

                    if (bCarry04)
                    {
                        m_bMAX04 = true;

                        iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);

                        Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);

                        if (Tb_Test04.Text.Length < MAX)
                        {

                     
                            Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                           


                            // Set again because the box 4 assignments cleared m_bMAX04.
                            m_bMAX04 = true;
                        }
                    }
                }





            }



            if (sender == Tb_Test02)
            {
          




                if (Tb_Test02.Text.Length == MAX && m_bTb02 == false && Tb_Test02.SelectionStart == Tb_Test02.Text.Length)
                { // 붙여 넣기후에 추가로 겹칠경우 잇엄

    

                    Tb_Test03.SelectionStart = 0;

                    Tb_Test03.Focus();

                    m_bTb02 = false;
                }

                if (Tb_Test02.Text.Length >= MAX && m_bTb02 == false && Tb_Test02.SelectionStart != Tb_Test02.Text.Length) // 붙여 넣기후에 추가로 겹칠경우 잇
                {

                    iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);
                    bool bCarry04 = Tb_Test03.Text.Length >= MAX && Tb_Test04.Text.Length >= MAX;

                    int caretIndex = Tb_Test02.CaretIndex;

                    Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);

                    

                    Tb_Test02.SelectionStart = caretIndex;




                    if (Tb_Test03.Text.Length >= MAX)
                    {
                        m_bMAX03 = true;

                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);

                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);

                        if (Tb_Test03.Text.Length < MAX)
                        {
                        
                          

                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;


                            // Set again after box 3's TextChanged cleared it, so box 2's
                            // TextChanged skips a second prepend.
                            m_bMAX03 = true;
                        }
                    }

                    if (bCarry04)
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

            if (sender == Tb_Test03)
            {
                if (Tb_Test03.Text.Length == MAX && m_bTb03 == false && Tb_Test03.SelectionStart == Tb_Test03.Text.Length)
                { // 붙여 넣기후에 추가로 겹칠경우 잇엄




                    Tb_Test04.SelectionStart = 0;

                    Tb_Test04.Focus();

                    m_bTb03 = false;
                }

                if (Tb_Test03.Text.Length >= MAX && m_bTb03 == false && Tb_Test03.SelectionStart != Tb_Test03.Text.Length) // 붙여 넣기후에 추가로 겹칠경우 잇
                {

                    iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);

                    int caretIndex = Tb_Test03.CaretIndex;

                    Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);



                    Tb_Test03.SelectionStart = caretIndex;





                    if (Tb_Test04.Text.Length >= MAX)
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
            if (sender == Tb_Test04)
            {
                if (Tb_Test04.Text.Length >= MAX && m_bTb04 == false && Tb_Test04.SelectionStart != Tb_Test04.Text.Length) // 붙여 넣기후에 추가로 겹칠경우 잇
                {

                    iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);

                    int caretIndex = Tb_Test04.CaretIndex;

                    Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);



                    Tb_Test04.SelectionStart = caretIndex;




                 



                }
            }



            

            }



        }
    }
