/*
 * Drives MessageBoxEx's modal dialogs and its self-closing notice on the test thread. Because
 * ShowDialog blocks until it is answered, Answer starts a WinForms timer first. The timer's Tick
 * runs inside the dialog's modal loop: it finds the open FrmMessageBox, optionally records its
 * labels, button texts and icon, and then clicks a button or presses Enter. The notice tests
 * instead pump messages with Pump and check the single MessageBoxEx.Entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaldaVex;
using SkinEx.Controls;
using Xunit;

namespace SkinEx.Tests
{
    public class MessageBoxTests
    {
        /// <summary>
        /// Records what Answer saw in the box: label texts, button texts in the order GetControls
        /// returns them, whether the icon's parent is visible, and whether the icon has an image.
        /// </summary>
        private class Seen
        {
            public string[] Labels;
            public string[] Buttons;
            public bool IconShown;
            public bool HasImage;
        }

        /// <summary>
        /// Calls show, and once the message box is up notes what it shows and answers it: by
        /// clicking the button with that text, or by Enter when the text is null.
        /// </summary>
        private static DialogResult Answer(Func<DialogResult> show, string button, Seen seen = null)
        {
            // A WinForms timer ticks on the thread running the dialog's message loop, so the
            // handler can touch the box directly.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks that come before the box is both visible and modal find nothing and wait
                // for the next tick.
                FrmMessageBox box = Application.OpenForms.OfType<FrmMessageBox>().FirstOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                {
                    return;
                }
                // The timer is stopped before answering, so each call answers only one dialog.
                timer.Stop();
                List<ButtonEx> buttons = Tool.GetControls<ButtonEx>(box);
                if (seen != null)
                {
                    seen.Labels = Tool.GetControls<LabelEx>(box).Select(l => l.Text).ToArray();
                    seen.Buttons = buttons.Select(b => b.Text).ToArray();
                    PictureBoxEx icon = Tool.GetControls<PictureBoxEx>(box).Single();
                    // Whether the icon is shown is read from its parent's Visible, not from the
                    // picture box's own.
                    seen.IconShown = icon.Parent.Visible;
                    seen.HasImage = icon.Image != null;
                }
                if (button == null)
                {
                    // Enter goes through the protected ProcessDialogKey, so the dialog answers as
                    // it would to a pressed Enter key.
                    typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Keys.Enter });
                }
                else
                {
                    // Single throws unless exactly one button carries that text, including inner
                    // spaces such as in "取 消".
                    buttons.Single(b => b.Text == button).PerformClick();
                }
            };
            // The timer is started before show because show does not return until the dialog
            // closes.
            timer.Start();
            return show();
        }

        [Fact]
        public void OkCancelBoxShowsTextAndTitleAndReturnsTheClickedButton()
        {
            Seen seen = new Seen();
            // Clicking "取 消" returns Cancel, and both the message and the title appear among the
            // labels.
            Assert.Equal(DialogResult.Cancel, Answer(() => MessageBoxEx.ShowDialog("打印完成", "标题", MessageBoxButtons.OKCancel, MessageBoxExIcon.Ok), "取 消", seen));
            Assert.Contains("打印完成", seen.Labels);
            Assert.Contains("标题", seen.Labels);
            Assert.Equal(new[] { "确 定", "取 消" }, seen.Buttons);
            Assert.Equal(DialogResult.OK, Answer(() => MessageBoxEx.ShowDialog("打印完成", "标题", MessageBoxButtons.OKCancel, MessageBoxExIcon.Ok), "确 定"));

            Seen yesNo = new Seen();
            // The overload without a title or icon still maps "是" to Yes and "否" to No.
            Assert.Equal(DialogResult.Yes, Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNo), "是", yesNo));
            Assert.Equal(new[] { "是", "否" }, yesNo.Buttons);
            Assert.Equal(DialogResult.No, Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNo), "否"));
        }

        [Fact]
        public void YesNoCancelAndOkBoxesReturnTheirAnswers()
        {
            Seen seen = new Seen();
            Assert.Equal(DialogResult.Yes, Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNoCancel), "是", seen));
            Assert.Equal(new[] { "是", "否", "取 消" }, seen.Buttons);
            Assert.Equal(DialogResult.No, Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNoCancel), "否"));
            Assert.Equal(DialogResult.Cancel, Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.YesNoCancel), "取 消"));

            Seen ok = new Seen();
            // A plain ShowDialog has the single button "确 定", and Enter answers it with OK.
            Assert.Equal(DialogResult.OK, Answer(() => MessageBoxEx.ShowDialog("打印完成"), null, ok));
            Assert.Equal(new[] { "确 定" }, ok.Buttons);
        }

        [Fact]
        public void IconsShowOrHideAndUnsupportedButtonsThrow()
        {
            Seen none = new Seen();
            Answer(() => MessageBoxEx.ShowDialog("打印完成", MessageBoxButtons.OK, MessageBoxExIcon.None), "确 定", none);
            // MessageBoxExIcon.None hides the icon's parent, while the error dialog shows it with
            // an image.
            Assert.False(none.IconShown);

            Seen error = new Seen();
            Answer(() => MessageBoxEx.ShowErrorDialog("打印机缺纸"), "确 定", error);
            Assert.True(error.IconShown);
            Assert.True(error.HasImage);

            // Unsupported button sets throw, and the open-form count is compared so that no box
            // built before the throw is left open.
            int before = Application.OpenForms.Count;
            Assert.ThrowsAny<Exception>(() => MessageBoxEx.ShowDialog("x", MessageBoxButtons.AbortRetryIgnore));
            Assert.ThrowsAny<Exception>(() => MessageBoxEx.ShowDialog("x", MessageBoxButtons.RetryCancel));
            Assert.Equal(before, Application.OpenForms.Count);
        }

        private static void Pump(int milliseconds)
        {
            // Runs in 50 ms steps, pumping messages before each sleep so timers on this thread
            // still fire; 1600 ms is 32 steps.
            for (int waited = 0; waited < milliseconds; waited += 50)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void NoticeShowsOverItsOwnerAndClosesItself()
        {
            Form owner = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(100, 50), Size = new System.Drawing.Size(600, 400) };
            owner.Show();
            Application.DoEvents();

            MessageBoxEx.Show("已提交", owner, 1);
            // Entity is the one notice MessageBoxEx keeps, and the test expects it closed within
            // the 1.6 s pumped below.
            FrmMsgTemp notice = MessageBoxEx.Entity;
            Assert.True(notice.Visible);
            Assert.Equal("已提交", notice.Text);
            // The notice is centred on the owner. With the owner at (100, 50) and sized 600x400,
            // its left is 100 + 300 - width/2 and its top is 50 + 200 - height/2.
            Assert.Equal(new System.Drawing.Point(owner.Location.X + owner.Width / 2 - notice.Width / 2, owner.Location.Y + owner.Height / 2 - notice.Height / 2), notice.Location);

            MessageBoxEx.Show("已打印", owner, 1);
            // A second Show while the notice is up reuses it and replaces its text rather than
            // opening another.
            Assert.Same(notice, MessageBoxEx.Entity);
            Assert.Equal("已打印", notice.Text);
            Assert.Single(Application.OpenForms.OfType<FrmMsgTemp>());

            Pump(1600);
            Assert.False(notice.Visible);
            // Once the notice has closed, IsExistEntity is false, and the next Show builds a new
            // notice.
            Assert.False(MessageBoxEx.IsExistEntity());

            MessageBoxEx.Show("再次提交", owner, 1);
            Assert.NotSame(notice, MessageBoxEx.Entity);
            Assert.True(MessageBoxEx.Entity.Visible);
            Pump(1600);

            // A culture whose list separator is not a comma builds the notice and message box too.
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                MessageBoxEx.Show("已提交", owner, 1);
                Assert.True(MessageBoxEx.Entity.Visible);
                Assert.Equal(DialogResult.OK, Answer(() => MessageBoxEx.ShowDialog("打印完成"), "确 定"));
            }
            finally
            {
                // The thread's culture is restored in finally, so later tests run under the
                // original culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            owner.Close();
        }
    }
}
