/*
 * Holds the settings of one barcode item as plain get/set properties over private fields, with no
 * validation or logic of its own. The constructor fills nine of the eleven fields from its
 * arguments. The other two, CurShift and CurValue, start at zero and change only through their
 * setters.
 */
using System.Data.SQLite;
using System.Windows.Forms;
using ThoughtWorks.QRCode;

namespace velveRex.Class
{
    public class barcodeitem
    {
        /// <summary>
        /// Arguments map in order to ID, Command, Maxlen, IsUse, IsShift, Caption, Valuedef,
        /// IsChecksum and IsValue.
        /// </summary>
        public barcodeitem(int idx, byte cmd, int mlen, bool useed, bool shifted, string cap, byte val, bool chksum, bool Isvalue)
        {
            // These defaults are overwritten just below for every field except the shift key and
            // current value, which keep 0.
            m_sCaption = "";
            m_bCmd = 0x00;
            m_iShiftKey = 0;
            m_iValue = 0;
            m_idx = 0;
            m_bShift = false;
            m_bUse = false;
            m_bChecksum = false;
            m_iMaxlen = 0;
            m_bValue = 0x00;
            m_isvalue = false;

            m_idx = idx;
            m_bCmd = cmd;
            m_iMaxlen = mlen;
            m_bUse = useed;
            m_bShift = shifted;
            m_sCaption = cap;
            m_bValue = val;
            m_bChecksum = chksum;
            m_isvalue = Isvalue;
        }


        private string m_sCaption;
        public string Caption
        {
            get { return m_sCaption; }
            set { m_sCaption = value; }
        }

        private byte m_bCmd;
        public byte Command
        {
            get { return m_bCmd; }
            set { m_bCmd = value; }
        }

        /// <summary>
        /// Not set by the constructor, so it reads 0 until CurShift is assigned.
        /// </summary>
        private int m_iShiftKey;
        public int CurShift
        {
            get { return m_iShiftKey; }
            set { m_iShiftKey = value; }
        }

        private bool m_isvalue;
        public bool IsValue
        {
            get { return m_isvalue; }
            set { m_isvalue = value; }
        }

        /// <summary>
        /// Not set by the constructor, so it reads 0 until CurValue is assigned.
        /// </summary>
        private int m_iValue;
        public int CurValue
        {
            get { return m_iValue; }
            set { m_iValue = value; }
        }

        private int m_idx;
        public int ID
        {
            get { return m_idx; }
            set { m_idx = value; }
        }

        private bool m_bChecksum;
        public bool IsChecksum
        {
            get { return m_bChecksum; }
            set { m_bChecksum = value; }
        }

        private bool m_bShift;
        public bool IsShift
        {
            get { return m_bShift; }
            set { m_bShift = value; }
        }
        private bool m_bUse;
        public bool IsUse
        {
            get { return m_bUse; }
            set { m_bUse = value; }
        }
        private int m_iMaxlen;
        public int Maxlen
        {
            get { return m_iMaxlen; }
            set { m_iMaxlen = value; }
        }
        /// <summary>
        /// Read and written through Valuedef and filled from the constructor's val argument,
        /// separate from the int behind CurValue.
        /// </summary>
        private byte m_bValue;
        public byte Valuedef
        {
            get { return m_bValue; }
            set { m_bValue = value; }
        }
    }
}
