/*
 * Holds one sale record as plain values: a sale time, prices, a weight or piece count, a tare,
 * codes, flags and a crc value. Each property only reads or writes its own private field, with no
 * validation and no derived values. An unset field keeps its default, which is zero or
 * DateTime.MinValue.
 */
using System;

namespace velveRex.Class
{
    public class SaleClass
    {
        DateTime _saletime;
        int _lfcode;
        double _orgprice;
        double _price;
        /// <summary>
        /// Nothing here computes orgsumprice or sumprice from price and weightpcs. Each holds only
        /// what a caller last assigned.
        /// </summary>
        double _orgsumprice;
        double _sumprice;
        double _weightpcs;
        double _tare;
        long _code;
        int _scaleno;
        int _discount;
        /// <summary>
        /// ispcsflag and isback are ints rather than bools, so any integer is accepted and stored
        /// unchanged.
        /// </summary>
        int _ispcsflag;
        int _isback;
        /// <summary>
        /// The crc is only stored. This class never computes or checks it against the other fields.
        /// </summary>
        int _crc;
        public DateTime saletime {
            get { return _saletime; }
            set { _saletime = value; }
        }
        public int lfcode
        {
            get { return _lfcode; }
            set { _lfcode = value; }
        }
        public double orgprice
        {
            get { return _orgprice; }
            set { _orgprice = value; }
        }
        public double price
        {
            get { return _price; }
            set { _price = value; }
        }
        public double orgsumprice
        {
            get { return _orgsumprice; }
            set { _orgsumprice = value; }
        }
        public double sumprice
        {
            get { return _sumprice; }
            set { _sumprice = value; }
        }
        public double weightpcs
        {
            get { return _weightpcs; }
            set { _weightpcs = value; }
        }
        public double tare
        {
            get { return _tare; }
            set { _tare = value; }
        }
        public long code
        {
            get { return _code; }
            set { _code = value; }
        }
        public int scaleno
        {
            get { return _scaleno; }
            set { _scaleno = value; }
        }
        public int discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        public int ispcsflag
        {
            get { return _ispcsflag; }
            set { _ispcsflag = value; }
        }
        public int isback
        {
            get { return _isback; }
            set { _isback = value; }
        }
        public int crc
        {
            get { return _crc; }
            set { _crc = value; }
        }
    }
}
