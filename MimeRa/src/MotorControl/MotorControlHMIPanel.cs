/*
 * Shows motor parameters one page at a time by hosting a sub-panel, fetched by id, inside
 * pnlMotorParams. BuildLayout loads page 1 and, when the VGP value read through the presenter is
 * below 22, hides the third page and limits navigation to two pages. The previous/next labels
 * change currentPage and then check the matching radio button, whose CheckedChanged handler
 * destroys the old sub-panel and loads the new one. DestroyLayout and Unload release the hosted
 * panel and clear the built flag so the next BuildLayout rebuilds.
 */
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using CommonDtmPanels.Common;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;

namespace MimeRa.MotorControl
{
	public partial class MotorControlHMIPanel : SketchViewBase
	{
		#region Constructors
		public MotorControlHMIPanel ()
		{
			InitializeComponent ();
		}
		#endregion

		#region Called methods by the base class which defines the MVP structure

		public override void BuildLayout (string context)
		{
			// Repeated calls do nothing until DestroyLayout or Unload resets _builtlayout.
			if (!_builtlayout)
			{
				base.BuildLayout (context);
				this.rdo1.Checked = true;
				// Keeps the previous/next navigation in step with the checked radio button.
				currentPage = 1;
                this.pnlMotorParams.Controls.Clear();

                // If GetPanel returns null or a panel of another type, pnlMotorParams stays empty.
                this.mCHMIPanel = this.GetPanel("V0_MenuControlMoteurPanelPage1") as SketchViewCommonPanel;
				if (this.mCHMIPanel != null)
				{
					this.mCHMIPanel.BuildLayout ("");
					this.mCHMIPanel.Dock = DockStyle.Fill;
					this.pnlMotorParams.Controls.Add (this.mCHMIPanel);
				}

                // GetVgp casts SketchViewPresenter, so CreateHMIPresenter must already have run.
                // Example: VGP 21 gives two pages, 22 keeps three, and an unreadable reply counts
                // as 0 and so also gives two pages.
                if (this.GetVgp() < HybridParameterSupportedVgp)
                {
                    this.rdo3.Enabled = false;
                    this.rdo3.Visible = false;
                    lblNext.Location = new Point(650, 7);
                    // Caps OnNavigationClick so that next stops at page 2.
                    this.m_NumberOfPage = 2;
                }
                this._builtlayout = true;
			}
		}

		public override void DestroyLayout ()
		{
			base.DestroyLayout ();

			// Destroy container layout
			if (this.mCHMIPanel != null)
			{
				this.mCHMIPanel.DestroyLayout ();
				this.mCHMIPanel = null;
			}

			this._builtlayout = false;
			}

		public override void Unload ()
		{
			base.Unload ();

			// Unload container layout
			if (this.mCHMIPanel != null)
			{
				this.mCHMIPanel.DestroyLayout ();
				this.mCHMIPanel = null;
			}

			this._builtlayout = false;
		}

		public override HMIPresenter CreateHMIPresenter (string id)
		{
			// The presenter is created once and reused; later ids are ignored.
			if (this.SketchViewPresenter == null)
			{
                this.SketchViewPresenter = new MotorControlHMIPresenter(id, this);
			}

			return this.SketchViewPresenter;
		}

		public override HMIPresenter GetHMIPresenter (string id)
		{
			// Ignores id and returns null until CreateHMIPresenter has run.
			return this.SketchViewPresenter;
		}

        /// <summary>
        /// This method sends a request to retrieve VGP values.
        /// </summary>
        /// <returns>VGP value if success else returns 0.</returns>
        private ushort GetVgp()
        {
            ushort vgp = 0;
            // A missing response becomes a null string; null, non-numeric or out-of-range text
            // fails TryParse and yields 0.
            string response = ((MotorControlHMIPresenter)this.SketchViewPresenter).SendGetInfoRequest("GetCurrentVgp")?.ToString();
            if (!ushort.TryParse(response, out vgp))
            {
                return vgp = 0;
            }
            return vgp;
        }
		#endregion
		#region Events
        private void rdo_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // The event fires for both the button being unchecked and the one being checked;
            // acting only on the checked one loads the page once per switch.
            if (rdo != null && rdo.Checked == true)
            {
                if (this.mCHMIPanel != null)
                {
                    this.mCHMIPanel.DestroyLayout();                    
                }
                this.pnlMotorParams.Controls.Clear();
                string panelId = null;
                // An unknown button name leaves panelId null, so nothing is hosted.
                if (rdo.Name == "rdo1")
                {
                    this.currentPage = 1;
                    panelId = "V0_MenuControlMoteurPanelPage1";
                }
                else if (rdo.Name == "rdo2")
                {
                    this.currentPage = 2;
                    panelId = "V0_MenuControlMoteurPanelPage2";
                }
                else if (rdo.Name == "rdo3")
                {
                    this.currentPage = 3;
                    panelId = "V0_MenuControlMoteurPanelPage3";
                }
                this.mCHMIPanel = this.GetPanel(panelId) as SketchViewCommonPanel;
                if (this.mCHMIPanel != null)
                {
                    this.mCHMIPanel.BuildLayout("");
                    this.mCHMIPanel.Dock = DockStyle.Fill;
                    this.pnlMotorParams.Controls.Add(this.mCHMIPanel);
                }
                
            }
        }
        /// <summary>
        /// This event is triggered whenever the user clicks on the page navigation labels.
        /// </summary>
        /// <param name="sender">object of the Label.</param>
        /// <param name="e">EventArgs</param>
        private void OnNavigationClick(object sender, System.EventArgs e)
        {
            // Previous stops at 1 and next stops at m_NumberOfPage. Example: on page 2 of 2, next
            // keeps page 2, and rdo2 is already checked, so the panel is not reloaded.
            if (sender == lblPrevious)
            {
                if (currentPage > 1)
                {
                    currentPage--;
                }
            }
            else if(sender == lblNext)
            {
                if (currentPage < m_NumberOfPage )
                {
                    currentPage++;
                }
            }
            switch (currentPage)
            {
                case 1:
                    this.rdo1.Checked = true;
                    break;
                case 2:
                    this.rdo2.Checked = true;
                    break;
                case 3:
                    this.rdo3.Checked = true;
                    break;
                default:
                    break;
            }
        }
		#endregion
        #region Private Members
        private SketchViewCommonPanel mCHMIPanel = null;
		private bool _builtlayout;
        /// <summary>
        /// Stays 0 until BuildLayout sets it to 1.
        /// </summary>
        private int currentPage = 0;
        private int m_NumberOfPage = 3;
        /// <summary>
        /// The lowest VGP value at which the third page is offered.
        /// </summary>
        private const ushort HybridParameterSupportedVgp = 22;
        #endregion
    }
}
