/*
 * A search box made of a DUI text box with a gray watermark label placed inside it, a magnifier
 * picture button to its right and a thin silver divider on the left. The watermark and the
 * picture's hover images are wired up in OnLoad, and clicking the picture raises SearchClick.
 */
using DSkin;
using DSkin.DirectUI;
using SkinEx;
using SkinEx.DUIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class UserSearch : UserControlEx
    {
        private IContainer components;

        private LabelEx labelEx1;

        private BaseControlEx baseControlEx1;

        private DuiTextBox duiTextBox1;

        private DuiPictureBox duiPictureBox1;

        /// <summary>
        /// Created as a field so that WateText can be read or set before the control loads; the
        /// label is placed into the text box only in OnLoad.
        /// </summary>
        private DuiLabelEx wate = new DuiLabelEx { Dock = DockStyle.Fill, ForeColor = Color.Gray, Text = "搜索我的网盘文件", Virtualization = false, Font = new Font("微软雅黑", 9F), TextInnerPadding = new Padding(0, 2, 0, 0) } ;

        public event EventHandler SearchClick;

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WateText
        {
            get
            {
                return wate.Text;
            }
            set
            {
                wate.Text = value;
            }
        }
        public UserSearch()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = System.Drawing.Color.Transparent;
            duiPictureBox1.Image = Res.Search_n;
            duiPictureBox1.MouseEnter += (ss, ee) =>
            {
                duiPictureBox1.Image = Res.Search_h;
            };
            duiPictureBox1.MouseLeave += (ss, ee) =>
            {
                duiPictureBox1.Image = Res.Search_n;
            };
            duiPictureBox1.MouseClick += (ss, ee) =>
            {
                // The sender is the picture box rather than this control, and the arguments are
                // those passed to OnLoad.
                SearchClick?.Invoke(duiPictureBox1,e);
            };

            duiTextBox1.Controls.Add(wate);
            duiTextBox1.TextChanged += (ss, ee) =>
            {
                // Any text, even whitespace, hides the watermark, and clearing the box shows it
                // again.
                wate.Visible = duiTextBox1.Text == "";
            };
            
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
            this.labelEx1 = new LabelEx();
            this.baseControlEx1 = new BaseControlEx();
            this.duiTextBox1 = new DuiTextBox();
            this.duiPictureBox1 = new DuiPictureBox();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = false;
            this.labelEx1.BackColor = System.Drawing.Color.Silver;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx1.Location = new System.Drawing.Point(6, 10);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(1, 18);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // baseControlEx1
            // 
            this.baseControlEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseControlEx1.DUIControls.Add(this.duiTextBox1);
            this.baseControlEx1.DUIControls.Add(this.duiPictureBox1);
            this.baseControlEx1.Location = new System.Drawing.Point(16, 0);
            this.baseControlEx1.Name = "baseControlEx1";
            this.baseControlEx1.Size = new System.Drawing.Size(206, 40);
            this.baseControlEx1.TabIndex = 1;
            this.baseControlEx1.Text = "baseControlEx1";
            // 
            // duiTextBox1
            // 
            this.duiTextBox1.AutoSize = false;
            this.duiTextBox1.Controls.Add(this.duiTextBox1.InnerScrollBar);
            this.duiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.duiTextBox1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.duiTextBox1.Location = new System.Drawing.Point(1, 5);
            this.duiTextBox1.Name = "duiTextBox1";
            this.duiTextBox1.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.duiTextBox1.Size = new System.Drawing.Size(164, 26);
            this.duiTextBox1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // duiPictureBox1
            // 
            this.duiPictureBox1.AutoSize = false;
            this.duiPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.duiPictureBox1.Borders.AllColor = System.Drawing.Color.Transparent;
            this.duiPictureBox1.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.duiPictureBox1.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.duiPictureBox1.Borders.RightColor = System.Drawing.Color.Transparent;
            this.duiPictureBox1.Borders.TopColor = System.Drawing.Color.Transparent;
            this.duiPictureBox1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.duiPictureBox1.Images = null;
            this.duiPictureBox1.Location = new System.Drawing.Point(172, 12);
            this.duiPictureBox1.Name = "duiPictureBox1";
            this.duiPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // 
            // UserSearch
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseControlEx1);
            this.Controls.Add(this.labelEx1);
            this.Name = "UserSearch";
            this.Size = new System.Drawing.Size(225, 40);
            this.ResumeLayout(false);

        }
    }
}
