namespace GreenRibbon2.View
{
    partial class Basic_frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Basic_frmMain));
            GreenRibbon2.BusinessLogic.RibbonDesign ribbonDesign1 = new GreenRibbon2.BusinessLogic.RibbonDesign();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelAppType = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDesign = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelAutoLayout = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTextCompressionFactor = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDisablePrintTransform = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDisabledPrinterCheck = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnHelp = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.panel2 = new GreenRibbon2.ControlsLib.ExPanel();
            this.bntSaveAs = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.cmSaveAsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.speichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.btnInfo = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnUndo = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPrint = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnOptions = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnDesign = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnSave = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnOpen = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnNew = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.btnQuit = new GreenRibbon2.BusinessLogic.Controls.MyButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog_Graphic = new System.Windows.Forms.OpenFileDialog();
            this.toolStripMenuCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.ribbonPanel1 = new GreenRibbon2.BusinessLogic.RibbonPanel();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmSaveAsOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelAppType,
            this.statusLabelDesign,
            this.statusLabelAutoLayout,
            this.statusLabelTextCompressionFactor,
            this.statusLabelMode,
            this.statusLabelDisablePrintTransform,
            this.statusLabelDisabledPrinterCheck});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            // 
            // statusLabelAppType
            // 
            this.statusLabelAppType.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelAppType.Name = "statusLabelAppType";
            resources.ApplyResources(this.statusLabelAppType, "statusLabelAppType");
            // 
            // statusLabelDesign
            // 
            this.statusLabelDesign.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelDesign.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelDesign.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.statusLabelDesign.Name = "statusLabelDesign";
            this.statusLabelDesign.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            resources.ApplyResources(this.statusLabelDesign, "statusLabelDesign");
            // 
            // statusLabelAutoLayout
            // 
            this.statusLabelAutoLayout.AutoToolTip = true;
            this.statusLabelAutoLayout.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelAutoLayout.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelAutoLayout.ForeColor = System.Drawing.Color.DarkGreen;
            this.statusLabelAutoLayout.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.statusLabelAutoLayout.Name = "statusLabelAutoLayout";
            this.statusLabelAutoLayout.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            resources.ApplyResources(this.statusLabelAutoLayout, "statusLabelAutoLayout");
            // 
            // statusLabelTextCompressionFactor
            // 
            this.statusLabelTextCompressionFactor.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelTextCompressionFactor.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelTextCompressionFactor.Name = "statusLabelTextCompressionFactor";
            resources.ApplyResources(this.statusLabelTextCompressionFactor, "statusLabelTextCompressionFactor");
            // 
            // statusLabelMode
            // 
            this.statusLabelMode.ActiveLinkColor = System.Drawing.Color.Tomato;
            this.statusLabelMode.BackColor = System.Drawing.Color.LightCoral;
            this.statusLabelMode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelMode.Name = "statusLabelMode";
            resources.ApplyResources(this.statusLabelMode, "statusLabelMode");
            // 
            // statusLabelDisablePrintTransform
            // 
            this.statusLabelDisablePrintTransform.AutoToolTip = true;
            this.statusLabelDisablePrintTransform.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelDisablePrintTransform.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelDisablePrintTransform.ForeColor = System.Drawing.Color.OrangeRed;
            this.statusLabelDisablePrintTransform.Name = "statusLabelDisablePrintTransform";
            this.statusLabelDisablePrintTransform.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            resources.ApplyResources(this.statusLabelDisablePrintTransform, "statusLabelDisablePrintTransform");
            // 
            // statusLabelDisabledPrinterCheck
            // 
            this.statusLabelDisabledPrinterCheck.AutoToolTip = true;
            this.statusLabelDisabledPrinterCheck.BackColor = System.Drawing.Color.Transparent;
            this.statusLabelDisabledPrinterCheck.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.statusLabelDisabledPrinterCheck.ForeColor = System.Drawing.Color.OrangeRed;
            this.statusLabelDisabledPrinterCheck.Name = "statusLabelDisabledPrinterCheck";
            this.statusLabelDisabledPrinterCheck.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            resources.ApplyResources(this.statusLabelDisabledPrinterCheck, "statusLabelDisabledPrinterCheck");
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.bntSaveAs);
            this.panel2.Controls.Add(this.pbLogo);
            this.panel2.Controls.Add(this.btnInfo);
            this.panel2.Controls.Add(this.btnUndo);
            this.panel2.Controls.Add(this.btnHelp);
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnOptions);
            this.panel2.Controls.Add(this.btnDesign);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnOpen);
            this.panel2.Controls.Add(this.btnNew);
            this.panel2.Controls.Add(this.btnQuit);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.GradientAngle = ((uint)(0u));
            this.panel2.GradientFirstColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.GradientSecondColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Name = "panel2";
            this.panel2.Resize += new System.EventHandler(this.Panel2Resize);
            // 
            // bntSaveAs
            // 
            this.bntSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.bntSaveAs.ContextMenuStrip = this.cmSaveAsOptions;
            this.bntSaveAs.FlatAppearance.BorderSize = 0;
            this.bntSaveAs.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bntSaveAs.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.bntSaveAs, "bntSaveAs");
            this.bntSaveAs.Name = "bntSaveAs";
            this.bntSaveAs.UseVisualStyleBackColor = true;
            this.bntSaveAs.Click += new System.EventHandler(this.BntSaveAsClick);
            // 
            // cmSaveAsOptions
            // 
            this.cmSaveAsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speichernUnterToolStripMenuItem});
            this.cmSaveAsOptions.Name = "cmSaveAsOptions";
            this.cmSaveAsOptions.ShowImageMargin = false;
            resources.ApplyResources(this.cmSaveAsOptions, "cmSaveAsOptions");
            // 
            // speichernUnterToolStripMenuItem
            // 
            this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
            resources.ApplyResources(this.speichernUnterToolStripMenuItem, "speichernUnterToolStripMenuItem");
            this.speichernUnterToolStripMenuItem.Click += new System.EventHandler(this.SpeichernUnterToolStripMenuItemClick);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.PbLogoClick);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.BtnInfoClick);
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.FlatAppearance.BorderSize = 0;
            this.btnUndo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnUndo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new System.EventHandler(this.BtnUndoClick);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrintClick);
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnOptions.FlatAppearance.BorderSize = 0;
            this.btnOptions.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnOptions.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.BtnOptionsClick);
            // 
            // btnDesign
            // 
            this.btnDesign.BackColor = System.Drawing.Color.Transparent;
            this.btnDesign.FlatAppearance.BorderSize = 0;
            this.btnDesign.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnDesign.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnDesign, "btnDesign");
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.UseVisualStyleBackColor = false;
            this.btnDesign.Click += new System.EventHandler(this.BtnDesignClick);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.BtnOpenClick);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.Transparent;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.BtnNewClick);
            // 
            // btnQuit
            // 
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.FlatAppearance.BorderSize = 0;
            this.btnQuit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnQuit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.UseVisualStyleBackColor = false;
            this.btnQuit.Click += new System.EventHandler(this.BtnQuitClick);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // toolStripMenuCategories
            // 
            this.toolStripMenuCategories.Name = "toolStripMenuCategories";
            resources.ApplyResources(this.toolStripMenuCategories, "toolStripMenuCategories");
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
            ribbonDesign1.Description = "800 x 175 mm, kleine Ränder";
            ribbonDesign1.IsVertical = false;
            ribbonDesign1.mmBorderBottom = 50;
            ribbonDesign1.mmBorderLeft = 10;
            ribbonDesign1.mmBorderRight = 10;
            ribbonDesign1.mmBorderTop = 25;
            ribbonDesign1.mmHeight = 800;
            ribbonDesign1.mmWidth = 175;
            ribbonDesign1.ViewMode = GreenRibbon2.BusinessLogic.RibbonViewMode.EDITABLE;
            this.ribbonPanel1.Design = ribbonDesign1;
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // Basic_frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.ribbonPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Name = "frmMain_Basic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainFormClosing);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.Shown += new System.EventHandler(this.FrmMainShown);
            this.Resize += new System.EventHandler(this.FrmMainResize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.cmSaveAsOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripStatusLabel statusLabelTextCompressionFactor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCategories;
        private System.Windows.Forms.ToolStripMenuItem speichernUnterToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmSaveAsOptions;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDisablePrintTransform;
        private GreenRibbon2.BusinessLogic.Controls.MyButton bntSaveAs;
        private System.Windows.Forms.PictureBox pbLogo;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnInfo;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnUndo;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelAutoLayout;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelMode;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Graphic;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDesign;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelAppType;
        private System.Windows.Forms.ToolTip toolTip1;
        private GreenRibbon2.BusinessLogic.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnSave;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnOpen;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnNew;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnPrint;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnOptions;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnDesign;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnQuit;
        private GreenRibbon2.ControlsLib.ExPanel panel2;
        private GreenRibbon2.BusinessLogic.Controls.MyButton btnHelp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelDisabledPrinterCheck;
    }
}
