using System;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;

namespace ElviLia.InformationTopologyPanel
{
    /// <summary>
    /// The information panel of a drive with option boards: the information panel, whose layout
    /// tells the business presenter the DTM's version, with a button that opens the help document
    /// of the fieldbus (option board) the topology shows.
    /// </summary>
    public class DrarovoInformationTopologyPanel2 : DrarovoInformationTopologyPanel
    {
        private const string SetDtmVersionAction = "SetDTMVersion";
        private const string ShowOptionBoardHelpAction = "ShowOptionBoardHelp";

        public DrarovoInformationTopologyPanel2()
        {
            var help = new Button { Name = "btnOptionBoardHelp", Text = "Option board help", AutoSize = true };
            help.Click += (sender, e) => ShowOptionBoardHelp();
            buttons.Controls.Add(help);
        }

        protected override HMIPresenter NewPresenter(string id)
        {
            return new DrarovoTopologyInformationHMIPresenter2(id, this);
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            (GetHMIPresenter(PanelId) as DrarovoTopologyInformationHMIPresenter2)?.PerformAction(SetDtmVersionAction, typeof(DrarovoInformationTopologyPanel2).Assembly.GetName().Version.ToString());
        }

        /// <summary>Asks the business presenter to open the option board's help document; its answer, null when none opened.</summary>
        public object ShowOptionBoardHelp()
        {
            return (GetHMIPresenter(PanelId) as DrarovoTopologyInformationHMIPresenter2)?.PerformAction(ShowOptionBoardHelpAction, GetGridData("FIELDBUS_PATH") ?? string.Empty);
        }
    }
}
