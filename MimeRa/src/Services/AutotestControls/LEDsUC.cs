/*
 * Keeps one row per LED key, creates it the first time the key appears and then reuses it,
 * refreshing its picture and text on each update the presenter pushes. Updates that arrive off the
 * UI thread are re-posted to it. The synchronization state only enables or disables the whole
 * list. Rows are never removed, so an LED missing from a later update keeps its last picture and
 * text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using MimeRa.Properties;
using NeraSketchViewCommon;

namespace MimeRa.Services.AutotestControls
{
    /// <summary>
    /// LEDs status panel: one row per drive LED (its picture: off, fixed, slow or quick blink in
    /// its colour; its id and description), as the business presenter reports them. While the
    /// drive is not synchronized the rows are greyed.
    /// </summary>
    public class LEDsUC : SketchViewBase
    {
        private readonly FlowLayoutPanel ledsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
        /// <summary>
        /// Rows by LED key; only UpdateLEDs fills and reads this map.
        /// </summary>
        private readonly Dictionary<uint, Panel> rows = new Dictionary<uint, Panel>();

        public LEDsUC()
        {
            panelId = "LEDsUC";
            BackColor = Color.White;
            Controls.Add(ledsPanel);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new LEDsStatusUCPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>Shows the LEDs' states; LEDs not shown yet get a row.</summary>
        public void UpdateLEDs(Dictionary<uint, LED> leds)
        {
            if (leds == null)
            {
                // A null map is dropped before marshaling, so nothing is posted for it.
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateLEDs(leds)));
                return;
            }
            foreach (KeyValuePair<uint, LED> pair in leds)
            {
                Panel row;
                if (!rows.TryGetValue(pair.Key, out row))
                {
                    // Fixed bounds: a 24-pixel picture at the left and a 380-pixel label beside
                    // it, inside a 420 by 28 row.
                    row = new Panel { Size = new Size(420, 28) };
                    row.Controls.Add(new PictureBox { Name = "pbLed", SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(2, 2, 24, 24) });
                    row.Controls.Add(new Label { Name = "lblLed", AutoSize = false, Bounds = new Rectangle(32, 2, 380, 24), TextAlign = ContentAlignment.MiddleLeft });
                    rows[pair.Key] = row;
                    ledsPanel.Controls.Add(row);
                }
                LED led = pair.Value;
                ((PictureBox)row.Controls["pbLed"]).Image = led == null ? Resources.LEDNo : GetImage(led.Image);
                // A null LED shows the no-LED picture and only its key, for example key 3 shows
                // "3"; otherwise the text is "LED id: description".
                row.Controls["lblLed"].Text = led == null ? pair.Key.ToString() : string.Format("LED {0}: {1}", led.ID, led.Description);
            }
        }

        /// <summary>The LEDs are read from the drive only while synchronized.</summary>
        public void UpdateOnSynchronizeValueChange(bool isSynchronized)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateOnSynchronizeValueChange(isSynchronized)));
                return;
            }
            // Disabling the list greys every row at once without changing what the rows show.
            ledsPanel.Enabled = isSynchronized;
        }

        private static Image GetImage(LEDImage image)
        {
            switch (image)
            {
                case LEDImage.GreenFixedOn: return Resources.LEDFixedGreen;
                case LEDImage.GreenQuickBlink: return Resources.LEDQuickGreen;
                case LEDImage.GreenSlowBlink: return Resources.LEDSlowGreen;
                case LEDImage.YellowFixedOn: return Resources.LEDFixedYellow;
                case LEDImage.YellowQuickBlink: return Resources.LEDQuickYellow;
                case LEDImage.YellowSlowBlink: return Resources.LEDSlowYellow;
                case LEDImage.RedFixedOn: return Resources.LEDFixedRed;
                case LEDImage.RedSlowBlink: return Resources.LEDSlowRed;
                case LEDImage.RedQuickBlink: return Resources.LEDQuickRed;
                // Any other value shows the no-LED picture.
                default: return Resources.LEDNo;
            }
        }
    }
}
