using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftKeyBoard.Properties;

namespace SoftKeyBoard
{
    /// <summary>
    /// 软键盘：上方文本框显示输入内容，下方英文键盘与数字符号键盘一次只显示一个，先显示英文键盘。
    /// 完成时把文本写到标准输出，交给启动本程序的程序。
    /// </summary>
    public class TextInputBox : Form
    {
        private const int KeyWidth = 60;
        private const int KeyHeight = 50;
        private const int Gap = 6;

        /// <summary>
        /// Each row lists its keys by resource name; 空格 is four keys wide.
        /// </summary>
        private static readonly string[] EnglishRows =
        {
            "q w e r t y u i o p 删",
            "a s d f g h j k l 逗号 点",
            "大小写 z x c v b n m 中横线 __ 完成",
            "数字符号 方向左 空格 方向右 取消",
        };

        private static readonly string[] NumberRows =
        {
            "_1_数字 _2_数字 _3_数字 _4_数字 _5_数字 _6_数字 _7_数字 _8_数字 _9_数字 _0_数字 删",
            "_00_数字 左括号 右括号 且 左撇 中横线 __ 逗号 点 完成",
            "英文 方向左 空格 方向右 取消",
        };

        /// <summary>
        /// The character that each symbol key types.
        /// </summary>
        private static readonly Dictionary<string, string> Chars = new Dictionary<string, string>
        {
            { "逗号", "," }, { "点", "." }, { "中横线", "-" }, { "__", "_" }, { "空格", " " },
            { "左括号", "(" }, { "右括号", ")" }, { "且", "&" }, { "左撇", "/" },
        };

        private static readonly Dictionary<string, string> Labels = new Dictionary<string, string>
        {
            { "空格", "空格" }, { "方向左", "←" }, { "方向右", "→" }, { "叉", "×" }, { "数字符号", "123" }, { "英文", "ABC" },
        };

        private TextBox input;
        private Panel englishBoard;
        private Panel numberBoard;
        private readonly List<Label> letterKeys = new List<Label>();
        private bool upperCase;

        public TextInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A copy of the named image: under Mono a Label draws nothing with the bitmap that the
        /// resource set holds.
        /// </summary>
        private static Image Res(string name)
        {
            return new Bitmap((Image)Resources.ResourceManager.GetObject(name));
        }

        private void InitializeComponent()
        {
            this.englishBoard = CreateBoard(EnglishRows, Resources.背版_英文键盘);
            this.numberBoard = CreateBoard(NumberRows, Resources.背版_数字符号键盘);
            this.numberBoard.Visible = false;
            Label close = CreateKey("叉", Cancel);
            close.Location = new Point(this.englishBoard.Right - KeyWidth, 8);
            this.input = new TextBox
            {
                Font = new Font("微软雅黑", 18F),
                Location = new Point(10, 10),
                Width = close.Left - Gap - 10,
            };
            this.SuspendLayout();
            this.ClientSize = new Size(this.englishBoard.Right + 10, this.englishBoard.Bottom + 10);
            this.Controls.Add(this.input);
            this.Controls.Add(close);
            this.Controls.Add(this.englishBoard);
            this.Controls.Add(this.numberBoard);
            this.ActiveControl = this.input;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Resources.InputEasy;
            this.Text = Resources.InputEasy1;
            this.Name = "TextInputBox";
            this.ResumeLayout(false);
        }

        private Panel CreateBoard(string[] rows, Image background)
        {
            Panel board = new Panel
            {
                Location = new Point(10, 10 + KeyHeight + Gap),
                Size = new Size(11 * (KeyWidth + Gap) + Gap, 4 * (KeyHeight + Gap) + Gap),
                BackgroundImage = background,
                BackgroundImageLayout = ImageLayout.Stretch,
            };
            for (int row = 0; row < rows.Length; row++)
            {
                int x = Gap;
                foreach (string name in rows[row].Split(' '))
                {
                    Label key = CreateKey(name, null);
                    key.Location = new Point(x, Gap + row * (KeyHeight + Gap));
                    if (name == "空格")
                    {
                        key.Width = 4 * KeyWidth + 3 * Gap;
                    }
                    board.Controls.Add(key);
                    x = key.Right + Gap;
                }
            }
            return board;
        }

        /// <summary>
        /// A key shows its …标准 image, and its …激活 image while the mouse is pressed on it. A
        /// Label takes no focus, so the caret stays in the text box. A quick second press comes as
        /// DoubleClick instead of Click, so both do the key's work.
        /// </summary>
        private Label CreateKey(string name, Action press)
        {
            Label key = new Label
            {
                Name = name,
                Size = new Size(KeyWidth, KeyHeight),
                Font = new Font("微软雅黑", 12F),
                TextAlign = ContentAlignment.MiddleCenter,
                ImageAlign = ContentAlignment.MiddleCenter,
            };
            if (name.Length == 1 && name[0] >= 'a' && name[0] <= 'z')
            {
                key.Tag = name + "_小写";
                key.Text = name;
                letterKeys.Add(key);
                press = () => Type(key.Text);
            }
            else if (name.StartsWith("_") && name.EndsWith("_数字"))
            {
                key.Tag = name;
                key.Text = name.Substring(1, name.Length - 4);
                press = () => Type(key.Text);
            }
            else
            {
                key.Tag = name.EndsWith("_") ? name : name + "_";
                key.Text = Labels.ContainsKey(name) ? Labels[name] : Chars.ContainsKey(name) ? Chars[name] : name;
                press = press ?? (Chars.ContainsKey(name) ? () => Type(Chars[name]) : FunctionOf(name));
            }
            key.Image = Res(key.Tag + "标准");
            key.MouseDown += (s, e) => key.Image = Res(key.Tag + "激活");
            key.MouseUp += (s, e) => key.Image = Res(key.Tag + "标准");
            key.Click += (s, e) => press();
            key.DoubleClick += (s, e) => press();
            return key;
        }

        private Action FunctionOf(string name)
        {
            switch (name)
            {
                case "删":
                    return Delete;
                case "方向左":
                    return () => input.Select(Math.Max(0, input.SelectionStart - 1), 0);
                case "方向右":
                    return () => input.Select(Math.Min(input.TextLength, input.SelectionStart + 1), 0);
                case "大小写":
                    return ToggleCase;
                case "数字符号":
                case "英文":
                    return () =>
                    {
                        numberBoard.Visible = name == "数字符号";
                        englishBoard.Visible = !numberBoard.Visible;
                    };
                case "完成":
                    return Finish;
                default:
                    return Cancel;
            }
        }

        /// <summary>
        /// Inserts at the caret, replacing any selection.
        /// </summary>
        private void Type(string text)
        {
            input.SelectedText = text;
        }

        /// <summary>
        /// Deletes the selection, or else the character before the caret.
        /// </summary>
        private void Delete()
        {
            if (input.SelectionLength == 0 && input.SelectionStart > 0)
            {
                input.Select(input.SelectionStart - 1, 1);
            }
            input.SelectedText = "";
        }

        private void ToggleCase()
        {
            upperCase = !upperCase;
            foreach (Label key in letterKeys)
            {
                key.Text = upperCase ? key.Text.ToUpper() : key.Text.ToLower();
                key.Tag = key.Text + (upperCase ? "_大写" : "_小写");
                key.Image = Res(key.Tag + "标准");
            }
        }

        private void Finish()
        {
            Console.WriteLine(input.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
