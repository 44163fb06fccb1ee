/*
 * Keeps one grid row in step with the device parameter it shows. The presenter creates one
 * instance per row and calls Initialise. Initialise applies the parameter's hidden state to the
 * row, detaches the CurrentValue cell's edit subscription and subscribes to the parameter's
 * AttributeChanged event. When a shown attribute changes, the handlers update the matching cell in
 * the presenter's RowInformation entry and send a refresh message to the panel, or queue it in the
 * presenter's cellUpdateEventInfo while an upload runs. ReleaseEventHandlers removes the
 * subscriptions when the presenter drops the row or releases itself.
 */
using CommonFmkBusinessLib.ExtPSGridGrouping.Model;
using CommonParameterTemplates;
using CommonParametersManager.Valorizations.Parameters;
using GUILibraryInterfaces.DataObjects.Common;
using GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using CalbeNor.HierarchicalGrid;
using ParametersManager.Valorizations.Parameters;
using System.Collections.Generic;
using System.Linq;
using UIMessagesLibrary.UISpecificMessages;

namespace CalbeNor.ExtPSGridGrouping.Model
{
    public class DrarovoParameterRowInfo
    {
        /// <summary>
        /// Supplies the row lookup table, the panel id, the upload flag and the message queue that
        /// every handler below uses.
        /// </summary>
        private readonly DrarovoGridPanelBusinessPresenter gridPanelBusinessPresenter;

        /// <summary>
        /// Key into the presenter's RowInformation table, and the only value Equals compares.
        /// </summary>
        public string RowId { get; private set; }

        // reference to the parameter is mandatory since RowInfo is not parameter type safe and lacks some information
        private DeviceParameter parameterRef;
        /// <summary>
        /// Each reference is kept so ReleaseEventHandlers can unsubscribe from the same object that
        /// Initialise subscribed to.
        /// </summary>
        private BaseDeviceParameter parameterBaseRef;
        private CustomEthernetParameter parameterRef2;

        public DrarovoParameterRowInfo(string rowId, DrarovoGridPanelBusinessPresenter gridPanelBusinessPresenter)
        {
            RowId = rowId;
            this.gridPanelBusinessPresenter = gridPanelBusinessPresenter;
        }

