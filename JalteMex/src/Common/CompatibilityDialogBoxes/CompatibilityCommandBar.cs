/*
 * Rebuilds its buttons whenever DialogBoxStyle is set, including once in the constructor with OK,
 * and reports each click through ButtonClickedEvent as the integer of the chosen
 * DialogBoxUtility.DialogResult. ButtonsOf maps a style to an ordered list of results, and the
 * setter turns that list into buttons on a right-to-left panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalteMex.Common.CompatibilityDialogBoxes
{
    /// <summary>
    /// The button bar of the compatibility dialog boxes: the buttons of its DialogBoxStyle, right
    /// aligned; a click sends the button's DialogBoxUtility.DialogResult code.
    /// </summary>
    public class CompatibilityCommandBar : UserControl
    {
        private readonly FlowLayoutPanel buttons;
        private DialogBoxUtility.DialogBoxStyle dialogBoxStyle;

        public CompatibilityCommandBar()
        {
            // Right-to-left flow puts the first added button at the right edge and each later one
            // to its left.
            buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            Controls.Add(buttons);
            // Going through the property rather than the field makes the bar start with one OK
            // button.
            DialogBoxStyle = DialogBoxUtility.DialogBoxStyle.OK;
        }

        public delegate void ButtonClickedEventHandler(object sender, int result);

        public event ButtonClickedEventHandler ButtonClickedEvent;

        public DialogBoxUtility.DialogBoxStyle DialogBoxStyle
        {
            get
            {
                return dialogBoxStyle;
            }

            set
            {
                dialogBoxStyle = value;
                buttons.Controls.Clear();
                // Right to left: the last button of the list shows first on the left.
                var list = ButtonsOf(value);
                // Adding the list in reverse puts its first item at the left and its last at the
                // right edge, so the buttons read in list order, e.g. Ignore, Cancel, Help.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var result = list[i];
                    var button = new Button { Text = result.ToString(), AutoSize = true, Name = "button" + result };
                    // The result variable is declared inside the loop, so each handler keeps its
                    // own button's value.
                    button.Click += (s, e) => ButtonClickedEvent?.Invoke(this, (int)result);
                    buttons.Controls.Add(button);
                }
            }
        }

        private static IList<DialogBoxUtility.DialogResult> ButtonsOf(DialogBoxUtility.DialogBoxStyle style)
        {
            var list = new List<DialogBoxUtility.DialogResult>();
            switch (style)
            {
                case DialogBoxUtility.DialogBoxStyle.ContinueIgnoreCancel:
                case DialogBoxUtility.DialogBoxStyle.ContinueIgnoreCancelHelp:
                    list.Add(DialogBoxUtility.DialogResult.Continue);
                    list.Add(DialogBoxUtility.DialogResult.Ignore);
                    list.Add(DialogBoxUtility.DialogResult.Cancel);
                    break;
                case DialogBoxUtility.DialogBoxStyle.IgnoreCancel:
                case DialogBoxUtility.DialogBoxStyle.IgnoreCancelHelp:
                    list.Add(DialogBoxUtility.DialogResult.Ignore);
                    list.Add(DialogBoxUtility.DialogResult.Cancel);
                    break;
                default:
                    list.Add(DialogBoxUtility.DialogResult.OK);
                    break;
            }
            // Help is appended after the style's main buttons, so it always comes last; OKHelp
            // falls to the default branch and gets OK, then Help.
            if (style == DialogBoxUtility.DialogBoxStyle.OKHelp || style == DialogBoxUtility.DialogBoxStyle.IgnoreCancelHelp
                || style == DialogBoxUtility.DialogBoxStyle.ContinueIgnoreCancelHelp)
            {
                list.Add(DialogBoxUtility.DialogResult.Help);
            }
            return list;
        }
    }
}
