namespace GreenRibbon2.View
{
    partial class frmText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialogHeaderControl1 = new global::GreenRibbon2.ControlsLib.DialogHeaderControl();
            this.dialogFooterControl1 = new global::GreenRibbon2.ControlsLib.DialogFooterControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblFontCaption = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnFont = new System.Windows.Forms.Button();
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.lblTextColor = new System.Windows.Forms.Label();
            this.btnTextColor = new System.Windows.Forms.Button();
            this.chkShadow = new System.Windows.Forms.CheckBox();
            this.btnShadowColor = new System.Windows.Forms.Button();
            this.chkOutline = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.SuspendLayout();
            // 
            // dialogHeaderControl1
            // 
            this.dialogHeaderControl1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dialogHeaderControl1.BottomLineColor = System.Drawing.Color.Gray;
            this.dialogHeaderControl1.BottomLineWidth = ((uint)(1u));
            this.dialogHeaderControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeaderControl1.Font = new System.Drawing.Font("Verdana", 9F);
            this.dialogHeaderControl1.GradientAngle = ((uint)(87u));
            this.dialogHeaderControl1.GradientFirstColor = System.Drawing.SystemColors.ControlLightLight;
            this.dialogHeaderControl1.GradientSecondColor = System.Drawing.SystemColors.ControlLight;
            this.dialogHeaderControl1.HintFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dialogHeaderControl1.HintText = "Geben Sie den Text ein und legen Sie Schriftart, Größe und Farbe fest. Mit OK wird" +
    " der Text übernommen.";
            this.dialogHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.dialogHeaderControl1.LogoImage = null;
            this.dialogHeaderControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogHeaderControl1.MarginTop = 10;
            this.dialogHeaderControl1.Name = "dialogHeaderControl1";
            this.dialogHeaderControl1.Size = new System.Drawing.Size(420, 90);
            this.dialogHeaderControl1.TabIndex = 1;
            this.dialogHeaderControl1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.dialogHeaderControl1.TitleText = "Text bearbeiten";
            // 
            // dialogFooterControl1
            // 
            this.dialogFooterControl1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dialogFooterControl1.ButtonCancelText = "Abbruch";
            this.dialogFooterControl1.ButtonHelpText = "Hilfe";
            this.dialogFooterControl1.ButtonMinWidth = ((uint)(90u));
            this.dialogFooterControl1.ButtonOkText = "OK";
            this.dialogFooterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogFooterControl1.Font = new System.Drawing.Font("Verdana", 9F);
            this.dialogFooterControl1.GradientAngle = ((uint)(87u));
            this.dialogFooterControl1.GradientFirstColor = System.Drawing.SystemColors.ControlLightLight;
            this.dialogFooterControl1.GradientSecondColor = System.Drawing.SystemColors.ControlLight;
            this.dialogFooterControl1.Location = new System.Drawing.Point(0, 415);
            this.dialogFooterControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogFooterControl1.MarginTop = 20;
            this.dialogFooterControl1.Name = "dialogFooterControl1";
            this.dialogFooterControl1.Size = new System.Drawing.Size(420, 65);
            this.dialogFooterControl1.TabIndex = 2;
            this.dialogFooterControl1.TopLineColor = System.Drawing.Color.Gray;
            this.dialogFooterControl1.TopLineWidth = ((uint)(1u));
            this.dialogFooterControl1.VisibleButtons = new global::GreenRibbon2.ControlsLib.DialogButtons[] {
        global::GreenRibbon2.ControlsLib.DialogButtons.OkCancel,
        global::GreenRibbon2.ControlsLib.DialogButtons.Ok};
            this.dialogFooterControl1.OkClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1OkClick);
            this.dialogFooterControl1.CancelClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1CancelClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblText);
            this.panel1.Controls.Add(this.txtText);
            this.panel1.Controls.Add(this.lblFontCaption);
            this.panel1.Controls.Add(this.lblFont);
            this.panel1.Controls.Add(this.btnFont);
            this.panel1.Controls.Add(this.lblSize);
            this.panel1.Controls.Add(this.nudSize);
            this.panel1.Controls.Add(this.lblTextColor);
            this.panel1.Controls.Add(this.btnTextColor);
            this.panel1.Controls.Add(this.chkShadow);
            this.panel1.Controls.Add(this.btnShadowColor);
            this.panel1.Controls.Add(this.chkOutline);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 325);
            this.panel1.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(31, 13);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Text:";
            // 
            // txtText
            // 
            this.txtText.AcceptsReturn = true;
            this.txtText.Location = new System.Drawing.Point(12, 30);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(396, 90);
            this.txtText.TabIndex = 1;
            // 
            // lblFontCaption
            // 
            this.lblFontCaption.AutoSize = true;
            this.lblFontCaption.Location = new System.Drawing.Point(12, 139);
            this.lblFontCaption.Name = "lblFontCaption";
            this.lblFontCaption.Size = new System.Drawing.Size(55, 13);
            this.lblFontCaption.TabIndex = 2;
            this.lblFontCaption.Text = "Schriftart:";
            // 
            // lblFont
            // 
            this.lblFont.AutoEllipsis = true;
            this.lblFont.Location = new System.Drawing.Point(110, 139);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(190, 13);
            this.lblFont.TabIndex = 3;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(308, 134);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(100, 23);
            this.btnFont.TabIndex = 4;
            this.btnFont.Text = "Schriftart...";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.BtnFontClick);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 175);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(64, 13);
            this.lblSize.TabIndex = 5;
            this.lblSize.Text = "Größe (mm):";
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(110, 172);
            this.nudSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(80, 20);
            this.nudSize.TabIndex = 6;
            this.nudSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblTextColor
            // 
            this.lblTextColor.AutoSize = true;
            this.lblTextColor.Location = new System.Drawing.Point(12, 212);
            this.lblTextColor.Name = "lblTextColor";
            this.lblTextColor.Size = new System.Drawing.Size(55, 13);
            this.lblTextColor.TabIndex = 7;
            this.lblTextColor.Text = "Textfarbe:";
            // 
            // btnTextColor
            // 
            this.btnTextColor.BackColor = System.Drawing.Color.Black;
            this.btnTextColor.Location = new System.Drawing.Point(110, 207);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(80, 23);
            this.btnTextColor.TabIndex = 8;
            this.btnTextColor.UseVisualStyleBackColor = false;
            this.btnTextColor.Click += new System.EventHandler(this.BtnColorClick);
            // 
            // chkShadow
            // 
            this.chkShadow.AutoSize = true;
            this.chkShadow.Location = new System.Drawing.Point(12, 248);
            this.chkShadow.Name = "chkShadow";
            this.chkShadow.Size = new System.Drawing.Size(70, 17);
            this.chkShadow.TabIndex = 9;
            this.chkShadow.Text = "Schatten";
            this.chkShadow.UseVisualStyleBackColor = true;
            // 
            // btnShadowColor
            // 
            this.btnShadowColor.BackColor = System.Drawing.Color.Gray;
            this.btnShadowColor.Location = new System.Drawing.Point(110, 245);
            this.btnShadowColor.Name = "btnShadowColor";
            this.btnShadowColor.Size = new System.Drawing.Size(80, 23);
            this.btnShadowColor.TabIndex = 10;
            this.btnShadowColor.UseVisualStyleBackColor = false;
            this.btnShadowColor.Click += new System.EventHandler(this.BtnColorClick);
            // 
            // chkOutline
            // 
            this.chkOutline.AutoSize = true;
            this.chkOutline.Location = new System.Drawing.Point(12, 284);
            this.chkOutline.Name = "chkOutline";
            this.chkOutline.Size = new System.Drawing.Size(60, 17);
            this.chkOutline.TabIndex = 11;
            this.chkOutline.Text = "Umriss";
            this.chkOutline.UseVisualStyleBackColor = true;
            // 
            // frmText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 480);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dialogFooterControl1);
            this.Controls.Add(this.dialogHeaderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text bearbeiten";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlsLib.DialogHeaderControl dialogHeaderControl1;
        private ControlsLib.DialogFooterControl dialogFooterControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lblFontCaption;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.Label lblTextColor;
        private System.Windows.Forms.Button btnTextColor;
        private System.Windows.Forms.CheckBox chkShadow;
        private System.Windows.Forms.Button btnShadowColor;
        private System.Windows.Forms.CheckBox chkOutline;
    }
}
