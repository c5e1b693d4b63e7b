/*
 * Declares callback signatures for device errors, completion and progress, each taking a sender
 * object and a macid string, plus a two-value data-type choice.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using DAL;
using blcDevice;

namespace velveRex.Class
{
    public enum DataTypeOption { dtoText, dtoExcel }
    public delegate void EventOnComplete(Object e);
    public delegate void EventDeviceOnError(Object e, String macid, Int32 ErrId, String ErrMessage);
    public delegate void EventDeviceOnComplete(Object e, String macid, Boolean t);
    public delegate void EventDeviceOnProgress(Object e, String macid, Int32 Max, Int32 Value);

}
