namespace SkinEx.Controls
{
    partial class UserAccount
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBoxEx pictureBoxEx1;
        private LabelEx labelEx1;
        private PictureBoxEx pictureBoxEx2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxEx1 = new SkinEx.Controls.PictureBoxEx();
            this.labelEx1 = new SkinEx.Controls.LabelEx();
            this.pictureBoxEx2 = new SkinEx.Controls.PictureBoxEx();
            this.SuspendLayout();
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxEx1.Borders.AllColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.RightColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.TopColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.DuiBackgroundRender.BorderColor = System.Drawing.Color.White;
            this.pictureBoxEx1.DuiBackgroundRender.Radius = 29;
            this.pictureBoxEx1.DuiBackgroundRender.RenderBorders = true;
            this.pictureBoxEx1.Image = SkinEx.Properties.Resources.Cover;
            this.pictureBoxEx1.Images = new System.Drawing.Image[] {SkinEx.Properties.Resources.Cover};
            this.pictureBoxEx1.Location = new System.Drawing.Point(7, 9);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEx1.TabIndex = 0;
            this.pictureBoxEx1.Text = "pictureBoxEx1";
            // 
            // labelEx1
            // 
            this.labelEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx1.Location = new System.Drawing.Point(42, 15);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(49, 20);
            this.labelEx1.TabIndex = 1;
            this.labelEx1.Text = "DemoUser";
            this.labelEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // pictureBoxEx2
            // 
            this.pictureBoxEx2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxEx2.Borders.AllColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx2.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx2.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx2.Borders.RightColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx2.Borders.TopColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx2.Image = SkinEx.Properties.Resources.overspeed_svip;
            this.pictureBoxEx2.Images = new System.Drawing.Image[] {SkinEx.Properties.Resources.overspeed_svip};
            this.pictureBoxEx2.Location = new System.Drawing.Point(96, 18);
            this.pictureBoxEx2.Name = "pictureBoxEx2";
            this.pictureBoxEx2.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxEx2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEx2.TabIndex = 0;
            this.pictureBoxEx2.Text = "pictureBoxEx1";
            // 
            // UserAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.pictureBoxEx2);
            this.Controls.Add(this.pictureBoxEx1);
            this.Name = "UserAccount";
            this.Size = new System.Drawing.Size(131, 50);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
