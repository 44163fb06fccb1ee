// Stand-in for the maker's DTM framework: the business presenter of a flat grid panel: on InitializePresenter it loads the grid's
// settings from the grid model named after the panel (a model of one of the parameters manager bricks:
// configurations "GridGeneral", "Columns", "ContextMenu"); an attribute of a column or menu item parameter sets the
// property of the same name of its ColumnSetting or ContextMenuItem.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using GUILibraryInterfaces.UIPresenter;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;

namespace CommonFmkBusinessLib.FlatGrid
{
    public abstract class FlatGridBusinessPresenter : BusinessPresenter
    {
        public override bool InitializePresenter(string id)
        {
            var initialized = base.InitializePresenter(id);
            var model = FindGridModel(id);
            if (model != null)
            {
                LoadConfiguration(model);
            }
            return initialized;
        }

        /// <summary>Reads the grid's settings from its model.</summary>
        public virtual void LoadConfiguration(IModel model)
        {
        }

        protected void SetColumnAttribute(ColumnSetting setting, Dictionary<string, IExtendedAttribute> attributes)
        {
            SetProperties(setting, attributes);
        }

        protected void SetContextMenuAttribute(IMenuItem menuItem, Dictionary<string, IExtendedAttribute> attributes)
        {
            SetProperties(menuItem, attributes);
        }

        private IModel FindGridModel(string id)
        {
            if (kernel == null || id == null)
            {
                return null;
            }
            foreach (var brick in kernel.ElementsProvider.GetElements<ParametersManagerBrick>())
            {
                var model = brick.GetModel(id);
                if (model != null)
                {
                    return model;
                }
            }
            return null;
        }

        private static void SetProperties(object target, Dictionary<string, IExtendedAttribute> attributes)
        {
            if (target == null || attributes == null)
            {
                return;
            }
            foreach (var attribute in attributes)
            {
                var property = target.GetType().GetProperty(attribute.Key);
                if (property == null || !property.CanWrite || attribute.Value == null)
                {
                    continue;
                }
                var text = attribute.Value.AsString();
                var type = property.PropertyType;
                object value;
                if (type == typeof(string)) value = text;
                else if (type.IsEnum) value = Enum.Parse(type, text, true);
                else value = TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, text);
                property.SetValue(target, value, null);
            }
        }
    }
}
