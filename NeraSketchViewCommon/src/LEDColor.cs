namespace NeraSketchViewCommon
{
    /// <summary>
    /// Color on its own. No means the LED is not available.
    /// </summary>
    public enum LEDColor
    {
        /// <summary>
        /// LED Not Available.
        /// </summary>
        No,
        
        /// <summary>
        /// Green led.
        /// </summary>
        Green,
        
        /// <summary>
        /// Yellow led.
        /// </summary>
        Yellow,
        
        /// <summary>
        /// Red led.
        /// </summary>
        Red
    }
}
