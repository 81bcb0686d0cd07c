/*
 * Tests the on-screen keyboard window by running it in its own message loop and feeding mouse
 * events to its keys, which are found by control name. Run redirects Console.Out for the window's
 * lifetime, so what the window prints on finishing can be compared, and it also returns the
 * window's DialogResult. Each key script runs from the Shown event, reads the input TextBox, and
 * closes the window so that Application.Run returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoftKeyBoard.Tests
{
    public class TextInputBoxTests
    {
        /// <summary>
        /// Runs the window as Program does; keys is called once it is shown. Returns what the
        /// window wrote to standard output.
        /// </summary>
        private static string Run(Action<TextInputBox, TextBox> keys, out DialogResult result)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is swapped before the window starts and restored in finally, so a throw
            // inside the window still gives the console back.
            Console.SetOut(output);
            TextInputBox box = new TextInputBox();
            // The input is the one TextBox among the window's direct children.
            box.Shown += (s, e) => keys(box, box.Controls.OfType<TextBox>().Single());
            try
            {
                // This blocks until the window closes, so the key script must close it or press a
                // closing key.
                Application.Run(box);
            }
            finally
            {
                Console.SetOut(console);
            }
            result = box.DialogResult;
            return output.ToString();
        }

        private static Control Key(Form box, string name)
        {
            // Key names repeat across the letter and number boards, so Find searches the whole
            // tree and Single keeps the key whose board panel is visible.
            return box.Controls.Find(name, true).Single(k => k.Parent.Visible);
        }

        private static void Send(Control control, string method, EventArgs e)
        {
            // The handler is chosen by the exact runtime type of e.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// A mouse press and release on each key, as the mouse gives them: the second press of a
        /// quick repeat comes with two clicks and raises DoubleClick, not Click.
        /// </summary>
        private static void Press(Form box, params string[] names)
        {
            string last = null;
            foreach (string name in names)
            {
                Control key = Key(box, name);
                // A name repeated right after itself is sent as a double-click. last is then
                // cleared, so "a", "a", "a" gives click, double-click, click.
                bool again = name == last;
                last = again ? null : name;
                MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, again ? 2 : 1, 5, 5, 0);
                Send(key, "OnMouseDown", mouse);
                Send(key, "OnMouseUp", mouse);
                // Each press sends down and up before the click, in the order the mouse raises
                // them.
                Send(key, again ? "OnDoubleClick" : "OnClick", EventArgs.Empty);
            }
        }

        [Fact]
        public void LettersSymbolsAndCapsType()
        {
            string text = null, label = null;
            Run((box, input) =>
            {
                // Caps makes later letters upper case, so the second "h" types "H" and the "a"
                // key's label reads "A"; "空格" and "逗号" type a space and a comma.
                Press(box, "h", "i", "大小写", "h", "空格", "逗号");
                text = input.Text;
                label = Key(box, "a").Text;
                box.Close();
            }, out _);
            Assert.Equal("hiH ,", text);
            Assert.Equal("A", label);
        }

        [Fact]
        public void CaretMovesAndDeleteAndSelectionAreReplaced()
        {
            string deleted = null, replaced = null;
            int caret = -1;
            Run((box, input) =>
            {
                // After "abc", two left moves put the caret at 1, and "删" removes the character
                // before it, leaving "bc" with the caret at 0. Typing over the selected "b" then
                // gives "xc".
                Press(box, "a", "b", "c", "方向左", "方向左", "删");
                deleted = input.Text;
                caret = input.SelectionStart;
                input.Select(0, 1);
                Press(box, "x");
                replaced = input.Text;
                box.Close();
            }, out _);
            Assert.Equal("bc", deleted);
            Assert.Equal(0, caret);
            Assert.Equal("xc", replaced);
        }

        [Fact]
        public void NumberBoardTypesDigitsAndSymbolsAndSwitchesBack()
        {
            bool[] boards = null;
            string text = null;
            bool englishAgain = false;
            Run((box, input) =>
            {
                Panel english = (Panel)Key(box, "q").Parent;
                Press(box, "数字符号");
                // The number board's panel is reached through one of its keys once that board is
                // shown.
                Panel numbers = (Panel)Key(box, "_1_数字").Parent;
                boards = new[] { english.Visible, numbers.Visible };
                // Typing 1, 00, ( and & gives "100(&". "英文" then brings back the letter board and
                // hides the number board.
                Press(box, "_1_数字", "_00_数字", "左括号", "且");
                text = input.Text;
                Press(box, "英文");
                englishAgain = english.Visible && !numbers.Visible;
                box.Close();
            }, out _);
            Assert.Equal(new[] { false, true }, boards);
            Assert.Equal("100(&", text);
            Assert.True(englishAgain);
        }

        [Fact]
        public void DoneWritesTheTextAndCancelWritesNothing()
        {
            DialogResult result;
            // 完成 prints the text followed by a newline and returns OK; 取消 and 叉 both return Cancel
            // and print nothing.
            Assert.Equal("ok" + Environment.NewLine, Run((box, input) => Press(box, "o", "k", "完成"), out result));
            Assert.Equal(DialogResult.OK, result);

            Assert.Equal("", Run((box, input) => Press(box, "o", "取消"), out result));
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("", Run((box, input) => Press(box, "o", "叉"), out result));
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void PressedKeyShowsItsActiveImage()
        {
            Color[] looks = new Color[3];
            Run((box, input) =>
            {
                Label key = (Label)Key(box, "a");
                MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // The key's image must be a Bitmap. Its top-left pixel changes while the key is
                // pressed and is back to the first colour after release.
                looks[0] = ((Bitmap)key.Image).GetPixel(0, 0);
                Send(key, "OnMouseDown", mouse);
                looks[1] = ((Bitmap)key.Image).GetPixel(0, 0);
                Send(key, "OnMouseUp", mouse);
                looks[2] = ((Bitmap)key.Image).GetPixel(0, 0);
                box.Close();
            }, out _);
            Assert.NotEqual(looks[0], looks[1]);
            Assert.Equal(looks[0], looks[2]);
        }
    }
}
