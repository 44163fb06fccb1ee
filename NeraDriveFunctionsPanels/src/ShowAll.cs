namespace NeraDriveFunctionsPanels.Personalisation
{
    /// <summary>Whether the visibility tab shows every parameter for the time being (undone on cancel).</summary>
    public enum ShowAll
    {
        Off = 0,
        On = 1
    }
}
