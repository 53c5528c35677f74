/*
 * Makes four WPF text boxes, Tb_Test01 to Tb_Test04, act as one four-line editor of MAX characters
 * per line, and copies each box into the matching AIO_TextBlock_text on MainWindow.CurrentMain.
 * PreviewKeyDown handles the editing keys: arrows and Backspace cross between boxes, Return splits
 * the line or shifts lines down, and Backspace at the start of a box pulls its text up into the
 * box before it. When a character is typed inside a full box, KeyDown first drops that box's last
 * character so it can be carried into the next box. TextChanged then moves focus forward when a
 * box fills and places the carried character. The handlers pass state through per-box flags (m_bTb
 * for navigation keys or clicks, m_bBack for a Backspace merge, m_bMAX for a carry already done)
 * and through the iCaret_after strings that hold carried characters.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Ink;

namespace LiveDash_UI
{
    /// <summary>
    /// Lấy giá trị từ user control Text in Aio Picture (Text + Image)
    /// </summary>
    public partial class TextBox_Limit : UserControl
    {
        /// <summary>
        /// Set in the constructor to the instance just created, so it points to the most recently
        /// constructed TextBox_Limit and lets other code reach the control without holding a
        /// reference.
        /// </summary>
        public static TextBox_Limit uc_TextBox_Limit;


        public TextBox_Limit()
        {
            InitializeComponent();
            uc_TextBox_Limit = this;
        }

        /// <summary>
        /// Nếu ký tự trong Text box > 20 ký tự trong Text box đó
        /// Ký tự thứ 21 tự động chuyển sang Text box tiếp theo
        /// </summary>
        bool m_bTb01, m_bTb02, m_bTb03, m_bTb04;
        /// <summary>
        /// Character limit of one box; every spill, carry and merge below is measured against it,
        /// and it is public so other code can read the same limit.
        /// </summary>
        public const int MAX = 20;
        /// <summary>
        /// Set by KeyDown once it has itself put a carried character at the front of box 2, 3 or 4;
        /// TextChanged for the box before reads it to avoid adding the same character again, and
        /// TextChanged for the box itself clears it.
        /// </summary>
        bool m_bMAX02, m_bMAX03, m_bMAX04;
        /// <summary>
        /// Each holds the one-character string that KeyDown last cut from the end of the matching
        /// box, waiting to be placed at the front of the next box.
        /// </summary>
        string iCaret_after_01, iCaret_after_02, iCaret_after_03, iCaret_after_04;

        /// <summary>
        /// Set when a Backspace at the start of a box has already merged text into the box before
        /// it, so later merge branches in the same keystroke are skipped and TextChanged keeps the
        /// caret in the earlier box instead of moving forward.
        /// </summary>
        bool m_bBack01, m_bBack02, m_bBack03, m_bBack04;

        /// <summary>
        /// Runs before the text box handles the key, so focus and the neighbouring boxes can be
        /// changed first; each region acts only when sender is its own box.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Every key clears all m_bTb flags, so a flag set by a navigation key or a mouse click
            // lasts only until the next key; while a flag is set, TextChanged and KeyDown skip
            // their move-forward and carry logic for that box.
            m_bTb01 = false;
            m_bTb02 = false;
            m_bTb03 = false;
            m_bTb04 = false;
            #region TB_01
            if (sender == Tb_Test01)
            {
                // Marking these keys as navigation keeps the text change they cause from being
                // treated as typing into a full box.
                if (e.Key == Key.Back || e.Key == Key.Right || e.Key == Key.Left)
                {
                    m_bTb01 = true;
                }
                // Right at the end of Tb_Test01 continues at the start of Tb_Test02, as in one
                // continuous text.
                if (e.Key == Key.Right && Tb_Test01.SelectionStart == Tb_Test01.Text.Length)
                {
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = 0;
                }
                // Return at the end opens an empty Tb_Test02 by shifting Tb_Test02 and Tb_Test03
                // down one box; the earlier text of Tb_Test04 is overwritten.
                if (e.Key == Key.Return && Tb_Test01.SelectionStart == Tb_Test01.Text.Length)
                {
                    Tb_Test02.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = "";
                }
                // Return inside the text splits it: from the caret on, the text is cut from
                // Tb_Test01 and becomes the new Tb_Test02 after the same downward shift. With
                // "hello world" and caret 5, Tb_Test01 keeps "hello" and Tb_Test02 gets " world".
                if (e.Key == Key.Return && Tb_Test01.SelectionStart != Tb_Test01.Text.Length)
                {
                    int iCaret = Tb_Test01.CaretIndex;
                    string sCaret_After = Tb_Test01.Text.Substring(iCaret);

                    Tb_Test01.Text = Tb_Test01.Text.Remove(iCaret);
                    Tb_Test02.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test02.Text;
                    Tb_Test02.Text = sCaret_After;
                }
                // Down keeps the caret column: caret 7 in Tb_Test01 gives SelectionStart 7 in
                // Tb_Test02.
                if (e.Key == Key.Down)
                {
                    int iCaret = Tb_Test01.CaretIndex;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = iCaret;
                    m_bTb01 = true;
                }
            }
            #endregion
            #region TB_02
            if (sender == Tb_Test02)
            {
                // Cleared on every key in this box, so it reports only a merge done by the current
                // keystroke.
                m_bBack02 = false;
                // Backspace in an empty Tb_Test02 while Tb_Test01 has room removes the empty line:
                // Tb_Test03 and Tb_Test04 shift up and Tb_Test01 gets a trailing space.
                if (e.Key == Key.Back && Tb_Test01.Text.Length < MAX && Tb_Test02.Text == "" && Tb_Test02.SelectionStart == 0)
                {
                    Tb_Test01.Text = Tb_Test01.Text + " ";
                    Tb_Test02.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";
                    Tb_Test01.Focus();
                    m_bBack02 = true;
                }
                // Tb_Test01 empty: all of Tb_Test02 moves up and the boxes below shift up with it.
                if (e.Key == Key.Back && Tb_Test01.Text == "" && Tb_Test02.Text != "" && Tb_Test02.SelectionStart == 0)
                {
                    Tb_Test01.Text = Tb_Test02.Text;
                    Tb_Test02.Text = Tb_Test03.Text;
                    Tb_Test03.Text = Tb_Test04.Text;
                    Tb_Test04.Text = "";
                    Tb_Test01.Focus();
                    m_bBack02 = true;
                }
                // Both boxes hold text and no merge ran yet: as much of Tb_Test02 as fits is
                // pulled into Tb_Test01. minus is the free room in Tb_Test01 and iLen the length
                // of Tb_Test02, both taken before any change.
                if (e.Key == Key.Back && Tb_Test01.Text != "" && Tb_Test02.Text != "" && Tb_Test02.SelectionStart == 0 && !m_bBack02)
                {
                    int minus = MAX - Tb_Test01.Text.Length; // biến test // biến check xem có cần phải move nội dung không
                    int iLen = Tb_Test02.Text.Length; // chiều dài của text box trước

                    // Tb_Test02 is longer than the room, so only its first minus characters move.
                    // With 15 and 8 characters, minus is 5: Tb_Test01 gets 5 more plus a space (21
                    // characters) and Tb_Test02 keeps its last 3.
                    if (Tb_Test02.Text.Length > minus && Tb_Test01.Text.Length < MAX)
                    {
                        string sMove = Tb_Test02.Text.Substring(0, minus); // phần text cần move đi
                        string Move_after = Tb_Test02.Text.Substring(minus); // phần text giữ nguyên
                        Tb_Test01.Text = Tb_Test01.Text + sMove + " ";
                        Tb_Test02.Text = Move_after;
                    }
                    // Tb_Test02 fits in the room, so it joins Tb_Test01 whole, the lower boxes
                    // shift up and Tb_Test04 empties; 10 and 4 characters give 15. Because iLen is
                    // the length before the branch above, at most one of these two branches runs.
                    if (iLen <= minus && Tb_Test01.Text.Length != MAX)
                    {
                        Tb_Test01.Text = Tb_Test01.Text + Tb_Test02.Text + " ";
                        Tb_Test02.Text = Tb_Test03.Text;
                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";
                        Tb_Test01.SelectionStart = 0;
                    }
                    // Tb_Test01 was exactly full (minus is 0): its last character is swapped for
                    // the first character of Tb_Test02 and a space is added. A full box ending in
                    // "x" with Tb_Test02 "abc" gives 19 characters plus "a " and leaves "bc".
                    if (minus == 0 && Tb_Test01.Text.Length >= MAX && Tb_Test02.Text.Length != 0)
                    {
                        string sMove_1 = Tb_Test02.Text.Substring(0, 1);
                        Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);
                        Tb_Test01.Text = Tb_Test01.Text + sMove_1 + " ";
                        Tb_Test02.Text = Tb_Test02.Text.Substring(1, Tb_Test02.Text.Length - 1);
                        m_bBack02 = true;
                    }
                }

                if (e.Key == Key.Back || e.Key == Key.Right || e.Key == Key.Left)
                {
                    m_bTb02 = true;
                }
                // Left at the start of Tb_Test02 continues at the end of Tb_Test01.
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
                // Runs after the merges above, so the caret lands at the end of Tb_Test01 as it
                // now stands, after any pulled-up text and trailing space.
                if (e.Key == Key.Back && Tb_Test02.SelectionStart == 0)
                {
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                }
                // Return at the end of Tb_Test02 opens an empty Tb_Test03 by moving Tb_Test03 into
                // Tb_Test04; Tb_Test01 is untouched.
                if (e.Key == Key.Return && Tb_Test02.SelectionStart == Tb_Test02.Text.Length)
                {
                    Tb_Test03.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = "";
                }
                // Splits Tb_Test02 at the caret; the tail becomes Tb_Test03 and the old Tb_Test03
                // moves to Tb_Test04.
                if (e.Key == Key.Return && Tb_Test02.SelectionStart != Tb_Test02.Text.Length)
                {
                    int iCaret = Tb_Test02.CaretIndex;
                    string sCaret_After = Tb_Test02.Text.Substring(iCaret);

                    Tb_Test02.Text = Tb_Test02.Text.Remove(iCaret);
                    Tb_Test03.Focus();
                    Tb_Test04.Text = Tb_Test03.Text;
                    Tb_Test03.Text = sCaret_After;
                }
                // Up and Down keep the caret column when changing box.
                if (e.Key == Key.Up)
                {
                    int iCaret = Tb_Test02.CaretIndex;
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = iCaret;
                    m_bTb02 = true;
                }
                if (e.Key == Key.Down)
                {
                    int iCaret = Tb_Test02.CaretIndex;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = iCaret;
                    m_bTb02 = true;
                }
            }
            #endregion
            #region TB_03
            // Tb_Test03
            if (sender == Tb_Test03)
            {
                // Same merge rules as for Tb_Test02, one box lower, with m_bBack03 guarding the
                // later branches.
                m_bBack03 = false;
                // Empty Tb_Test03 while Tb_Test02 has room: Tb_Test04 moves up and Tb_Test02 gets
                // a trailing space.
                if (e.Key == Key.Back && Tb_Test02.Text.Length < MAX && Tb_Test03.Text == "" && Tb_Test03.SelectionStart == 0)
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
                // Pulls as much of Tb_Test03 into Tb_Test02 as fits, with the same minus and iLen
                // arithmetic as the merge into Tb_Test01.
                if (e.Key == Key.Back && Tb_Test02.Text != "" && Tb_Test03.Text != "" && Tb_Test03.SelectionStart == 0 && !m_bBack03)
                {
                    int minus = MAX - Tb_Test02.Text.Length; // biến test // biến check xem có cần phải move nội dung không
                    int iLen = Tb_Test03.Text.Length; // chiều dài của text box trước

                    if (Tb_Test03.Text.Length > minus && Tb_Test02.Text.Length < MAX)
                    {
                        string sMove = Tb_Test03.Text.Substring(0, minus); // phần text cần move đi
                        string Move_after = Tb_Test03.Text.Substring(minus); // phần text giữ nguyên
                        Tb_Test02.Text = Tb_Test02.Text + sMove + " ";
                        Tb_Test03.Text = Move_after;
                    }
                    if (iLen <= minus && Tb_Test02.Text.Length != MAX)
                    {
                        Tb_Test02.Text = Tb_Test02.Text + Tb_Test03.Text + " ";
                        Tb_Test02.SelectionStart = 0;
                        Tb_Test03.Text = Tb_Test04.Text;
                        Tb_Test04.Text = "";
                    }
                    if (minus == 0 && Tb_Test02.Text.Length >= MAX && Tb_Test03.Text.Length != 0)
                    {
                        // The flags are set before the swap so TextChanged for Tb_Test02, run by
                        // the assignments to its Text, does not push a carried character into
                        // Tb_Test03. They are set again after it because assigning Tb_Test03.Text
                        // runs TextChanged for that box, which clears m_bMAX03.
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string sMove_1 = Tb_Test03.Text.Substring(0, 1);
                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);
                        Tb_Test02.Text = Tb_Test02.Text + sMove_1 + " ";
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
                // Backspace or Left at the start of Tb_Test03 continues at the end of Tb_Test02.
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
                // Return at the end of Tb_Test03 empties Tb_Test04 to serve as the new line,
                // overwriting what it held.
                if (e.Key == Key.Return && Tb_Test03.SelectionStart == Tb_Test03.Text.Length)
                {
                    Tb_Test04.Focus();
                    Tb_Test04.Text = "";
                }
                // Splits Tb_Test03 at the caret; the tail replaces the text of Tb_Test04, since no
                // box follows it.
                if (e.Key == Key.Return && Tb_Test03.SelectionStart != Tb_Test03.Text.Length)
                {

                    int iCaret = Tb_Test03.CaretIndex;
                    string sCaret_After = Tb_Test03.Text.Substring(iCaret);

                    Tb_Test03.Text = Tb_Test03.Text.Remove(iCaret);
                    Tb_Test04.Focus();
                    Tb_Test04.Text = sCaret_After;
                }
                if (e.Key == Key.Up)
                {
                    int iCaret = Tb_Test03.CaretIndex;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = iCaret;
                    m_bTb03 = true;
                }
                if (e.Key == Key.Down)
                {
                    int iCaret = Tb_Test03.CaretIndex;
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = iCaret;
                    m_bTb03 = true;
                }
            }
            #endregion
            #region TB_04
            // Tb_Test04
            if (sender == Tb_Test04)
            {
                // Tb_Test04 has no box after it, so its Backspace handling only merges upward into
                // Tb_Test03.
                m_bBack04 = false;
                // Tb_Test03 empty: all of Tb_Test04 moves up with a trailing space and Tb_Test04
                // empties.
                if (e.Key == Key.Back && Tb_Test03.Text == "" && Tb_Test04.Text != "" && Tb_Test04.SelectionStart == 0)
                {
                    Tb_Test03.Text = Tb_Test04.Text + " ";
                    Tb_Test04.Text = "";
                    Tb_Test03.Focus();
                    m_bBack04 = true;
                }
                // Pulls as much of Tb_Test04 into Tb_Test03 as fits, with the same arithmetic as
                // the merges above.
                if (e.Key == Key.Back && Tb_Test03.Text != "" && Tb_Test04.Text != "" && Tb_Test04.SelectionStart == 0 && !m_bBack04)
                {
                    int minus = MAX - Tb_Test03.Text.Length; // biến test // biến check xem có cần phải move nội dung không
                    int iLen = Tb_Test04.Text.Length; // chiều dài của text box trước

                    if (Tb_Test04.Text.Length > minus && Tb_Test03.Text.Length < MAX)
                    {
                        string sMove = Tb_Test04.Text.Substring(0, minus); // phần text cần move đi
                        string Move_after = Tb_Test04.Text.Substring(minus); // phần text giữ nguyên
                        Tb_Test03.Text = Tb_Test03.Text + sMove + " ";
                        Tb_Test04.Text = Move_after;
                    }
                    if (iLen <= minus && Tb_Test03.Text.Length != MAX)
                    {
                        Tb_Test03.Text = Tb_Test03.Text + Tb_Test04.Text + " ";
                        Tb_Test03.SelectionStart = 0;
                        Tb_Test04.Text = "";
                    }
                    // thời điểm cần thiết
                    if (minus == 0 && Tb_Test03.Text.Length >= MAX && Tb_Test04.Text.Length != 0)
                    {
                        // Set before and after the swap for the same reason as in the Tb_Test03
                        // region: assigning Tb_Test03.Text and Tb_Test04.Text runs their
                        // TextChanged handlers, which clear m_bMAX03 and m_bMAX04.
                        m_bMAX03 = true;
                        m_bMAX04 = true;

                        string sMove_1 = Tb_Test04.Text.Substring(0, 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text + sMove_1 + " ";
                        Tb_Test04.Text = Tb_Test04.Text.Substring(1);
                        m_bBack04 = true;

                        m_bMAX03 = true;
                        m_bMAX04 = true;
                    }
                }
                if (e.Key == Key.Back && Tb_Test04.SelectionStart == 0)
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }
                if (e.Key == Key.Left && Tb_Test04.SelectionStart == 0)
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length;
                }
                // Return inside the last box drops the text after the caret, since no box below
                // can take it, and leaves the caret at the new end.
                if (e.Key == Key.Return && Tb_Test04.SelectionStart != Tb_Test04.Text.Length)
                {
                    int iCaret = Tb_Test04.CaretIndex;

                    Tb_Test04.Text = Tb_Test04.Text.Remove(iCaret);
                    Tb_Test04.SelectionStart = Tb_Test04.Text.Length;
                }
                // Up keeps the caret column in Tb_Test03.
                if (e.Key == Key.Up)
                {
                    int iCaret = Tb_Test04.CaretIndex;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = iCaret;
                }
            }
            #endregion
        }

        /// <summary>
        /// A click marks the clicked box as navigated, so TextChanged and KeyDown skip their
        /// move-forward and carry logic until PreviewKeyDown clears the flag at the next key.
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
        /// Kiểm tra xem text box có đủ 20 ký tự hay không, nếu đủ thì chuyển sáng text box kế tiếp
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any change in any of the four boxes enables the Apply button on the main window.
            MainWindow.CurrentMain.Btn_Apply.IsEnabled = true;
            #region TB_01
            if (sender == Tb_Test01)
            {
                // Copies Tb_Test01 to the main window on every change, including changes made by
                // the other handlers.
                MainWindow.CurrentMain.AIO_TextBlock_text1.Text = Tb_Test01.Text;
                // Length >= MAX together with != MAX means over MAX, for example 21 characters
                // after a merge; the caret then goes to the end.
                if (Tb_Test01.Text.Length >= MAX && !m_bTb01 && Tb_Test01.Text.Length != MAX)
                {
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length;
                    m_bTb01 = false;
                }
                // The box reached MAX by typing with the caret at its end, so typing continues at
                // the start of Tb_Test02; skipped when m_bBack02 shows the text came from a
                // Backspace merge.
                if (Tb_Test01.Text.Length >= MAX && !m_bTb01 && Tb_Test01.SelectionStart == Tb_Test01.Text.Length && !m_bBack02)
                {
                    Tb_Test02.SelectionStart = 0;
                    Tb_Test02.Focus();
                    m_bTb01 = false;
                }

                // After a Backspace merge left the box full, the merge flag is used up and the
                // caret stays in Tb_Test01 just before its last character.
                if (Tb_Test01.Text.Length >= MAX && !m_bTb01 && Tb_Test01.SelectionStart == Tb_Test01.Text.Length && m_bBack02)
                {
                    m_bBack02 = false;
                    Tb_Test01.Focus();
                    Tb_Test01.SelectionStart = Tb_Test01.Text.Length - 1;
                    m_bTb01 = false;
                }
                // A caret inside a full box means KeyDown cut the last character before the typed
                // one was inserted. That character goes to the front of Tb_Test02 unless m_bMAX02
                // shows KeyDown already put it there. Typing at caret 5 in a full box: KeyDown
                // cuts "t", the typed character restores the length to 20, and "t" starts
                // Tb_Test02.
                if (Tb_Test01.Text.Length >= MAX && !m_bTb01 && Tb_Test01.SelectionStart != Tb_Test01.Text.Length)
                {
                    int iCaret = Tb_Test01.CaretIndex;

                    if (!m_bMAX02)
                    {
                        Tb_Test02.Text = (iCaret_after_01) + Tb_Test02.Text;
                    }
                    Tb_Test01.SelectionStart = iCaret;
                    m_bTb01 = false;
                }
            }
            #endregion
            #region TB_02
            if (sender == Tb_Test02)
            {
                MainWindow.CurrentMain.AIO_TextBlock_text2.Text = Tb_Test02.Text;
                if (Tb_Test02.Text.Length >= MAX && !m_bTb02 && Tb_Test02.Text.Length != MAX)
                {
                    m_bTb02 = false;
                }
                // Filling Tb_Test02 by typing at its end continues at the start of Tb_Test03.
                if (Tb_Test02.Text.Length >= MAX && !m_bTb02 && Tb_Test02.SelectionStart == Tb_Test02.Text.Length && !m_bBack03)
                {
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = 0;
                    m_bTb02 = false;
                }

                // After a Backspace merge into Tb_Test02 the caret stays there, just before its
                // last character.
                if (Tb_Test02.Text.Length >= MAX && !m_bTb02 && Tb_Test02.SelectionStart == Tb_Test02.Text.Length && m_bBack03)
                {
                    m_bBack03 = false;
                    Tb_Test02.Focus();
                    Tb_Test02.SelectionStart = Tb_Test02.Text.Length - 1;
                    m_bTb02 = false;

                }
                // Carries iCaret_after_02 into Tb_Test03 after typing inside a full Tb_Test02;
                // skipped while KeyDown has m_bMAX02 set, so its own rewrite of this box is not
                // taken for typing.
                if (Tb_Test02.Text.Length >= MAX && !m_bTb02 && Tb_Test02.SelectionStart != Tb_Test02.Text.Length && !m_bMAX02)
                {
                    int iCaret = Tb_Test02.CaretIndex;

                    Tb_Test02.SelectionStart = iCaret;
                    if (!m_bMAX03)
                    {
                        Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                    }
                    m_bTb02 = false;
                }
                // Cleared after every change to this box, so m_bMAX02 only covers the change right
                // after it was set; KeyDown sets it again after assigning Tb_Test02.Text for this
                // reason.
                m_bMAX02 = false;
            }
            #endregion
            #region TB_03
            if (sender == Tb_Test03)
            {
                MainWindow.CurrentMain.AIO_TextBlock_text3.Text = Tb_Test03.Text;
                if (Tb_Test03.Text.Length >= MAX && !m_bTb03 && Tb_Test03.Text.Length != MAX)
                {
                    m_bTb03 = false;
                }
                // Filling Tb_Test03 by typing at its end continues at the start of Tb_Test04.
                if (Tb_Test03.Text.Length >= MAX && !m_bTb03 && Tb_Test03.SelectionStart == Tb_Test03.Text.Length && !m_bBack04)
                {
                    Tb_Test04.Focus();
                    Tb_Test04.SelectionStart = 0;
                    m_bTb03 = false;
                }
                if (Tb_Test03.Text.Length >= MAX && !m_bTb03 && Tb_Test03.SelectionStart == Tb_Test03.Text.Length && m_bBack04)
                {
                    m_bBack04 = false;
                    Tb_Test03.Focus();
                    Tb_Test03.SelectionStart = Tb_Test03.Text.Length - 1;
                    m_bTb03 = false;

                }
                // Carries iCaret_after_03 into Tb_Test04, skipped while m_bMAX03 or m_bMAX04 shows
                // KeyDown has done the carry.
                if (Tb_Test03.Text.Length >= MAX && !m_bTb03 && Tb_Test03.SelectionStart != Tb_Test03.Text.Length && !m_bMAX03)
                {
                    int iCaret = Tb_Test03.CaretIndex;

                    Tb_Test03.SelectionStart = iCaret;
                    if (!m_bMAX04)
                    {
                        Tb_Test04.Text = iCaret_after_03 + Tb_Test04.Text;
                    }
                    m_bTb03 = false;
                }
                m_bMAX03 = false;
            }
            #endregion
            #region TB_04
            // The last box has no box after it, so a full Tb_Test04 only keeps its caret; the
            // character KeyDown cut is not carried on.
            if (sender == Tb_Test04)
            {
                MainWindow.CurrentMain.AIO_TextBlock_text4.Text = Tb_Test04.Text;
                if (Tb_Test04.Text.Length >= MAX && !m_bTb04 && Tb_Test04.SelectionStart != Tb_Test04.Text.Length && !m_bMAX04)
                {
                    int iCaret = Tb_Test04.CaretIndex;
                    Tb_Test04.SelectionStart = iCaret;
                }
                m_bMAX04 = false;
            }
            #endregion
        }

        /// <summary>
        /// For a character key this runs before the character is inserted, so a full box can be cut
        /// by one to make room.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            #region TB_01
            if (sender == Tb_Test01)
            {
                // Box exactly full with the caret at its end: focus moves to Tb_Test02 before
                // insertion, so the typed character starts Tb_Test02.
                if (Tb_Test01.Text.Length == MAX && !m_bTb01 && Tb_Test01.SelectionStart == Tb_Test01.Text.Length)
                {
                    Tb_Test02.SelectionStart = 0;
                    Tb_Test02.Focus();
                    m_bTb01 = false;
                }
                // Typing inside a full box: the last character is kept in iCaret_after_01 and
                // removed, and the caret is put back at iCaret after the Text assignment;
                // inserting the typed character brings the box back to MAX.
                if (Tb_Test01.Text.Length >= MAX && !m_bTb01 && Tb_Test01.SelectionStart != Tb_Test01.Text.Length)
                {
                    int iCaret = Tb_Test01.CaretIndex;
                    iCaret_after_01 = Tb_Test01.Text.Substring(Tb_Test01.Text.Length - 1);
                    // the last character moves on only through full lines: stop where a line can take it
                    bool bCarry03 = Tb_Test02.Text.Length >= MAX && Tb_Test03.Text.Length >= MAX;
                    // Tb_Test04 joins only if Tb_Test02, Tb_Test03 and Tb_Test04 were all full;
                    // both checks use lengths from before any box is cut.
                    bool bCarry04 = bCarry03 && Tb_Test04.Text.Length >= MAX;
                    Tb_Test01.Text = Tb_Test01.Text.Remove(Tb_Test01.Text.Length - 1);
                    Tb_Test01.SelectionStart = iCaret;

                    // A full Tb_Test02 passes its own last character on in iCaret_after_02 and
                    // takes the character cut from Tb_Test01 at its front, so it stays at MAX.
                    if (Tb_Test02.Text.Length >= MAX)
                    {
                        m_bMAX02 = true;
                        iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);
                        Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);
                        if (Tb_Test02.Text.Length < MAX)
                        {
                            Tb_Test02.Text = iCaret_after_01 + Tb_Test02.Text;
                            // Set again because assigning Tb_Test02.Text ran its TextChanged,
                            // which clears m_bMAX02; this keeps TextChanged for Tb_Test01 from
                            // adding iCaret_after_01 a second time.
                            m_bMAX02 = true;
                        }
                    }
                    // Tb_Test03 does the same only when Tb_Test02 was full too, taking the
                    // character Tb_Test02 passed on.
                    if (bCarry03)
                    {
                        m_bMAX03 = true;
                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                        if (Tb_Test03.Text.Length < MAX)
                        {
                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
                            m_bMAX03 = true;
                        }
                    }
                    // Tb_Test04 takes the character from Tb_Test03; its own cut last character is
                    // kept in iCaret_after_04 and not placed anywhere here.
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
                }
            }
            #endregion
            #region TB_02
            if (sender == Tb_Test02)
            {
                // Tb_Test02 exactly full with the caret at its end: focus moves to Tb_Test03 so
                // the typed character starts there.
                if (Tb_Test02.Text.Length == MAX && !m_bTb02 && Tb_Test02.SelectionStart == Tb_Test02.Text.Length)
                {
                    Tb_Test03.SelectionStart = 0;
                    Tb_Test03.Focus();
                    m_bTb02 = false;
                }
                // Typing inside a full Tb_Test02 cuts its last character; Tb_Test03 takes it if
                // full, and Tb_Test04 joins only when both were full before any cut.
                if (Tb_Test02.Text.Length >= MAX && !m_bTb02 && Tb_Test02.SelectionStart != Tb_Test02.Text.Length)
                {
                    iCaret_after_02 = Tb_Test02.Text.Substring(Tb_Test02.Text.Length - 1);
                    bool bCarry04 = Tb_Test03.Text.Length >= MAX && Tb_Test04.Text.Length >= MAX;

                    int iCaret = Tb_Test02.CaretIndex;
                    Tb_Test02.Text = Tb_Test02.Text.Remove(Tb_Test02.Text.Length - 1);
                    Tb_Test02.SelectionStart = iCaret;
                    if (Tb_Test03.Text.Length >= MAX)
                    {
                        m_bMAX03 = true;
                        iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);
                        Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                        if (Tb_Test03.Text.Length < MAX)
                        {
                            Tb_Test03.Text = iCaret_after_02 + Tb_Test03.Text;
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
            #endregion
            #region TB_03
            if (sender == Tb_Test03)
            {
                // Tb_Test03 exactly full with the caret at its end: the typed character goes to
                // the start of Tb_Test04.
                if (Tb_Test03.Text.Length == MAX && !m_bTb03 && Tb_Test03.SelectionStart == Tb_Test03.Text.Length)
                {
                    Tb_Test04.SelectionStart = 0;
                    Tb_Test04.Focus();
                    m_bTb03 = false;
                }
                // Typing inside a full Tb_Test03 cuts its last character, which a full Tb_Test04
                // takes at its front in exchange for its own last character.
                if (Tb_Test03.Text.Length >= MAX && !m_bTb03 && Tb_Test03.SelectionStart != Tb_Test03.Text.Length)
                {
                    iCaret_after_03 = Tb_Test03.Text.Substring(Tb_Test03.Text.Length - 1);

                    int iCaret = Tb_Test03.CaretIndex;
                    Tb_Test03.Text = Tb_Test03.Text.Remove(Tb_Test03.Text.Length - 1);
                    Tb_Test03.SelectionStart = iCaret;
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
            #endregion
            #region TB_04
            if (sender == Tb_Test04)
            {
                // In the last box the cut character is only stored, so typing inside a full
                // Tb_Test04 drops its last character and the box stays at MAX.
                if (Tb_Test04.Text.Length >= MAX && !m_bTb04 && Tb_Test04.SelectionStart != Tb_Test04.Text.Length)
                {
                    iCaret_after_04 = Tb_Test04.Text.Substring(Tb_Test04.Text.Length - 1);

                    int iCaret = Tb_Test04.CaretIndex;
                    Tb_Test04.Text = Tb_Test04.Text.Remove(Tb_Test04.Text.Length - 1);
                    Tb_Test04.SelectionStart = iCaret;
                }
            }
        }
        #endregion
    }
}
