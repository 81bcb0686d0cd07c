/*
 * Small topmost window that shows its text on a semi-transparent rounded button and closes itself
 * after Timeout seconds. The countdown starts in Load, where a one-second timer begins counting
 * ticks. Any change to the text resets the count, so a new message gets the full period.
 */
using DSkin;
using DSkin.Common;
using DSkin.Controls;
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SkinEx.Controls;

namespace SkinEx
{
    public class FrmMsgTemp : DSkinForm
    {
        private int time = 0;
        private IContainer components;
        private ButtonEx buttonEx1;
        private Timer timer1;

        /// <summary>
        /// Hides Form.Text, so reads and writes go to the button. A write also fires the button's
        /// TextChanged, which restarts the countdown.
        /// </summary>
        public string Text
        {
            get { return buttonEx1.Text; }
            set { buttonEx1.Text = value; }
        }

        public int Timeout = 2;

        public FrmMsgTemp()
        {
            InitializeComponent();
            BackColor = Color.Transparent;
            this.ShowIcon = false;
            // Replaces the designer's empty hover and press colors with the base color, so the
            // button keeps the same look under the mouse.
            buttonEx1.HoverColor = Color.FromArgb(200, 0, 0, 0);
            buttonEx1.PressColor = Color.FromArgb(200, 0, 0, 0);
            buttonEx1.BaseColor = Color.FromArgb(200, 0, 0, 0);
            buttonEx1.TextChanged += ButtonEx1_TextChanged;
            this.DuiBackgroundRender.RenderBorders = false;
            this.TopMost = true;
            this.ShowInTaskbar = false;
            buttonEx1.ShowButtonBorder = false;
            buttonEx1.Borders.AllColor = Color.Transparent;
            this.BorderColor = Color.Transparent;
            this.InnerBorderColor = Color.Transparent;
        }

        private void ButtonEx1_TextChanged(object sender, EventArgs e)
        {
            time = 0;
        }

        private void FrmMsgTemp_Load(object sender, EventArgs e)
        {
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            time++;
            // With Timeout 2 the window closes on the second tick, about two seconds after Load. A
            // Timeout of zero or below closes it on the first tick.
            if (time >= Timeout)
            {
                timer1.Enabled = false;
                time = 0;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMsgTemp));
            this.buttonEx1 = new ButtonEx();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonEx1
            // 
            this.buttonEx1.AdaptImage = true;
            this.buttonEx1.BaseColor = Color.FromArgb(200, 0, 0, 0);
            this.buttonEx1.ButtonBorderColor = Color.Gray;
            this.buttonEx1.ButtonBorderWidth = 1;
            this.buttonEx1.DialogResult = DialogResult.None;
            this.buttonEx1.DuiBackgroundRender.BorderColor = Color.DodgerBlue;
            this.buttonEx1.DuiBackgroundRender.Radius = 50;
            this.buttonEx1.DuiBackgroundRender.RenderBorders = true;
            this.buttonEx1.Font = new Font("微软雅黑", 10F);
            this.buttonEx1.ForeColor = Color.White;
            this.buttonEx1.HoverColor = Color.Empty;
            this.buttonEx1.HoverImage = null;
            this.buttonEx1.Location = new Point(0, 6);
            this.buttonEx1.Margin = new Padding(1);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.NormalImage = null;
            this.buttonEx1.PressColor = Color.Empty;
            this.buttonEx1.PressedImage = null;
            this.buttonEx1.Radius = 10;
            this.buttonEx1.ShowButtonBorder = false;
            this.buttonEx1.Size = new Size(290, 50);
            this.buttonEx1.TabIndex = 0;
            this.buttonEx1.Text = "buttonEx1";
            this.buttonEx1.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonEx1.TextPadding = 0;
            this.buttonEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FrmMsgTemp
            // 
            this.BackColor = Color.Transparent;
            this.CaptionBackColors = new Color[0];
            this.CaptionFont = new Font("微软雅黑", 10F);
            this.CaptionHeight = 4;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ClientSize = new Size(290, 65);
            this.CloseBox.NormalColor = Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.buttonEx1);
            this.DoubleClickMaximized = false;
            this.EnableAnimation = false;
            this.Font = new Font("微软雅黑", 10F);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IconRectangle = new Rectangle(5, 5, 0, 0);
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaxBox.NormalColor = Color.White;
            this.MinBox.NormalColor = Color.White;
            this.Name = "FrmMsgTemp";
            this.NormalBox.NormalColor = Color.White;
            this.Padding = new Padding(-4, 0, -4, -4);
            this.RoundStyle = RoundStyle.None;
            this.ShowIcon = false;
            this.Load += new EventHandler(this.FrmMsgTemp_Load);
            this.ResumeLayout(false);
        }
    }
}
