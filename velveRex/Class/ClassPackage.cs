/*
 * Declares progress callbacks and an enum of device interface data kinds. Each callback has a ref
 * Boolean, so a value the handler assigns to it is seen by the caller after the call returns.
 */
using System;
using System.Windows.Forms;

using blcDevice;

namespace velveRex.Class
{
    /// <summary>
    /// Carries two separate Max/Value pairs in one call.
    /// </summary>
    public delegate void DataPackageOnProgress(Int32 Max1, Int32 Value1, Int32 Max2, Int32 Value2, ref Boolean Terminal);

    /// <summary>
    /// Members have no explicit values, so they are numbered from 0 in declaration order, and
    /// inserting one shifts every later value.
    /// </summary>
    public enum DeviceInterfaceOption { diOTDepartment, diOTGroup, diOTDefBarCode, diOTDiscount, diOTHotKey, diOTIngredient, diOTReceipt, diOTMarpro, diOTReport, diOTOtherMsg,
    diOTUnitWeight, diOTPLU, diOTDanRe, diOTZuRe, diOTBuRe, diOTLinRe, dioTTotalRe, dioTMonthRe, dioTDayRe, dioTWeekRe, dioTHourRe,
        diOTXcLabel, diOTProgram, diOTUpReport, diOTBan, diOTFont, diOTADMessage, diOTEQMessage, diOTareTable, diOSyncDatetime, diOTJiQi, diONULL
    }

    public delegate void SavePackageOnProgress(String id, Int32 Max, Int32 Value, Boolean iStatus, ref Boolean Terminal);
}
