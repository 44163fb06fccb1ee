/*
 * Empty presenter class with no members; it adds no behaviour.
 */
using CommonDtmPresenter.Common;
using NeraSketchViewCommon;
using UIMessagesLibrary.UISpecificMessages;

namespace ZalreRel.DriveAutoTest
{
    public class DATSupplyControlBusinessPresenter 
    {
       
    }
}
