using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmComponent.Handlers;
using CommonDtmInterfaces;
using System.Collections.Generic;

namespace NeraParametersManager
{
    /// <summary>
    /// This class handles the enum type parameters to be diplayed in numeric format 
    /// in parameter list, watch grid, save .ncp and compare files
    /// </summary>
    public class NeraParameterDisplayValueHandler : DtmParameterDisplayValueHandler
    {
        #region Private Fields
        /// <summary>
        /// represents the enumeration parameters to be displayed in numeric format
        /// </summary>
        private readonly List<string> isEnumTypeWithNumericDisplay = new List<string>
            {
                "TBR",
                "TBR2",
                "TFO",
                "LO1S",
                "TAR",
                "USB",
                "INTP",
                "INR",
                "URES",
                "R1S",
                "R2S",
                "DO1S",
                "INRT"

            };
        #endregion

        #region Constructor
        /// <summary>
        /// Adds nothing to the base handler; only the list of enumerations is specific to this
        /// drive.
        /// </summary>
        public NeraParameterDisplayValueHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The base handler shows these enumeration parameters as their numeric value instead of
        /// the text label. The shared list instance is returned, so a change made by a caller
        /// affects every use.
        /// </summary>
        public override List<string> EnumParamtersWithNumericDisplay
        {
            get
            {
                return this.isEnumTypeWithNumericDisplay;
            }
        }
        #endregion
    }
}
