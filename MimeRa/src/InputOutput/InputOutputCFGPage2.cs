/*
 * A Windows Forms page that shows many sketch-view controls grouped in boxes, derived from
 * SketchViewCommonPanel. BuildLayout does its one-time setup on the first call and refreshes the
 * list of sketch-view controls on every call. SetControlValue always runs on the UI thread: calls
 * from other threads are posted back there. After the base class applies a value, the page locks
 * the editors of the five AI*A controls whenever a value arrives for one of a fixed set of control
 * ids.
 */
namespace MimeRa.InputOutput
{
    using CommonDtmPanels.Common;
    using CommonDtmShared.Common;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class InputOutputCFGPage2 : SketchViewCommonPanel
    {
        /// <summary>
        /// Holds designer-owned components; Dispose releases them only when disposing is true and
        /// the container exists.
        /// </summary>
        private IContainer components = null;
        private GroupBox analogIOgroupBox;
        private GroupBox analogInputgroupBox;
        private SketchviewUserControl AI1AsketchviewUserControl;
        private SketchviewUserControl UIH1sketchviewUserControl;
        private SketchviewUserControl AI1FsketchviewUserControl;
        private SketchviewUserControl CRH1sketchviewUserControl;
        private SketchviewUserControl CRL1sketchviewUserControl;
        private SketchviewUserControl AI1SsketchviewUserControl;
        private SketchviewUserControl AI4SsketchviewUserControl;
        private SketchviewUserControl AI4FsketchviewUserControl;
        private SketchviewUserControl CRH4sketchviewUserControl;
        private SketchviewUserControl CRL4sketchviewUserControl;
        private SketchviewUserControl UIH4sketchviewUserControl;
        private SketchviewUserControl UIL4sketchviewUserControl;
        private SketchviewUserControl AI4TsketchviewUserControl;
        private SketchviewUserControl AI4AsketchviewUserControl;
        private SketchviewUserControl AI3SsketchviewUserControl;
        private SketchviewUserControl AI3FsketchviewUserControl;
        private SketchviewUserControl CRH3sketchviewUserControl;
        private SketchviewUserControl CRL3sketchviewUserControl;
        private SketchviewUserControl UIH3sketchviewUserControl;
        private SketchviewUserControl UIL3sketchviewUserControl;
        private SketchviewUserControl AI3TsketchviewUserControl;
        private SketchviewUserControl AI3AsketchviewUserControl;
        private SketchviewUserControl AI5SsketchviewUserControl;
        private SketchviewUserControl AI5FsketchviewUserControl;
        private SketchviewUserControl CRH5sketchviewUserControl;
        private SketchviewUserControl CRL5sketchviewUserControl;
        private SketchviewUserControl UIH5sketchviewUserControl;
        private SketchviewUserControl UIL5sketchviewUserControl;
        private SketchviewUserControl AI5TsketchviewUserControl;
        private SketchviewUserControl AI5AsketchviewUserControl;
        private SketchviewUserControl ASH1sketchviewUserControl;
        private SketchviewUserControl ASL1sketchviewUserControl;
        private SketchviewUserControl UOH1sketchviewUserControl;
        private SketchviewUserControl UOL1sketchviewUserControl;
        private SketchviewUserControl AOH1sketchviewUserControl;
        private SketchviewUserControl AOL1sketchviewUserControl;
        private SketchviewUserControl AO1TsketchviewUserControl;
        private SketchviewUserControl AO1sketchviewUserControl;
        private SketchviewUserControl AO2FsketchviewUserControl;
        private SketchviewUserControl ASH2sketchviewUserControl;
        private SketchviewUserControl ASL2sketchviewUserControl;
        private SketchviewUserControl UOH2sketchviewUserControl;
        private SketchviewUserControl UOL2sketchviewUserControl;
        private SketchviewUserControl AOH2sketchviewUserControl;
        private SketchviewUserControl AOL2sketchviewUserControl;
        private SketchviewUserControl AO2sketchviewUserControl;
        private SketchviewUserControl AO1FsketchviewUserControl;
        private SketchviewUserControl AI1EsketchviewUserControl;
        private SketchviewUserControl AI5EsketchviewUserControl;
        private SketchviewUserControl AI3EsketchviewUserControl;
        private SketchviewUserControl AI4EsketchviewUserControl;
        private SketchviewUserControl AI1TsketchviewUserControl;
        private SketchviewUserControl UIL1sketchviewUserControl;
        private SketchviewUserControl AO2TsketchviewUserControl;
        /// <summary>
        /// The protected group boxes and controls from here on can be reached by derived pages; the
        /// private ones cannot.
        /// </summary>
        protected GroupBox ai2groupBox;
        protected SketchviewUserControl CRH2sketchviewUserControl;
        protected SketchviewUserControl CRL2sketchviewUserControl;
        protected SketchviewUserControl AI2SsketchviewUserControl;
        protected SketchviewUserControl AI2FsketchviewUserControl;
        protected SketchviewUserControl UIH2sketchviewUserControl;
        protected SketchviewUserControl UIL2sketchviewUserControl;
        protected SketchviewUserControl AI2TsketchviewUserControl;
        protected SketchviewUserControl AI2AsketchviewUserControl;
        protected SketchviewUserControl AI2EsketchviewUserControl;
        protected GroupBox ai3groupBox;
        protected GroupBox a1groupBox;
        protected GroupBox ai4groupBox;
        protected GroupBox ai5groupBox;
        protected GroupBox ao1groupBox;
        protected GroupBox ao2groupBox;
        protected FlowLayoutPanel flowLayoutPanel1;
        protected GroupBox AnalogOutputgroupBox;
        private SketchviewUserControl AI1KSsketchviewUserControl;
        private SketchviewUserControl AI1JSsketchviewUserControl;
        private SketchviewUserControl AI2KSsketchviewUserControl;
        private SketchviewUserControl AI2JSsketchviewUserControl;
        private SketchviewUserControl AI3KSsketchviewUserControl;
        private SketchviewUserControl AI3JSsketchviewUserControl;
        private SketchviewUserControl AI4KSsketchviewUserControl;
        private SketchviewUserControl AI4JSsketchviewUserControl;
        private SketchviewUserControl AI5KSsketchviewUserControl;
        private SketchviewUserControl sketchviewUserControl10;
        protected GroupBox groupBox1;
        private SketchviewUserControl AV1KsketchviewUserControl;
        private SketchviewUserControl AV1JsketchviewUserControl;
        private SketchviewUserControl AIC1sketchviewUserControl;
        protected GroupBox groupBox2;
        private SketchviewUserControl AV2KsketchviewUserControl;
        private SketchviewUserControl AV2JsketchviewUserControl;
        private SketchviewUserControl AIC2sketchviewUserControl;
        protected GroupBox groupBox3;
        private SketchviewUserControl AV3KsketchviewUserControl;
        private SketchviewUserControl AV3JsketchviewUserControl;
        private SketchviewUserControl AIC3sketchviewUserControl;
        protected GroupBox groupBox4;
        /// <summary>
        /// The fields above stay null until InitializeComponent has run here, so BuildLayout and
        /// SetControlValue must only be called after construction.
        /// </summary>
        public InputOutputCFGPage2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// On the first call this binds event handlers, fills the sketch-view control list and then
        /// runs the base layout. Later calls only refill the list.
        /// </summary>
        public override void BuildLayout(string context)
        {
            // Binding is guarded by layoutBuilt so that handlers are attached once while it is
            // false, rather than added again on each rebuild.
            if (!this.layoutBuilt)
            {
                this.BindEventHanders(this.Controls);
            }

            // Runs on every call, outside the guard, so the control list is rebuilt from the
            // current Controls collection even after the first layout.
            this.PopulateSketchViewControlsList(this.Controls);

            // Checked again after the list is populated, so the base layout and the tooltip flag
            // act on a list that has already been filled.
            if (!this.layoutBuilt)
            {
                base.BuildLayout(context);
                this.isTooltipNeeded = true;
            }
        }

        /// <summary>
        /// Applies a value to a control by id through the base class, then may disable the value
        /// editors of the AI1A to AI5A controls.
        /// </summary>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // A call from a worker thread is posted to the UI thread with BeginInvoke and returns
            // at once. The value is therefore applied later and in order with other posted calls,
            // not before this method returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => this.SetControlValue(controlInfo)));
                return;
            }

