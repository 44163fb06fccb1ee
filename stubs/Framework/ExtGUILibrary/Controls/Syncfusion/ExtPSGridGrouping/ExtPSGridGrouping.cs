// Stand-in for the maker's ExtGUILibrary grid (a Syncfusion grouping grid bound to a parameter model): a plain
// DataGridView listing the parameters of a model's data set (a group of the model, else all its parameters), one row
// per parameter, a column per attribute shown, rows kept only where the column filters match; it follows the changes
// of the listed attributes, on the grid's own thread.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using GUILibraryInterfaces.Common.PropertyModel;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping
{
    public class ExtPSGridGrouping : UserControl, ISupportInitialize
    {
        private static readonly string[] ShownAttributes = { "Value", "CompareValue", "IsDifferentFromValue" };
        private readonly DataGridView view = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
        private readonly List<IParameter> parameters = new List<IParameter>();
        private Dictionary<string, string> filters = new Dictionary<string, string>();
        private IParametersManagerPort port;
        private string modelId;
        private readonly System.Threading.Thread ownerThread = System.Threading.Thread.CurrentThread;

        public ExtPSGridGrouping()
        {
            Controls.Add(view);
        }

        public global::Syncfusion.Windows.Forms.GridVisualStyles GridVisualStyles { get; set; }

        public bool InvalidateAllWhenListChanged { get; set; }

        public Type PropertyObjectType { get; set; }

        public PanelProperty PSText { get; } = new PanelProperty();

        public Color ReadOnlyCellBackColor { get; set; }

        public Color ReadOnlyColumnBackColor { get; set; }

        public bool UseDefaultsForFasterDrawing { get; set; }

        public string VersionInfo { get; set; }

        public IKernel Kernel { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetKernel(IKernel kernel)
        {
            Kernel = kernel;
        }

        public void SetDataSourcePM(IParametersManagerPort parametersManagerPort, string model)
        {
            port = parametersManagerPort;
            modelId = model;
        }

        /// <summary>The configuration's model (loaded into the port by the caller) is the data source too.</summary>
        public void SetConfigurationPM(IParametersManagerPort parametersManagerPort, string model)
        {
            SetDataSourcePM(parametersManagerPort, model);
        }

        /// <summary>Lists the parameters of the data set: the model's group of that id, else every parameter of the model.</summary>
        public void SelectDisplayedData(string dataSetId)
        {
            Follow(false);
            parameters.Clear();
            var model = port?.GetModel(modelId);
            if (model != null)
            {
                var group = model.GetGroup(dataSetId);
                parameters.AddRange(group != null ? group.GetParameters() : model.GetConfigurations().SelectMany(AllParameters));
            }
            Follow(true);
            Rebuild();
        }

        /// <summary>Keeps the rows whose attribute (column) of each filter shows the filter's value.</summary>
        public void SetColumnFilters(Dictionary<string, string> columnFilters)
        {
            filters = new Dictionary<string, string>(columnFilters ?? new Dictionary<string, string>());
            Rebuild();
        }

        public void ResizeAllColumns()
        {
            view.AutoResizeColumns();
        }

        /// <summary>The ids of the parameters the grid shows now.</summary>
        public IList<string> RowIds
        {
            get { return parameters.Where(Matches).Select(p => p.Id).ToList(); }
        }

        private bool Matches(IParameter parameter)
        {
            return filters.All(f => string.Equals(parameter.GetAttribute(f.Key)?.AsString(), f.Value, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<IParameter> AllParameters(IConfiguration configuration)
        {
            return configuration.GetParameters().Concat(configuration.GetConfigurations().SelectMany(AllParameters));
        }

        private void Follow(bool follow)
        {
            foreach (var attribute in parameters.SelectMany(p => p.GetAttributes().Values))
            {
                attribute.ValueChanged -= OnValueChanged;
                if (follow) attribute.ValueChanged += OnValueChanged;
            }
        }

        private void OnValueChanged(object sender, IAttribute attribute)
        {
            // A change on another thread rebuilds the grid on its own thread, once its window exists (its creation rebuilds it).
            if (System.Threading.Thread.CurrentThread != ownerThread)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild);
                return;
            }
            Rebuild();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        private void Rebuild()
        {
            view.Rows.Clear();
            if (view.Columns.Count == 0)
            {
                view.Columns.Add("Parameter", "Parameter");
                foreach (var column in ShownAttributes) view.Columns.Add(column, column);
            }
            foreach (var parameter in parameters.Where(Matches))
            {
                view.Rows.Add(new object[] { parameter.Id }.Concat(ShownAttributes.Select(a => (object)Displayed(parameter.GetAttribute(a)))).ToArray());
            }
        }

        /// <summary>An attribute's displayed value; the Value as the DTM displays it ("ParametersManagerServices", as the compare
        /// value is shown), when the kernel is known.</summary>
        private string Displayed(IAttribute attribute)
        {
            if (attribute != null && attribute.Id == "Value" && Kernel?.ServicesManager != null)
            {
                var shown = Kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices",
                    ParametersManager.Services.PMServicesType.GetDisplayModeValueFromRawValue, attribute, attribute.AsString());
                if (shown != null && shown.Length > 0 && shown[0] is string text)
                {
                    return text;
                }
            }
            return attribute?.AsDisplayedValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Follow(false);
            base.Dispose(disposing);
        }
    }
}
