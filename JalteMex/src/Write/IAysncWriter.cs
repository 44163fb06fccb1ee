/*
 * Declares a generic writer contract in which WriteParametersToDrive takes a T2 argument and
 * returns a T1 result, while pending messages, also typed T2, can be counted, listed or written
 * out.
 */
using System.Collections.Generic;

#region NPX_DrarovoProtocol_Services_Write_IAsyncWriter
#region Class Description
/*****************************************************************************
 * Class Name:  IAsyncWriter 
 * Purpose:     Async Writer service interface
/***************************************************************************/
#endregion  //Class Description
namespace JalteMex.Write
{
    public interface IAysncWriter<T1,T2>
    {
        T1 WriteParametersToDrive(T2 args);
        void WritePendingParameters();
        int PendingWriteMessageCount { get; }
        /// <summary>
        /// Pending messages share the argument type T2, so a returned item fits
        /// WriteParametersToDrive again.
        /// </summary>
        List<T2> GetPendingMessages();
        void Close();        
    }
}
#endregion //NPX_DrarovoProtocol_Services_Write_IAsyncWriter
