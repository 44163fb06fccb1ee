/*
 * A sketch-view panel that shows a drive reference before and after a change. The user picks a
 * target through the combo box or the 630/650 radio buttons, and Apply sends it to the presenter
 * as a test action. CreateHMIPresenter must run before BuildLayout, because BuildLayout and the
 * button handlers use the presenter field without checking it for null. BuildLayout pulls test
 * status, firmware-update status, the current reference and a reference-list file path through
 * synchronous presenter requests. Update methods called by the presenter may run off the UI
 * thread, so they re-post themselves with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using MimeRa.Properties;
using UIMessagesLibrary.UISpecificMessages;
using ElviLia.TopologyPanel;

namespace MimeRa.Services
{
    public partial class DriveIdentificationChange : SketchViewBase
    {
        /// <summary>
        /// Set only by CreateHMIPresenter, so it stays null until the host creates the presenter.
        /// </summary>
        private DriveIdentificationChangePresenter _driveIdentificationChangePresenter;
        private ReferenceFilterUtility referenceFilterUtility;
        /// <summary>
        /// These lists are filled through ref arguments by ReferenceFilterUtility; they stay null
        /// when the reference file is missing or has no family mapping.
        /// </summary>
        private List<string> singlePhaseVoltageList;
        private List<string> threePhaseVoltageList;
        private List<string> powerList;
        private List<string> hpList;
        private List<string> currentList;
        private List<string> firmwareList;
        private List<ReferenceInfo> refInfoList;
       

        public DriveIdentificationChange()
        {
            InitializeComponent();
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            if (InvokeRequired == true)
            {
                // Uses Invoke rather than BeginInvoke, so the calling thread waits until the flag
                // is applied on the UI thread.
                Invoke(new MethodInvoker(() => SetAllowModificationValue(allowModification)));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                // The whole panel follows the permission that the base class has just stored.
                Enabled = AllowModification;
            }
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Creates the presenter once; later calls return the same instance whatever id they
            // pass.
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new DriveIdentificationChangePresenter(id, this);
                _driveIdentificationChangePresenter = SketchViewPresenter as DriveIdentificationChangePresenter;
            }

            return SketchViewPresenter;
        }
        public override void BuildLayout(string context)
        {
            // Each info request returns null when no GetInfoRsp comes back, so every result is
            // checked before use.
            object testStatus = _driveIdentificationChangePresenter.SendGetInfoRequest("GetTestStatus");
            if (testStatus != null)
            {
                // A value that is not an object[] becomes null here, and UpdateControlVisibility
                // then leaves the button as it is.
                object[] valueObjects = testStatus as object[];
                UpdateControlVisibility(valueObjects);
            }

            object firmwareUpdateStatus = _driveIdentificationChangePresenter.SendGetInfoRequest("GetFirmwareUpdateStatus");
            if (firmwareUpdateStatus != null)
            {
                // A non-null status that is not a bool makes this cast throw.
                bool bFirmwareUpdateStatus = (bool)firmwareUpdateStatus;
                UpdateFwVisibility(bFirmwareUpdateStatus);
            }

            string refval=_driveIdentificationChangePresenter.SendGetInfoRequest("GetReferenceValue") as string;
            object refList=_driveIdentificationChangePresenter.SendGetInfoRequest("GetReferenceList");
            // A new utility on every BuildLayout means the dependency lists are reloaded each time
            // the layout is built.
            referenceFilterUtility = new ReferenceFilterUtility();
            // If the list value is not a string, this passes null, File.Exists returns false, and
            // nothing is loaded.
            PopulateReferenceDependency(refList as string);

            if (refval != null)
            {
                UpdateControl(refval);
                
            }
            base.BuildLayout(context);
            Enabled = AllowModification;
        }

        private void PopulateReferenceDependency(string binaryConfigurationFilePath)
        {
            if (File.Exists(binaryConfigurationFilePath))
            {
                if (referenceFilterUtility != null)
                {
                    referenceFilterUtility.LoadReferenceDependancies(binaryConfigurationFilePath);

                    // The lists are populated with the "All" filter, and only after the family
                    // mapping has loaded.
                    if (referenceFilterUtility.FamilyFirmWareReferenceInfoMapping != null)
                    {
                        referenceFilterUtility.PopulateReferenceDependancies("All", ref refInfoList, ref powerList, ref singlePhaseVoltageList, ref threePhaseVoltageList, ref hpList,
                        ref firmwareList, ref currentList);
                    }
                }
            }
        }

        public void UpdateControlVisibility(object[] valueObjects)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke((MethodInvoker)(() => UpdateControlVisibility(valueObjects)));
            }
            else
            {
                // Only element 0 is read, and it is cast to bool; arrays with fewer than two
                // entries leave the button unchanged.
                if ((valueObjects != null) && (valueObjects.Length > 1))
                {
                    btnFwUpdate.Enabled = (bool)valueObjects[0]; ;

                }   
            }
        }
        public void UpdateControl(string reference)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke((MethodInvoker)(() => UpdateControl(reference)));
            }
            else
            {
                // Both labels start with the current reference; the post-change label then follows
                // the combo box, and Apply sends it.
                lblprereference.Text = reference;
                lblpostreference.Text = reference;
                // This is a substring test: "X630" selects rdo630, while "X650", "X610" or any
                // other text selects rdo650.
                if (reference.Contains("630"))
                {
                    rdo630.Checked = true;
                }
                else
                {
                    rdo650.Checked = true;
                }
            }
        }

        private void rectangleShape3_Click(object sender, EventArgs e)
        {
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            if (rbtn != null && rbtn.Checked)
            {
                if (rbtn.Text.Contains("630"))
                {

                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The button is disabled for the blocking presenter call and re-enabled once it
            // returns.
            btnApply.Enabled = false;
            object[] objects = _driveIdentificationChangePresenter.ExecuteAction(lblpostreference.Text);
            btnApply.Enabled = true;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen entry becomes the post-change reference that btnApply_Click sends as the
            // test argument.
            lblpostreference.Text = comboBox1.Text;
        }

        public void UpdateFwVisibility(bool visibility)
        {
            if (InvokeRequired == true)
            {
                BeginInvoke((MethodInvoker)(() => UpdateFwVisibility(visibility)));
            }
            else
            {
                // This controls visibility, while UpdateControlVisibility controls whether the
                // same button is enabled.
                btnFwUpdate.Visible = visibility;
            }
        }
        private void btnFwUpdate_Click(object sender, EventArgs e)
        {
            // Sends the "FwUpdate" action with no arguments and waits synchronously for the reply.
            object objectRes = _driveIdentificationChangePresenter.SendPerformActionRequest("FwUpdate", null);
        }
    }
}
