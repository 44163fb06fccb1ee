// Stand-in for the maker's DTM framework: a cell of a parameter row of the hierarchical grid bound to one attribute of the
// parameter: when the attribute changes, the cell's displayed value follows and the grid's business presenter is told
// (until RemoveEditAttributeValueChnageSubscription).
using System;
using GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel;
using ParametersManager.Valorizations.Attributes;

namespace CommonFmkBusinessLib.ExtPSGridGrouping.Model
{
    public class CellElement
    {
        private readonly Action<CellElement> changed;
        private IAttribute attribute;

        public CellElement(string rowId, string colId, CellElementInfo info, IAttribute attribute, Action<CellElement> changed)
        {
            RowId = rowId;
            ColId = colId;
            Info = info;
            this.changed = changed;
            this.attribute = attribute;
            if (attribute != null)
            {
                attribute.ValueChanged += OnAttributeValueChanged;
            }
        }

        public string RowId { get; }

        public string ColId { get; }

        public CellElementInfo Info { get; }

        /// <summary>The cell no longer follows its attribute.</summary>
        public void RemoveEditAttributeValueChnageSubscription()
        {
            if (attribute != null)
            {
                attribute.ValueChanged -= OnAttributeValueChanged;
                attribute = null;
            }
        }

        private void OnAttributeValueChanged(object sender, IAttribute changedAttribute)
        {
            var value = changedAttribute.AsDisplayedValue();
            Info.DisplayedValue = value;
            Info.EditModeValue = value ?? string.Empty;
            changed?.Invoke(this);
        }
    }
}
