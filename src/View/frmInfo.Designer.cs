namespace GreenRibbon2.View
{
    partial class frmInfo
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
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblVersionCaption = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLicenseCaption = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.lblPrintCountCaption = new System.Windows.Forms.Label();
            this.lblPrintCount = new System.Windows.Forms.Label();
            this.lblPrintDateCaption = new System.Windows.Forms.Label();
            this.lblPrintDate = new System.Windows.Forms.Label();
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
            this.dialogHeaderControl1.HintText = "Programmversion, Lizenz und Druckstatistik.";
            this.dialogHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.dialogHeaderControl1.LogoImage = null;
            this.dialogHeaderControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogHeaderControl1.MarginTop = 10;
            this.dialogHeaderControl1.Name = "dialogHeaderControl1";
            this.dialogHeaderControl1.Size = new System.Drawing.Size(380, 90);
            this.dialogHeaderControl1.TabIndex = 1;
            this.dialogHeaderControl1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.dialogHeaderControl1.TitleText = "Info";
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
            this.dialogFooterControl1.Location = new System.Drawing.Point(0, 235);
            this.dialogFooterControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogFooterControl1.MarginTop = 20;
            this.dialogFooterControl1.Name = "dialogFooterControl1";
            this.dialogFooterControl1.Size = new System.Drawing.Size(380, 65);
            this.dialogFooterControl1.TabIndex = 2;
            this.dialogFooterControl1.TopLineColor = System.Drawing.Color.Gray;
            this.dialogFooterControl1.TopLineWidth = ((uint)(1u));
            this.dialogFooterControl1.VisibleButtons = new global::GreenRibbon2.ControlsLib.DialogButtons[] {
        global::GreenRibbon2.ControlsLib.DialogButtons.Ok};
            this.dialogFooterControl1.OkClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1OkClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAppName);
            this.panel1.Controls.Add(this.lblVersionCaption);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.lblLicenseCaption);
            this.panel1.Controls.Add(this.lblLicense);
            this.panel1.Controls.Add(this.lblPrintCountCaption);
            this.panel1.Controls.Add(this.lblPrintCount);
            this.panel1.Controls.Add(this.lblPrintDateCaption);
            this.panel1.Controls.Add(this.lblPrintDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 145);
            this.panel1.TabIndex = 0;
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(12, 12);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.TabIndex = 0;
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Location = new System.Drawing.Point(12, 40);
            this.lblVersionCaption.Name = "lblVersionCaption";
            this.lblVersionCaption.TabIndex = 1;
            this.lblVersionCaption.Text = "Version:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(130, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            // 
            // lblLicenseCaption
            // 
            this.lblLicenseCaption.AutoSize = true;
            this.lblLicenseCaption.Location = new System.Drawing.Point(12, 62);
            this.lblLicenseCaption.Name = "lblLicenseCaption";
            this.lblLicenseCaption.TabIndex = 3;
            this.lblLicenseCaption.Text = "Lizenz:";
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(130, 62);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.TabIndex = 4;
            // 
            // lblPrintCountCaption
            // 
            this.lblPrintCountCaption.AutoSize = true;
            this.lblPrintCountCaption.Location = new System.Drawing.Point(12, 84);
            this.lblPrintCountCaption.Name = "lblPrintCountCaption";
            this.lblPrintCountCaption.TabIndex = 5;
            this.lblPrintCountCaption.Text = "Ausdrucke:";
            // 
            // lblPrintCount
            // 
            this.lblPrintCount.AutoSize = true;
            this.lblPrintCount.Location = new System.Drawing.Point(130, 84);
            this.lblPrintCount.Name = "lblPrintCount";
            this.lblPrintCount.TabIndex = 6;
            // 
            // lblPrintDateCaption
            // 
            this.lblPrintDateCaption.AutoSize = true;
            this.lblPrintDateCaption.Location = new System.Drawing.Point(12, 106);
            this.lblPrintDateCaption.Name = "lblPrintDateCaption";
            this.lblPrintDateCaption.TabIndex = 7;
            this.lblPrintDateCaption.Text = "Letzter Ausdruck:";
            // 
            // lblPrintDate
            // 
            this.lblPrintDate.AutoSize = true;
            this.lblPrintDate.Location = new System.Drawing.Point(130, 106);
            this.lblPrintDate.Name = "lblPrintDate";
            this.lblPrintDate.TabIndex = 8;
            // 
            // frmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 300);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dialogFooterControl1);
            this.Controls.Add(this.dialogHeaderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlsLib.DialogHeaderControl dialogHeaderControl1;
        private ControlsLib.DialogFooterControl dialogFooterControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblVersionCaption;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLicenseCaption;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Label lblPrintCountCaption;
        private System.Windows.Forms.Label lblPrintCount;
        private System.Windows.Forms.Label lblPrintDateCaption;
        private System.Windows.Forms.Label lblPrintDate;
    }
}
