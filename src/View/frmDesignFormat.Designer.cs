namespace GreenRibbon2.View
{
    partial class frmDesignFormat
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
            this.lstDesigns = new System.Windows.Forms.ListBox();
            this.ribbonViewPanel1 = new GreenRibbon2.BusinessLogic.RibbonViewPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.lblBorderLeft = new System.Windows.Forms.Label();
            this.numBorderLeft = new System.Windows.Forms.NumericUpDown();
            this.lblBorderRight = new System.Windows.Forms.Label();
            this.numBorderRight = new System.Windows.Forms.NumericUpDown();
            this.lblBorderTop = new System.Windows.Forms.Label();
            this.numBorderTop = new System.Windows.Forms.NumericUpDown();
            this.lblBorderBottom = new System.Windows.Forms.Label();
            this.numBorderBottom = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderBottom)).BeginInit();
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
            this.dialogHeaderControl1.HintText = "Wählen Sie das Format der Schleife. Sie können die Formate hier auch anlegen, ändern und löschen.";
            this.dialogHeaderControl1.Location = new System.Drawing.Point(0, 0);
            this.dialogHeaderControl1.LogoImage = null;
            this.dialogHeaderControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogHeaderControl1.MarginTop = 10;
            this.dialogHeaderControl1.Name = "dialogHeaderControl1";
            this.dialogHeaderControl1.Size = new System.Drawing.Size(700, 90);
            this.dialogHeaderControl1.TabIndex = 1;
            this.dialogHeaderControl1.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.dialogHeaderControl1.TitleText = "Format wählen";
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
            this.dialogFooterControl1.Location = new System.Drawing.Point(0, 495);
            this.dialogFooterControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dialogFooterControl1.MarginTop = 20;
            this.dialogFooterControl1.Name = "dialogFooterControl1";
            this.dialogFooterControl1.Size = new System.Drawing.Size(700, 65);
            this.dialogFooterControl1.TabIndex = 2;
            this.dialogFooterControl1.TopLineColor = System.Drawing.Color.Gray;
            this.dialogFooterControl1.TopLineWidth = ((uint)(1u));
            this.dialogFooterControl1.VisibleButtons = new global::GreenRibbon2.ControlsLib.DialogButtons[] {
        global::GreenRibbon2.ControlsLib.DialogButtons.OkCancel};
            this.dialogFooterControl1.OkClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1OkClick);
            this.dialogFooterControl1.CancelClick += new global::GreenRibbon2.ControlsLib.DialogFooterControl.ClickHandler(this.DialogFooterControl1CancelClick);
            // 
            // lstDesigns
            // 
            this.lstDesigns.DisplayMember = "DisplayName";
            this.lstDesigns.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstDesigns.IntegralHeight = false;
            this.lstDesigns.Location = new System.Drawing.Point(0, 90);
            this.lstDesigns.Name = "lstDesigns";
            this.lstDesigns.Size = new System.Drawing.Size(240, 405);
            this.lstDesigns.TabIndex = 0;
            this.lstDesigns.SelectedIndexChanged += new System.EventHandler(this.LstDesignsSelectedIndexChanged);
            // 
            // ribbonViewPanel1
            // 
            this.ribbonViewPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonViewPanel1.Location = new System.Drawing.Point(240, 90);
            this.ribbonViewPanel1.Name = "ribbonViewPanel1";
            this.ribbonViewPanel1.Size = new System.Drawing.Size(240, 405);
            this.ribbonViewPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDescription);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.lblHeight);
            this.panel1.Controls.Add(this.numHeight);
            this.panel1.Controls.Add(this.lblWidth);
            this.panel1.Controls.Add(this.numWidth);
            this.panel1.Controls.Add(this.lblBorderLeft);
            this.panel1.Controls.Add(this.numBorderLeft);
            this.panel1.Controls.Add(this.lblBorderRight);
            this.panel1.Controls.Add(this.numBorderRight);
            this.panel1.Controls.Add(this.lblBorderTop);
            this.panel1.Controls.Add(this.numBorderTop);
            this.panel1.Controls.Add(this.lblBorderBottom);
            this.panel1.Controls.Add(this.numBorderBottom);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(480, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 405);
            this.panel1.TabIndex = 4;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(10, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Bezeichnung:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(10, 30);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 20);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(10, 66);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.TabIndex = 2;
            this.lblHeight.Text = "Höhe (mm):";
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(130, 64);
            this.numHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(80, 20);
            this.numHeight.TabIndex = 3;
            this.numHeight.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(10, 94);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Breite (mm):";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(130, 92);
            this.numWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(80, 20);
            this.numWidth.TabIndex = 5;
            this.numWidth.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblBorderLeft
            // 
            this.lblBorderLeft.AutoSize = true;
            this.lblBorderLeft.Location = new System.Drawing.Point(10, 122);
            this.lblBorderLeft.Name = "lblBorderLeft";
            this.lblBorderLeft.TabIndex = 6;
            this.lblBorderLeft.Text = "Rand links (mm):";
            // 
            // numBorderLeft
            // 
            this.numBorderLeft.Location = new System.Drawing.Point(130, 120);
            this.numBorderLeft.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numBorderLeft.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBorderLeft.Name = "numBorderLeft";
            this.numBorderLeft.Size = new System.Drawing.Size(80, 20);
            this.numBorderLeft.TabIndex = 7;
            this.numBorderLeft.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblBorderRight
            // 
            this.lblBorderRight.AutoSize = true;
            this.lblBorderRight.Location = new System.Drawing.Point(10, 150);
            this.lblBorderRight.Name = "lblBorderRight";
            this.lblBorderRight.TabIndex = 8;
            this.lblBorderRight.Text = "Rand rechts (mm):";
            // 
            // numBorderRight
            // 
            this.numBorderRight.Location = new System.Drawing.Point(130, 148);
            this.numBorderRight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numBorderRight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBorderRight.Name = "numBorderRight";
            this.numBorderRight.Size = new System.Drawing.Size(80, 20);
            this.numBorderRight.TabIndex = 9;
            this.numBorderRight.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblBorderTop
            // 
            this.lblBorderTop.AutoSize = true;
            this.lblBorderTop.Location = new System.Drawing.Point(10, 178);
            this.lblBorderTop.Name = "lblBorderTop";
            this.lblBorderTop.TabIndex = 10;
            this.lblBorderTop.Text = "Rand oben (mm):";
            // 
            // numBorderTop
            // 
            this.numBorderTop.Location = new System.Drawing.Point(130, 176);
            this.numBorderTop.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numBorderTop.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBorderTop.Name = "numBorderTop";
            this.numBorderTop.Size = new System.Drawing.Size(80, 20);
            this.numBorderTop.TabIndex = 11;
            this.numBorderTop.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // lblBorderBottom
            // 
            this.lblBorderBottom.AutoSize = true;
            this.lblBorderBottom.Location = new System.Drawing.Point(10, 206);
            this.lblBorderBottom.Name = "lblBorderBottom";
            this.lblBorderBottom.TabIndex = 12;
            this.lblBorderBottom.Text = "Rand unten (mm):";
            // 
            // numBorderBottom
            // 
            this.numBorderBottom.Location = new System.Drawing.Point(130, 204);
            this.numBorderBottom.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numBorderBottom.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numBorderBottom.Name = "numBorderBottom";
            this.numBorderBottom.Size = new System.Drawing.Size(80, 20);
            this.numBorderBottom.TabIndex = 13;
            this.numBorderBottom.ValueChanged += new System.EventHandler(this.FieldChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 242);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(95, 25);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "Neu";
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(115, 242);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 25);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
            // 
            // frmDesignFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.ribbonViewPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lstDesigns);
            this.Controls.Add(this.dialogFooterControl1);
            this.Controls.Add(this.dialogHeaderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDesignFormat";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Format wählen";
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderBottom)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ControlsLib.DialogHeaderControl dialogHeaderControl1;
        private ControlsLib.DialogFooterControl dialogFooterControl1;
        private System.Windows.Forms.ListBox lstDesigns;
        private GreenRibbon2.BusinessLogic.RibbonViewPanel ribbonViewPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label lblBorderLeft;
        private System.Windows.Forms.NumericUpDown numBorderLeft;
        private System.Windows.Forms.Label lblBorderRight;
        private System.Windows.Forms.NumericUpDown numBorderRight;
        private System.Windows.Forms.Label lblBorderTop;
        private System.Windows.Forms.NumericUpDown numBorderTop;
        private System.Windows.Forms.Label lblBorderBottom;
        private System.Windows.Forms.NumericUpDown numBorderBottom;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
    }
}
