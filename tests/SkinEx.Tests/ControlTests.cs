/*
 * Exercises the SkinEx WinForms controls and forms by calling their protected input handlers
 * through reflection instead of sending real mouse input. The tests then read back images,
 * colours, visibility and raised events. Shown forms are pumped once with Application.DoEvents
 * before inspection and closed at the end, while several tests build controls without ever showing
 * them. Tool.GetControls, which collects the controls of a given type from a control tree, is used
 * to reach inner parts such as the control box's list items, and is itself tested last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DSkin.DirectUI;
using SkinEx.Controls;
using SkinEx.DUIControls;
using SkinEx.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkinEx.Tests
{
    public class ControlTests
    {
        /// <summary>Calls one of Control's protected On... methods, as WinForms does on input.</summary>
        internal static void Send(Control control, string method, EventArgs e)
        {
            // The handler is looked up by exact parameter type: MouseEventArgs for mouse
            // arguments, EventArgs otherwise. A name with no matching protected instance method
            // leaves GetMethod returning null, and calling Invoke on that null throws.
            Type argType = e is MouseEventArgs ? typeof(MouseEventArgs) : typeof(EventArgs);
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { argType }, null).Invoke(control, new object[] { e });
        }

        internal static void Click(Control control)
        {
            Send(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        private static Form Show(params Control[] controls)
        {
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            // One pass of the message loop lets the messages posted while showing be handled
            // before the caller inspects the controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The forms are not shown: Xvfb has no window manager to maximise a shown window.
        /// </summary>
        private static void CheckWindowStateChange(Form form, Action<EventHandler> subscribe, Action<FormWindowState> setState)
        {
            // Counts WindowStateChange events: setting Maximized must raise exactly one, and the
            // double-click that restores Normal must raise a second.
            int raised = 0;
            subscribe((s, e) => raised++);
            setState(FormWindowState.Maximized);
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Assert.Equal(1, raised);

            Send(form, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void SkinnedFormsRaiseWindowStateChange()
        {
            FrmBase frmBase = new FrmBase();
            // Each form type declares its own WindowStateChange event, so the subscription and the
            // state setter are passed in as lambdas rather than reached through Form.
            CheckWindowStateChange(frmBase, h => frmBase.WindowStateChange += h, state => frmBase.WindowState = state);
            FrmDialogBase dialog = new FrmDialogBase();
            CheckWindowStateChange(dialog, h => dialog.WindowStateChange += h, state => dialog.WindowState = state);
        }

        private static string Describe(Control item)
        {
            // Labels are the dividers. Every other item is cast to DuiPictureBox, so any other
            // type throws InvalidCastException, and is named by its tooltip, with "max" used for
            // the one button that has none.
            return item is DuiLabelEx ? "divider" : ((DuiPictureBox)item).ToolTip ?? "max";
        }

        private static List<Control> Items(UserControlBox box)
        {
            // The box's items live in the first DSkinListBox inside it, and the tests address them
            // by their index in that list.
            return Tool.GetControls<DSkin.Controls.DSkinListBox>(box)[0].Items.Cast<Control>().ToList();
        }

        [Fact]
        public void ControlBoxShowsTheButtonsOfItsModel()
        {
            // Row i is the expected list for ShowButtonModel i. Model 0 has "最小化" after the
            // divider, model 1 has a button without a tooltip in that place, and model 2 has
            // neither that button nor the divider.
            string[][] expected =
            {
                new[] { "管理员打印", "调整价格", "divider", "最小化", "取消打印" },
                new[] { "管理员打印", "调整价格", "divider", "max", "取消打印" },
                new[] { "管理员打印", "调整价格", "取消打印" },
            };
            for (int model = 0; model < 3; model++)
            {
                UserControlBox box = new UserControlBox { ShowButtonModel = model };
                // Each box gets its own shown form, which is closed before the next model is
                // built.
                Form form = Show(box);
                Assert.Equal(expected[model], Items(box).Select(Describe));
                form.Close();
            }
        }

        [Fact]
        public void ControlBoxItemsRaiseTheirEventsAndHide()
        {
            UserControlBox box = new UserControlBox { ShowButtonModel = 0 };
            Form form = Show(box);
            List<string> raised = new List<string>();
            // Each handler records a name only when the sender is the box itself, so an event
            // raised with an inner item as sender shows up as "?".
            box.AdminClick += (s, e) => raised.Add(s == box ? "admin" : "?");
            box.PriceClick += (s, e) => raised.Add(s == box ? "price" : "?");
            box.MinClick += (s, e) => raised.Add(s == box ? "min" : "?");
            box.CloseClick += (s, e) => raised.Add(s == box ? "close" : "?");
            List<Control> items = Items(box);
            // Index 2 is the divider and is skipped, leaving the admin, price, min and close items
            // of model 0.
            foreach (int i in new[] { 0, 1, 3, 4 })
            {
                Click(items[i]);
            }
            Assert.Equal(new[] { "admin", "price", "min", "close" }, raised);

            // items was taken before hiding, so it still holds the hidden divider and min button;
            // filtering on Visible must leave only the other three.
            box.HideMinMaxButton();
            Application.DoEvents();
            Assert.Equal(new[] { "管理员打印", "调整价格", "取消打印" }, items.Where(c => c.Visible).Select(Describe));
            form.Close();
        }

        [Fact]
        public void ControlBoxMaxButtonFollowsTheWindowState()
        {
            FrmBase form = new FrmBase();
            UserControlBox box = new UserControlBox { ShowButtonModel = 1 };
            int maxClicks = 0;
            box.MaxClick += (s, e) => maxClicks++;
            form.Controls.Add(box);
            // Loaded without showing the form, whose WindowState then holds what is set.
            typeof(UserControl).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            // In model 1 the max button sits at index 3, after the divider, and its starting image
            // is kept for comparison.
            DuiPictureBox max = (DuiPictureBox)Items(box)[3];
            Image normal = max.Image;

            // The click only raises MaxClick. Because the form is never shown, the test sets
            // WindowState itself and calls ParentChange so the box re-reads the parent's state.
            Click(max);
            form.WindowState = FormWindowState.Maximized;
            box.ParentChange();
            Assert.Equal(1, maxClicks);
            // A maximised parent makes the button show a different image.
            Assert.NotSame(normal, max.Image);

            form.WindowState = FormWindowState.Normal;
            box.ParentChange();
            // Back at Normal, the very same Image instance must return, not an equal copy.
            Assert.Same(normal, max.Image);
        }

        [Fact]
        public void SearchShowsItsWatermarkOnlyWhileEmpty()
        {
            UserSearch search = new UserSearch { WateText = "搜索打印文件" };
            Form form = Show(search);
            // Single asserts that the search holds exactly one watermark label and one TextBox,
            // and, further down, one picture box, which acts as its search button.
            DuiLabelEx watermark = Tool.GetControls<DuiLabelEx>(search).Single();
            TextBox input = Tool.GetControls<TextBox>(search).Single();
            Assert.Equal("搜索打印文件", watermark.Text);
            Assert.True(watermark.Visible);

            // The watermark follows the text: any text hides it, and clearing back to empty shows
            // it again.
            input.AppendText("report");
            Assert.False(watermark.Visible);
            input.Clear();
            Assert.True(watermark.Visible);

            int clicks = 0;
            search.SearchClick += (s, e) => clicks++;
            Click(Tool.GetControls<DuiPictureBox>(search).Single());
            Assert.Equal(1, clicks);
            form.Close();
        }

        [Fact]
        public void TabItemKeepsItsHoverColourWhileSelected()
        {
            TabItemEx item = new TabItemEx();
            // While unselected, hover gives DodgerBlue and leaving restores Black; once IsSelected
            // is true, leaving keeps the hover colour.
            Send(item, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.DodgerBlue, item.ForeColor);
            Send(item, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.Black, item.ForeColor);

            item.IsSelected = true;
            Send(item, "OnMouseEnter", EventArgs.Empty);
            Send(item, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.DodgerBlue, item.ForeColor);
        }

        [Fact]
        public void DuiButtonShowsHoverPressedAndNormalLooks()
        {
            Image normal = new Bitmap(2, 2), hover = new Bitmap(2, 2), pressed = new Bitmap(2, 2);
            DuiButtonEx button = new DuiButtonEx
            {
                NormalImage = normal, HoverImage = hover, PressedImage = pressed,
                NormalForeColor = Color.Black, HoverForeColor = Color.Blue, PressedForeColor = Color.White,
                NormalBackColor = Color.White, HoverBackColor = Color.LightBlue, PressedBackColor = Color.Navy,
            };
            // Entering shows the hover image and colours. Setting IsSelected then switches
            // straight to the pressed set with no further mouse input.
            Send(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(new object[] { hover, Color.Blue, Color.LightBlue }, new object[] { button.Image, button.ForeColor, button.BackColor });

            button.IsSelected = true;
            Assert.Equal(new object[] { pressed, Color.White, Color.Navy }, new object[] { button.Image, button.ForeColor, button.BackColor });
            // Leaving while selected keeps the pressed image; only clearing IsSelected returns the
            // button to the normal set.
            Send(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(pressed, button.Image);

            button.IsSelected = false;
            Assert.Equal(new object[] { normal, Color.Black, Color.White }, new object[] { button.Image, button.ForeColor, button.BackColor });

            // With no pressed values set, a selected button falls back to its normal image and
            // colours on enter and on leave.
            DuiButtonEx plain = new DuiButtonEx { NormalImage = normal, HoverImage = hover, NormalForeColor = Color.Black, NormalBackColor = Color.White };
            plain.IsSelected = true;
            Send(plain, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(new object[] { normal, Color.Black, Color.White }, new object[] { plain.Image, plain.ForeColor, plain.BackColor });
            Send(plain, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, plain.Image);

            // With no normal colours set, leaving restores the button's own border and back colours.
            DuiButtonEx unset = new DuiButtonEx();
            Send(unset, "OnMouseEnter", EventArgs.Empty);
            Send(unset, "OnMouseLeave", EventArgs.Empty);
            // The expected values are the button's defaults: a DodgerBlue border and a transparent
            // back.
            Assert.Equal(new object[] { Color.DodgerBlue, Color.Transparent }, new object[] { unset.BackgroundRender.BorderColor, unset.BackColor });
        }

        [Fact]
        public void DuiPictureBoxSwapsItsImageOnHover()
        {
            Image normal = new Bitmap(2, 2), hover = new Bitmap(2, 2);
            DuiPictureBoxEx picture = new DuiPictureBoxEx { NormalImage = normal, HoverImage = hover };
            Send(picture, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(hover, picture.Image);
            Send(picture, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, picture.Image);
        }

        [Fact]
        public void TextBoxTurnsSilverWhenDisabled()
        {
            // Setting Enabled to false in the initialiser already turns the back Silver, and
            // re-enabling gives White.
            TextBoxEx box = new TextBoxEx { Enabled = false };
            Assert.Equal(Color.Silver, box.BackColor);
            box.Enabled = true;
            Assert.Equal(Color.White, box.BackColor);
        }

        [Fact]
        public void BaseControlStylesTheDuiControlsAddedToIt()
        {
            BaseControlEx host = new BaseControlEx();
            DuiTextBox text = new DuiTextBox();
            DuiPictureBox picture = new DuiPictureBox();
            // Adding a control to DUIControls is enough to style it by type. Text boxes get the
            // 10-point 微软雅黑 font and a DodgerBlue selection; picture boxes get AutoSize with Zoom
            // background layout.
            host.DUIControls.Add(text);
            host.DUIControls.Add(picture);

            Assert.Equal(new Font("微软雅黑", 10f), text.Font);
            Assert.Equal(Color.DodgerBlue, text.SelectionBackColor);
            Assert.Equal(PictureBoxSizeMode.AutoSize, picture.SizeMode);
            Assert.Equal(ImageLayout.Zoom, picture.BackgroundImageLayout);
        }

        [Fact]
        public void CutImageTakesACellOfTheStrip()
        {
            // A 40x20 strip holding two 20x20 cells, where the red pixel at (20, 0) is the first
            // pixel of the second cell.
            Bitmap strip = new Bitmap(40, 20);
            strip.SetPixel(20, 0, Color.Red);

            // Cutting at x = 20 yields that second cell, so the red pixel lands at (0, 0) of the
            // result.
            Image cell = Tool.CutImage(strip, 20, 0, 20, 20);
            Assert.Equal(new Size(20, 20), cell.Size);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)cell).GetPixel(0, 0).ToArgb());
            // A cut past the right edge is clipped: from x = 30 only 40 - 30 = 10 columns remain,
            // giving 10x20. At x = 40 nothing remains, and the strip itself is returned.
            Assert.Equal(new Size(10, 20), Tool.CutImage(strip, 30, 0, 20, 20).Size);
            Assert.Same(strip, Tool.CutImage(strip, 40, 0, 20, 20));
        }

        [Fact]
        public void GetControlsFindsNestedControlsParentFirst()
        {
            // The form is never shown, so only the Controls tree is walked, with no window
            // handles.
            Panel outer = new Panel(), inner = new Panel();
            Label label = new Label();
            inner.Controls.Add(label);
            outer.Controls.Add(inner);
            Form form = new Form();
            form.Controls.Add(outer);

            // The outer panel comes before the panel nested in it, and the label two levels down
            // is still found.
            Assert.Equal(new[] { outer, inner }, Tool.GetControls<Panel>(form));
            Assert.Equal(new[] { label }, Tool.GetControls<Label>(form));
        }
    }
}
