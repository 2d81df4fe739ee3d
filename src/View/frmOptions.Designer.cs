namespace GreenRibbon2.View
{
    partial class frmOptions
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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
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
            this.dialogHeaderControl1.HintText = "Hier stellen Sie die Programmoptionen ein. Die Änderungen werden mit OK gespeichert.";
            this.dialogHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.dialogHeaderControl1.LogoImage = null;
            this.dialogHeaderControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogHeaderControl1.MarginTop = 10;
            this.dialogHeaderControl1.Name = "dialogHeaderControl1";
            this.dialogHeaderControl1.Size = new System.Drawing.Size(420, 90);
            this.dialogHeaderControl1.TabIndex = 1;
            this.dialogHeaderControl1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.dialogHeaderControl1.TitleText = "Optionen";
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
            this.dialogFooterControl1.Location = new System.Drawing.Point(0, 455);
            this.dialogFooterControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogFooterControl1.MarginTop = 20;
            this.dialogFooterControl1.Name = "dialogFooterControl1";
            this.dialogFooterControl1.Size = new System.Drawing.Size(420, 65);
            this.dialogFooterControl1.TabIndex = 2;
            this.dialogFooterControl1.TopLineColor = System.Drawing.Color.Gray;
            this.dialogFooterControl1.TopLineWidth = ((uint)(1u));
            this.dialogFooterControl1.VisibleButtons = new global::GreenRibbon2.ControlsLib.DialogButtons[] {
        global::GreenRibbon2.ControlsLib.DialogButtons.OkCancel};
            this.dialogFooterControl1.OkClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1OkClick);
            this.dialogFooterControl1.CancelClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1CancelClick);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 90);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(420, 365);
            this.propertyGrid1.TabIndex = 0;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.dialogFooterControl1);
            this.Controls.Add(this.dialogHeaderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optionen";
            this.ResumeLayout(false);
        }

        #endregion

        private ControlsLib.DialogHeaderControl dialogHeaderControl1;
        private ControlsLib.DialogFooterControl dialogFooterControl1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
    }
}
