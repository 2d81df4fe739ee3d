namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Where PerformAutoLayout places the elements.
    /// </summary>
    public enum AutoLayoutMode { TOP, MIDDLE, MIDDLE_ELEMS, BOTTOM }
}
