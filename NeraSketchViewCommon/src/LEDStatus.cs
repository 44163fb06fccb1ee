namespace NeraSketchViewCommon
{
    /// <summary>
    /// Blink state, separate from LEDColor.
    /// </summary>
    public enum LEDStatus
    {
        /// <summary>
        /// LED Not Available.
        /// </summary>
        No,

        /// <summary>
        /// LED Off.
        /// </summary>
        Off,

        /// <summary>
        /// LED Fixed On.
        /// </summary>
        FixedOn,

        /// <summary>
        /// LED Slow Blink.
        /// </summary>
        SlowBlink,

        /// <summary>
        /// LED Quick Blink.
        /// </summary>
        QuickBlink
    }
}
