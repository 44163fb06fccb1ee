/*
 * Lets the user read, write and clear a service comment through the presenter actions "UPLOAD",
 * "DOWNLOAD" and "DELETE", using a rich text box and three buttons. Each button handler disables
 * the three buttons, sends its action synchronously and then enables them again. The presenter can
 * also enable or disable the buttons from "IsOnline" events through UpdateBtnStatus, which moves
 * the work onto the UI thread. CreateHMIPresenter must run before BuildLayout or any button
 * handler, because they call the stored presenter.
 */
using GUILibraryInterfaces.Common.PropertyModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using static NeraSketchViewCommon.ReportTypes;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.DriveReportsControls
{   
    public class ServiceComments : SketchViewBase
    {
        #region Members

        private bool _layoutBuilt = false;
        
        /// <summary>
        /// Typed copy of hmiPresenter, set in CreateHMIPresenter and null until that call.
        /// </summary>
        private ServiceCommentHmiPresenter serviceCommentHmiPresenter;
        #endregion Members
        #region CTOR

        public ServiceComments()
        {
            InitializeComponent();
        }
        #endregion  CTOR
        #region Public Methods
        public override void BuildLayout(string context)
        {
            // Asks for the online state as a perform-action request and sets the buttons before
            // the base layout is built. A null or non-boolean reply leaves the buttons as they
            // are.
            object result = serviceCommentHmiPresenter.SendPerformActionRequest("IsOnline", null);
            if (result != null && result is bool)
            {
                bool stat = (bool)result;
                UpdateBtnStatus(stat);
            }
            base.BuildLayout(context);
        }
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // hmiPresenter belongs to the base class; this view creates its presenter only once.
            if (hmiPresenter == null)
            {
                hmiPresenter = new ServiceCommentHmiPresenter(id, this);
                this.serviceCommentHmiPresenter = hmiPresenter as ServiceCommentHmiPresenter;
            }

            return hmiPresenter;
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return hmiPresenter;
        }
        public override void SetAllowModificationValue(bool allowModification)
        {
            // Invoke waits for the UI thread, so the call returns only after the change is
            // applied. The whole control's Enabled then follows the AllowModification value set by
            // the base method.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { SetAllowModificationValue(allowModification); }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                Enabled = AllowModification;
            }
        }
        #endregion Public Methods

        /// <summary>
        /// Sends the box text with "DOWNLOAD"; when the text is empty, nothing is sent. The buttons
        /// stay disabled while the synchronous request runs and are set enabled afterwards,
        /// whatever the reply.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            this.btnUpload.Enabled = false;
            this.btnDownload.Enabled = false;
            this.button1.Enabled = false;
            var data = this.richTextBox1.Text;
            if (!string.IsNullOrEmpty(data))
            {
                this.serviceCommentHmiPresenter.SendPerformActionRequest("DOWNLOAD", new object[] { data });
            }
            this.btnUpload.Enabled = true;
            this.btnDownload.Enabled = true;
            this.button1.Enabled = true;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            this.btnUpload.Enabled = false;
            this.btnDownload.Enabled = false;
            this.button1.Enabled = false;

            // The reply is taken as a string, so a non-null reply of another type reaches
            // UpdateControl as null.
            object result = serviceCommentHmiPresenter.SendPerformActionRequest("UPLOAD", null);
            if (result != null)
            {
                string comments = result as string;
                UpdateControl(comments);    
            }
            this.btnUpload.Enabled = true;
            this.btnDownload.Enabled = true;
            this.button1.Enabled = true;

        }

        /// <summary>
        /// On the UI thread it sets the text directly. From another thread it posts itself with
        /// BeginInvoke and returns before the update is done.
        /// </summary>
        void UpdateControl(string data)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(()=> { UpdateControl(data); }));
                return;
            }
            this.richTextBox1.Text = data;
            this.btnUpload.Enabled = true;
            this.btnDownload.Enabled = true;
            this.button1.Enabled = true;
        }
        /// <summary>
        /// Called by the presenter on "IsOnline" events and by BuildLayout. BeginInvoke is used so
        /// that a caller on another thread does not wait for the UI thread.
        /// </summary>
        public void UpdateBtnStatus(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateBtnStatus(enabled); }));
                return;
            }
            this.btnUpload.Enabled = enabled;
            this.btnDownload.Enabled = enabled;
            this.button1.Enabled = enabled;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp("HHID=SERVICE:EXPERT::IDH_SERVCIE_COMMENT");
        }

        /// <summary>
        /// Sends "DELETE" with a one-element array holding an empty string, then clears the box
        /// locally without checking the reply.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.btnUpload.Enabled = false;
            this.btnDownload.Enabled = false;
            this.button1.Enabled = false;
            var data = string.Empty;
            this.serviceCommentHmiPresenter.SendPerformActionRequest("DELETE", new object[] { data });
            this.richTextBox1.Text = string.Empty;
            this.btnUpload.Enabled = true;
            this.btnDownload.Enabled = true;
            this.button1.Enabled = true;
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlGreenLine;
        private System.Windows.Forms.Label lblReportsHeader;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button button1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceComments));
            this.pnlGreenLine = new System.Windows.Forms.Panel();
            this.lblReportsHeader = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.pnlGreenLine.BackColor = System.Drawing.Color.FromArgb(0, 149, 48);
            resources.ApplyResources(this.pnlGreenLine, "pnlGreenLine");
            this.pnlGreenLine.Name = "pnlGreenLine";
            resources.ApplyResources(this.lblReportsHeader, "lblReportsHeader");
            this.lblReportsHeader.ForeColor = System.Drawing.Color.FromArgb(0, 148, 49);
            this.lblReportsHeader.Name = "lblReportsHeader";
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.groupBox1.Controls.Add(this.richTextBox1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblReportsHeader);
            this.Controls.Add(this.pnlGreenLine);
            this.Name = "ServiceComments";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
