namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// How a design is shown: editable on the main form, or as a preview.
    /// </summary>
    public enum RibbonViewMode { EDITABLE, DEMO }
}
