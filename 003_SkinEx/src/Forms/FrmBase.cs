/*
 * Skinned base window built on DSkinForm. The constructor applies designer defaults, and OnLoad
 * then overwrites them with a fixed caption, font, color and shadow style. Assigning WindowState,
 * including the restore on double-click, raises WindowStateChange.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Forms
{
    public class FrmBase : DSkinForm
    {
        private IContainer components;

        public event EventHandler WindowStateChange;
         
        /// <summary>
        /// Declared with new rather than override, so WindowStateChange fires only for assignments
        /// made through a FrmBase-typed reference, and only after the base state has changed.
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

        public FrmBase()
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
            ControlBox = false;
            CaptionBackColors = new Color[] { Color.FromArgb(238, 240, 246) };
            BackColor = System.Drawing.Color.White;
            // Runs after the designer code, so the icon is drawn even though InitializeComponent
            // sets DrawIcon to false.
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 450);
            this.DrawIcon = false;
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.ResumeLayout(false);
        }
    }
}