        // Initialise is execured in the ApplyExtededCellSettingsForTheRow Context with a method from the GridPanelBusinessPresenter class
        public void Initialise(IParameter parameter, List<CellElement> cellElements)
        {
            // Only device and base device parameters get the hidden-state and edit-subscription
            // handling; a parameter that is only a CustomEthernetParameter skips this block.
            if (parameter is DeviceParameter || parameter is BaseDeviceParameter)
            {
                // editable enabled update or not
                foreach (CellElement cellElement in cellElements)
                {
                    // Row hidden manage
                    RowInfo rowInfo;
                    // The row may not be in RowInformation yet; in that case only the CurrentValue
                    // check below runs for this cell.
                    if (gridPanelBusinessPresenter.RowInformation.TryGetValue(RowId, out rowInfo))
                    {

                        if (rowInfo != null)
                        {
                            foreach (CellElementInfo cellElementInfo in rowInfo.CellElements)
                            {
                                if (parameter is DeviceParameter deviceParameter)
                                {
                                    if (cellElementInfo != null)
                                    {
                                        // Because of the break, only the first non-null cell info
                                        // gets HideRow here; VisibilityChanged, called further
                                        // down for hidden parameters, sets it on every cell.
                                        cellElementInfo.HideRow = deviceParameter.Hidden;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The outer loop stops at the CurrentValue cell, so later cells are not
                    // visited; the hide step above repeats with the same result for each cell
                    // before it.
                    if (cellElement.ColId == "CurrentValue")
                    {
                        // After this, the row's CurrentValue updates arrive through the
                        // AttributeChanged handlers of this class.
                        cellElement.RemoveEditAttributeValueChnageSubscription();
                        break;
                    }
                }
            }

            if (parameter is DeviceParameter)
            {
                parameterRef = parameter as DeviceParameter;
                // Removing the handler before adding it keeps a repeated Initialise on this
                // instance from attaching it twice.
                parameterRef.AttributeChanged -= DeviceParameterAttributeChanged;
                parameterRef.AttributeChanged += DeviceParameterAttributeChanged;

                // For hidden management during instantiation
                RowInfo rowInformationInstentions;
                // A visible parameter needs nothing at start; a hidden one hides every cell and
                // notifies the panel right away.
                if (parameterRef.Hidden && gridPanelBusinessPresenter.RowInformation.TryGetValue(RowId, out rowInformationInstentions))
                {
                    VisibilityChanged(parameterRef, rowInformationInstentions);
                }
            }

            if (parameter is BaseDeviceParameter)
            {
                parameterBaseRef = parameter as BaseDeviceParameter;
                parameterBaseRef.AttributeChanged -= BaseDeviceParameterAttributeChanged;
                parameterBaseRef.AttributeChanged += BaseDeviceParameterAttributeChanged;
            }

            // Shares DeviceParameterAttributeChanged, which branches on the sender's type.
            if (parameter is CustomEthernetParameter)
            {
                parameterRef2 = parameter as CustomEthernetParameter;
                parameterRef2.AttributeChanged -= DeviceParameterAttributeChanged;
                parameterRef2.AttributeChanged += DeviceParameterAttributeChanged;
            }
        }

        /// <summary>
        /// Two instances are equal when their RowIds match, whatever parameter they hold; the
        /// presenter's Contains check relies on this to skip rows it already tracks.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as DrarovoParameterRowInfo;

            if (item == null)
            {
                return false;
            }

            return item.RowId.Equals(this.RowId);
        }


        /// <summary>
        /// Handles DisplayedConf0Value and Hidden changes; other attribute names are ignored, and
        /// nothing happens once the row is no longer in RowInformation.
        /// </summary>
        private void BaseDeviceParameterAttributeChanged(object sender, AttributeChangedEventArgs e)
        {
            var parameter = sender as BaseDeviceParameter;
            RowInfo rowInfo;
            if (parameter != null && gridPanelBusinessPresenter.RowInformation.TryGetValue(RowId, out rowInfo))
            {
                var attribName = e.AttributeName;
                if (attribName == "DisplayedConf0Value")
                {
                    var value = parameter.DisplayedConf0Value;
                    // A row without a PresetValue column ends the handler here.
                    var cell = rowInfo.CellElements.Find(x => x.ColumnId == "PresetValue");
                    if (cell == null)
                    {
                        return;
                    }

                    // Refreshes only on a change: when the displayed value is null or differs, or
                    // the edit-mode value differs. Example: displayed 5, edit 5, new value 5 sends
                    // nothing; new value 6 sets both to 6 and sends one VALUE_CHANGED message.
                    if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(value)) || !(cell.EditModeValue.Equals(value)))
                    {
                        cell.DisplayedValue = value;
                        cell.EditModeValue = value;
                        var props = new CellValueChangedEventArgs(RowId, "PresetValue", value, value, true);
                        var cellRefreshReq = new HMIEventMessage(
                            gridPanelBusinessPresenter.PanelId, "VALUE_CHANGED", props);

                        // During an upload the message is queued; the presenter sends the queue
                        // when UploadInProgress turns false.
                        if (gridPanelBusinessPresenter.UploadInProgress)
                        {
                            gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                        }
                        else
                        {
                            gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                false);
                        }
                    }
                }

                if (attribName == "Hidden")
                {
                    // When the sender is not also a DeviceParameter, HideRow stays unchanged and
                    // the message below carries null as the hidden flag.
                    var deviceParameter = sender as DeviceParameter;
                    if (rowInfo != null && deviceParameter != null)
                    {
                        foreach (var cellElementInfo in rowInfo.CellElements)
                        {
                            cellElementInfo.HideRow = deviceParameter.Hidden;
                        }
                    }

                    // For Keeping Row Selection
                    var parameters = new object[2];
                    // The panel receives a two-item array: the row id, then the hidden flag.
                    parameters[0] = RowId;
                    parameters[1] = deviceParameter?.Hidden;
                    var visibilityChangeMsg = new HMIEventMessage(
                        gridPanelBusinessPresenter.PanelId, "Visibility_Changed", parameters);
                    gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { visibilityChangeMsg }, false);
                }
            }
        }

