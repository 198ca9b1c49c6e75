/*
 * Provides an IPv4 entry control made of four three-character octet text boxes separated by dot
 * boxes, and exposes the address as an IPAddress through TextIP. Typed input first passes
 * KeyPress, which drops every character except digits and Backspace. TextChanged then checks a
 * full three-character octet against 0–255, replaces a bad one with "255", otherwise moves focus
 * on to the next box, and raises TextIpChanged on every change. The KeyDown handlers move focus
 * between boxes for the arrow, Decimal, Home, End and Backspace keys. The Enter handlers on the
 * background box and the dot boxes pass focus on to an octet box. The bErr flags carry state from
 * a rewrite to "255" into the TextChanged call that the rewrite itself causes.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;

namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// IPアドレス入力コントロール
    /// </summary>
    public partial class ucIPAddr : UserControl
    {
        ///<summary>IPアドレス文字変更時イベント用のデリゲート</summary>
        public delegate void TextIpChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Set just before an octet box's text is rewritten to "255". The nested TextChanged from
        /// that rewrite sees the flag, puts the caret at the start instead of advancing focus, and
        /// clears it. Box 4 has no flag because it never advances focus.
        /// </summary>
        bool bErr1, bErr2, bErr3;

        ///<summary>IPアドレス文字変更時イベント用センダー</summary>
        public event TextIpChangedEventHandler TextIpChanged;

        ///<summary>IPアドレスを取得・設定する</summary>
        public IPAddress TextIP
        {
            set 
            {
                // A null value clears all four boxes.
                try
                {
                    string text = value == null ? string.Empty : value.ToString();
                    string[] ips = text.Split('.');
                    if ( ips.GetLength(0) >= 1 )
                    {
                        this.textBox1.Text = ips[0];
                    }
                    else
                    {
                        this.textBox1.Text = "";
                    }
                    // With fewer than four parts the remaining boxes are blanked. In the null case
                    // only part 0, an empty string, exists.
                    if ( ips.GetLength(0) >= 2 )
                    {
                        this.textBox2.Text = ips[1];
                    }
                    else
                    {
                        this.textBox2.Text = "";
                    }
                    if ( ips.GetLength(0) >= 3 )
                    {
                        this.textBox3.Text = ips[2];
                    }
                    else
                    {
                        this.textBox3.Text = "";
                    }
                    if ( ips.GetLength(0) >= 4 )
                    {
                        this.textBox4.Text = ips[3];
                    }
                    else
                    {
                        this.textBox4.Text = "";
                    }
                }
                catch
                {
                    //なんもしない
                }
            }
            get
            {
                IPAddress ip;
                try
                {
                   
                    string strIP1 = int.Parse(this.textBox1.Text).ToString();
					string strIP2 = int.Parse(this.textBox2.Text).ToString();
                    string strIP3 = int.Parse(this.textBox3.Text).ToString();
					string strIP4 = int.Parse(this.textBox4.Text).ToString();

                    if (IPAddress.TryParse(strIP1 + "." + strIP2 + "." + strIP3 + "." + strIP4,
							out ip))
					{
						return ip;
					}
					else
					{
						return null;
					}

                }
                catch
                {
                    return null;
                }
            }
        }

        ///<summary>コントロール自体の背景色を設定する</summary>
        new public Color BackColor
        {
            // The new keyword hides UserControl.BackColor, so the colour reaches the child boxes
            // only when it is set through a ucIPAddr-typed reference. Code holding the control as
            // a Control sets the base property instead. The getter reads the colour back from
            // baseText.
            set
            {
				baseText.BackColor = value;
                textBox1.BackColor = value;
                textBox2.BackColor = value;
                textBox3.BackColor = value;
                textBox4.BackColor = value;

                label1.BackColor = value;
                label2.BackColor = value;
                label3.BackColor = value;
            }
            get
            {
                return baseText.BackColor;
            }
        }

        ///<summary>IPアドレス変更時イベントをトリガーとするメソッド</summary>
        protected virtual void OnIpTextChanged(EventArgs e)
        {
            // Raises the event with this control as sender, whereas the TextChanged handlers raise
            // it with the inner text box as sender.
            if ( TextIpChanged != null )
            {
                TextIpChanged(this,e);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ucIPAddr()
        {
            // InitializeComponent creates the boxes with the text "0" and hooks up every handler.
            // Every other member relies on those boxes existing.
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucIPAddr_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads baseText's colour and writes it back through the hiding BackColor setter,
                // which copies it to every octet and dot box so they match the bordered background
                // box.
                this.BackColor = this.baseText.BackColor;
                this.textBox1.SelectAll();
            }
            catch (Exception ex)
            {
                // Passes the exception to CmnFunc.Error with a code specific to this handler, then
                // rethrows so it still propagates.
                CmnFunc.Error(528400, ex);
                throw;
            }
        }

        /// <summary>
        /// テキストボックス１のテキストが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a full three-character octet is checked or advances focus. A shorter entry
                // such as "25" stays put until more digits arrive or the user moves on.
                if ( this.textBox1.Text.Length == 3 )
                {
                    if (IpTextValidate(this.textBox1.Text) == false )
                    {
                        // For "300", which fails the range check, the flag is set before the
                        // rewrite. Assigning "255" re-enters this handler, which finds a valid
                        // octet with the flag set, places the caret at the start and clears the
                        // flag instead of jumping to textBox2.
                        bErr1 = true;
                        this.textBox1.Text = "255"; 
                    }
                    else if (bErr1 == false)
                    {
                        // A valid full octet with no pending correction moves focus to the next
                        // box and selects its text, so typing replaces it.
                        this.textBox2.Focus();
                        this.textBox2.SelectAll();
                    }
                    else
                    {
                        this.textBox1.SelectionStart = 0;
                        bErr1 = false;
                    }
                }
                // Raised for every change, including the nested call after a correction, so a
                // corrected octet raises TextIpChanged twice. The sender is the inner text box.
                if ( TextIpChanged != null )
                {
                    TextIpChanged(sender,e);
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528416, ex);
                throw;
            }
        }

        /// <summary>
        /// テキストボックス２のテキストが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ( this.textBox2.Text.Length == 3 )
                {
                    // Same correct-or-advance flow as box 1, using bErr2 and moving to textBox3.
                    if (IpTextValidate(this.textBox2.Text) == false )
                    {
                        bErr2 = true;
                        this.textBox2.Text = "255"; 
                    }
                    else if( bErr2 == false)
                    {
                        this.textBox3.Focus();
                        this.textBox3.SelectAll();
                    }
                    else
                    {
                        this.textBox2.SelectionStart = 0;
                        bErr2 = false;
                    }
                }
                if ( TextIpChanged != null )
                {
                    TextIpChanged(sender,e);
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528432, ex);
                throw;
            }
        }

        /// <summary>
        /// テキストボックス３のテキストが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ( this.textBox3.Text.Length == 3 )
                {
                    // Same flow again, using bErr3 and moving to textBox4.
                    if (IpTextValidate(this.textBox3.Text) == false )
                    {
                        bErr3 = true;
                        this.textBox3.Text = "255"; 
                    }
                    else if (bErr3 == false)
                    {
                        this.textBox4.Focus();
                        this.textBox4.SelectAll();
                    }
                    else
                    {
                        this.textBox3.SelectionStart = 0;
                        bErr3 = false;
                    }
                }
                if ( TextIpChanged != null )
                {
                    TextIpChanged(sender,e);
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528448, ex);
                throw;
            }
        }

        /// <summary>
        /// テキストボックス４のテキストが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ( this.textBox4.Text.Length == 3 )
                {
                    // As the last box, it corrects an out-of-range octet to "255" but never moves
                    // focus, so it needs no flag.
                    if (IpTextValidate(this.textBox4.Text) == false )
                    {
                        this.textBox4.Text = "255"; 
                    }
                }
                if ( TextIpChanged != null )
                {
                    TextIpChanged(sender,e);
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528464, ex);
                throw;
            }
        }

        /// <summary>
        /// アドレスのバリデート
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IpTextValidate(string text)
        {
            try
            {
                // Empty text sets ret to true early. The regex then fails for it, so ret stays
                // true. Any other text needs one to three ASCII digits and a value from 0 to 255:
                // "256" gives false and "099" gives true.
                bool ret = false;
                if (text == string.Empty)
                {
                    ret = true;
                }
                Regex r = new Regex("^[0-9]{1,3}$");
                if (r.IsMatch(text))
                {
                    // At most three digits reach this parse, so it cannot overflow.
                    int checkIP = int.Parse(text);
                    if (checkIP >= 0 && checkIP <= 255)
                    {
                        ret = true;
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528480, ex);
                throw;
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Right and Decimal leave the box only when the caret is at the end of the text.
                // Home jumps to the start of box 1 and End to box 4. The Left and Up cases are
                // empty, so those keys get no special handling in box 1.
                switch (e.KeyCode)
                {
                    case Keys.Right:
                        if (this.textBox1.SelectionStart == this.textBox1.Text.Length)
                        {
                            this.textBox2.Focus();
                        }
                        break;
                    // Only the keypad decimal key (Keys.Decimal) advances. Its '.' character is
                    // dropped by textBox_KeyPress, which every octet box shares.
                    case Keys.Decimal:
                        if (this.textBox1.SelectionStart == this.textBox1.Text.Length)
                        {
                            this.textBox2.Focus();
                            this.textBox2.SelectAll();
                        }
                        break;
                    case Keys.Home:
                        this.textBox1.Focus();
                        this.textBox1.SelectionStart = 0;
                        break;
                    case Keys.End:
                        this.textBox4.Focus();
                        // 3 is the boxes' MaxLength, which places the caret after the last
                        // possible character.
                        this.textBox4.SelectionStart = 3;
                        break;
                    case Keys.Left:
                        break;
                    case Keys.Up:
                        break;
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528496, ex);
                throw;
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Right:
                        if (this.textBox2.SelectionStart == this.textBox2.Text.Length)
                        {
                            this.textBox3.Focus();
                        }
                        break;
                    // Left moves back only when the caret is at position 0, so inside the text the
                    // arrow moves the caret as usual.
                    case Keys.Left:
                        if (this.textBox2.SelectionStart == 0)
                        {
                            this.textBox1.Focus();
                        }
                        break;
                    case Keys.Decimal:
                        if (this.textBox2.SelectionStart == this.textBox2.Text.Length)
                        {
                            this.textBox3.Focus();
                        }
                        break;
                    case Keys.Home:
                        this.textBox1.Focus();
                        this.textBox1.SelectionStart = 0;
                        break;
                    case Keys.End:
                        this.textBox4.Focus();
                        this.textBox4.SelectionStart = 3;
                        break;
                    case Keys.Back:
                        // Backspace at the start of box 2 returns to box 1 and puts the caret
                        // after its last digit.
                        if (this.textBox2.SelectionStart == 0)
                        {
                            this.textBox1.Focus();
                            this.textBox1.SelectionStart = this.textBox1.Text.Length;
                        }
                        break;
                    case Keys.Up:
                        break;
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528512, ex);
                throw;
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Right:
                        if (this.textBox3.SelectionStart == this.textBox3.Text.Length)
                        {
                            this.textBox4.Focus();
                        }
                        break;
                    case Keys.Left:
                        if (this.textBox3.SelectionStart == 0)
                        {
                            this.textBox2.Focus();
                        }
                        break;
                    case Keys.Decimal:
                        if (this.textBox3.SelectionStart == this.textBox3.Text.Length)
                        {
                            this.textBox4.Focus();
                            this.textBox4.SelectAll();
                        }
                        break;
                    case Keys.Home:
                        this.textBox1.Focus();
                        this.textBox1.SelectionStart = 0;
                        break;
                    case Keys.End:
                        this.textBox4.Focus();
                        this.textBox4.SelectionStart = 3;
                        break;
                    // Backspace at the start of box 3 steps back to box 2 the same way.
                    case Keys.Back:
                        if (this.textBox3.SelectionStart == 0)
                        {
                            this.textBox2.Focus();
                            this.textBox2.SelectionStart = this.textBox2.Text.Length;
                        }
                        break;
                    case Keys.Up:
                        break;
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528528, ex);
                throw;
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // There is no Right or Decimal case because box 4 holds the last octet.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        if (this.textBox4.SelectionStart == 0)
                        {
                            this.textBox3.Focus();
                        }
                        break;
                    case Keys.Home:
                        this.textBox1.Focus();
                        this.textBox1.SelectionStart = 0;
                        break;
                    case Keys.End:
                        this.textBox4.Focus();
                        this.textBox4.SelectionStart = 3;
                        break;
                    case Keys.Back:
                        if (this.textBox4.SelectionStart == 0)
                        {
                            this.textBox3.Focus();
                            this.textBox3.SelectionStart = this.textBox3.Text.Length;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528544, ex);
                throw;
            }
        }

        /// <summary>
        /// キー押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Anything outside '0'–'9' is swallowed except Backspace, so '.', letters and
                // spaces never get into an octet box by typing.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != (char)Keys.Back)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CmnFunc.Error(528560, ex);
                throw;
            }
        }

        /// <summary>
        /// テキストボックス１の前のラベル部に入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void baseText_Enter(object sender, EventArgs e)
        {
            // baseText is the bordered box behind the others, with TabStop off. If it receives
            // focus, for example from a click on the margin left of box 1, focus moves to the
            // start of box 1.
            this.textBox1.Focus();
            this.textBox1.SelectionStart = 0;
        }

        /// <summary>
        /// テキストボックス２の前のラベル部に入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_Enter(object sender, EventArgs e)
        {
            // The dot boxes are TextBoxes, so they can take focus. Entering one forwards focus to
            // the start of the octet box that follows it.
            this.textBox2.Focus();
            this.textBox2.SelectionStart = 0;
        }

        /// <summary>
        /// テキストボックス３の前のラベル部に入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_Enter(object sender, EventArgs e)
        {
            this.textBox3.Focus();
            this.textBox3.SelectionStart = 0;
        }

        /// <summary>
        /// テキストボックス４の前のラベル部に入った時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label3_Enter(object sender, EventArgs e)
        {
            this.textBox4.Focus();
            this.textBox4.SelectionStart = 0;
        }
    }
}
