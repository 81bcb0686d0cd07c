/*
 * Shows short-lived notices and modal message boxes for WinForms. A single shared notice form is
 * created lazily through Entity and reused while it is open. Show and the three-argument
 * ShowDialog set its text and timeout. They then centre it on an owner control (by default the
 * first open form) or on the screen, running that work on the owner's thread through Invoke. The
 * overloads that return DialogResult instead build a fresh message box each call and block until
 * it closes, supplying a default title and icon.
 */
using System;
using System.Windows.Forms;

namespace DaldaVex
{
    public class MessageBoxEx
    {
        /// <summary>
        /// Backing field for the shared notice; it is reset to null when the form closes.
        /// </summary>
        private static SkinEx.FrmMsgTemp entity;
        public static SkinEx.FrmMsgTemp Entity
        {
            get
            {
                // A disposed form cannot be shown again, so a new one is built both when none
                // exists and when the old one has been disposed.
                if (entity == null || entity.IsDisposed)
                {
                    entity = new SkinEx.FrmMsgTemp();
                }
                return entity;
            }
        }

        /// <summary>
        /// Only checks the field, without creating a form as Entity would.
        /// </summary>
        public static bool IsExistEntity()
        {
            if (entity != null)
                return true;
            return false;
        }

        /// <summary>
        /// 显示消息，如果control 为null 显示当前应用程序集合中的【0】
        /// </summary>
        public static void Show(string txt, Control control = null, int timeout = 2)
        {
            // If no form is open, control stays null and the else branch shows the notice without
            // an owner, centred on the screen.
            if (control == null)
                control = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;

            if (control != null)
            {
                // Invoke runs the block synchronously on the thread that owns the control, so
                // callers on worker threads can still reach the form.
                control.Invoke(new Action(() =>
                {
                    Entity.Text = txt;
                    Entity.Timeout = timeout;
                    Entity.StartPosition = FormStartPosition.Manual;
                    Entity.TopMost = true;

                    // Centres the notice on the owner: for an owner at X=100 on screen, width 800 and
                    // a notice width 200, X is 100 + 400 - 100 = 400. A child control's location is
                    // turned into screen coordinates through its parent.
                    System.Drawing.Point origin = control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location);
                    Entity.Location = new System.Drawing.Point(origin.X + control.Width / 2 - Entity.Width / 2,
                        origin.Y + control.Height / 2 - Entity.Height / 2);

                    // When the notice is already visible, only its text, timeout and position
                    // change, so repeated calls reuse one window.
                    if (!Entity.Visible)
                        Entity.Show(control);

                    Entity.FormClosed += Entity_FormClosed;
                })

            );
            }
            else
            {
                // With no owner there is nothing to invoke on, so the notice is configured on the
                // calling thread.
                Entity.Text = txt;
                Entity.Timeout = timeout;
                Entity.StartPosition = FormStartPosition.CenterScreen;
                Entity.TopMost = true;

                if (!Entity.Visible)
                    Entity.Show(control);

                Entity.FormClosed += Entity_FormClosed;
            }
        }

        /// <summary>
        /// Clearing the field makes the next Entity access build a new notice form.
        /// </summary>
        private static void Entity_FormClosed(object sender, FormClosedEventArgs e)
        {
            entity = null;
        }

        /// <summary>
        /// Works like Show but opens the shared notice modally, so the call blocks until the notice
        /// closes.
        /// </summary>
        public static void ShowDialog(string txt, Control control = null, int timeout = 2)
        {
            if (control == null)
                control = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;

            if (control != null)
            {
                control.Invoke(
                    new Action(() =>
                    {
                        Entity.TopMost = true;
                        Entity.Text = txt;
                        Entity.Timeout = timeout;
                        Entity.StartPosition = FormStartPosition.Manual;
                        System.Drawing.Point origin = control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location);
                        Entity.Location = new System.Drawing.Point(origin.X + control.Width / 2 - Entity.Width / 2,
                            origin.Y + control.Height / 2 - Entity.Height / 2);

                        if (!Entity.Visible)
                            Entity.ShowDialog(control);

                        Entity.FormClosed += Entity_FormClosed;
                    }
                ));
            }
            else
            {
                Entity.TopMost = true;
                Entity.Text = txt;
                Entity.Timeout = timeout;
                Entity.StartPosition = FormStartPosition.CenterScreen;

                if (!Entity.Visible)
                    Entity.ShowDialog(control);

                Entity.FormClosed += Entity_FormClosed;
            }
        }

        public static DialogResult ShowDialog(string txt)
        {
            // Defaults to an OK button, the Ok icon and a fixed title.
            return ShowDialog(txt, "消 息", MessageBoxButtons.OK, MessageBoxExIcon.Ok);
        }

        public static DialogResult ShowDialog(string txt, MessageBoxButtons buttons)
        {
            return ShowDialog(txt, "消 息", buttons, MessageBoxExIcon.Ok);
        }



        public static DialogResult ShowDialog(string txt, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            return ShowDialog(txt, "消 息", buttons, icon);
        }

        public static DialogResult ShowDialog(string txt, string title, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            // Unlike the shared notice, each call creates its own form and returns the
            // DialogResult that form closes with.
            SkinEx.FrmMessageBox msg = new SkinEx.FrmMessageBox(txt, title, buttons, icon);
            return msg.ShowDialog();
        }

        public static DialogResult ShowSighDialog(string txt)
        {
            // Uses the same OK-only layout as the plain overload, with the Sigh icon.
            return ShowDialog(txt, "消 息", MessageBoxButtons.OK, MessageBoxExIcon.Sigh);
        }


        /// <summary>
        /// The title may be overridden; otherwise it matches the other overloads.
        /// </summary>
        public static DialogResult ShowErrorDialog(string txt,string title= "消 息")
        {
            return ShowDialog(txt, title, MessageBoxButtons.OK, MessageBoxExIcon.Error);
        }
    }


}
