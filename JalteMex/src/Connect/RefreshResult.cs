#region NPX_DrarovoProtocol_Services_Connect_IParameterRefresh
#region Class Description
/*****************************************************************************
 * Class Name:  IParameterRefresh 
 * Purpose:     Result of a common parameter refresh 
/***************************************************************************/
#endregion  //Class Description
#region Using Directives
using System;
using System.Windows.Forms;
using CommonParametersManager;
#endregion //Using Directives
// ReSharper disable once CheckNamespace
namespace JalteMex.Connect
{
    #region Public Enum

    /// <summary>
    /// Only Success is 0, so an uninitialised RefreshResult reads as a successful refresh.
    /// </summary>
    public enum RefreshResult
    {
        Success = 0,    //Successful refresh
        TimeOut = 1,    //PCB board communication TimeOut
        /// <summary>
        /// NeedReConnect asks the caller to disconnect and connect again instead of retrying the
        /// refresh.
        /// </summary>
        NeedReConnect = 2   //Drive has different control board that requires disconnect-connect operations
    }

    #endregion
}
#endregion //NPX_DrarovoProtocol_Services_Connect_IParameterRefresh
