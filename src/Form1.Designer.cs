namespace wallpaper
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CCWin.SkinControl.Animation animation1 = new CCWin.SkinControl.Animation();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.skinTabControl1 = new CCWin.SkinControl.SkinTabControl();
            this.tabPageEx1 = new System.Windows.Forms.TabPage();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.Panel1 = new CCWin.SkinControl.SkinPanel();
            this.tabPageEx2 = new System.Windows.Forms.TabPage();
            this.LocalPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.NextButton = new CCWin.SkinControl.SkinButton();
            this.LastButton = new CCWin.SkinControl.SkinButton();
            this.RButton = new CCWin.SkinControl.SkinButton();
            this.TitleLabel = new CCWin.SkinControl.SkinLabel();
            this.NumLabel = new CCWin.SkinControl.SkinLabel();
            this.loadingpic = new CCWin.SkinControl.SkinPictureBox();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinTabControl1.SuspendLayout();
            this.tabPageEx1.SuspendLayout();
            this.tabPageEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic)).BeginInit();
            this.SuspendLayout();
            // 
            // skinTabControl1
            // 
            animation1.AnimateOnlyDifferences = false;
            animation1.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.BlindCoeff")));
            animation1.LeafCoeff = 0F;
            animation1.MaxTime = 1F;
            animation1.MinTime = 0F;
            animation1.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicCoeff")));
            animation1.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicShift")));
            animation1.MosaicSize = 0;
            animation1.Padding = new System.Windows.Forms.Padding(0);
            animation1.RotateCoeff = 0F;
            animation1.RotateLimit = 0F;
            animation1.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.ScaleCoeff")));
            animation1.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.SlideCoeff")));
            animation1.TimeCoeff = 2F;
            animation1.TransparencyCoeff = 0F;
            this.skinTabControl1.Animation = animation1;
            this.skinTabControl1.AnimationStart = false;
            this.skinTabControl1.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.skinTabControl1.CloseRect = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.skinTabControl1.Controls.Add(this.tabPageEx1);
            this.skinTabControl1.Controls.Add(this.tabPageEx2);
            this.skinTabControl1.HeadBack = null;
            this.skinTabControl1.ImageList = this.imageList1;
            this.skinTabControl1.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.skinTabControl1.ItemSize = new System.Drawing.Size(100, 36);
            this.skinTabControl1.Location = new System.Drawing.Point(2, 38);
            this.skinTabControl1.Name = "skinTabControl1";
            this.skinTabControl1.PageArrowDown = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageArrowDown")));
            this.skinTabControl1.PageArrowHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageArrowHover")));
            this.skinTabControl1.PageCloseHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageCloseHover")));
            this.skinTabControl1.PageCloseNormal = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageCloseNormal")));
            this.skinTabControl1.PageDown = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageDown")));
            this.skinTabControl1.PageHover = ((System.Drawing.Image)(resources.GetObject("skinTabControl1.PageHover")));
            this.skinTabControl1.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.skinTabControl1.PageNorml = null;
            this.skinTabControl1.SelectedIndex = 0;
            this.skinTabControl1.Size = new System.Drawing.Size(909, 595);
            this.skinTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.skinTabControl1.TabIndex = 1;
            // 
            // tabPageEx1
            // 
            this.tabPageEx1.Controls.Add(this.Panel2);
            this.tabPageEx1.Controls.Add(this.Panel1);
            this.tabPageEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabPageEx1.ForeColor = System.Drawing.Color.White;
            this.tabPageEx1.ImageKey = "online";
            this.tabPageEx1.Location = new System.Drawing.Point(0, 36);
            this.tabPageEx1.Name = "tabPageEx1";
            this.tabPageEx1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEx1.Size = new System.Drawing.Size(909, 559);
            this.tabPageEx1.TabIndex = 0;
            this.tabPageEx1.Text = "";
            this.tabPageEx1.UseVisualStyleBackColor = true;
            // 
            // Panel2
            // 
            this.Panel2.Location = new System.Drawing.Point(1, 2);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(898, 21);
            this.Panel2.TabIndex = 5;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Panel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Panel1.DownBack = null;
            this.Panel1.Location = new System.Drawing.Point(1, 22);
            this.Panel1.MouseBack = null;
            this.Panel1.Name = "Panel1";
            this.Panel1.NormlBack = null;
            this.Panel1.Size = new System.Drawing.Size(908, 534);
            this.Panel1.TabIndex = 2;
            // 
            // tabPageEx2
            // 
            this.tabPageEx2.Controls.Add(this.LocalPanel);
            this.tabPageEx2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tabPageEx2.ForeColor = System.Drawing.Color.White;
            this.tabPageEx2.ImageKey = "local";
            this.tabPageEx2.Location = new System.Drawing.Point(0, 36);
            this.tabPageEx2.Name = "tabPageEx2";
            this.tabPageEx2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEx2.Size = new System.Drawing.Size(909, 559);
            this.tabPageEx2.TabIndex = 1;
            this.tabPageEx2.Text = "";
            this.tabPageEx2.UseVisualStyleBackColor = true;
            // 
            // LocalPanel
            // 
            this.LocalPanel.AutoScroll = true;
            this.LocalPanel.Location = new System.Drawing.Point(0, 0);
            this.LocalPanel.Name = "LocalPanel";
            this.LocalPanel.Size = new System.Drawing.Size(909, 559);
            this.LocalPanel.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "online");
            this.imageList1.Images.SetKeyName(1, "local");
            // 
            // NextButton
            // 
            this.NextButton.BackColor = System.Drawing.Color.Transparent;
            this.NextButton.BaseColor = System.Drawing.Color.White;
            this.NextButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.NextButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NextButton.DownBack = null;
            this.NextButton.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NextButton.ForeColor = System.Drawing.Color.Black;
            this.NextButton.Location = new System.Drawing.Point(394, 640);
            this.NextButton.MouseBack = null;
            this.NextButton.Name = "NextButton";
            this.NextButton.NormlBack = null;
            this.NextButton.Size = new System.Drawing.Size(67, 26);
            this.NextButton.TabIndex = 3;
            this.NextButton.Text = "";
            this.NextButton.UseVisualStyleBackColor = false;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // LastButton
            // 
            this.LastButton.BackColor = System.Drawing.Color.Transparent;
            this.LastButton.BaseColor = System.Drawing.Color.White;
            this.LastButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.LastButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LastButton.DownBack = null;
            this.LastButton.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LastButton.ForeColor = System.Drawing.Color.Black;
            this.LastButton.Location = new System.Drawing.Point(284, 640);
            this.LastButton.MouseBack = null;
            this.LastButton.Name = "LastButton";
            this.LastButton.NormlBack = null;
            this.LastButton.Size = new System.Drawing.Size(67, 26);
            this.LastButton.TabIndex = 4;
            this.LastButton.Text = "";
            this.LastButton.UseVisualStyleBackColor = false;
            this.LastButton.Click += new System.EventHandler(this.LastButton_Click);
            // 
            // RButton
            // 
            this.RButton.BackColor = System.Drawing.Color.White;
            this.RButton.BaseColor = System.Drawing.Color.White;
            this.RButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RButton.DownBack = null;
            this.RButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.RButton.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RButton.ForeColor = System.Drawing.Color.Black;
            this.RButton.Location = new System.Drawing.Point(477, 640);
            this.RButton.MouseBack = null;
            this.RButton.Name = "RButton";
            this.RButton.NormlBack = null;
            this.RButton.Size = new System.Drawing.Size(67, 26);
            this.RButton.TabIndex = 5;
            this.RButton.Text = "";
            this.RButton.UseVisualStyleBackColor = false;
            this.RButton.Click += new System.EventHandler(this.RButton_Click);
            // 
            // TitleLabel
            // 
            this.TitleLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.TitleLabel.BorderColor = System.Drawing.Color.White;
            this.TitleLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleLabel.ForeColor = System.Drawing.Color.White;
            this.TitleLabel.Location = new System.Drawing.Point(213, 642);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(65, 20);
            this.TitleLabel.TabIndex = 7;
            this.TitleLabel.Text = "";
            // 
            // NumLabel
            // 
            this.NumLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.NumLabel.AutoSize = true;
            this.NumLabel.BackColor = System.Drawing.Color.Transparent;
            this.NumLabel.BorderColor = System.Drawing.Color.White;
            this.NumLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NumLabel.ForeColor = System.Drawing.Color.White;
            this.NumLabel.Location = new System.Drawing.Point(362, 642);
            this.NumLabel.Name = "NumLabel";
            this.NumLabel.Size = new System.Drawing.Size(17, 20);
            this.NumLabel.TabIndex = 6;
            this.NumLabel.Text = "1";
            // 
            // loadingpic
            // 
            this.loadingpic.BackColor = System.Drawing.Color.White;
            this.loadingpic.Image = global::wallpaper.Properties.Resources.loading;
            this.loadingpic.Location = new System.Drawing.Point(403, 322);
            this.loadingpic.Name = "loadingpic";
            this.loadingpic.Size = new System.Drawing.Size(100, 100);
            this.loadingpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.loadingpic.TabIndex = 9;
            this.loadingpic.TabStop = false;
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ForeColor = System.Drawing.Color.White;
            this.skinLabel1.Location = new System.Drawing.Point(5, 5);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(125, 20);
            this.skinLabel1.TabIndex = 10;
            this.skinLabel1.Text = "";
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.White;
            this.skinButton1.BaseColor = System.Drawing.Color.White;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.DownBack = null;
            this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton1.ForeColor = System.Drawing.Color.Black;
            this.skinButton1.Location = new System.Drawing.Point(561, 640);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(99, 26);
            this.skinButton1.TabIndex = 11;
            this.skinButton1.Text = "";
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(172)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(914, 673);
            this.CloseBoxSize = new System.Drawing.Size(40, 19);
            this.CloseDownBack = global::wallpaper.Properties.Resources.close3;
            this.CloseMouseBack = global::wallpaper.Properties.Resources.close2;
            this.CloseNormlBack = global::wallpaper.Properties.Resources.close1;
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.loadingpic);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.NumLabel);
            this.Controls.Add(this.RButton);
            this.Controls.Add(this.LastButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.skinTabControl1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MiniDownBack = global::wallpaper.Properties.Resources.min2;
            this.MiniMouseBack = global::wallpaper.Properties.Resources.min1;
            this.MiniNormlBack = global::wallpaper.Properties.Resources.min2;
            this.MiniSize = new System.Drawing.Size(35, 19);
            this.Name = "Form1";
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleColor = System.Drawing.Color.Transparent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.skinTabControl1.ResumeLayout(false);
            this.tabPageEx1.ResumeLayout(false);
            this.tabPageEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loadingpic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CCWin.SkinControl.SkinTabControl skinTabControl1;
        private System.Windows.Forms.TabPage tabPageEx1;
        private System.Windows.Forms.TabPage tabPageEx2;
        private CCWin.SkinControl.SkinPanel Panel1;
        private System.Windows.Forms.ImageList imageList1;
        private CCWin.SkinControl.SkinButton NextButton;
        private CCWin.SkinControl.SkinButton LastButton;
        private CCWin.SkinControl.SkinButton RButton;
        private CCWin.SkinControl.SkinLabel TitleLabel;
        private CCWin.SkinControl.SkinLabel NumLabel;
        private System.Windows.Forms.Panel Panel2;
        private CCWin.SkinControl.SkinPictureBox loadingpic;
        private System.Windows.Forms.FlowLayoutPanel LocalPanel;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinButton skinButton1;
    }
}
