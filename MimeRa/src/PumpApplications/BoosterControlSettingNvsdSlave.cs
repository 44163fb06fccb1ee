/*
 * Defines a sketch-view panel whose constructor builds a group box holding two combo-box value
 * controls, linked to the ACCP and MPFS parameters, for the shared panel base to bind.
 */
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces;

namespace MimeRa.PumpApplications
{
    /// <summary>
    /// BoosterControlSettingNvsdSlave class
    /// </summary>
    public partial class BoosterControlSettingNvsdSlave : SketchViewCommonPanel
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BoosterControlSettingNvsdSlave()
        {
            // BuildLayout binds parameter names and handlers by walking this.Controls, so it finds
            // nothing unless this call has added the controls first.
            InitializeComponent();
            
        }
        #endregion
    }
}
