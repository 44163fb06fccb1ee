/*
 * Bundles the two halves of an export, the device characteristics and the ordered card list, so
 * the presenter can hand one object to either file writer, which then checks the halves for null.
 */
using System.Collections.Generic;

namespace NeraDtmKernelPresenters.Helpers
{
    public class NeraTopologyInformation
    {
        #region Data Members
        TopologyPanel.SelectedReferenceData _characteristics;
        List<DeviceStructure> _deviceStructure;
        

        #endregion Data members

        #region Public Properties

        public TopologyPanel.SelectedReferenceData DeviceCharacteristics
        {
            get
            {
                return _characteristics;
            }
            set
            {
                _characteristics = value;
            }
        }

        public List<DeviceStructure> DeviceStructure
        {
            get 
            { 
                return _deviceStructure; 
            }
            set 
            { 
                _deviceStructure = value; 
            }
        }

        #endregion Public Properties
    }
}
