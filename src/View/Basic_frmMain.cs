/*
 * Runs the main window of the ribbon editor. It keeps the current file name, loads and saves
 * ribbon files, switches designs and sends toolbar clicks and hotkeys to the same handlers.
 * Startup has two steps. FrmMainLoad sets dialog defaults, window bounds and the undo
 * subscription. FrmMainShown then loads the default template, checks expiry, edition status and a
 * pending update, and opens a file given on the command line. New, Open and closing all go through
 * HandleDirty first. HandleDirty relies on the ribbons' dirty flags, which the load and save paths
 * clear on both ribbons.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.BusinessLogic.Controls;
using GreenRibbon2.DataAccess;
using GreenRibbon2.ControlsLib;
using GreenRibbon2.LicenseManager;

#endregion

namespace GreenRibbon2.View
{
    [Obfuscation(Exclude = true)]
    public partial class Basic_frmMain : Form
	{
		/// <summary>
		/// Path of the ribbon on disk, shown in the title bar. Empty, or equal to
		/// Config.Instance.DEFAULT_FILENAME, means the ribbon has no file of its own yet;
		/// BtnOpenClick and SaveAs then start in the configured folder, and BtnSaveClick falls back
		/// to SaveAs.
		/// </summary>
		private String _currentFileName = "";
		private Lm _lm = new Lm();
		/// <summary>
		/// Supplies the app name, icon, small logo and the freeware and non-registered flags read
		/// during startup and for the title bar.
		/// </summary>
		EditionManager _em = new EditionManager();
		/// <summary>
		/// Undo store from UndoManager.GetInstance(). LoadRibbonFile resets it, and its count
		/// drives btnUndo through UndoManager_OnUndoCountChanged.
		/// </summary>
		UndoManager _undoManager = UndoManager.GetInstance();
		

        /// <summary>
        /// Extended window style as the base class reports it, captured on the first read of
        /// CreateParams; -1 means it has not been captured yet.
        /// </summary>
        int originalExStyle = -1;
        /// <summary>
        /// Read by the CreateParams getter; TurnOffFormLevelDoubleBuffering clears it.
        /// </summary>
        bool enableFormLevelDoubleBuffering = true;

        public Basic_frmMain ()
        {
            InitializeComponent ();
        } // Constructor();


        protected override CreateParams CreateParams
        {
            get
            {
                // The base style is captured before any bit is added, so turning the option off
                // later restores exactly that value.
                if (originalExStyle == -1)
                    originalExStyle = base.CreateParams.ExStyle;

                CreateParams cp = base.CreateParams;
                if (enableFormLevelDoubleBuffering)
                {
                    // The framework reads CreateParams when it creates the window handle, so this
                    // bit is part of the window style from then on.
                    cp.ExStyle |= 0x02000000;
                }
                else { cp.ExStyle = originalExStyle; }

                return cp;
            }
        }

        /// <summary>
        /// Clears the flag, so a later read of CreateParams returns the captured original style,
        /// and enables the maximize box. FrmMainShown calls this when the OS major version is below
        /// 6.
        /// </summary>
        void TurnOffFormLevelDoubleBuffering()
        {
            enableFormLevelDoubleBuffering = false;
            this.MaximizeBox = true;
        }


		
		private
		void BtnQuitClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private
		void BtnOptionsClick(object sender, EventArgs e)
		{
			// The panel and both ribbons are repainted after the modal dialog closes, whatever its
			// result.
			frmOptions frm = new frmOptions();
			frm.ShowDialog();
			ribbonPanel1.Refresh();
			RibbonPanel.LeftRibbon.Redraw();
			RibbonPanel.RightRibbon.Redraw();
			
			// The status label is rewritten only for a non-freeware edition when
			// _lm.IsLicenseValid() returns true; otherwise it keeps its text.
			if( !_em.IsFreeware && _lm.IsLicenseValid() )
			{
				statusLabelAppType.Text = string.Format(StringRes.MainForm_RegisteredTo, _lm.CompanyName);
			}
		}

		private
		void BtnPrintClick(object sender, EventArgs e)
		{
			// Modal print dialog; both ribbons are redrawn after it closes, whatever its result.
			frmPrint frm = new frmPrint();
			frm.ShowDialog();
			RibbonPanel.LeftRibbon.Redraw();
			RibbonPanel.RightRibbon.Redraw();
		}

		private
		void BtnDesignClick(object sender, EventArgs e)
		{
			frmDesignFormat frm = new frmDesignFormat();
			// The dialog starts from the current design. Only OK applies the choice; both ribbons
			// are then redrawn and the title and status label updated before the panel repaints.
			frm.SelectedRibbonDesign = ribbonPanel1.Design;
			if( frm.ShowDialog() == DialogResult.OK )
			{
                ribbonPanel1.Design = frm.SelectedRibbonDesign;
                RibbonPanel.LeftRibbon.Redraw();
                RibbonPanel.RightRibbon.Redraw();
				SetStatusLabelDesign();
				ribbonPanel1.Refresh();
			}
		}

		/// <summary>
		/// Example: a design with mmHeight 800 and mmWidth 175 shows "800 x 175", and the title
		/// becomes the app name, " | " and the current file name.
		/// </summary>
		void SetStatusLabelDesign()
		{
            this.Text = _em.AppName + " | " + _currentFileName;
            statusLabelDesign.Text = ribbonPanel1.Design.mmHeight + " x " + ribbonPanel1.Design.mmWidth;
		}
		
	 	private
        void FrmMainFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the user picks Cancel in the unsaved-changes prompt,
            // or cancels the saving that Yes starts.
            e.Cancel = !HandleDirty();

            // Bounds are stored only for a normal window, so a maximized or minimized session keeps
            // the last normal bounds for the next start.
            if (this.WindowState == FormWindowState.Normal)
            {
                Config.Instance.Left = this.Left;
                Config.Instance.Top = this.Top;
                Config.Instance.Height = this.Height;
                Config.Instance.Width = this.Width;
            }
            Config.Instance.FullScreen = (this.WindowState == FormWindowState.Maximized);
        }


        /// <summary>
        /// Returns false on Cancel, and when the saving that Yes starts is cancelled; Yes saves
        /// first, No discards the changes.
        /// </summary>
        bool HandleDirty()
		{
			if (RibbonPanel.IsDirty)
			{
				DialogResult result = MessageBox.Show(StringRes.MainForm_SaveChangedRibbon, StringRes.MainForm_RibbonChanged, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                    return false;

				if (result == DialogResult.Yes)
				{
					BtnSaveClick(this, null);
					// A cancelled Save As leaves the changes unsaved.
					return !RibbonPanel.IsDirty;
				}
			}
				
			return true;
		} // HandleDirty()

	 	private
        void FrmMainLoad(object sender, EventArgs e)
        {
            // The first entry of GetDesigns() is the start design; FrmMainShown may replace it
            // when it loads the default template.
            ribbonPanel1.Design = RibbonDesign.GetDesigns()[0];

            // Both dialogs start in the Personal folder; BtnOpenClick and SaveAs set
            // InitialDirectory again each time they run.
            openFileDialog1.FileName = "";
            openFileDialog1.DefaultExt = Config.Instance.FILE_EXT;
            openFileDialog1.Filter = Config.Instance.FILE_FILTER;
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            saveFileDialog1.FileName = Config.Instance.DEFAULT_FILENAME;
            saveFileDialog1.DefaultExt = Config.Instance.FILE_EXT;
            saveFileDialog1.Filter = Config.Instance.FILE_FILTER;
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            this.Icon = _em.AppIcon;
            this.Text = _em.AppName + " | ";

            // Bounds come from Config only for a non-maximized last session, mirroring what
            // FrmMainFormClosing stores.
            if (!Config.Instance.FullScreen)
            {
                this.Left = Config.Instance.Left;
                this.Top = Config.Instance.Top;
                this.Height = Config.Instance.Height;
                this.Width = Config.Instance.Width;
            }
            else { this.WindowState = FormWindowState.Maximized; }
            // From here on, every change in the undo count enables or disables btnUndo.
            this._undoManager.OnUndoCountChanged += new UndoManager.UndoCountChangedHandler(UndoManager_OnUndoCountChanged);
        } // FrmMainLoad();


        void UndoManager_OnUndoCountChanged(int undoCount)
        {
            // Example: a count of 0 disables the button, a count of 3 enables it.
            this.btnUndo.Enabled = (undoCount > 0);
        }


	 	private
        void FrmMainShown(object sender, EventArgs e)
        {
            // Program.StartForm is closed again before the expiry and non-registered message boxes
            // further down.
            Program.StartForm.Start();

            if (Environment.OSVersion.Version.Major < 6)
            {
                TurnOffFormLevelDoubleBuffering();
            }
            // Lets pending window messages run before the template is loaded below.
            Application.DoEvents();

            pbLogo.Image = _em.AppLogoSmall;

            // LoadRibbonFile sets the name to DEFAULT_FILENAME when the extension matches
            // TEMPLATE_EXT, so saving the template content goes through Save As.
            if (File.Exists(Config.Instance.DefaultTemplateFilename))
                LoadRibbonFile(Config.Instance.DefaultTemplateFilename);
            statusLabelMode.Visible = false;

            // Once the configured EXPIRES time has passed, the start form is closed, a warning is
            // shown and Close() is called.
            if (Config.Instance.EXPIRES < DateTime.Now)
            {
                Program.StartForm.Close();
                MessageBox.Show(this, StringRes.MainForm_VersionOutOfDate, StringRes.MainForm_TitleVersionOutOfDate, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }

            // Freeware shows a fixed text; other editions show the registered company only when
            // the check passes and keep the label text otherwise.
            if (!_em.IsFreeware)
            {
                if (_lm.IsLicenseValid())
                {
                    statusLabelAppType.Text = string.Format(StringRes.MainForm_RegisteredTo, _lm.CompanyName);
                }
            }
            else
            {
                statusLabelAppType.Text = StringRes.MainForm_StatusLabelAppTypeFreeware;
            }
            ribbonPanel1.Refresh();

            if (File.Exists(Config.Instance.UpdateToInstall))
            {
                if (MessageBox.Show(string.Format(StringRes.MainForm_UpdateForInstallationAvailable, _em.AppName),
                        StringRes.MainForm_TitleUpdateAvailable,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = Config.Instance.UpdateToInstall;
                    // The path is cleared before the start is attempted, so it is no longer set in
                    // Config even when the start fails.
                    Config.Instance.UpdateToInstall = "";
                    try
                    {
                        Process process = new Process();
                        process.StartInfo = psi;
                        process.Start();
                        // After a successful start the application exits, and the return skips the
                        // rest of startup.
                        Application.Exit();
                        return;
                    }
                    catch (Win32Exception ex)
                    {
                        // A failed start is only written to the error log, and startup continues.
                        Utils.ErrorMessageWriter(ex.ToString());
                    }
                }
            }

            if (_em.NonRegisteredMode)
            {
                Program.StartForm.Close();
                MessageBox.Show(StringRes.MainForm_NotRegisteredRunAsTestversion, StringRes.MainForm_TestVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            SetStatusLabelDesign();
            // These two indicators are visible only while the matching Config options are switched
            // on.
            statusLabelDisabledPrinterCheck.Visible = Config.Instance.DisablePrinterPageCheck;
            statusLabelDisablePrintTransform.Visible = Config.Instance.DisablePrintTransformation;

            // Datei direkt starten
            String[] commandLineArgs = System.Environment.GetCommandLineArgs();
            // Element 0 is the program path, so Length 2 means exactly one argument. It is loaded
            // after the default template and replaces it.
            if (commandLineArgs.Length == 2 && File.Exists(commandLineArgs[1]))
            {
                LoadRibbonFile(commandLineArgs[1]);
            }
            ribbonPanel1.Refresh();
        } // FrmMainShown();


	 	private
        void BtnOpenClick(object sender, EventArgs e)
        {
            // Nothing happens when the unsaved-changes prompt is cancelled, or the saving it
            // starts is cancelled.
            if (HandleDirty())
            {
                // With a real file, the dialog opens in that file's folder with its name selected;
                // otherwise it uses Config.Instance.InitialDirectory, or the Personal folder when
                // that is empty.
                if (_currentFileName.Length != 0 && _currentFileName != Config.Instance.DEFAULT_FILENAME)
                {
                    openFileDialog1.FileName = Path.GetFileName(_currentFileName);
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(_currentFileName);
                }
                else
                {
                    openFileDialog1.InitialDirectory = Config.Instance.InitialDirectory;
                    if (String.IsNullOrEmpty(Config.Instance.InitialDirectory))
                        openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    LoadRibbonFile(openFileDialog1.FileName);
                // Cleared so the next Open does not preselect this name.
                openFileDialog1.FileName = "";
            }
        } // BtnOpenClick();


        void LoadRibbonFile(string fileName)
        {
            // The wait cursor is set and messages are processed so the cursor shows before the
            // load starts.
            Application.UseWaitCursor = true;
            Application.DoEvents();

            RibbonFileLoader loader = new RibbonFileLoader();

            // When Load returns false, the file name, design, dirty flags and undo history stay
            // unchanged; only the wait cursor is reset.
            if (loader.Load(fileName))
            {
                // This is a substring test on the extension. A template becomes DEFAULT_FILENAME,
                // so a later Save goes to SaveAs instead of writing over the template.
                if (System.IO.Path.GetExtension(fileName).Contains(Config.Instance.TEMPLATE_EXT))
                    _currentFileName = Config.Instance.DEFAULT_FILENAME;
                else _currentFileName = fileName;

                this.Text = _em.AppName + " | " + _currentFileName;
                ribbonPanel1.Design = loader.Design;
                ribbonPanel1.Refresh();

                // Both ribbons are marked clean, the same flags the save paths clear. Undo history
                // is dropped so undo cannot reach back into the previous ribbon.
                RibbonPanel.LeftRibbon.IsDirty = false;
                RibbonPanel.RightRibbon.IsDirty = false;
				_undoManager.Reset();
				SetStatusLabelDesign();
            } // if .Load() successful;

            Application.UseWaitCursor = false;
        } // (fileName);


	 	private
        void BtnSaveClick(object sender, EventArgs e)
        {
            // Writes in place only when a real file name exists; otherwise SaveAs runs, and its
            // dialog may be cancelled, leaving the ribbons dirty.
            if (_currentFileName.Length != 0 && _currentFileName != Config.Instance.DEFAULT_FILENAME)
            {
                RibbonFile_V25 saver = new RibbonFile_V25();
                saver.Save(_currentFileName);

                RibbonPanel.LeftRibbon.IsDirty = false;
                RibbonPanel.RightRibbon.IsDirty = false;
                Application.UseWaitCursor = false;
            }
            else SaveAs();
        } // BtnSaveClick();


        private
        void BntSaveAsClick(object sender, EventArgs e)
        {
            // The point is in button coordinates, so the menu opens at the button's right edge,
            // level with its top. The same menu also opens on right-click, since it is the
            // button's ContextMenuStrip.
            cmSaveAsOptions.Show(bntSaveAs, new Point(bntSaveAs.Width, 0));
        }
        
        void SaveAs()
        {
            // For a real file, the dialog is preset with its folder and name; otherwise it starts
            // in the configured folder, or the Personal folder when that is empty.
            if (_currentFileName.Length != 0 && _currentFileName != Config.Instance.DEFAULT_FILENAME)
            {
                saveFileDialog1.FileName = Path.GetFileName(_currentFileName);
                saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(_currentFileName);
            }
            else
            {
                // Resetting the name here means that if the dialog is cancelled, a later Save
                // still goes to SaveAs.
                _currentFileName = Config.Instance.DEFAULT_FILENAME;
                saveFileDialog1.InitialDirectory = Config.Instance.InitialDirectory;
                if (String.IsNullOrEmpty(Config.Instance.InitialDirectory))
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.UseWaitCursor = true;
                Application.DoEvents();

                // The title is updated before writing.
                this.Text = _em.AppName + " | " + saveFileDialog1.FileName;

                RibbonFile_V25 saver = new RibbonFile_V25();
                saver.Save(saveFileDialog1.FileName);
                // The new path is stored only after writing, so every later Save writes to it.
                _currentFileName = saveFileDialog1.FileName;

                RibbonPanel.LeftRibbon.IsDirty = false;
                RibbonPanel.RightRibbon.IsDirty = false;
                saveFileDialog1.FileName = "";

                Application.UseWaitCursor = false;
            } // if ok;
        } // SaveAs();


	 	private
        void BtnNewClick(object sender, EventArgs e)
        {
            if (HandleDirty())
            {
                // New starts from the first design with both ribbons cleared, and clears the
                // preset names of both dialogs.
                ribbonPanel1.Design = RibbonDesign.GetDesigns()[0];
                ribbonPanel1.ClearRibbons();

                _currentFileName = StringRes.MainForm_Newdesign;
                SetStatusLabelDesign();
                saveFileDialog1.FileName = "";
                openFileDialog1.FileName = "";
                ribbonPanel1.Refresh();
            }
        } // BtnNewClick();


        private
        void BtnHelpClick(object sender, EventArgs e)
        {
            // Opens the help page named index; F1 also calls this handler.
            HelpUtil.OpenHelpPage("index");
        }



	 	private
        void Panel2Resize(object sender, EventArgs e)
        {
            // Repaints the whole panel after a size change.
            panel2.Invalidate();
        } // Panel2Resize();

        /// <summary>
        /// Global Hotkeys
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so the focused control never receives it;
            // keys not listed go to the base class.
            switch (keyData)
            {
                case Keys.F2:
                case Keys.Control | Keys.P:
                    BtnPrintClick(this, null);
                    return true;
                case Keys.F3:
                case Keys.Control | Keys.L:
                    // A text element is added first when the left ribbon has none, so the edit
                    // dialog has an element to open.
                    if (RibbonPanel.LeftRibbon.FirstTextElement == null)
                        RibbonPanel.LeftRibbon.AddTextElement();
                    RibbonPanel.LeftRibbon.FirstTextElement.ShowDialog(RibbonPanel.LeftRibbon.FirstTextElement.Text);
                    return true;
                case Keys.F4:
                case Keys.Control | Keys.R:
                    // Same handling as above, for the right ribbon.
                    if (RibbonPanel.RightRibbon.FirstTextElement == null)
                        RibbonPanel.RightRibbon.AddTextElement();
                    RibbonPanel.RightRibbon.FirstTextElement.ShowDialog(RibbonPanel.RightRibbon.FirstTextElement.Text);
                    return true;
                case Keys.Control | Keys.N:
                    BtnNewClick(this, null);
                    return true;
                case Keys.Control | Keys.Z:
                    // Guarded by the count, so Ctrl+Z with an empty history does nothing.
                    if(_undoManager.UndoItemsCount > 0)
                        _undoManager.RestoreLast();
                    return true;
                case Keys.Control | Keys.S:
                    BtnSaveClick(this, null);
                    return true;
                case Keys.Control | Keys.D:
                    BtnDesignClick(this, null);
                    return true;
                case Keys.Control | Keys.O:
                    BtnOpenClick(this, null);
                    return true;
                case Keys.F1:
                    BtnHelpClick(this, null);
                    return true;
                case Keys.F5:
                    RibbonPanel.LeftRibbon.Redraw();
                    RibbonPanel.RightRibbon.Redraw();
                    return true;
                case Keys.F6:
                    // F6 to F9 call the layout handlers of ribbonPanel1 directly.
                    ribbonPanel1.BtnLayoutTopClick(this, null);
                    return true;
                case Keys.F7:
                    ribbonPanel1.BtnLayoutMiddleClick(this, null);
                    return true;
                case Keys.F8:
                    ribbonPanel1.BtnLayoutBottomClick(this, null);
                    return true;
                case Keys.F9:
                    ribbonPanel1.BtnLayoutMiddleElementsClick(this, null);
                    return true;
                case Keys.F10:
                    // F10 closes through the same FormClosing path, including the unsaved-changes
                    // prompt.
                    this.Close();
                    return true;
                case Keys.Control | Keys.Shift | Keys.D:
                    Program.DbgWin.Display();
                    return true;
                case Keys.Control | Keys.Shift | Keys.X:
                    // The path is quoted so a name with spaces reaches notepad as one argument.
                    Process.Start("notepad", "\"" + _currentFileName + "\"");
                    return true;
                case Keys.Shift | Keys.F12:
                    OpenPartnerPortal();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LbFeedbackLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:" + Config.Instance.MAILTO + "?subject=GreenRibbon Feedback V" + Config.Instance.AppVersion);
        }

        private void FrmMainResize(object sender, EventArgs e)
        {
            // Lays out the ribbon panel again after the form's size changes.
            this.ribbonPanel1.PerformLayout();
        }

        void OpenPartnerPortal()
        {
           Process.Start(Config.Instance.PARTNER_PORTAL_URL);
        }

        private void BtnUndoClick(object sender, EventArgs e)
        {
            // The button's enabled state follows the undo count through
            // UndoManager_OnUndoCountChanged.
            _undoManager.RestoreLast();
        }

        private void BtnInfoClick(object sender, EventArgs e)
        {
            // Modal info dialog; nothing is refreshed afterwards.
            frmInfo frm = new frmInfo();
            frm.ShowDialog();
        }


        private void RibbonPanel1Click(object sender, EventArgs e)
        {
            Program.DbgWin.DebugObject = this;
        }
        
        private void PbLogoClick(object sender, EventArgs e)
        {
            // Clicking the logo sets the debug window's object to the current thread.
            Program.DbgWin.DebugObject = Thread.CurrentThread;
        }

		private void SpeichernUnterToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The only item of the Save As menu; it runs the same SaveAs that Save uses when there
			// is no real file name.
			SaveAs();
		}
	}
}
