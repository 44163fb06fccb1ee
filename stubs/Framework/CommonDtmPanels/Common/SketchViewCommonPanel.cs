// Stand-in for the maker's DTM framework: the base of the parameter panels: the SketchviewUserControls found in the panel are each
// bound to the parameter their LinkedParameterName names. On BuildLayout the panel sends "Initialize" with one
// SketchviewControlInfo per control; its business presenter answers with "SetControlValue" events (value, list,
// enabled, modified); a user's edit goes back as "WriteEditModeValue".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DD.FM;
using DD.FM.Architecture;
using CommonDtmShared.Common;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace CommonDtmPanels.Common
{
    public class SketchViewCommonPanel : SketchViewBase
    {
        protected bool layoutBuilt;

        protected bool isTooltipNeeded;

        protected SketchViewCommonHMIPresenter hmiPresenter;

        protected Dictionary<string, SketchviewControlInfo> controlsInfo = new Dictionary<string, SketchviewControlInfo>();

        protected Dictionary<string, SketchviewUserControl> userControls = new Dictionary<string, SketchviewUserControl>();

        public SketchViewCommonPanel()
        {
            SketchviewControls = new Collection<SketchviewUserControl>();
        }

        /// <summary>The panel's parameter controls, as PopulateSketchViewControlsList found them.</summary>
        public Collection<SketchviewUserControl> SketchviewControls { get; private set; }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (hmiPresenter == null)
            {
                hmiPresenter = new SketchViewCommonHMIPresenter(id, this);
            }
            SketchViewPresenter = hmiPresenter;
            return hmiPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return hmiPresenter;
        }

        /// <summary>Binds the controls (when the panel has not done it) and sends them to the business presenter.</summary>
        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (!layoutBuilt)
            {
                if (SketchviewControls.Count == 0)
                {
                    BindEventHanders(Controls);
                    PopulateSketchViewControlsList(Controls);
                }
                if (hmiPresenter == null)
                {
                    CreateHMIPresenter(panelId);
                }
                InitializePanel();
                layoutBuilt = true;
            }
        }

        public override void DestroyLayout()
        {
            if (layoutBuilt)
            {
                UnbindEventHandlers();
                SketchviewControls.Clear();
                layoutBuilt = false;
            }
            base.DestroyLayout();
        }

        public override void Unload()
        {
            DestroyLayout();
            base.Unload();
        }

        /// <summary>One SketchviewControlInfo per control, sent as "Initialize" to the business presenter.</summary>
        public virtual void InitializePanel()
        {
            controlsInfo = new Dictionary<string, SketchviewControlInfo>();
            userControls = new Dictionary<string, SketchviewUserControl>();
            foreach (var control in SketchviewControls)
            {
                if (string.IsNullOrEmpty(control.Name) || userControls.ContainsKey(control.Name))
                {
                    continue;
                }
                controlsInfo[control.Name] = new SketchviewControlInfo
                {
                    Id = control.Name,
                    ParameterCode = control.LinkedParameterName,
                    ValueControlType = control.ValueControlType,
                    EnumItems = control.EnumItems,
                    LongLabel = control.LabelText,
                    ValueControlEnabled = control.ValueControlEnabled,
                    Value = control.Value,
                    MinValue = control.MinValue,
                    MaxValue = control.MaxValue,
                };
                userControls[control.Name] = control;
            }
            hmiPresenter?.SendSetInfoRequest("Initialize", controlsInfo);
        }

        /// <summary>Subscribes the panel to the parameter controls found in the containers.</summary>
        protected void BindEventHanders(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var sketchviewControl = control as SketchviewUserControl;
                if (sketchviewControl != null)
                {
                    sketchviewControl.Validated -= OnSketchviewControl_Validated;
                    sketchviewControl.Validated += OnSketchviewControl_Validated;
                }
                else if (control.HasChildren && !(control is GUILibraryInterfaces.BaseClassContainer.PanelContainer))
                {
                    BindEventHanders(control.Controls);
                }
            }
        }

        private void UnbindEventHandlers()
        {
            foreach (var control in SketchviewControls)
            {
                control.Validated -= OnSketchviewControl_Validated;
            }
        }

        /// <summary>Lists the parameter controls found in the containers.</summary>
        protected void PopulateSketchViewControlsList(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                var sketchviewControl = control as SketchviewUserControl;
                if (sketchviewControl != null)
                {
                    if (!SketchviewControls.Contains(sketchviewControl))
                    {
                        SketchviewControls.Add(sketchviewControl);
                    }
                }
                else if (control.HasChildren && !(control is GUILibraryInterfaces.BaseClassContainer.PanelContainer))
                {
                    PopulateSketchViewControlsList(control.Controls);
                }
            }
        }

        /// <summary>Binds the controls to the parameters their LinkedParameterName names (lists them, as PopulateSketchViewControlsList).</summary>
        protected void BindLinkedParameterNames(Control.ControlCollection controls)
        {
            PopulateSketchViewControlsList(controls);
        }

        /// <summary>The controls keep their edits until the panel's Apply (or Cancel).</summary>
        protected void SetApplyDiscardMode()
        {
            foreach (var control in SketchviewControls)
            {
                control.IsAcceptDiscard = true;
            }
        }

        /// <summary>A user's edit: the value goes to the business presenter ("WriteEditModeValue"), Escape restores it.</summary>
        protected virtual void OnSketchviewControl_Validated(object sender, EventArgs e)
        {
            var control = sender as SketchviewUserControl;
            SketchviewControlInfo controlInfo;
            if (control == null || hmiPresenter == null || !controlsInfo.TryGetValue(control.Name, out controlInfo))
            {
                return;
            }
            controlInfo.Value = control.Value;
            var keys = e as KeyEventArgs;
            if (keys != null && keys.KeyCode == Keys.Escape)
            {
                hmiPresenter.SendSetInfoRequest("RestorePreviouslyValidatedNumericValue", controlInfo);
                return;
            }
            var forwardEnterKeyAsTab = keys != null && keys.KeyCode == Keys.Return;
            hmiPresenter.SendPerformActionRequest("WriteEditModeValue", new object[] { controlInfo, forwardEnterKeyAsTab, true });
        }

        /// <summary>A control enters edit mode: it shows the parameter's edit-mode value ("GetEditModeValue").</summary>
        protected virtual void OnSketchviewControl_Enter(object sender, CancelEventArgs e)
        {
            var control = sender as SketchviewUserControl;
            SketchviewControlInfo controlInfo;
            if (control == null || hmiPresenter == null || !controlsInfo.TryGetValue(control.Name, out controlInfo))
            {
                return;
            }
            var editValue = hmiPresenter.SendPerformActionRequest("GetEditModeValue", controlInfo);
            if (editValue != null)
            {
                control.Value = editValue;
            }
        }

        /// <summary>The displayed value the model holds for a parameter ("GetCurrentValue").</summary>
        public string GetCurrentValue(string parameterCode)
        {
            return hmiPresenter?.SendPerformActionRequest("GetCurrentValue", parameterCode) as string;
        }

        /// <summary>Shows a message box (through the functions manager); the button the user chose.</summary>
        protected MsgBt DisplayMessageDialog(MsgConf configuration, List<string> messages)
        {
            var functionsManager = GuiManager?.Kernel?.ElementsProvider.GetElements<FunctionsManagerBrick>().FirstOrDefault();
            return functionsManager != null ? functionsManager.DisplayMessageDialogBox(configuration, messages) : default(MsgBt);
        }

        /// <summary>Shows a value the business presenter sent on the control with its Id.</summary>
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
            SketchviewControlInfo known;
            if (controlsInfo.TryGetValue(controlInfo.Id, out known) && known != controlInfo)
            {
                controlInfo.ParameterCode = controlInfo.ParameterCode ?? known.ParameterCode;
            }
            controlsInfo[controlInfo.Id] = controlInfo;
            SketchviewUserControl control;
            if (!userControls.TryGetValue(controlInfo.Id, out control))
            {
                return;
            }
            if (controlInfo.EnumItems != null)
            {
                control.EnumItems = controlInfo.EnumItems;
            }
            // A list bound to a parameter that has no enumeration (a number) is a box the number is typed in.
            if ((control.ValueControlType == ValueControlType.ENUM || control.ValueControlType == ValueControlType.ComboBox)
                && (controlInfo.EnumItems == null || controlInfo.EnumItems.Count == 0))
            {
                control.ValueControlType = ValueControlType.TextBox;
            }
            control.Value = controlInfo.Value;
            control.ValueControlEnabled = controlInfo.ValueControlEnabled && AllowModification;
            control.Modified = controlInfo.ModifiedCv || controlInfo.Modified;
            control.ModifiedFs = controlInfo.ModifiedFs;
        }

        /// <summary>The DTM's online (synchronized) state, as the business presenter sends it.</summary>
        public bool IsSynchronized { get; private set; }

        public virtual void SynchronizedStateChanged(bool online)
        {
            IsSynchronized = online;
        }

        /// <summary>The code of an enumeration's displayed value (e.g. "Yes" -> "YES").</summary>
        public string GetCodeOfEnumeration(string parameterCode, string displayedValue)
        {
            return hmiPresenter?.SendPerformActionRequest("GetCodeOfEnumeration", new object[] { parameterCode, displayedValue }) as string;
        }

        /// <summary>The displayed value of an enumeration's code.</summary>
        public string GetDisplayedValueOfCode(string parameterCode, string code)
        {
            return hmiPresenter?.SendPerformActionRequest("GetDisplayedValueOfCode", new object[] { parameterCode, code }) as string;
        }

        public void UpdateControlChecked(RadioButton control, bool check)
        {
            if (control != null && control.Checked != check)
            {
                control.Checked = check;
            }
        }

        public void UpdateControlEnabled(Control control, bool enabled)
        {
            if (control != null && control.Enabled != enabled)
            {
                control.Enabled = enabled;
            }
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            base.SetAllowModificationValue(allowModification);
            SetAllowModificationValueLocal(allowModification);
        }

        protected virtual void SetAllowModificationValueLocal(bool allowModification)
        {
            foreach (var pair in userControls)
            {
                SketchviewControlInfo info;
                pair.Value.ValueControlEnabled = allowModification && (!controlsInfo.TryGetValue(pair.Key, out info) || info.ValueControlEnabled);
            }
        }
    }
}
