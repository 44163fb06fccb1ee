/*
 * Chooses which of two child sketch-view panels fills panelContainer, based on a code read for the
 * read-only text control bound to parameter MPSA. BuildLayout fetches both children by their panel
 * ids and, if the window handle already exists, lets LoadCorrectPanel pick one. Later
 * SetControlValue calls refresh the code and pick again on the UI thread. DestroyLayout and Unload
 * tear down both children's layouts before the base class does its own work.
 */
using System;
using System.Windows.Forms;
using CommonDtmPanels.Ethernet.Diag;
using NeraSketchViewCommon;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using System.Xml.Serialization;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Diagnostic
{
    public partial class LevelControlDisplayBasePanel : DiagCommonPanel
    {
        /// <summary>
        /// Last code read for dtmTextControl1. It stays null until a SetControlValue runs while the
        /// handle exists, and while it is null no child is placed in panelContainer.
        /// </summary>
        string _mpsaValue;
        SketchViewBase _v1Panel;
        SketchViewBase _v2Panel;

        public LevelControlDisplayBasePanel()
        {
            InitializeComponent();
        }

        

        public override void BuildLayout(string context)
        {
            // The layoutBuilt guard stops a repeated call from fetching the children again.
            if (this.layoutBuilt == false)
            {
                base.BuildLayout(context);

                string panId = "LevelControlDisplayPanel";

                _v1Panel = base.GetPanel(panId) as SketchViewBase;

                panId = "LevelControlDisplayPanelV2";

                _v2Panel = base.GetPanel(panId) as SketchViewBase;

                // Without a handle the choice is put off until the next SetControlValue that runs
                // once a handle exists.
                if (this.IsHandleCreated == true)
                {
                    LoadCorrectPanel();
                }
            }
        }


        public override void DestroyLayout()
        {
            // Both children are destroyed even though at most one of them sits in panelContainer,
            // because LoadCorrectPanel clears the container before adding one.
            if (_v2Panel != null)
            {
                _v2Panel.DestroyLayout();
            }

            if (_v1Panel != null)
            {
                _v1Panel.DestroyLayout();
            }

            base.DestroyLayout();
        }


        public override void Unload()
        {
            if (_v2Panel != null)
            {
                _v2Panel.DestroyLayout();
            }

            if (_v1Panel != null)
            {
                _v1Panel.DestroyLayout();
            }

            base.Unload();
        }

       
        private void LoadCorrectPanel()
        {
            // Nothing happens unless both children were found, and a code that matches neither
            // branch leaves whatever is shown in place. Matching uses case-sensitive Equals, so
            // "NVSDR" selects _v2Panel, "VNDOL" selects _v1Panel, and "nvsd" changes nothing.
            if (_v1Panel != null && _v2Panel != null)
            {
                //for V2.0
                if ((_mpsaValue != null) && ((_mpsaValue.Equals("NVSD") || (_mpsaValue.Equals("NVSDR")))))
                {
                    // Each call clears and re-adds the child and rebuilds its layout with an empty
                    // context, even when that child is already shown.
                    if (_v2Panel != null)
                    {
                        //version 2.0 Level Control Display panel
                        panelContainer.Controls.Clear();
                        panelContainer.Controls.Add(_v2Panel);
                        _v2Panel.Dock = DockStyle.Fill;
                        _v2Panel.BuildLayout("");
                    }
                    return;
                }

                if ((_mpsaValue != null) && _mpsaValue.Equals("VNDOL"))
                {
                    if (_v1Panel != null)
                    {
                        //version 1.5 Level Control
                        panelContainer.Controls.Clear();
                        panelContainer.Controls.Add(_v1Panel);
                        _v1Panel.Dock = DockStyle.Fill;
                        _v1Panel.BuildLayout("");
                    }
                    return;
                }
            }
        }



       

        public override void SetControlValue(string infoId, object value)
        {
            // Calls from other threads are queued to the UI thread with BeginInvoke and return at
            // once, so the value is applied later.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.SetControlValue(infoId, value);

                }));

                return;
            }

            base.SetControlValue(infoId, value);

            if (this.IsHandleCreated == true)
            {
                // The code is read after base.SetControlValue so it reflects the value just set,
                // and then the panel choice is made again.
                _mpsaValue = GetCodeOfEnumeration(dtmTextControl1.Name);
                
                LoadCorrectPanel(); 
            }
        }

       
    }
}
