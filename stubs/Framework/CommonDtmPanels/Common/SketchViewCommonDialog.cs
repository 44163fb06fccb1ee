// Stand-in for the maker's DTM framework: a dialog box of parameter controls: each SketchviewUserControl is bound to the parameter
// its LinkedParameterName names (the control's info Id is that name); BuildLayout sends "Initialize", the business
// presenter answers with "SetControlValue" events, a user's edit goes back as "WriteEditModeValue".
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonDtmShared.Common;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.UIPresenter;

namespace CommonDtmPanels.Common
{
    public class SketchViewCommonDialog : PSDialogBoxStandard
    {
        protected Dictionary<string, SketchviewControlInfo> controlsInfo = new Dictionary<string, SketchviewControlInfo>();

        private readonly Dictionary<string, SketchviewUserControl> userControls = new Dictionary<string, SketchviewUserControl>();

        private SketchViewCommonHMIPresenter presenter;

        /// <summary>The dialog's HMI presenter.</summary>
        public SketchViewCommonHMIPresenter Presenter
        {
            get { return presenter; }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return presenter ?? (presenter = new SketchViewCommonHMIPresenter(id, this));
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (presenter == null)
            {
                CreateHMIPresenter(panelId);
            }
            userControls.Clear();
            controlsInfo = new Dictionary<string, SketchviewControlInfo>();
            Collect(Controls);
            presenter.SendSetInfoRequest("Initialize", controlsInfo);
        }

        private void Collect(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var sketchviewControl = control as SketchviewUserControl;
                if (sketchviewControl == null)
                {
                    Collect(control.Controls);
                    continue;
                }
                var id = sketchviewControl.LinkedParameterName;
                if (string.IsNullOrEmpty(id) || userControls.ContainsKey(id))
                {
                    continue;
                }
                userControls[id] = sketchviewControl;
                controlsInfo[id] = new SketchviewControlInfo { Id = id, ParameterCode = id, ValueControlType = sketchviewControl.ValueControlType, Value = sketchviewControl.Value };
                sketchviewControl.Validated -= OnSketchviewControl_Validated;
                sketchviewControl.Validated += OnSketchviewControl_Validated;
            }
        }

        protected virtual void OnSketchviewControl_Validated(object sender, EventArgs e)
        {
            var control = sender as SketchviewUserControl;
            SketchviewControlInfo info;
            if (control != null && presenter != null && controlsInfo.TryGetValue(control.LinkedParameterName ?? string.Empty, out info))
            {
                info.Value = control.Value;
                presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { info, false, true });
            }
        }

        /// <summary>Shows a value the business presenter sent on the control of that parameter.</summary>
        public virtual void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (controlInfo == null || controlInfo.Id == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetControlValue(controlInfo)));
                return;
            }
            controlsInfo[controlInfo.Id] = controlInfo;
            SketchviewUserControl control;
            if (userControls.TryGetValue(controlInfo.Id, out control))
            {
                if (controlInfo.EnumItems != null)
                {
                    control.EnumItems = controlInfo.EnumItems;
                }
                control.Value = controlInfo.Value;
                control.ValueControlEnabled = controlInfo.ValueControlEnabled && AllowModification;
                control.Modified = controlInfo.ModifiedCv;
                control.ModifiedFs = controlInfo.ModifiedFs;
            }
        }

        public string GetCodeOfEnumeration(string parameterCode, string displayedValue)
        {
            return presenter?.SendPerformActionRequest("GetCodeOfEnumeration", new object[] { parameterCode, displayedValue }) as string;
        }

        public string GetDisplayedValueOfCode(string parameterCode, string code)
        {
            return presenter?.SendPerformActionRequest("GetDisplayedValueOfCode", new object[] { parameterCode, code }) as string;
        }
    }
}
