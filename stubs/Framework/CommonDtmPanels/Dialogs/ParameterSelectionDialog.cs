// Stand-in for the maker's DTM framework: the parameter selection dialog box ("PSParameterSelectionDialogExtendedId",
// "IOScanParamSelectionDialog", "ParameterSelectionDialogBox"). Given either the parameters to offer and those already
// chosen ({ offered, chosen, selection type, .., how many may be picked, title }: texts "code : label" or "code § label")
// or a ParameterSelectionDialogSettings (the offered parameters are the model group it names, through the business
// presenter ParameterSelectionDialogBusinessPresenter), it lists them with a check box each, those already chosen (the
// greyed-out ones) checked and fixed. OK answers { { the codes the user checked, their texts } }; Cancel leaves { null }.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.UIPresenter;

namespace CommonDtmPanels.Dialogs
{
    public class ParameterSelectionDialog : PSDialogBoxGeneric
    {
        /// <summary>The business presenter's action that answers the parameters ("code : label") of a model group.</summary>
        public const string GroupParametersActionId = "GroupParameters";

        private readonly CheckedListBox list = new CheckedListBox { Name = "Parameters", CheckOnClick = true, Dock = DockStyle.Fill };

        private readonly HashSet<string> fixedCodes = new HashSet<string>();

        private int maxAllowed = int.MaxValue;

        private bool filling;

        public ParameterSelectionDialog()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Name = "Cancel", Text = "Cancel" };
            var ok = new Button { Name = "OK", Text = "OK" };
            cancel.Click += (s, e) => CloseDialogBox();
            ok.Click += (s, e) =>
            {
                var chosen = list.CheckedItems.Cast<string>().Where(t => !fixedCodes.Contains(Code(t))).ToList();
                Result[ResultIndex] = new object[] { chosen.Select(Code).ToList(), chosen };
                CloseDialogBox();
            };
            list.ItemCheck += (s, e) =>
            {
                if (filling)
                {
                    return;
                }
                var text = (string)list.Items[e.Index];
                var picked = list.CheckedItems.Cast<string>().Count(t => !fixedCodes.Contains(Code(t)));
                if (fixedCodes.Contains(Code(text)) || (e.NewValue == CheckState.Checked && picked >= maxAllowed))
                {
                    e.NewValue = e.CurrentValue;
                }
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(420, 480);
        }

        private HMIPresenter presenter;

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return presenter ?? (presenter = new HMIPresenter(id, this));
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        /// <summary>The parameter code of an offered text: what stands before " : " or "§".</summary>
        private static string Code(string text)
        {
            var end = text.IndexOf('§');
            var colon = text.IndexOf(" : ", System.StringComparison.Ordinal);
            end = end < 0 ? colon : (colon < 0 ? end : System.Math.Min(end, colon));
            return (end < 0 ? text : text.Substring(0, end)).Trim();
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            IEnumerable<string> offered;
            IEnumerable<string> chosen;
            var settings = userData != null && userData.Length > 0 ? userData[0] as ParameterSelectionDialogSettings : null;
            if (settings != null)
            {
                offered = CreateHMIPresenter(panelId).PerformAction(GroupParametersActionId, settings.SupportedGroupName) as IEnumerable<string>;
                chosen = settings.GrayedOutParameters;
                maxAllowed = settings.MaxAllowed;
            }
            else
            {
                offered = userData != null && userData.Length > 0 ? userData[0] as IEnumerable<string> : null;
                chosen = userData != null && userData.Length > 1 ? userData[1] as IEnumerable<string> : null;
                if (userData != null && userData.Length > 4 && userData[4] is int)
                {
                    maxAllowed = (int)userData[4];
                }
                if (userData != null && userData.Length > 5 && userData[5] is string)
                {
                    Title = (string)userData[5];
                }
            }
            foreach (var code in (chosen ?? new string[0]).Select(Code))
            {
                fixedCodes.Add(code);
            }
            filling = true;
            list.Items.Clear();
            foreach (var text in offered ?? new string[0])
            {
                list.Items.Add(text, fixedCodes.Contains(Code(text)));
            }
            filling = false;
        }
    }
}