        /// <summary>
        /// Maps each attribute name to one column: DisplayedValue to CurrentValue,
        /// DisplayedConf0Value to PresetValue, DisplayedFactoryValue to DefaultValue,
        /// DisplayedMinValue to MinValue and DisplayedMaxValue to MaxValue, each with the same
        /// change check and upload queueing. Hidden goes to VisibilityChanged. For a
        /// CustomEthernetParameter sender only Value is handled.
        /// </summary>
        private void DeviceParameterAttributeChanged(object sender, AttributeChangedEventArgs e)
        {
            var parameter = sender as DeviceParameter;
            if (parameter != null)
            {
                RowInfo rowInfo;
                if (gridPanelBusinessPresenter.RowInformation.TryGetValue(RowId, out rowInfo))
                {
                    //Handles only DisplayValue Attribute Changes which is for directly updating the current CellElement
                    if (e.AttributeName == "DisplayedValue")
                    {
                        var value = parameter.DisplayedValue;
                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "CurrentValue");
                        if (cell == null)
                        {
                            return;
                        }

                        if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(value)) || !(cell.EditModeValue.Equals(value)))
                        {
                            cell.DisplayedValue = value;
                            cell.EditModeValue = value;
                            var props = new CellValueChangedEventArgs(RowId, "CurrentValue", value, value, true);
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "VALUE_CHANGED", props);

                            if (gridPanelBusinessPresenter.UploadInProgress)
                            {
                                gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                            }
                            else
                            {
                                gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                    false);
                            }
                        }
                    }
                    //Handles BaseDeviceParameter's Attribute Changes which is for enum parameters
                    else if (e.AttributeName == "DisplayedConf0Value")
                    {
                        // Reads the preset value through a BaseDeviceParameter cast; the message
                        // name stays VALUE_CHANGED, the same as for the current value.
                        var value = ((BaseDeviceParameter)parameter).DisplayedConf0Value;
                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "PresetValue");
                        if (cell == null)
                        {
                            return;
                        }

                        if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(value)) || !(cell.EditModeValue.Equals(value)))
                        {
                            cell.DisplayedValue = value;
                            cell.EditModeValue = value;
                            var props = new CellValueChangedEventArgs(RowId, "PresetValue", value, value, true);
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "VALUE_CHANGED", props);

                            if (gridPanelBusinessPresenter.UploadInProgress)
                            {
                                gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                            }
                            else
                            {
                                gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                    false);
                            }
                        }
                    }
                    else if (e.AttributeName == "DisplayedFactoryValue")
                    {
                        // The event args are built before the cell lookup, but they are used only
                        // when the cell exists and its value changed.
                        var props = new CellValueChangedEventArgs(RowId, "DefaultValue", parameter.DisplayedFactoryValue,
                            parameter.DisplayedFactoryValue, true);

                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "DefaultValue");
                        if (cell == null)
                        {
                            return;
                        }

                        if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(parameter.DisplayedFactoryValue)) || !(cell.EditModeValue.Equals(parameter.DisplayedFactoryValue)))
                        {
                            cell.DisplayedValue = parameter.DisplayedFactoryValue;
                            cell.EditModeValue = parameter.DisplayedFactoryValue;

                            // Factory, min and max changes each send their own message name
                            // instead of VALUE_CHANGED.
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "DISPLAYED_FACTORY_VALUE_CHANGED", props);

                            if (gridPanelBusinessPresenter.UploadInProgress)
                            {
                                gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                            }
                            else
                            {
                                gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                    false);
                            }
                        }
                    }
                    else if (e.AttributeName == "DisplayedMinValue")
                    {
                        var props = new CellValueChangedEventArgs(RowId, "MinValue", parameter.DisplayedMinValue,
                            parameter.DisplayedMinValue, true);
                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "MinValue");
                        if (cell == null)
                        {
                            return;
                        }

                        if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(parameter.DisplayedMinValue)) || !(cell.EditModeValue.Equals(parameter.DisplayedMinValue)))
                        {
                            cell.DisplayedValue = parameter.DisplayedMinValue;
                            cell.EditModeValue = parameter.DisplayedMinValue;
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "DISPLAYED_MIN_VALUE_CHANGED", props);

                            if (gridPanelBusinessPresenter.UploadInProgress)
                            {
                                gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                            }
                            else
                            {
                                gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                    false);
                            }
                        }
                    }
                    else if (e.AttributeName == "DisplayedMaxValue")
                    {
                        var props = new CellValueChangedEventArgs(RowId, "MaxValue", parameter.DisplayedMaxValue,
                            parameter.DisplayedMaxValue, true);
                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "MaxValue");
                        if (cell == null)
                        {
                            return;
                        }

                        if (!(cell.DisplayedValue != null && cell.DisplayedValue.Equals(parameter.DisplayedMaxValue)) || !(cell.EditModeValue.Equals(parameter.DisplayedMaxValue)))
                        {
                            cell.DisplayedValue = parameter.DisplayedMaxValue;
                            cell.EditModeValue = parameter.DisplayedMaxValue;
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "DISPLAYED_MAX_VALUE_CHANGED", props);

                            if (gridPanelBusinessPresenter.UploadInProgress)
                            {
                                gridPanelBusinessPresenter.cellUpdateEventInfo.Add(cellRefreshReq);
                            }
                            else
                            {
                                gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                    false);
                            }
                        }
                    }

                    // Kept apart from the else-if chain above; Hidden matches none of those names,
                    // so only one branch acts per event.
                    if (e.AttributeName == "Hidden")
                    {
                        VisibilityChanged(parameter, rowInfo);
                    }
                }
            }
            else if (sender is CustomEthernetParameter)
            {
                var parameterValue = sender as CustomEthernetParameter;
                RowInfo rowInfo;
                if (gridPanelBusinessPresenter.RowInformation.TryGetValue(RowId, out rowInfo))
                {
                    // Only the Value attribute is handled for this parameter type.
                    if (e.AttributeName == "Value")
                    {
                        // It's like baseDevice
                        var value = parameterValue.GetAttributeValue("Value");
                        var cell = rowInfo.CellElements.Find(x => x.ColumnId == "CurrentValue");
                        // This path writes the cell and sends the message on every Value event,
                        // with no change check and no queueing during an upload.
                        if (cell != null)
                        {
                            cell.DisplayedValue = value;
                            cell.EditModeValue = value;

                            var props = new CellValueChangedEventArgs(RowId, "CurrentValue", value, value, true);
                            var cellRefreshReq = new HMIEventMessage(
                                gridPanelBusinessPresenter.PanelId, "VALUE_CHANGED", props);
                            gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { cellRefreshReq },
                                false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets HideRow on every cell of the row, then sends Visibility_Changed with the row id and
        /// hidden flag, even when rowInformation is null.
        /// </summary>
        private void VisibilityChanged(DeviceParameter deviceParameter, RowInfo rowInformation)
        {
            if (rowInformation != null)
            {
                foreach (var cellElementInfo in rowInformation.CellElements)
                {
                    cellElementInfo.HideRow = deviceParameter.Hidden;
                }
            }

            //For Keeping Row Selection
            var parameters = new object[2];
            parameters[0] = RowId;
            parameters[1] = deviceParameter.Hidden;
            var visibilityChangeMsg = new HMIEventMessage(
                gridPanelBusinessPresenter.PanelId, "Visibility_Changed", parameters);
            gridPanelBusinessPresenter.NotifyHMIEventOccured(new UiEventMessage[] { visibilityChangeMsg }, false);
        }

       
        //Releasing the Attribute Change EventhanldeRs on gridPanel for being able to re-initialize the presenter once
        internal void ReleaseEventHandlers()
        {
            // A reference is set only when Initialise saw that parameter type, so the null checks
            // skip subscriptions this row never made.
            if (parameterRef != null)
            {
                parameterRef.AttributeChanged -= DeviceParameterAttributeChanged;
            }

            if (parameterBaseRef != null)
            {
                parameterBaseRef.AttributeChanged -= BaseDeviceParameterAttributeChanged;
            }

            if (parameterRef2 != null)
            {
                // The CustomEthernetParameter was subscribed with the device handler, so that is
                // the handler removed here.
                parameterRef2.AttributeChanged -= DeviceParameterAttributeChanged;
            }
        }
    }
}
