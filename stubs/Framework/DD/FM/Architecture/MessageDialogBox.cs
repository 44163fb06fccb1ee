// Stand-in for the maker's DTM framework: the DTM's message box, a WinForms dialog with the
// icon, text lines and buttons of its MsgConf; answers the button pressed.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DD.FM.Architecture
{
    /// <summary>
    /// Builds a WinForms box from a MsgConf and message lines: the title, a system icon picked by
    /// IconOf (icons other than Question, Warning and Error show Information), one label per line
    /// wrapped at 480 pixels, then ButtonsOf's buttons laid right to left. A click stores that
    /// button's MsgBt in Result and closes with DialogResult.OK; closing otherwise leaves Result at
    /// None. Abort answers Yes and Retry answers No.
    /// </summary>
    public class MessageDialogBox : Form
    {
        public MessageDialogBox(MsgConf configuration, IList<string> messages)
        {
            Text = configuration.title ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Result = MsgBt.None;

            // One column, the buttons in one row: a flow that wraps sets them past the box's width.
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
            var icon = new PictureBox { Image = IconOf(configuration.iconType).ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize };
            layout.Controls.Add(icon);
            foreach (var message in messages ?? new List<string>())
            {
                layout.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(480, 0) });
            }
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, WrapContents = false, AutoSize = true };
            foreach (var button in ButtonsOf(configuration.buttonsList))
            {
                var control = new Button { Text = button.Value, AutoSize = true };
                var answer = button.Key;
                control.Click += (s, e) => { Result = answer; DialogResult = DialogResult.OK; };
                buttons.Controls.Add(control);
                if (answer == configuration.defaultResultButton)
                {
                    AcceptButton = control;
                }
            }
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }

        public MsgBt Result { get; private set; }

        private static Icon IconOf(MsgIco icon)
        {
            switch (icon)
            {
                case MsgIco.Question: return SystemIcons.Question;
                case MsgIco.Warning: return SystemIcons.Warning;
                case MsgIco.Error: return SystemIcons.Error;
                default: return SystemIcons.Information;
            }
        }

        /// <summary>The buttons of a style, with the answer each gives.</summary>
        public static IList<KeyValuePair<MsgBt, string>> ButtonsOf(MsgStyle style)
        {
            var list = new List<KeyValuePair<MsgBt, string>>();
            switch (style)
            {
                case MsgStyle.OKCancel:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Cancel, "Cancel"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Ok, "OK"));
                    break;
                case MsgStyle.YesNo:
                case MsgStyle.YesNoVlButton:
                case MsgStyle.MsgQuestion:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.No, "No"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Yes, "Yes"));
                    break;
                case MsgStyle.YesNoCancel:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Cancel, "Cancel"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.No, "No"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Yes, "Yes"));
                    break;
                case MsgStyle.ABORT_RETRY_CANCEL:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Cancel, "Cancel"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.No, "Retry"));
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Yes, "Abort"));
                    break;
                case MsgStyle.Ok1:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.V1, "OK"));
                    break;
                default:
                    list.Add(new KeyValuePair<MsgBt, string>(MsgBt.Ok, "OK"));
                    break;
            }
            return list;
        }
    }
}
