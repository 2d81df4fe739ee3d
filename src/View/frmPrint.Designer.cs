namespace GreenRibbon2.View
{
    partial class frmPrint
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
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.chkBackground = new System.Windows.Forms.CheckBox();
            this.chkPageSeparator = new System.Windows.Forms.CheckBox();
            this.chkMirror = new System.Windows.Forms.CheckBox();
            this.chkReducePageHeight = new System.Windows.Forms.CheckBox();
            this.chkShadowOnly = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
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
            this.dialogHeaderControl1.HintText = "Wählen Sie den Drucker und die Druckoptionen. Gedruckt werden beide Schleifenenden.";
            this.dialogHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.dialogHeaderControl1.LogoImage = null;
            this.dialogHeaderControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogHeaderControl1.MarginTop = 10;
            this.dialogHeaderControl1.Name = "dialogHeaderControl1";
            this.dialogHeaderControl1.Size = new System.Drawing.Size(380, 90);
            this.dialogHeaderControl1.TabIndex = 1;
            this.dialogHeaderControl1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.dialogHeaderControl1.TitleText = "Drucken";
            // 
            // dialogFooterControl1
            // 
            this.dialogFooterControl1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dialogFooterControl1.ButtonCancelText = "Abbruch";
            this.dialogFooterControl1.ButtonHelpText = "Hilfe";
            this.dialogFooterControl1.ButtonMinWidth = ((uint)(90u));
            this.dialogFooterControl1.ButtonOkText = "Drucken";
            this.dialogFooterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogFooterControl1.Font = new System.Drawing.Font("Verdana", 9F);
            this.dialogFooterControl1.GradientAngle = ((uint)(87u));
            this.dialogFooterControl1.GradientFirstColor = System.Drawing.SystemColors.ControlLightLight;
            this.dialogFooterControl1.GradientSecondColor = System.Drawing.SystemColors.ControlLight;
            this.dialogFooterControl1.Location = new System.Drawing.Point(0, 325);
            this.dialogFooterControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogFooterControl1.MarginTop = 20;
            this.dialogFooterControl1.Name = "dialogFooterControl1";
            this.dialogFooterControl1.Size = new System.Drawing.Size(380, 65);
            this.dialogFooterControl1.TabIndex = 2;
            this.dialogFooterControl1.TopLineColor = System.Drawing.Color.Gray;
            this.dialogFooterControl1.TopLineWidth = ((uint)(1u));
            this.dialogFooterControl1.VisibleButtons = new global::GreenRibbon2.ControlsLib.DialogButtons[] {
        global::GreenRibbon2.ControlsLib.DialogButtons.OkCancel};
            this.dialogFooterControl1.OkClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1OkClick);
            this.dialogFooterControl1.CancelClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1CancelClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPrinter);
            this.panel1.Controls.Add(this.cbPrinter);
            this.panel1.Controls.Add(this.chkBackground);
            this.panel1.Controls.Add(this.chkPageSeparator);
            this.panel1.Controls.Add(this.chkMirror);
            this.panel1.Controls.Add(this.chkReducePageHeight);
            this.panel1.Controls.Add(this.chkShadowOnly);
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 235);
            this.panel1.TabIndex = 0;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(12, 12);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.TabIndex = 0;
            this.lblPrinter.Text = "Drucker:";
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.Location = new System.Drawing.Point(12, 30);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(356, 21);
            this.cbPrinter.TabIndex = 1;
            // 
            // chkBackground
            // 
            this.chkBackground.AutoSize = true;
            this.chkBackground.Checked = true;
            this.chkBackground.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBackground.Location = new System.Drawing.Point(12, 65);
            this.chkBackground.Name = "chkBackground";
            this.chkBackground.TabIndex = 2;
            this.chkBackground.Text = "Hintergrund drucken";
            // 
            // chkPageSeparator
            // 
            this.chkPageSeparator.AutoSize = true;
            this.chkPageSeparator.Location = new System.Drawing.Point(12, 90);
            this.chkPageSeparator.Name = "chkPageSeparator";
            this.chkPageSeparator.TabIndex = 3;
            this.chkPageSeparator.Text = "Seitentrenner drucken";
            // 
            // chkMirror
            // 
            this.chkMirror.AutoSize = true;
            this.chkMirror.Location = new System.Drawing.Point(12, 115);
            this.chkMirror.Name = "chkMirror";
            this.chkMirror.TabIndex = 4;
            this.chkMirror.Text = "Spiegelverkehrt drucken";
            // 
            // chkReducePageHeight
            // 
            this.chkReducePageHeight.AutoSize = true;
            this.chkReducePageHeight.Location = new System.Drawing.Point(12, 140);
            this.chkReducePageHeight.Name = "chkReducePageHeight";
            this.chkReducePageHeight.TabIndex = 5;
            this.chkReducePageHeight.Text = "Seitenhöhe verkürzen (Seite beginnt beim obersten Element)";
            // 
            // chkShadowOnly
            // 
            this.chkShadowOnly.AutoSize = true;
            this.chkShadowOnly.Location = new System.Drawing.Point(12, 165);
            this.chkShadowOnly.Name = "chkShadowOnly";
            this.chkShadowOnly.TabIndex = 6;
            this.chkShadowOnly.Text = "Nur die Textschatten drucken";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 198);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(90, 25);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "Vorschau";
            this.btnPreview.Click += new System.EventHandler(this.BtnPreviewClick);
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 390);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dialogFooterControl1);
            this.Controls.Add(this.dialogHeaderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drucken";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlsLib.DialogHeaderControl dialogHeaderControl1;
        private ControlsLib.DialogFooterControl dialogFooterControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.CheckBox chkBackground;
        private System.Windows.Forms.CheckBox chkPageSeparator;
        private System.Windows.Forms.CheckBox chkMirror;
        private System.Windows.Forms.CheckBox chkReducePageHeight;
        private System.Windows.Forms.CheckBox chkShadowOnly;
        private System.Windows.Forms.Button btnPreview;
    }
}
