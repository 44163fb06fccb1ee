/*
 * Shows one of two sketch-view panels inside panelContainer, picked by the enumeration code that
 * the read-only MPSA text control holds. BuildLayout looks up both panels once. SetControlValue
 * runs on the UI thread, reads the code again and swaps in the matching panel. DestroyLayout and
 * Unload tear down both child panels before calling the base.
 */
using System;
using System.Windows.Forms;
using CommonDtmPanels.Ethernet.Diag;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;

namespace MimeRa.Diagnostic
{
    public partial class BoosterControlDisplayBasePanel : DiagCommonPanel
    {
        private string _mpsaValue;
        private SketchViewBase _v1Panel;
        private SketchViewBase _v2Panel;

        public BoosterControlDisplayBasePanel()
        {
            InitializeComponent();
        }

        public override void BuildLayout(string context)
        {
            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                _v1Panel = GetPanel("BoosterControlDisplayPanel") as SketchViewBase;
                _v2Panel = GetPanel("BoosterControlDisplayPanelV2") as SketchViewBase;
                // Without a window handle the choice waits for SetControlValue, which also checks
                // the handle.
                if (IsHandleCreated)
                {
                    LoadCorrectPanel();
                }
            }
        }

        public override void DestroyLayout()
        {
            if (_v2Panel != null)
            {
                _v2Panel.DestroyLayout();
            }

            if (_v1Panel != null)
            {
                _v1Panel.DestroyLayout();
            }

            base.DestroyLayout();
        }

        public override void Unload()
        {
            if (_v2Panel != null)
            {
                _v2Panel.DestroyLayout();
            }
            if (_v1Panel != null)
            {
                _v1Panel.DestroyLayout();
            }

            base.Unload();
        }

        private void LoadCorrectPanel()
        {
            // Both panels must be found, or nothing is placed in the container.
            if (_v1Panel != null && _v2Panel != null)
            {
                // "NVSD" or "NVSDR" selects the second panel and returns, so the "VNDOL" check is
                // skipped. Any other code, or null, leaves the container as it is.
                if ((null != _mpsaValue && _mpsaValue.Equals("NVSD")) ||
                    (null != _mpsaValue && _mpsaValue.Equals("NVSDR")))
                {
                    if (_v2Panel != null)
                    {
                        // Clearing first leaves only one panel shown. BuildLayout runs on every
                        // call, so the same code arriving again rebuilds the panel.
                        panelContainer.Controls.Clear();
                        panelContainer.Controls.Add(_v2Panel);
                        _v2Panel.Dock = DockStyle.Fill;
                        _v2Panel.BuildLayout("");
                        return;
                    }
                }

                if (null != _mpsaValue && _mpsaValue.Equals("VNDOL"))
                {
                    if (_v1Panel != null)
                    {
                        panelContainer.Controls.Clear();
                        panelContainer.Controls.Add(_v1Panel);
                        _v1Panel.Dock = DockStyle.Fill;
                        _v1Panel.BuildLayout("");
                    }
                }
            }
        }

        public override void SetControlValue(string infoId, object value)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues this call on the UI thread and returns at once, so the caller
                // does not wait for the update.
                BeginInvoke(new MethodInvoker(() => SetControlValue(infoId, value)));
                return;
            }

            base.SetControlValue(infoId, value);
            if (IsHandleCreated)
            {
                // Reads the code after the base has stored the new value, so the choice uses
                // current data.
                _mpsaValue = GetCodeOfEnumeration(dtmTextControl1.Name);
                LoadCorrectPanel();
            }
        }
    }
}
