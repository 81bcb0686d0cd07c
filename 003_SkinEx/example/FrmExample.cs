using System;
using System.Drawing;
using System.Windows.Forms;
using DaldaVex;
using SkinEx.Controls;
using SkinEx.Forms;

namespace SkinEx.Example
{
    /// <summary>
    /// A window built from SkinEx: its control box, search box, account, a few styled controls,
    /// and buttons that open SkinEx's message boxes and notices.
    /// </summary>
    public class FrmExample : FrmBase
    {
        public FrmExample()
        {
            ClientSize = new Size(600, 300);
            UserAccount account = new UserAccount { Location = new Point(10, 0) };
            UserControlBox controlBox = new UserControlBox { Location = new Point(425, 10), ShowButtonModel = 1 };
            controlBox.MinClick += (s, e) => WindowState = FormWindowState.Minimized;
            controlBox.MaxClick += (s, e) =>
            {
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                controlBox.ParentChange();
            };
            controlBox.CloseClick += (s, e) => Close();
            controlBox.PriceClick += (s, e) => MessageBoxEx.Show("已提交", this, 2);
            UserSearch search = new UserSearch { Location = new Point(10, 60), WateText = "搜索打印文件" };
            LabelEx label = new LabelEx { Location = new Point(20, 120), AutoSize = true, Text = "份数" };
            TextBoxEx copies = new TextBoxEx { Location = new Point(70, 117), Width = 60, Text = "1" };
            ProgressBarEx progress = new ProgressBarEx { Location = new Point(20, 160), Width = 250 };
            ButtonEx print = new ButtonEx { Location = new Point(20, 200), Text = "打 印" };
            print.Click += (s, e) => MessageBoxEx.Show("选择了 " + MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNoCancel), this, 2);
            ButtonEx error = new ButtonEx { Location = new Point(120, 200), Text = "出 错" };
            error.Click += (s, e) => MessageBoxEx.Show("选择了 " + MessageBoxEx.ShowErrorDialog("打印机缺纸"), this, 2);
            Controls.AddRange(new Control[] { account, controlBox, search, label, copies, progress, print, error });
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new FrmExample());
        }
    }
}
