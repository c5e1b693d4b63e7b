/*
 * Declares a position callback whose ref flag is seen by the caller after the handler sets it,
 * plus task and language choices.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using DAL;
using blcDevice;

namespace velveRex.Class

{
    public delegate void OnEventPosition(Int32 position, Int32 max, ref Boolean isTermianl);
    public enum TaskOption { toRead, toWrite, toUpdate, toSyncDatetime, toPing }

    public enum LanguageOption { loLabel, loPLU }
}
