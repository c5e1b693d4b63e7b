/*
 * Declares device status values with explicit numbers 0 through 4, so integer casts keep fixed
 * meanings.
 */
using System.Windows.Forms;
using System.Drawing.Printing;



using System.IO.Ports;
using System.Net.Sockets;
using DAL;

namespace velveRex.Class
{
    public enum devicestatusoption
    {
        dtoNULL = 0,
        dtoUseing = 1,
        dtoOK = 2,
        dtoFail = 3,
        dtoRecycle = 4
    }





}
