/*
 * Shows a dialog listing the parameters whose IsDifferentFromValue column is True, and lets the
 * user rerun an online refresh-and-compare. BuildLayout binds the grid to the device parameter
 * port, applies that filter, starts OnlineRefreshCompareService and subscribes to two environment
 * state attributes. Changes to those attributes drive UpdateButton, which enables Compare only in
 * one combination of their values. While the service runs, a marquee progress bar and label are
 * shown and Compare is hidden, and NotifyAsynchronousServiceExecutionFinished undoes that on the
 * UI thread. SetConfiguration separately parses an XML buffer to point the grid's configuration at
 * a parameter model, loading that model into its port when the port lacks it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping;
using GUILibraryInterfaces.Common;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;


namespace ElveVia.Compare
{
    /// <summary>
    /// As an IAsynchronousServiceLauncher, the dialog passes itself to the services manager when
    /// starting the refresh and receives the completion call.
    /// </summary>
    public class DrarovoOnlineCompare : PSDialogBoxGeneric, IAsynchronousServiceLauncher
    {
        #region Attributes

        /// <summary>
        /// Target Path dtm sync attribute 
        /// </summary>
        private IAttribute dtmSyncAttr;

        // Target Path dtm sync attribute 
        private IAttribute syncAttr;

        /// <summary>
        /// dtm sync attribute path
        /// </summary>
        private const string DTM_SYNC_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value";

        /// <summary>
        /// sync attribute path
        /// </summary>
        private const string SYNC_PATH = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";

        /// <summary>
        /// Environment parameter model id for attribute extracting
        /// </summary>
        private const string environmentPM = "#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        #endregion

        #region constructor

        /// <summary>
        /// Only builds the controls; binding, subscriptions and the first refresh happen in
        /// BuildLayout, which reads kernel.
        /// </summary>
        public DrarovoOnlineCompare()
        {
            InitializeComponent();

        }
        #endregion

        #region PSDialogBox

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);

            IParametersManagerPort PMPort = null;
            var allPMs = kernel?.ElementsProvider.GetElements<ParametersManagerBrick>();
            // Every parameters-manager brick is scanned with no break, so if several have the id
            // built from DomainId, the last match wins; if none matches, PMPort stays null and is
            // still passed to SetDataSourcePM.
            foreach (var pmp in allPMs)
            {
                if (pmp.parameterManagerPort.PMId.Equals(kernel.DomainId + "#DEV#Drive#DeviceModule.CD.ParameterModel"))
                {
                    PMPort = pmp.parameterManagerPort;
                }
            }

            // The environment brick id is DomainId followed by environmentPM; both state
            // attributes are then looked up inside it by path.
            var brick = kernel?.ElementsProvider.GetElement(kernel?.DomainId + environmentPM) as
                  ParametersManagerBrick;

            if (brick != null)
            {
                dtmSyncAttr = brick.GetElement(DTM_SYNC_PATH) as IAttribute;
                if (dtmSyncAttr != null)
                {
                    // Both attributes share one handler, because the Compare state depends on both
                    // values together.
                    dtmSyncAttr.ValueChanged += OnDtmSyncAttrChanged;
                }

                syncAttr = brick.GetElement(SYNC_PATH) as IAttribute;
                if (syncAttr != null)
                {
                    syncAttr.ValueChanged += OnDtmSyncAttrChanged;
                }


            }

            // Binds the grid to the DeviceParameters model of the port found above; the dataset
            // selection and filter below then narrow what it shows.
            this.SetDataSourcePM(PMPort, "DeviceParameters");
            //// Select a presentation (dataset)
            this.SelectDisplayedData("AllParameters");
            // A single filter that keeps only rows whose IsDifferentFromValue column holds the
            // text True.
            var filterColumn = new Dictionary<string, string>
                {
                     {"IsDifferentFromValue", "True"},
                };
            SetFilterData(filterColumn);

            // Invoke the function to refresh the parameters.
            CallRefreshService();

            // Sets the initial Compare state from the current attribute values, since the handlers
            // subscribed above react only to changes.
            UpdateButton();
        }

        public override void DestroyLayout()
        {
            // DestroyLayout and Unload both detach the same handler from both attributes; the null
            // checks cover a brick or path not found in BuildLayout.
            base.DestroyLayout();
            if (dtmSyncAttr != null)
            {
                dtmSyncAttr.ValueChanged -= OnDtmSyncAttrChanged;
            }
            if (syncAttr != null)
            {
                syncAttr.ValueChanged -= OnDtmSyncAttrChanged;
            }

        }

        public override void Unload()
        {
            base.Unload();
            if (dtmSyncAttr != null)
            {
                dtmSyncAttr.ValueChanged -= OnDtmSyncAttrChanged;
            }
            if (syncAttr != null)
            {
                syncAttr.ValueChanged -= OnDtmSyncAttrChanged;
            }
        }

        /// <summary>
        /// Sender and attribute are ignored; any change to either attribute re-evaluates both
        /// values.
        /// </summary>
        private void OnDtmSyncAttrChanged(Object sender, IAttribute attribute)
        {
            UpdateButton();
        }

        private void UpdateButton()
        {
            // Attribute changes may arrive on a non-UI thread, so the method reposts itself with
            // BeginInvoke and returns, and controls are only touched on the UI thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateButton));
                return;
            }
            // If either attribute was not found, the button keeps whatever Enabled state it
            // already had.
            if (dtmSyncAttr != null && syncAttr != null)
            {
                // Example: DtmSynchronized "NOSYNC" with Synchronized "YES" enables Compare;
                // "NOSYNC" with "NO", or any other DtmSynchronized value, disables it. The
                // comparisons are exact and case-sensitive.
                if (("NOSYNC".Equals(dtmSyncAttr.AsString())) && ("YES".Equals(syncAttr.AsString())))
                {
                    btnCompare.Enabled = true;
                }
                else
                {
                    btnCompare.Enabled = false;
                }

            }
        }

        private void CallRefreshService()
        {

            // Does nothing if the service is not registered, so the busy UI is never shown in that
            // case.
            if (kernel.ServicesManager.AsynchronousServiceRegistered("OnlineRefreshCompareService"))
            {
                ServiceResult asyncServiceResult;
                //Launch asynchronous service
                kernel.ServicesManager.Start("OnlineRefreshCompareService", this, out asyncServiceResult);

                // The busy state is applied only when the start reports StartAsynchronous; any
                // other result leaves the controls unchanged. Hiding Compare keeps it from being
                // clicked again while a refresh runs.
                if (asyncServiceResult == ServiceResult.StartAsynchronous)
                {
                    RefreshStatusProgressBar.Style = ProgressBarStyle.Marquee;
                    RefreshStatusProgressBar.Visible = true;
                    RefreshLabel.Text = Properties.Resource.REFRESHING;
                    RefreshLabel.Visible = true;
                    btnCompare.Visible = false;
                }
            }
        }

        /// <summary>
        /// To handle the notification for asynchronous services execution.
        /// </summary>
        /// <param name="serviceId">Service id</param>
        /// <param name="ownerService">Owner service</param>
        /// <param name="result">Asynchronous service result</param>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
            // Notifications for other service ids are ignored; the reset reverses each change made
            // in CallRefreshService, restoring the Blocks style, hiding progress and label and
            // showing Compare again.
            if (!string.IsNullOrEmpty(serviceId) && serviceId.Equals("OnlineRefreshCompareService"))
            {
                // The reset is posted to the UI thread when called off it, and runs directly when
                // called on the UI thread.
                MethodInvoker reset = () =>
                {
                    RefreshStatusProgressBar.Style = ProgressBarStyle.Blocks;
                    RefreshStatusProgressBar.Visible = false;
                    RefreshLabel.Text = string.Empty;
                    RefreshLabel.Visible = false;
                    btnCompare.Visible = true;
                };
                if (RefreshStatusProgressBar.InvokeRequired)
                {
                    RefreshStatusProgressBar.BeginInvoke(reset);
                }
                else
                {
                    reset();
                }
            }
        }

        /// <summary>
        /// Forwards the kernel to the grid as well as to the base dialog.
        /// </summary>
        public override void SetKernel(IKernel mKernel)
        {
            base.SetKernel(mKernel);
            grid.SetKernel(mKernel);
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);

        }


        /// <summary>
        /// Reads three values from the XML buffer; unless all three are found, nothing is
        /// configured. XmlResolver is set to null so the parser does not fetch external resources
        /// the buffer refers to.
        /// </summary>
        public override void SetConfiguration(string buffer)
        {
            String pmPortId = null;
            String modelId = null;
            String modelContent = null;

            XmlDocument modelDocument = new XmlDocument();
            modelDocument.XmlResolver = null;
            if (!String.IsNullOrEmpty(buffer) && !modelDocument.Equals(String.Empty))
            {
                // Assigning InnerXml parses the buffer and throws XmlException if it is not well
                // formed XML.
                modelDocument.InnerXml = buffer;

                // Only the first ParameterManagerPortId element is read, and only its value
                // attribute; later ones are ignored.
                XmlNodeList parameterManagerPortList = modelDocument.GetElementsByTagName("ParameterManagerPortId");
                if (parameterManagerPortList.Count > 0)
                {
                    XmlAttribute valueAttribute = parameterManagerPortList[0].Attributes?["value"];
                    if (valueAttribute != null)
                    {
                        pmPortId = valueAttribute.Value;
                    }
                }

                XmlNodeList modelList = modelDocument.GetElementsByTagName("Model");
                if (modelList.Count > 0)
                {
                    // The first Model element supplies the model id from its id attribute.
                    XmlAttribute valueAttribute = modelList[0].Attributes?["id"];
                    if (valueAttribute != null)
                    {
                        modelId = valueAttribute.Value;
                    }
                    // The whole Model element, tag included, is kept so it can be handed to
                    // LoadModelFromResource below.
                    modelContent = modelList[0].OuterXml; //give entire node               
                }
            }

            if ((pmPortId != null) && (modelId != null) && (modelContent != null))
            {
                // Find the Parameter manger Port providing the Addi model. Thats the target PMP.
                IParametersManagerPort targetPMPort = null;

                var allPMs = kernel?.ElementsProvider.GetElements<ParametersManagerBrick>();
                // The break makes the first brick with an exactly equal PMId the target.
                foreach (var pmp in allPMs)
                {
                    if (pmp.parameterManagerPort.PMId == pmPortId)
                    {
                        targetPMPort = pmp.parameterManagerPort;
                        break;
                    }
                }

                // Check if the obtained target PMP has the AddiParameters Model. If not load the same model
                if (targetPMPort != null)
                {
                    var model = targetPMPort.GetModel(modelId);
                    // A model is loaded from the buffer only when the port has none with this id,
                    // so a later call with the same id reuses it.
                    if (model == null)
                    {
                        targetPMPort.LoadModelFromResource(modelContent, null);
                    }

                    // Runs whether the model was already there or just loaded; if no port matched,
                    // the grid configuration is left as it was.
                    SetConfigurationPM(targetPMPort, modelId);
                }

            }
        }

        private void SetConfigurationPM(IParametersManagerPort paramManagerPort, string modelId)
        {
            grid.SetConfigurationPM(paramManagerPort, modelId);
        }


        /// <summary>
        /// Consider this as a public method that also set the data as it might be called at any time.
        /// No need to process it in a special way as a dialog box configuration.
        /// </summary>
        /// <param name="port">PMport where to take dataSource / Model</param>
        /// <param name="modelId">Name of the default dataSource/model to use</param>
        public void SetDataSourcePM(IParametersManagerPort port, string modelId)
        {
            grid.SetDataSourcePM(port, modelId);
        }

        public void SelectDisplayedData(string dataSetId)
        {
            grid.SelectDisplayedData(dataSetId);
        }

        /// <summary>
        /// Applies the column filters, then resizes every column after the filter has changed.
        /// </summary>
        public void SetFilterData(Dictionary<string, string> filters)
        {
            this.grid.SetColumnFilters(filters);
            this.grid.ResizeAllColumns();
        }


        #region Private Method

        /// <summary>
        /// On Click event for OK Button
        /// </summary>
        /// <param name="sender">number of objects sent</param>
        /// <param name="e">event data</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Result is filled before the dialog closes, so "OK" is in place when the dialog is
            // gone.
            ValidateDialog();
            CloseDialogBox();
        }


        /// <summary>
        /// Validate Dialog Box
        /// </summary>
        protected void ValidateDialog()
        {
            /* Fill result of dialog box */
            ((object[])Result)[0] = new object[] { "OK" };
        }

        private void OnCompareButton_Click(object sender, EventArgs e)
        {
            // Compare reruns the same refresh that BuildLayout starts, through the same busy and
            // reset cycle.
            CallRefreshService();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be deleted otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrarovoOnlineCompare));
            this.RefreshStatusProgressBar = new System.Windows.Forms.ProgressBar();
            this.RefreshLabel = new System.Windows.Forms.Label();
            this.grid = new ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping.ExtPSGridGrouping();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // RefreshStatusProgressBar
            // 
            resources.ApplyResources(this.RefreshStatusProgressBar, "RefreshStatusProgressBar");
            this.RefreshStatusProgressBar.Name = "RefreshStatusProgressBar";
            // 
            // RefreshLabel
            // 
            resources.ApplyResources(this.RefreshLabel, "RefreshLabel");
            this.RefreshLabel.Name = "RefreshLabel";
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackColor = System.Drawing.SystemColors.Window;
            this.grid.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Silver;
            this.grid.InvalidateAllWhenListChanged = false;
            this.grid.Name = "grid";
            this.grid.PropertyObjectType = null;
            this.grid.PSText.AttributeName = "";
            this.grid.PSText.AttributeType = "";
            this.grid.PSText.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.SET;
            this.grid.ReadOnlyCellBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.grid.ReadOnlyColumnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.grid.UseDefaultsForFasterDrawing = true;
            this.grid.VersionInfo = "2.0.28.4";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCompare
            // 
            resources.ApplyResources(this.btnCompare, "btnCompare");
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.UseVisualStyleBackColor = true;
            this.btnCompare.Click += new System.EventHandler(this.OnCompareButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(49)))));
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.RefreshStatusProgressBar);
            this.panel2.Controls.Add(this.RefreshLabel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // DrarovoOnlineCompare
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.grid);
            this.Name = "DrarovoOnlineCompare";
            resources.ApplyResources(this, "$this");
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.SET;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.SET;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.SET;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Designer Variables

        /// <summary>
        /// Designer Variable
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ProgressBar for Refresh status
        /// </summary>
        private ProgressBar RefreshStatusProgressBar;

        /// <summary>
        /// Label to display status as text.
        /// </summary>
        private Label RefreshLabel;

        /// <summary>
        /// Syncfusion Grid
        /// </summary>
        private ExtPSGridGrouping grid;

        /// <summary>
        /// OK Button
        /// </summary>
        private Button btnOK;

        #endregion

        /// <summary>
        /// btnCompare's Visible is driven by the refresh cycle and its Enabled by UpdateButton; the
        /// two are set independently.
        /// </summary>
        private Button btnCompare;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
    } //End of class DrarovoOnlineCompare
    #endregion
}
