/*
 * Models LEDs whose state arrives as two bytes, a colour code and a status code. The abstract LED
 * turns the colour byte into Color. Each numbered subclass first lets the base do that, then turns
 * the status byte into Status, an Image chosen from the new Color, and for some LEDs a fixed
 * Description text. Subclasses differ only in which status codes they accept and which texts they
 * set. Codes a class does not list leave the earlier values in place, so one object keeps its last
 * decoded state across calls.
 */
using System;

namespace NeraSketchViewCommon
{
    /// <summary>
    /// One object stands for one LED, identified by ID, and is updated in place. Its Color, Status,
    /// Image and Description reflect the most recent UpdateLEDState call that touched them.
    /// </summary>
    [Serializable]
    public abstract class LED
    {
        /// <summary>
        /// Set by the constructor; the public setter also lets a caller change it later.
        /// </summary>
        public UInt16 ID { get; set; }
        /// <summary>
        /// Color, Status and Image start as the zero value of their enum types, and Description as
        /// null, until the first update.
        /// </summary>
        public LEDColor Color { get; set; }
        public LEDStatus Status { get; set; }
        public string Description { get; set; }
        public LEDImage Image { get; set; }

        /// <summary>
        /// Protected, so only subclasses create LEDs; each passes its id through unchanged.
        /// </summary>
        protected LED(UInt16 id)
        {
            ID = id;
        }

