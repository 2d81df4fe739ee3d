namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// What a print of the texts draws: the texts with their shadows, or the shadows alone.
    /// </summary>
    public enum TextboxShadowPrintMode { TEXTSHADOW, SHADOWONLY }
}
