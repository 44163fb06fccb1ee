// Stand-in for the maker's DTM framework: the base of the diagnostic display panels: the DtmTextControls found in the panel show the
// model values their ConfigurationName/ParameterName/AttributeName (or FullPath) name. BuildLayout sends them to
// the business presenter ("Initialize"); the values come back as events: SetControlValue(control name,
// DiagControlInfo), and the DTM's online state as SetSynchronizedState.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonDtmControls;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace CommonDtmPanels.Ethernet.Diag
{
    public class DiagCommonPanel : SketchViewBase
    {
        protected bool layoutBuilt;

        protected bool isOnline;

        protected DiagCommonHMIPresenter presenter;

        protected Dictionary<string, DtmTextControl> userControls = new Dictionary<string, DtmTextControl>();

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (presenter == null)
            {
                presenter = new DiagCommonHMIPresenter(id, this);
                SketchViewPresenter = presenter;
            }
            return presenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (!layoutBuilt)
            {
                if (presenter == null)
                {
                    CreateHMIPresenter(panelId);
                }
                userControls = new Dictionary<string, DtmTextControl>();
                Collect(Controls);
                var infos = userControls.Values.Select(c => new DiagControlInfo
                {
                    Id = c.Name,
                    ConfigurationName = c.ConfigurationName,
                    ParameterName = c.ParameterName,
                    AttributeName = c.AttributeName,
                    FullPath = c.FullPath,
                }).ToList();
                presenter.SetInfo("Initialize", infos);
                layoutBuilt = true;
            }
        }

        public override void DestroyLayout()
        {
            layoutBuilt = false;
            base.DestroyLayout();
        }

        public override void Unload()
        {
            layoutBuilt = false;
            base.Unload();
        }

        private void Collect(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var textControl = control as DtmTextControl;
                if (textControl != null && !string.IsNullOrEmpty(textControl.Name))
                {
                    userControls[textControl.Name] = textControl;
                }
                else if (control.HasChildren && !(control is GUILibraryInterfaces.BaseClassContainer.PanelContainer))
                {
                    Collect(control.Controls);
                }
            }
        }

        /// <summary>A value the business presenter sent: a DiagControlInfo is shown on the control of that name.</summary>
        public virtual void SetControlValue(string infoId, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetControlValue(infoId, value)));
                return;
            }
            var info = value as DiagControlInfo;
            DtmTextControl control;
            if (info != null && infoId != null && userControls.TryGetValue(infoId, out control))
            {
                control.Text = info.Value;
            }
        }

        /// <summary>The DTM's online (synchronized) state.</summary>
        public virtual void SetSynchronizedState(bool online)
        {
            isOnline = online;
        }

        /// <summary>The displayed value of the model value the control of that name shows.</summary>
        public string GetDisplayedValue(string controlName)
        {
            return presenter?.PerformAction("GetDisplayedValue", controlName) as string;
        }

        /// <summary>The displayed value of an enumeration code of the model value the control of that name shows.</summary>
        public string GetDisplayedValueOfCode(string controlName, string code)
        {
            return presenter?.PerformAction("GetDisplayedValueOfCode", new object[] { controlName, code }) as string;
        }

        /// <summary>The code of the enumerated value the control of that name shows.</summary>
        public string GetCodeOfEnumeration(string controlName)
        {
            return presenter?.PerformAction("GetCodeOfEnumeration", controlName) as string;
        }
    }
}
