/*
 * Shows a single label that sums up the IGBT precondition. BuildLayout asks the presenter for
 * IGBTPreConditionStatus, and UpdateLabels turns an IgbtPreconditionInfo into one of three
 * resource texts. CreateHMIPresenter must run before BuildLayout, because BuildLayout uses
 * SketchViewPresenter without a check.
 */
namespace MimeRa.Services.AutotestControls
{
    using System.Drawing;
    using System.Windows.Forms;
    using GUILibraryInterfaces.BaseClassContainer;
    using HMIDeviceLibrary.SketchView;
    using NeraSketchViewCommon;
    using MimeRa.Properties;

    public class IgbtPreConditionUC : SketchViewBase
    {
        private System.ComponentModel.IContainer components;
        private Label lbl_Precondition;

        public IgbtPreConditionUC()
        {
            this.InitializeComponent();
        }

  
        /// <summary>
        /// implementing this pure virtual method
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Every call creates a new IgbtPreConditionPresenter that replaces any earlier one.
            this.SketchViewPresenter = new IgbtPreConditionPresenter(id, this);
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// implementing this pure virtual method
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Invoke blocks a caller on another thread until this method has run again on the UI
        /// thread.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker) (delegate { SetAllowModificationValue(allowModification); }));
                return;
            }
            base.SetAllowModificationValue(allowModification);
            Enabled = AllowModification;
        }

        /// <summary>
        /// overriding base method
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            // The label is set before the base layout runs; the control is then enabled or
            // disabled by AllowModification.
            object val = this.SketchViewPresenter.GetInfo("IGBTPreConditionStatus");
            UpdateLabels(val);
            base.BuildLayout(context);
            this.Enabled = AllowModification;
        }

        private void UpdateLabels(object val)
        {
            // Any value that is not an IgbtPreconditionInfo, null included, leaves the label text
            // unchanged.
            if(val is IgbtPreconditionInfo)
            {
                IgbtPreconditionInfo igbtPreconInfo = val as IgbtPreconditionInfo;
                // "Not completed" takes priority over "failed"; when all tests are completed and
                // none failed, the text says the test passed.
                if (!igbtPreconInfo.AllIgbtTestCompleted )
                {
                    lbl_Precondition.Text = Resources.IGBT_TEST_NOT_COMPLETED;
                }
                else if (igbtPreconInfo.AnyIgbtTestFailed)
                {
                    lbl_Precondition.Text = Resources.IGBT_TEST_FAILED;
                }
                else
                {
                    lbl_Precondition.Text = Resources.IGBT_TEST_Sucess;
                }

            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets fixed pixel sizes and an Arial 9 pt font. The label starts with a failure text that
        /// stays visible until UpdateLabels replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Precondition = new Label();
            this.SuspendLayout();
            // 
            // lbl_Precondition
            // 
            this.lbl_Precondition.Location = new Point(22, 216);
            this.lbl_Precondition.Name = "lbl_Precondition";
            this.lbl_Precondition.Size = new Size(685, 92);
            this.lbl_Precondition.TabIndex = 0;
            this.lbl_Precondition.Text = "PreCondition has failed";
            // 
            // IgbtPreConditionUC
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbl_Precondition);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "IgbtPreConditionUC";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.Size = new Size(793, 596);
            this.ResumeLayout(false);
        }
    }
}