            // The base class applies the value first, so the disabling below acts on controls that
            // already show the new value.
            base.SetControlValue(controlInfo);

            // Skips the extra step when the window handle does not exist yet, when controlInfo is
            // null, or when it carries a null Value. In those cases only the base call above has
            // acted.
            if (this.IsHandleCreated && controlInfo != null && controlInfo.Value != null)
            {
                // Ids are compared with string.Equals, which is ordinal and case-sensitive,
                // against the Name of each listed control. For example, an id equal to
                // AI3AsketchviewUserControl.Name, or to AI1TsketchviewUserControl.Name, matches.
                if (string.Equals(controlInfo.Id, this.AI1AsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI2AsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI3AsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI4AsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI5AsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI1TsketchviewUserControl.Name) ||
                    string.Equals(controlInfo.Id, this.AI4AsketchviewUserControl.Name))
                {
                    // Any match disables all five AI*A value editors together, not only the one
                    // named by the id. They are never re-enabled in this code.
                    this.AI1AsketchviewUserControl.ValueControlEnabled = false;
                    this.AI2AsketchviewUserControl.ValueControlEnabled = false;
                    this.AI3AsketchviewUserControl.ValueControlEnabled = false;
                    this.AI4AsketchviewUserControl.ValueControlEnabled = false;
                    this.AI5AsketchviewUserControl.ValueControlEnabled = false;
                }
            }
        }
        /// <summary>
        /// Follows the Windows Forms dispose pattern: owned components are released only on an
        /// explicit dispose, and the base dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
