namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// How a dropped text is fitted to the ribbon width.
    /// </summary>
    public enum AutoFontAdjustMode { None, ByFontSize, Compressed }
}
