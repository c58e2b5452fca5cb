/*
 * Drives Cyvivan_TexBoxs through a subclass that replays key presses the way Windows Forms does.
 * It checks how the digit, float and grouping properties filter keys and rewrite Text. Text
 * changes after each accepted key, and each test checks what the box finally shows.
 */
using System.Windows.Forms;
using DorlaRex;
using Xunit;

namespace EvlaLix.Tests
{
    public class DorlaRexTextBoxTests
    {
        /// <summary>Types one key the way Windows Forms does: KeyPress first, then the text grows unless handled.</summary>
        private class TypedBox : Cyvivan_TexBoxs
        {
            /// <summary>
            /// OnKeyPress is protected, which is why this helper lives in a subclass.
            /// </summary>
            public void Type(string keys)
            {
                foreach (char c in keys)
                {
                    var e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    // Handled means the box rejected the key, so the character is not appended.
                    if (!e.Handled) { Text += c; }
                }
            }
        }

        [Fact]
        public void Digit_box_drops_letters_and_groups_thousands_as_typed()
        {
            var box = new TypedBox { Cyvivan_TexBoxs_IsDigit = true };
            // The letters are handled and dropped; the seven digits end up grouped as 1,234,567.
            box.Type("12a34b567");
            Assert.Equal("1,234,567", box.Text);
        }

        [Fact]
        public void Float_box_lets_slash_through_and_unparsable_text_becomes_zero()
        {
            var box = new TypedBox { Cyvivan_TexBoxs_IsDigit = true, Cyvivan_TexBoxs_IsDigit_Float = true };
            // The slash passes the key filter, but 1/ doesn't parse as a number, so the box shows
            // 0.
            box.Type("1/");
            Assert.Equal("0", box.Text);
        }

        [Fact]
        public void Emptied_digit_box_shows_zero_with_or_without_grouping()
        {
            var grouped = new TypedBox { Cyvivan_TexBoxs_IsDigit = true, Text = "5" };
            // Setting Text to empty directly, not through keys, still yields 0.
            grouped.Text = "";
            Assert.Equal("0", grouped.Text);

            // With Cyvivan_TexBoxs_IsTextChange_To_ThreePart false the digits stay ungrouped, yet
            // emptying the box still gives 0.
            var plain = new TypedBox { Cyvivan_TexBoxs_IsDigit = true, Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false };
            plain.Type("1234");
            Assert.Equal("1234", plain.Text);
            plain.Text = "";
            Assert.Equal("0", plain.Text);
        }

        [Fact]
        public void Plain_box_takes_any_key()
        {
            var box = new TypedBox();
            box.Type("ab1");
            Assert.Equal("ab1", box.Text);
        }
    }
}
