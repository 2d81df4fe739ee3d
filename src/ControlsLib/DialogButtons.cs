namespace GreenRibbon2.ControlsLib
{
    /// <summary>
    /// Button sets of the DialogFooterControl.
    /// </summary>
    public enum DialogButtons
    {
        OkCancel,
        Ok
    }
}