        /// <summary>
        /// The base reads only the colour byte and ignores status. Codes 0 to 3 map to No, Green,
        /// Yellow and Red; any other byte, such as 4, matches no case and Color keeps its previous
        /// value. Overrides must call this first, because their image choice reads Color.
        /// </summary>
        public virtual void UpdateLEDState(byte color, byte status)
        {
            switch (color)
            {
                case 0:
                    {
                        Color = LEDColor.No;
                        break;
                    }
                case 1:
                    {
                        Color = LEDColor.Green;
                        break;
                    }
                // Note that 2 is Yellow and 3 is Red. The subclass image checks test Red before
                // Yellow, which makes no difference since Color holds one value.
                case 2:
                    {
                        Color = LEDColor.Yellow;
                        break;
                    }
                case 3:
                    {
                        Color = LEDColor.Red;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Accepts status 0, 1 and 2, labelling 1 'Safety Active' and 2 'Safety transition state';
    /// status 3 or higher changes only Color.
    /// </summary>
    [Serializable]
    public class LED200 : LED
    {
        public LED200(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (1, 2) sets Color Green via the base, then Status SlowBlink, Description
        /// 'Safety transition state' and Image GreenSlowBlink. Moving the base call to the end
        /// would pick the image from the previous colour.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                // Status 0 sets Status and Image to No but leaves Description untouched, so the
                // last text remains after the LED goes off.
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        Description = "Safety Active";
                        // Only Green, Red and Yellow choose an image. If Color is No, as after
                        // colour byte 0, Status still becomes FixedOn and Description is set, but
                        // Image keeps whatever it held before.
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                // Status 2 sets SlowBlink and 'Safety transition state'; the same colour rule
                // applies, so Color No leaves Image unchanged.
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        Description = "Safety transition state";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Handles status 0 and 2 only; status 1 or 3 updates Color through the base and leaves Status,
    /// Image and Description as they were.
    /// </summary>
    [Serializable]
    public class LED201 : LED
    {
        public LED201(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (3, 2) gives Color Red, Status SlowBlink, Description 'Communication' and Image
        /// RedSlowBlink.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        // As in the other LEDs, status 0 resets Status and Image but not
                        // Description.
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                // Status 2 is this LED's only lit state; it is labelled 'Communication' whatever
                // the colour.
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        Description = "Communication";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Accepts 0, 1 and 2, with 'Fault' for the fixed state and 'Alarm' for the slow blink; it has
    /// no quick-blink case.
    /// </summary>
    [Serializable]
    public class LED202 : LED
    {
        public LED202(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (2, 1) sets Color Yellow, Status FixedOn, Description 'Fault' and Image
        /// YellowFixedOn. A later (2, 0) turns Status and Image to No while Description still reads
        /// 'Fault'.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);

            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        Description = "Fault";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        // The text depends only on the status byte, so a green slow blink is
                        // labelled 'Alarm' just as a red one is.
                        Description = "Alarm";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// The only LED here that labels all of status 1, 2 and 3: 'RUN', 'Ready' and 'Acc/Dec'.
    /// </summary>
    [Serializable]
    public class LED203 : LED
    {
        public LED203(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (1, 1) gives Color Green, Status FixedOn, Description 'RUN' and Image
        /// GreenFixedOn; (1, 2) then changes them to SlowBlink, 'Ready' and GreenSlowBlink.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);

            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        Description = "RUN";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        Description = "Ready";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }

                // Status 3 is the quick blink. Example: (3, 3) gives Color Red, Description
                // 'Acc/Dec' and Image RedQuickBlink.
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        Description = "Acc/Dec";
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }

    }

    /// <summary>
    /// Decodes status 0 to 3 like LED203 but never writes Description, so it stays null unless a
    /// caller assigns it.
    /// </summary>
    [Serializable]
    public class LED204 : LED
    {
        public LED204(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Status bytes above 3, such as 4, match no case: Color still updates through the base,
        /// while Status and Image stay as they were.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
                // Status 3 selects QuickBlink images; with colour byte 0, Status becomes
                // QuickBlink and Image is unchanged.
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Same mapping as LED204: status 0 to 3, images by colour, no Description. It is a separate
    /// class, so a change to one does not reach the other.
    /// </summary>
    [Serializable]
    public class LED205 : LED
    {
        public LED205(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (2, 2) gives Color Yellow, Status SlowBlink and Image YellowSlowBlink.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                // Status 2 sets SlowBlink; this class never writes Description, so any text
                // already there stays.
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Decodes status 0 to 3 without Description; LED801 inherits this override unchanged.
    /// </summary>
    [Serializable]
    public class LED800 : LED
    {
        public LED800(UInt16 id)
            : base(id)
        {

        }
        /// <summary>
        /// Any change here also changes LED801, which has no override of its own.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
                // Example: (1, 3) gives Color Green, Status QuickBlink and Image GreenQuickBlink.
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Shows its status and image as LED800 does.
    /// </summary>
    [Serializable]
    public class LED801 : LED800
    {
        /// <summary>
        /// The constructor only forwards id; all decoding comes from LED800.UpdateLEDState.
        /// </summary>
        public LED801(UInt16 id)
            : base(id)
        {

        }
    }

    /// <summary>
    /// Same mapping as LED800 but derived straight from LED, so changes to LED800 do not reach it.
    /// </summary>
    [Serializable]
    public class LED802 : LED
    {
        public LED802(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// Example: (0, 1) sets Color No and Status FixedOn. No colour test matches, so Image stays
        /// at its previous value, or at the enum's zero value on a new object.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
                // Example: (2, 3) gives Color Yellow, Status QuickBlink and Image
                // YellowQuickBlink.
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Same mapping as LED802: status 0 to 3, images chosen by colour, Description left alone.
    /// </summary>
    [Serializable]
    public class LED803 : LED
    {
        public LED803(UInt16 id)
            : base(id)
        {

        }

        /// <summary>
        /// No status case writes Color; it comes only from the colour byte decoded by the base
        /// call, so the status handling here can rely on it being current.
        /// </summary>
        public override void UpdateLEDState(byte color, byte status)
        {
            base.UpdateLEDState(color, status);
            switch (status)
            {
                case 0:
                    {
                        Status = LEDStatus.No;
                        Image = LEDImage.No;
                        break;
                    }
                case 1:
                    {
                        Status = LEDStatus.FixedOn;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenFixedOn;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedFixedOn;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowFixedOn;
                        }
                        break;
                    }
                case 2:
                    {
                        Status = LEDStatus.SlowBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenSlowBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedSlowBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowSlowBlink;
                        }
                        break;
                    }
                // Example: (3, 3) gives Color Red, Status QuickBlink and Image RedQuickBlink.
                case 3:
                    {
                        Status = LEDStatus.QuickBlink;
                        if (Color == LEDColor.Green)
                        {
                            Image = LEDImage.GreenQuickBlink;
                        }
                        if (Color == LEDColor.Red)
                        {
                            Image = LEDImage.RedQuickBlink;
                        }
                        if (Color == LEDColor.Yellow)
                        {
                            Image = LEDImage.YellowQuickBlink;
                        }
                        break;
                    }
            }
        }
    }

}
