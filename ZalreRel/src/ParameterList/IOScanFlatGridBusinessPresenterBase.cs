/*
 * Builds the flat grid's configuration from a model and turns grid key presses and menu choices
 * into HMI value-change events. LoadConfiguration reads the GridGeneral, Columns and ContextMenu
 * configurations into one FlatGridSetting held in gridSettings, which GetListGridSettings later
 * copies into its response. If GetListGridSettings runs before LoadConfiguration, the response
 * carries no settings. The Enter-key and context-menu handlers read a row's cells and parameter
 * fields into a column-name-to-value map, then send it as a "ValueChange" event filtered on the
 * linked parameter column. Derived classes supply request dispatch, the grid's row data and the
 * profile-change update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CommonFmkBusinessLib.FlatGrid;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using KernelInterfaces.Techno;
using ZalreRel;
using NeraSketchViewCommon;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.ParameterList
{
    /// <summary>
    /// Base presenter of the IO scan Flat Grid User Control.
    /// </summary>
    public abstract class IOScanFlatGridBusinessPresenterBase : FlatGridBusinessPresenter
    {
        /// <summary>
        /// Variable representing grid settings
        /// </summary>
        protected FlatGridSetting gridSettings;

        #region Lifecycle

        /// <summary>
        /// Derived presenters route each incoming request here; GetListGridSettings is the
        /// protected handler they can use for a settings request.
        /// </summary>
        public abstract override UiResponseMessage TreatCurrentRequest(UiRequestMessage request);

        #region Receive Response Handlers

        /// <summary>
        /// Gets the grid settings
        /// </summary>
        /// <returns>UiResponseMessage</returns>
        protected UiResponseMessage GetListGridSettings()
        {
            // The response is tied to this presenter's panelId so the caller can match it to its
            // panel.
            UIMessagesLibrary.UISpecificMessages.GetFlatGridSettingsResponse resp = new UIMessagesLibrary.UISpecificMessages.GetFlatGridSettingsResponse(panelId);


            // Before LoadConfiguration has run, gridSettings is null and the response goes back
            // with FlatGridSettings left unassigned.
            if (gridSettings != null)
                resp.FlatGridSettings = gridSettings;
            return resp;
        }
        #endregion Receive Response Handlers

        #endregion Lifecycle


        #region Accessors

        /// <summary>
        /// <see cref="CommonFmkBusinessLib.ApplicativeUiPresenterBase"/>
        /// </summary>
        public override void LoadConfiguration(IModel model)
        {
            // Each section is loaded on its own. A section whose configuration is absent from the
            // model comes back null, and the others are still filled.
            gridSettings = new FlatGridSetting
            {
                GeneralSetting = LoadGeneralSettings(model),
                ColumnsSettings = LoadColumnSettings(model),
                ContextMenuSettings = LoadContextMenuSettings(model),
            };
            // LoadGridData is called only when the model has a GridGeneral configuration. Without
            // one, GridData stays unset even if columns were loaded.
            if (gridSettings.GeneralSetting != null)
                gridSettings.GridData = LoadGridData();
            // The filter is set even when general settings are missing. Rows are matched on the
            // linked parameter column, and the code, description and logical address columns are
            // the ones it targets.
            gridSettings.Filter = new RowFilter { FilterColumn = Properties.Resource.LinkedParameter, TargetColumns = new List<string> { Properties.Resource.CODE, Properties.Resource.Description, Properties.Resource.Logical_address } };
        }

        /// <summary>
        /// Returns null when the model has no ContextMenu configuration, and an empty list when
        /// that configuration has no parameters. Otherwise it adds one menu item per non-null
        /// parameter, in the order the configuration gives them, and skips null entries.
        /// </summary>
        private IList<IMenuItem> LoadContextMenuSettings(IModel model)
        {
            IList<IMenuItem> menuItemSetting = null;
            IConfiguration config = model.GetConfiguration(GridElementIdentifiers.ContextMenuId);

            if (config != null)
            {
                menuItemSetting = new List<IMenuItem>();
                IList<IParameter> gridParameters = config.GetParameters();
                if (gridParameters != null)
                {
                    foreach (IParameter gridParameter in gridParameters)
                    {
                        if (gridParameter != null)
                        {
                            // The attribute dictionary is passed to SetContextMenuAttribute as
                            // returned, without a null check here.
                            Dictionary<string, IExtendedAttribute> gridAttributes = gridParameter.GetAttributes();
                            var contextMenuSetting = new ContextMenuItem();
                            SetContextMenuAttribute(contextMenuSetting, gridAttributes);
                            menuItemSetting.Add(contextMenuSetting);
                        }
                    }
                }
            }
            return menuItemSetting;
        }

        /// <summary>
        /// Returns null when there is no GridGeneral configuration. When that configuration exists
        /// but lacks a "Grid" parameter or its attributes are null, it returns a GridGeneralSetting
        /// with every property at its default.
        /// </summary>
        private GridGeneralSetting LoadGeneralSettings(IModel model)
        {
            GridGeneralSetting generalSetting = null;
            IConfiguration generalConfiguration = model.GetConfiguration(GridElementIdentifiers.GridGeneralConfigId);

            // get the general configuration
            if (generalConfiguration != null)
            {
                generalSetting = new GridGeneralSetting();
                IParameter setting = generalConfiguration.GetParameter(GridElementIdentifiers.GridParameterId);
                if (setting != null)
                {
                    Dictionary<string, IExtendedAttribute> generalattributes = setting.GetAttributes();
                    if (generalattributes != null)
                    {
                        // Attribute keys that match no case are ignored. Because dictionary keys
                        // are unique, each property is written at most once, whatever the
                        // iteration order.
                        foreach (var setEntry in generalattributes)
                        {
                            switch (setEntry.Key)
                            {
                                // Boolean and string properties are assigned only for a non-null
                                // attribute; otherwise they keep the default from the
                                // GridGeneralSetting constructor.
                                case GridElementIdentifiers.MultiSelectionAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.MultiSelection = setEntry.Value.AsBoolean();
                                    break;

                                case GridElementIdentifiers.SelectionModeAttributeId:
                                    // Unlike the boolean and string cases, a null attribute still
                                    // assigns a value here, because GetParsedEnumValue returns 0
                                    // for null.
                                    int selectionModeValue = GetParsedEnumValue(setEntry.Value);
                                    generalSetting.SelectionMode = selectionModeValue;
                                    break;

                                case GridElementIdentifiers.RowHeadersVisibleAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.RowHeadersVisible = setEntry.Value.AsBoolean();
                                    break;

                                // Colors are stored as the raw configured strings; no colour
                                // conversion happens in this method.
                                case GridElementIdentifiers.DefaultBackColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.DefaultBackColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.DefaultForeColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.DefaultForeColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.DefaultSelectionBackColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.DefaultSelectionBackColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.DefaultSelectionForeColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.DefaultSelectionForeColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.DefaultFontFamilyAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.DefaultFontFamily = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.DefaultFontSizeAttributeId:
                                    // The size is always assigned. TryParse leaves 0 on failure,
                                    // so "10" gives 10, while "abc", "-1" or "70000" (above ushort
                                    // range) give 0, as does a null attribute.
                                    ushort defaultFontSize = 0;
                                    if (setEntry.Value != null)
                                        ushort.TryParse(setEntry.Value.AsString(), out defaultFontSize);
                                    generalSetting.DefaultFontSize = defaultFontSize;
                                    break;

                                case GridElementIdentifiers.ColHeaderBackColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.ColHeaderBackColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.ColHeaderForeColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.ColHeaderForeColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.ColHeaderFontFamilyAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.ColHeaderFontFamily = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.ColHeaderFontSizeAttributeId:
                                    // Same parsing rule as the default font size: any missing,
                                    // non-numeric or out-of-range text yields 0.
                                    ushort fontSize = 0;
                                    if (setEntry.Value != null)
                                        ushort.TryParse(setEntry.Value.AsString(), out fontSize);
                                    generalSetting.ColHeaderFontSize = fontSize;
                                    break;

                                case GridElementIdentifiers.ColHeaderFontStyleAttributeId:
                                    // The text must be a number, which is cast to the
                                    // System.Drawing.FontStyle flags. For example "3" becomes Bold
                                    // | Italic (1 + 2), while the word "Bold" fails to parse and
                                    // gives 0, i.e. Regular.
                                    ushort colHeaderFontStyleval = 0;
                                    if (setEntry.Value != null)
                                        ushort.TryParse(setEntry.Value.AsString(), out colHeaderFontStyleval);
                                    generalSetting.ColHeaderFontStyle = (FontStyle)colHeaderFontStyleval;
                                    break;

                                case GridElementIdentifiers.AlternateBackColorAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.AlternateBackColor = setEntry.Value.AsString();
                                    break;

                                case GridElementIdentifiers.HandleContextMenuAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.HandleContextMenu = setEntry.Value.AsBoolean();
                                    break;

                                case GridElementIdentifiers.HandleDeleteKeyAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.HandleDeleteKey = setEntry.Value.AsBoolean();
                                    break;

                                case GridElementIdentifiers.HandleEnterKeyAttributeId:
                                    if (setEntry.Value != null)
                                        generalSetting.HandleEnterKey = setEntry.Value.AsBoolean();
                                    break;

                                case GridElementIdentifiers.DeleteActionAttributeId:
                                    // The enum code is resolved through the attribute's EnumType,
                                    // and the resulting integer is cast straight to DeleteActions.
                                    int value = GetParsedEnumValue(setEntry.Value);
                                    generalSetting.DeleteAction = (DeleteActions)value;
                                    break;
                            }
                        }
                    }
                }
            }
            return generalSetting;
        }

        /// <summary>
        /// Returns 0 when the attribute is null, when its data type is not EnumType&lt;ushort&gt;,
        /// or when the looked-up entry's text is not an integer. Otherwise it takes the attribute's
        /// string as a code, finds the matching enum entry and parses that entry's string. For
        /// example, a code whose entry reads "2" yields 2.
        /// </summary>
        private int GetParsedEnumValue(IExtendedAttribute value)
        {
            int selectionModeValue = 0;
            if (value != null)
            {
                // The "as" cast yields null for any other data type, which sends the method to its
                // default of 0.
                EnumType<ushort> dataType = value.DataType as EnumType<ushort>;
                if (dataType != null)
                    int.TryParse(dataType.GetValueByCode(value.AsString()).AsString(), out selectionModeValue);
            }
            return selectionModeValue;
        }

        /// <summary>
        /// Mirrors LoadContextMenuSettings. It returns null when the model has no Columns
        /// configuration and an empty list when there are no parameters. Otherwise it adds one
        /// ColumnSetting per non-null parameter, in configuration order, filled by
        /// SetColumnAttribute.
        /// </summary>
        private IList<ColumnSetting> LoadColumnSettings(IModel model)
        {
            IList<ColumnSetting> columnsSetting = null;
            IConfiguration configuration = model.GetConfiguration(GridElementIdentifiers.ColumnsConfigId);
            if (configuration != null)
            {
                columnsSetting = new List<ColumnSetting>();
                IList<IParameter> parameters = configuration.GetParameters();
                if (parameters != null)
                {
                    foreach (IParameter column in parameters)
                    {
                        if (column != null)
                        {
                            // The column's attributes go to SetColumnAttribute unchecked, so a
                            // null dictionary reaches it as null.
                            Dictionary<string, IExtendedAttribute> gridAttributes = column.GetAttributes();
                            var setting = new ColumnSetting();
                            SetColumnAttribute(setting, gridAttributes);
                            columnsSetting.Add(setting);
                        }
                    }
                }
            }
            return columnsSetting;
        }

        /// <summary>
        /// Process the KeyEvent info sent by GridBuilder.
        /// </summary>
        public void EnterKeyPressedHandler(KeyEventInfo keyEventInfo)
        {
            // Here we discover the parameters that refers to the parameter line
            // Channel in the grid
            string channel = keyEventInfo.RowData[0];
            // CODE << from Code column
            string code = keyEventInfo.Parameter.Code;
            // label from the Label column
            string label = keyEventInfo.Parameter.Label;
            // Far address in Address column
            string address = keyEventInfo.Parameter.Value;
            // Source/Destination in the Comments column
            string srcdest = keyEventInfo.RowData[4];

            // Channel and linked parameter come from row cells 0 and 4, so RowData must hold at
            // least five entries or indexing throws. Code, label and address come from the row's
            // parameter object.
            IDictionary<string, string> valueSet = new Dictionary<string, string>
            {
                {Properties.Resource.Channel, channel},
                {Properties.Resource.CODE, code},
                {Properties.Resource.Description, label},
                {Properties.Resource.Logical_address, address},
                {Properties.Resource.LinkedParameter, srcdest},
            };

            // The linked parameter value becomes the filter Key, so receivers locate the row whose
            // linked parameter column equals it. Five columns are targeted; Length is not among
            // them here.
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "ValueChange", new RowFilter
            {
                Key = srcdest,
                FilterColumn = Properties.Resource.LinkedParameter,
                TargetColumns = new List<string> { Properties.Resource.Channel, Properties.Resource.CODE, Properties.Resource.Description, Properties.Resource.Logical_address, Properties.Resource.LinkedParameter },
                Value = valueSet
            }));
        }

        /// <summary>
        /// Process the ContextMenu info sent by GridBuilder.
        /// </summary>
        public void MenuItemSelectedHandler(ContextMenuInfo contextMenuInfo)
        {
            // Here we discover the parameters that refers to the parameter line
            // Channel in the grid
            string channel = contextMenuInfo.RowData[0];
            // These start empty so that any menu item other than "Modify" sends blank code,
            // description, address and length. Only channel and linked parameter are filled in
            // that case.
            string code = string.Empty;
            string label = string.Empty;
            string address = string.Empty;
            // As in the Enter-key handler, cell 4 is the linked parameter value, so RowData needs
            // at least five entries.
            string srcdest = contextMenuInfo.RowData[4];
            string length = string.Empty;
            // The comparison is an exact, case-sensitive string match against the item's text.
            if (contextMenuInfo.MenuItem.Equals("Modify"))
            {
                // CODE << from Code column
                code = contextMenuInfo.Parameter.Code;
                // label from the Label column
                label = contextMenuInfo.Parameter.Label;
                // Far address in Address column
                address = contextMenuInfo.Parameter.Value;
                // Length in Length column
                length = contextMenuInfo.Parameter.DataLength;
            }
            // The map has one more entry than the Enter-key handler's, carrying the parameter's
            // data length under the Length column.
            IDictionary<string, string> valueSet = new Dictionary<string, string>
            {
                {Properties.Resource.Channel, channel},
                {Properties.Resource.CODE, code},
                {Properties.Resource.Description, label},
                {Properties.Resource.Logical_address, address},
                {Properties.Resource.LinkedParameter, srcdest},
                {Properties.Resource.Length, length},
            };

            // The event has the same shape as the Enter-key event, keyed on the linked parameter.
            // Length is added to the target columns so the receiver also updates that cell.
            NotifyHMIEventOccured(new HMIEventMessage(panelId, "ValueChange", new RowFilter
            {
                Key = srcdest,
                FilterColumn = Properties.Resource.LinkedParameter,
                TargetColumns = new List<string> { Properties.Resource.Channel, Properties.Resource.CODE, Properties.Resource.Description, Properties.Resource.Logical_address, Properties.Resource.LinkedParameter, Properties.Resource.Length },
                Value = valueSet
            }));
        }

        /// <summary>
        /// Returns the grid data
        /// </summary>
        public abstract DataTable LoadGridData();

        /// <summary>
        /// Updates the Grid with the passed table row list
        /// </summary>
        /// <param name="tableRowData">The table slot list</param>
        public abstract void UpdateGridOnProfileChange(Dictionary<string, RowData> tableRowData);

        #endregion Accessors
    }
}
