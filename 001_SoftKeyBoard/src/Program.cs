/*
 * Starts the program by running a TextInputBox window in a message loop.
 */
using System;
using System.Windows.Forms;

namespace SoftKeyBoard
{
    static class Program
    {
        /// <summary>
        /// 设置窗体运行
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks until the window closes, then Main returns.
            Application.Run(new TextInputBox());
        }
    }
}
