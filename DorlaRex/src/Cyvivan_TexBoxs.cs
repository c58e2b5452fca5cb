/*
 * A TextBox subclass that tints its background while it has focus. When the digit flag is set, it
 * limits typing to digit keys and rewrites the text as a whole number with thousands separators.
 * The constructor wires Enter, Leave, KeyDown, KeyPress and TextChanged to private handlers. The
 * handlers read the flags and focus color on each event, so a property change takes effect at the
 * next key or edit. KeyDown and KeyPress filter keys before they reach the text, and TextChanged
 * normalizes whatever text results.
 */
namespace DorlaRex
{
    using System.Windows.Forms;
    using System.Drawing;

    public class Cyvivan_TexBoxs : TextBox  // 繼承 TextBox
    {
        Color _FocusColor = Color.LightYellow; // 宣告焦點的顏色 預設值

        /// <summary>
        /// Nothing in the class changes this, so leaving the box always restores white.
        /// </summary>
        Color _UnFocosColor = Color.White;//宣告預設非焦點的顏色

        bool _IsDigit  = false;//宣告 是否只能輸入數字 預設值 false

        bool _IsDigit_Float = false; // 宣告 是否只能輸入 浮點化數字 預設值 false;

        /// <summary>
        /// Read only when _IsDigit is true; otherwise the text is left as typed.
        /// </summary>
        bool _IsTextChange_To_ThreePart = true; // 宣告 數字輸入  是否自動變成  千分位

        /// <summary>Settings that shape the numbers the boxes show, set from the program's settings.</summary>
        public static class Text_Maker
        {
            public static int Decimal_Place_Amount;
        }

        public Cyvivan_TexBoxs() // 建構式
        {
            this.Enter += new System.EventHandler(Cyvivan_TexBoxs_Enter); // 註冊控制項的進入事件
            this.Leave += new System.EventHandler(Cyvivan_TexBoxs_Leave);// 註冊控制項的離開事件
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Cyvivan_TexBoxs_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Cyvivan_TexBoxs_KeyPress);// 註冊控制項的按鍵事件
            this.TextChanged += new System.EventHandler(Cyvivan_TexBoxs_TextChanged);// 註冊控制項的文字改變事件

        }

        public Color Cyvivan_TexBoxs_FocusColor // 宣告屬性 定義焦點時的顏色
        {
            get { return this._FocusColor; }// 取值
            set { this._FocusColor = value; }// 設值
        }

        void Cyvivan_TexBoxs_Enter(object Sender, System.EventArgs e)//進入
        {
            this.BackColor = this._FocusColor; // 把設定好的公開屬性顏色，套用到物件的背景顏色屬性上
        }

        void Cyvivan_TexBoxs_Leave(object Sender, System.EventArgs e)//離開
        {
            this.BackColor = this._UnFocosColor; // 把非焦點顏色，套用到物件的背景顏色屬性上
        }

        public bool Cyvivan_TexBoxs_IsDigit
        {
            get { return this._IsDigit; } // 取值
            set { this._IsDigit = value; } // 設值
        }

        public bool Cyvivan_TexBoxs_IsDigit_Float
        {
            get { return this._IsDigit_Float; } // 取值
            set { this._IsDigit_Float = value; } // 設值
        }

        public bool Cyvivan_TexBoxs_IsTextChange_To_ThreePart
        {
            get { return this._IsTextChange_To_ThreePart; }// 取值
            set { this._IsTextChange_To_ThreePart = value; }// 設值
        }

        void Cyvivan_TexBoxs_KeyDown(object Sender, KeyEventArgs e) // 鍵盤按下
        {
            // Ctrl+V and Ctrl+X are suppressed in both digit modes, so keyboard paste and cut
            // cannot bypass the KeyPress filter.
            if (_IsDigit == true && e.Control && ((e.KeyCode == Keys.V) || (e.KeyCode == Keys.X)))
            {
                e.SuppressKeyPress = true; // 按下Ctrl+V或Ctrl+X時，不處理該按鍵
            }
        }

        void Cyvivan_TexBoxs_KeyPress(object Sender, System.Windows.Forms.KeyPressEventArgs e)//鍵盤按壓
        {
            if (_IsDigit == true && _IsDigit_Float == false)
            {
                // Allows ASCII digits 0 to 9 and backspace (0x08); every other character is
                // swallowed.
                if ((e.KeyChar >= 0x30 && e.KeyChar <= 0x39) || (e.KeyChar == 0x08))
                    e.Handled = false; // 允許輸入
                else
                    e.Handled = true; // 禁止輸入

            }
            else if (_IsDigit == true && _IsDigit_Float == true)
            {
                // Same set as whole-number mode, plus character code 0x2F.
                if ((e.KeyChar >= 0x30 && e.KeyChar <= 0x39) || (e.KeyChar == 0x08) || (e.KeyChar == 0x2F))
                    e.Handled = false; // 允許輸入
                else
                    e.Handled = true; // 禁止輸入

            }
        }

        void Cyvivan_TexBoxs_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (_IsDigit == true)
                {
                    if (_IsTextChange_To_ThreePart == true)
                    {
                        if (this.Text != string.Empty)
                        {
                            // Commas are stripped before parsing, so text that is already
                            // formatted parses again. For example, "1234567" becomes "1,234,567",
                            // and the "#,0" format rounds fractions, so "12.6" gives "13".
                            // Assigning Text raises TextChanged again, and that pass produces the
                            // same string.
                            this.Text = double.Parse(this.Text.Trim().Replace(",", "")).ToString("#,0");
                            // Rewriting Text moves the caret to the start; this puts it back at
                            // the end so typing can continue.
                            this.Select(this.TextLength, 0);
                        }
                        else
                            this.Text = "0";
                    }
                    else
                    {
                        // With separators off, the only normalization is that empty text becomes
                        // "0".
                        if (_IsTextChange_To_ThreePart == false)
                        {
                            if (this.Text == string.Empty)
                                this.Text = "0";
                        }
                    }
                }
            }
            catch (System.Exception)
            {

                // Any parse failure, such as text that is not a number, resets the box to "0".
                this.Text = "0";
            }
        }



    }
}
