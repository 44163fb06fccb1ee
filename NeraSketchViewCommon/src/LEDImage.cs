namespace NeraSketchViewCommon
{
    /// <summary>
    /// Combines color and blink state. Red lists slow blinking before quick, so the order differs
    /// from green and yellow.
    /// </summary>
    public enum LEDImage
    {
        /// <summary>
        /// LED Not Available.
        /// </summary>
        No,

        /// <summary>
        /// LED OFF.
        /// </summary>
        Off,

        /// <summary>
        /// Green LED Fixed ON.
        /// </summary>
        GreenFixedOn,

        /// <summary>
        /// Green LED Quick blinking.
        /// </summary>
        GreenQuickBlink,

        /// <summary>
        /// Green LED Slow blinking.
        /// </summary>
        GreenSlowBlink,

        /// <summary>
        /// Yellow LED Fixed ON.
        /// </summary>
        YellowFixedOn,

        /// <summary>
        /// Yellow LED Quick blinking.
        /// </summary>
        YellowQuickBlink,        

        /// <summary>
        /// Yellow LED Slow blinking.
        /// </summary>
        YellowSlowBlink,

        /// <summary>
        /// Red LED Fixed ON.
        /// </summary>
        RedFixedOn,

        /// <summary>
        /// Red LED Slow blinking.
        /// </summary>
        RedSlowBlink,

        /// <summary>
        /// Red LED Quick blinking.
        /// </summary>
        RedQuickBlink,
    }
}
