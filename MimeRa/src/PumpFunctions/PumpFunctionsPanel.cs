/*
 * Hosts one pump function page at a time in a fill panel above a bottom bar of Home, Discard and
 * Commit buttons. ShowPage closes any current page, fetches the new one by panel id, subscribes to
 * its button-status and close events, builds it and refreshes the buttons. ClosePage undoes those
 * steps in reverse. Button clicks are forwarded to the page when it implements IPumpFunction, and
 * the page's state sets each button's visibility and enablement. The page field is the state every
 * handler reads, and it is null between pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;

namespace MimeRa.PumpFunctions
{
    /// <summary>
    /// Host of a pump function page (IPumpFunction, e.g. the pump characteristic page): shows the
    /// page with the home, discard and commit buttons, which follow the page's state and call the
    /// page back; the page closes through its ClosePanel event. The setting values the presenter
    /// pushes go to the page.
    /// </summary>
    public class PumpFunctionsPanel : SketchViewBase
    {
        /// <summary>Panel id of the page shown when the panel is built.</summary>
        public const string DefaultPage = "PumpCharacteristic";

        private readonly Panel pnlPage = new Panel { Dock = DockStyle.Fill };
        private readonly Button btnHome = new Button { Text = "Home", AutoSize = true };
        private readonly Button btnDiscard = new Button { Text = "Discard", AutoSize = true };
        private readonly Button btnCommit = new Button { Text = "Commit", AutoSize = true };
        private PanelContainer page;

        public PumpFunctionsPanel()
        {
            panelId = "PumpFunctionsPanel";
            BackColor = Color.White;
            // Right-to-left flow puts Commit at the far right, then Discard, then Home.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.AddRange(new Control[] { btnCommit, btnDiscard, btnHome });
            // The fill panel is added before the bottom-docked bar, so it takes the space left
            // above the bar.
            Controls.Add(pnlPage);
            Controls.Add(buttons);
            // The null-conditional calls make the buttons do nothing while no page is shown or the
            // page is not an IPumpFunction.
            btnHome.Click += (s, e) => (page as IPumpFunction)?.OnHomeClick();
            btnDiscard.Click += (s, e) => (page as IPumpFunction)?.OnDiscardClick();
            btnCommit.Click += (s, e) => (page as IPumpFunction)?.OnCommitClick();
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is made only once; later calls ignore their id and return the same
            // instance.
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new PumpFunctionHMIPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            // A page already shown is kept, so rebuilding the layout does not reset the user's
            // page to the default.
            if (page == null)
            {
                ShowPage(DefaultPage);
            }
        }

        /// <summary>Shows the page with the given panel id in place of the current one.</summary>
        public void ShowPage(string pagePanelId)
        {
            // Closing first unsubscribes the previous page, so its events cannot reach this panel
            // after it is replaced.
            ClosePage();
            page = GetPanel(pagePanelId);
            if (page == null)
            {
                // When no panel matches the id, the host stays empty; ClosePage has already hidden
                // all three buttons.
                return;
            }
            var function = page as IPumpFunction;
            if (function != null)
            {
                // Subscribing before BuildLayout lets status changes raised while the page builds
                // update the buttons.
                function.ButtonStatusUpdateEvent += Function_ButtonStatusUpdateEvent;
                function.ClosePanel += Function_ClosePanel;
            }
            page.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page);
            page.BuildLayout(string.Empty);
            UpdateButtons();
        }

        /// <summary>A setting value of the page's parameters: its modified marks and read-only state.</summary>
        public void SetControlValue(SettingParamControlInfo settingParamControlInfo)
        {
            (page as PumpCharacteristic)?.SetControlReadOnlyModifiedFs(settingParamControlInfo);
        }

        public override void DestroyLayout()
        {
            ClosePage();
            base.DestroyLayout();
        }

        private void ClosePage()
        {
            if (page == null)
            {
                return;
            }
            var function = page as IPumpFunction;
            if (function != null)
            {
                // Handlers come off before DestroyLayout, so events raised while the page tears
                // down no longer reach this panel.
                function.ButtonStatusUpdateEvent -= Function_ButtonStatusUpdateEvent;
                function.ClosePanel -= Function_ClosePanel;
            }
            pnlPage.Controls.Remove(page);
            page.DestroyLayout();
            // Page must be null before UpdateButtons runs, so the buttons end up hidden.
            page = null;
            UpdateButtons();
        }

        private void Function_ClosePanel(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                // The close may be raised off the UI thread; it is re-run on that thread because
                // ClosePage changes controls.
                BeginInvoke(new MethodInvoker(() => Function_ClosePanel(sender, e)));
                return;
            }
            ClosePage();
        }

        private void Function_ButtonStatusUpdateEvent(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateButtons));
                return;
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            var function = page as IPumpFunction;
            // No page, or a page that is not an IPumpFunction, hides and disables all three
            // buttons.
            btnHome.Visible = function != null && function.HomeVisible;
            btnHome.Enabled = function != null && function.HomeEnabled;
            btnDiscard.Visible = function != null && function.DiscardVisible;
            btnDiscard.Enabled = function != null && function.DiscardEnabled;
            btnCommit.Visible = function != null && function.CommitVisible;
            btnCommit.Enabled = function != null && function.CommitEnabled;
        }
    }
}
