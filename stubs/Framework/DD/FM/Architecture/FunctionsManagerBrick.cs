// Stand-in for the maker's DTM framework: a device's functions manager: shows the DTM's
// message boxes and complex dialog boxes (panels shown in a dialog, by panel id) and enables or
// disables the DTM's functions (menu entries) by id. A complex dialog box is a panel the GUI
// manager shows in a dialog window. What it shows runs on the frame's window thread.
using System;
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;

namespace DD.FM.Architecture
{
    public class FunctionsManagerBrick : ArchitectureElement
    {
        private static readonly Dictionary<string, Func<bool, object[], object[]>> ComplexDialogBoxes = new Dictionary<string, Func<bool, object[], object[]>>();
        private readonly HashSet<string> disabledFunctions = new HashSet<string>();

        /// <summary>Created by the frame inside a device: it becomes that device's functions manager.</summary>
        public FunctionsManagerBrick(DeviceBrick owner, string id)
            : base(id, owner?.Kernel)
        {
            if (owner != null)
            {
                owner.functionManager = this;
            }
        }

        /// <summary>What enables and disables the DTM's functions: this manager itself.</summary>
        public FunctionsManagerBrick functionsProvider
        {
            get { return this; }
        }

        /// <summary>The functions' parameter model (SystemFunctions), when the DTM gives one.</summary>
        public ParametersManager.Architecture.IParametersManagerPort parametersManager { get; set; }

        /// <summary>Raised when functions are enabled or disabled (the frame's menu follows it).</summary>
        public event EventHandler FunctionsChanged;

        /// <summary>Registers how a complex dialog box (a panel by id) is shown: (with border, user data) -> result.</summary>
        public static void RegisterComplexDialogBox(string panelId, Func<bool, object[], object[]> show)
        {
            lock (ComplexDialogBoxes)
            {
                ComplexDialogBoxes[panelId] = show;
            }
        }

        public MsgBt DisplayMessageDialogBox(MsgConf configuration, List<string> messages)
        {
            if (GUIManager.Common.WindowThread.InvokeRequired)
            {
                return GUIManager.Common.WindowThread.Run(() => DisplayMessageDialogBox(configuration, messages));
            }
            if (DialogBoxAnswers.TryAnswer("MessageDialogBox", new object[] { configuration, messages }, out var answer))
            {
                return (MsgBt)answer;
            }
            using (var box = new MessageDialogBox(configuration, messages))
            {
                box.ShowDialog();
                return box.Result;
            }
        }

        /// <summary>Shows a file dialog: { 1 (OK) or 2 (cancel), the settings with the chosen file }.</summary>
        public object[] DisplayFileDialogBox(GUILibraryInterfaces.DialogBox.FileDialogSettings settings)
        {
            if (GUIManager.Common.WindowThread.InvokeRequired)
            {
                return GUIManager.Common.WindowThread.Run(() => DisplayFileDialogBox(settings));
            }
            if (DialogBoxAnswers.TryAnswer(settings.DialogType, new object[] { settings }, out var answer))
            {
                return answer as object[] ?? new[] { answer, settings };
            }
            using (System.Windows.Forms.FileDialog dialog = settings.DialogType == "SaveFileDialog"
                ? (System.Windows.Forms.FileDialog)new System.Windows.Forms.SaveFileDialog()
                : new System.Windows.Forms.OpenFileDialog { Multiselect = settings.Multiselect })
            {
                dialog.InitialDirectory = settings.InitialDirectory;
                dialog.FileName = settings.FileName;
                dialog.Filter = settings.Filter;
                var ok = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                if (ok)
                {
                    settings.SelectedFile = dialog.FileName;
                }
                return new object[] { ok ? 1 : 2, settings };
            }
        }

        public bool IsDisplayComplexDialogBoxAvailable(string panelId)
        {
            lock (ComplexDialogBoxes)
            {
                if (panelId != null && ComplexDialogBoxes.ContainsKey(panelId))
                {
                    return true;
                }
            }
            return GuiManager?.IsPanelKnown(panelId) ?? false;
        }

        /// <summary>The GUI manager that shows the DTM's panels (complex dialog boxes are panels).</summary>
        private GUIManager.Architecture.GUIManagerBrick GuiManager
        {
            get { return Kernel?.ElementsProvider?.GetElements<GUIManager.Architecture.GUIManagerBrick>().FirstOrDefault(); }
        }

        public object[] DisplayComplexDialogBox(string panelId, params object[] userData)
        {
            return Display(panelId, true, userData);
        }

        public object[] DisplayComplexDialogBoxNoBorder(string panelId, params object[] userData)
        {
            return Display(panelId, false, userData);
        }

        private object[] Display(string panelId, bool border, object[] userData)
        {
            if (DialogBoxAnswers.TryAnswer(panelId, userData, out var answer))
            {
                return answer as object[] ?? new[] { answer };
            }
            Func<bool, object[], object[]> show;
            lock (ComplexDialogBoxes)
            {
                ComplexDialogBoxes.TryGetValue(panelId ?? string.Empty, out show);
            }
            if (show != null)
            {
                return show(border, userData);
            }
            var guiManager = GuiManager;
            if (guiManager != null && guiManager.IsPanelKnown(panelId))
            {
                return guiManager.ShowDialogBox(panelId, border, userData);
            }
            Kernel?.ServicesManager?.NotifyError(ArchitectureLayer.Services.ErrorLevel.Error, "No dialog box '" + panelId + "'");
            return null;
        }

        /// <summary>The DTM's functions are one set: every device's functions manager keeps them in the
        /// user functions manager ("FunctionModule#FunctionModule.DD.UserFunctions"), this one when there is none.</summary>
        private FunctionsManagerBrick Functions
        {
            get { return Kernel?.ElementsProvider?.GetElement<FunctionsManagerBrick>(Kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions") ?? this; }
        }

        public void EnableFunctions(params string[] functionIds)
        {
            if (Functions != this)
            {
                Functions.EnableFunctions(functionIds);
                return;
            }
            lock (disabledFunctions)
            {
                disabledFunctions.ExceptWith(functionIds ?? new string[0]);
            }
            FunctionsChanged?.Invoke(this, EventArgs.Empty);
        }

        public void DisableFunctions(params string[] functionIds)
        {
            if (Functions != this)
            {
                Functions.DisableFunctions(functionIds);
                return;
            }
            lock (disabledFunctions)
            {
                disabledFunctions.UnionWith(functionIds ?? new string[0]);
            }
            FunctionsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Runs one of the DTM's functions (a menu entry of the frame) by its id, through the frame.</summary>
        public object[] ExecuteFunctionId(string functionId, ArchitectureLayer.Services.IAsynchronousServiceLauncher launcher)
        {
            return IsFunctionEnabled(functionId) ? Kernel?.ServicesManager?.ExecuteExternalService("ExecuteFunctionId", functionId, launcher) : null;
        }

        public bool IsFunctionEnabled(string functionId)
        {
            if (Functions != this)
            {
                return Functions.IsFunctionEnabled(functionId);
            }
            lock (disabledFunctions)
            {
                return !disabledFunctions.Contains(functionId ?? string.Empty);
            }
        }
    }
}
