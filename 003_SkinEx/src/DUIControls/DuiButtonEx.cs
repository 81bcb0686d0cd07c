/*
 * Swaps a DirectUI button's image, text colour, background and border colour among normal, hover
 * and pressed sets. Mouse enter, mouse leave and selection changes drive the swap. The Normal*
 * setters store the value and apply it at once. The hover and pressed values are only stored and
 * take effect in the event overrides. Deselecting reuses OnMouseLeave to go back to the normal
 * set.
 */
using DSkin.DirectUI;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SkinEx.DUIControls
{
    public class DuiButtonEx : DuiButton
    {
        private Image _normalImage;

        /// <summary>
        /// Hides the base HoverImage; only this class's mouse overrides read it. Null leaves the
        /// current image unchanged on hover.
        /// </summary>
        public new Image HoverImage { get; set; }

        public new Image NormalImage
        {
            get { return _normalImage; }
            set
            {
                base.Image = value;
                _normalImage = value;
            }
        }

        /// <summary>
        /// When this is null, a selected button falls back to NormalImage on enter and leave. On
        /// selection it keeps its current image.
        /// </summary>
        public new Image PressedImage { get; set; }


        /// <summary>
        /// Public backing store for NormalForeColor. Writing it directly skips the ForeColor
        /// update; the same holds for the other underscore-named colour properties.
        /// </summary>
        public Color _normalForeColor { get; set; }

        public Color NormalForeColor
        {
            get { return _normalForeColor; }
            set
            {
                _normalForeColor = value;
                ForeColor = value;
            }
        }


        public Color HoverForeColor { get; set; }


        public Color PressedForeColor { get; set; }


        public Color _normalBackColor { get; set; }

        public Color NormalBackColor
        {
            get { return _normalBackColor; }
            set
            {
                _normalBackColor = value;
                BackColor = value;
            }
        }


        public Color HoverBackColor { get; set; }

        /// <summary>
        /// 按下时背景
        /// </summary>
        public Color PressedBackColor { get; set; }


        public Color _normalBorderColor { get; set; }

        public Color NormalBorderColor
        {
            get { return _normalBorderColor; }
            set
            {
                _normalBorderColor = value;
                BackgroundRender.BorderColor = value;
                // Any assignment, even Color.Empty, switches border rendering on.
                BackgroundRender.RenderBorders = true;
            }
        }


        public new Color HoverBorderColor { get; set; }


        public new Color PressedBorderColor { get; set; }

        public DuiButtonEx()
        {
            Font = new Font("微软雅黑", 10f);
            TextRenderMode = TextRenderingHint.ClearTypeGridFit;
            IsPureColor = true;
            ShowButtonBorder = false;
            Radius = 0;
            BackgroundRender.Radius = 0;
            BackgroundRender.RenderBorders = true;
            NormalBorderColor = Color.DodgerBlue;
            Size = new Size(85, 35);
            BaseColor = Color.Transparent;
            // ForeColor is set directly, so NormalForeColor stays Color.Empty. Mouse leave
            // therefore keeps the current text colour until NormalForeColor is assigned.
            ForeColor = Color.Black;
            PressColor = Color.Transparent;
            NormalBackColor = Color.Transparent;
        }


        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // A selected button ignores hover styling and shows the pressed set. Each item falls
            // back to its normal value when the pressed one is null or Color.Empty.
            if (IsSelected)
            {
                if (PressedImage != null)
                {
                    Image = PressedImage;
                }
                else if (NormalImage != null)
                {
                    Image = NormalImage;
                }

                if (PressedForeColor != Color.Empty)
                {
                    ForeColor = PressedForeColor;
                }
                else if (NormalForeColor != Color.Empty)
                {
                    ForeColor = NormalForeColor;
                }


                if (PressedBackColor != Color.Empty)
                {
                    BackColor = PressedBackColor;
                }
                else if (NormalBackColor != Color.Empty)
                {
                    BackColor = NormalBackColor;
                }

                // The border step ends the method. If both the pressed and normal border colours
                // are Empty, the border is left as it is.
                if (PressedBorderColor != Color.Empty)
                {
                    BackgroundRender.BorderColor = PressedBorderColor;
                    return;
                }

                if (NormalBorderColor != Color.Empty)
                {
                    BackgroundRender.BorderColor = NormalBorderColor;
                    return;
                }

                return;
            }

            // Image and text colour change only when their hover values are set. Background and
            // border are written with no Empty check, so an unset HoverBackColor or
            // HoverBorderColor is applied as Color.Empty.
            if (HoverImage != null)
                Image = HoverImage;

            if (HoverForeColor != Color.Empty)
                ForeColor = HoverForeColor;

            BackColor = HoverBackColor;
            BackgroundRender.BorderColor = HoverBorderColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // This repeats the selected-state logic of OnMouseEnter, so leaving a selected button
            // keeps the pressed look.
            if (IsSelected)
            {
                if (PressedImage != null)
                {
                    Image = PressedImage;
                }
                else if (NormalImage != null)
                {
                    Image = NormalImage;
                }

                if (PressedForeColor != Color.Empty)
                {
                    ForeColor = PressedForeColor;
                }
                else if (NormalForeColor != Color.Empty)
                {
                    ForeColor = NormalForeColor;
                }


                if (PressedBackColor != Color.Empty)
                {
                    BackColor = PressedBackColor;
                }
                else if (NormalBackColor != Color.Empty)
                {
                    BackColor = NormalBackColor;
                }

                if (PressedBorderColor != Color.Empty)
                {
                    BackgroundRender.BorderColor = PressedBorderColor;
                    return;
                }

                if (NormalBorderColor != Color.Empty)
                {
                    BackgroundRender.BorderColor = NormalBorderColor;
                    return;
                }

                return;
            }



            // Restores the normal set. Image and text colour are guarded as on hover, while
            // background and border are assigned as stored.
            if (NormalImage != null)
                Image = NormalImage;
            if (NormalForeColor != Color.Empty)
                ForeColor = NormalForeColor;

            BackColor = NormalBackColor;
            BackgroundRender.BorderColor = NormalBorderColor;
        }


        protected override void OnIsSelectedChanged(EventArgs e)
        {
            base.OnIsSelectedChanged(e);

            // Only the pressed values that are set are applied, with no fallback to normal ones.
            // For example, with only PressedBackColor set, selecting changes the background alone.
            if (IsSelected)
            {
                if (PressedImage != null)
                {
                    Image = PressedImage;
                }


                if (PressedForeColor != Color.Empty)
                {
                    ForeColor = PressedForeColor;
                }


                if (PressedBackColor != Color.Empty)
                {
                    BackColor = PressedBackColor;
                }

                if (PressedBorderColor != Color.Empty)
                {
                    BackgroundRender.BorderColor = PressedBorderColor;
                    return;
                }

                return;
            }

            // Deselecting restores the normal set through OnMouseLeave, which also runs the base
            // leave handling, whether or not the pointer is over the button.
            OnMouseLeave(e);
        }


    }
}
