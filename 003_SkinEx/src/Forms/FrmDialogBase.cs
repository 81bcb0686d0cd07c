/*
 * Dialog variant of the skinned base window. It applies the same OnLoad style and raises
 * WindowStateChange in the same way as FrmBase, but keeps the caption control box visible.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Forms
{
    public class FrmDialogBase : DSkinForm
    {
        private IContainer components;

        public event EventHandler WindowStateChange;

        /// <summary>
        /// Hides the base property with new, so the event fires after the state change and only for
        /// assignments made through a FrmDialogBase-typed reference.
        /// </summary>
        public new FormWindowState WindowState
        {
            get => base.WindowState;
            set
            {
                base.WindowState = value;
                WindowStateChange?.Invoke(this, new EventArgs());
            }
        }

        public FrmDialogBase()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Padding = new Padding(-4, 0, -4, -4);
            ShowShadow = true;
            EnableAnimation = false;
            RoundStyle = DSkin.Common.RoundStyle.None;
            CaptionTextRender = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Font = new System.Drawing.Font("微软雅黑", 10F);
            CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            // This is the one OnLoad setting that differs from FrmBase, so the caption buttons
            // stay shown.
            ControlBox = true;
            CaptionBackColors = new Color[] { Color.FromArgb(238, 240, 246) };
            BackColor = System.Drawing.Color.White;
            DrawIcon = true;
            DoubleClickMaximized = false;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Goes through the hiding property, so every double-click raises WindowStateChange,
            // even when the window is already Normal.
            this.WindowState = FormWindowState.Normal;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent creates components here, so explicit disposal also disposes
            // whatever that container holds.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDialogBase";
        }
    }
}
