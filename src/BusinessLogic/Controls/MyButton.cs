using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic.Controls
{
    /// <summary>
    /// Flat toolbar button that draws no focus rectangle.
    /// </summary>
    public class MyButton : Button
    {
        public MyButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }
}
