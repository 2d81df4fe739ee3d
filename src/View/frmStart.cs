using System;
using System.Windows.Forms;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Splash window shown while the main form starts.
    /// </summary>
    public partial class frmStart : Form
    {
        public frmStart()
        {
            InitializeComponent();
            pbLogo.Image = new EditionManager().AppLogoSmall;
        }

        /// <summary>
        /// Shows the window without blocking; it hides itself when the timer runs out.
        /// </summary>
        public void Start()
        {
            Show();
            timer1.Start();
        }

        /// <summary>
        /// Hides the window at once. It is only hidden, never disposed, so a call after the timer
        /// or without Start does no harm.
        /// </summary>
        public new void Close()
        {
            timer1.Stop();
            Hide();
        }

        void Timer1Tick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
