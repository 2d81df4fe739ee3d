using System.Windows.Forms;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Debug window listing the properties of one object.
    /// </summary>
    public partial class frmDebug : Form
    {
        public frmDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object shown in the grid; its type name goes into the title.
        /// </summary>
        public object DebugObject
        {
            get { return propertyGrid1.SelectedObject; }
            set
            {
                propertyGrid1.SelectedObject = value;
                Text = value == null ? "Debug" : "Debug - " + value.GetType().Name;
            }
        }

        /// <summary>
        /// Shows the window without blocking.
        /// </summary>
        public void Display()
        {
            Show();
            Activate();
        }

        void FrmDebugFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed by the user it is only hidden, so it can be shown again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
