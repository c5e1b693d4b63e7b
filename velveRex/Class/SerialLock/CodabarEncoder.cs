/*
 * Turns the data string held in the inherited CsO6rviXv field into a sequence of per-character
 * patterns, produced on each read of F1j8xNEh5S. Encode requires at least two characters, and the
 * first and last characters, upper-cased, must each match one of four accepted values. It then
 * fills the lookup table and appends each character's pattern plus a separator. Finally it drops
 * the last character of the result and empties the table again. Every failed check throws a plain
 * Exception.
 */
using velveRex.Class;
using Ar1WNqdncdIMuoXPLS6;
using BYauXlEf6Oi1I5OQV3;
using DrFC5PfpulJns1cLtg;
using pE4pMqL8scLqRE7AmN;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace velveRex.Class.SerialLock
{
	internal class CodabarEncoder : bov7dLwsCyP0s2aS7M, VI4LSW0xZQ7NrcDuJ6
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CodabarEncoder(string data)
		{
			MGp2uEdfjNCybVUTx5J.eVt3AmBzQGB5y();
			// Empty until Encode fills it, and cleared again after each successful encode.
			this.encodingTable = new Hashtable();
			base.CsO6rviXv = data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string Encode()
		{
			// A start and a stop character are both needed, so for example "A" or "" throws here.
			if (base.CsO6rviXv.Length < 2)
			{
				throw new Exception(W0ctEVWDB7aniClDne.SwOyZ1ipcB(30840));
			}
			string startChar = base.CsO6rviXv[0].ToString().ToUpper().Trim();
			if (startChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30942) || startChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30948) || startChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30954) || startChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30960))
			{
				// The last character is located through the trimmed length; for "A123B" that is
				// index 4, giving "B".
				string stopChar = base.CsO6rviXv[base.CsO6rviXv.Trim().Length - 1].ToString().ToUpper().Trim();
				if (stopChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30942) || stopChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30948) || stopChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30954) || stopChar == W0ctEVWDB7aniClDne.SwOyZ1ipcB(30960))
				{
					string encoded = "";
					this.InitEncodingTable();
					foreach (char ch in base.CsO6rviXv)
					{
						// The char is boxed as the Hashtable key. A character missing from the
						// table makes the lookup return null, so ToString throws
						// NullReferenceException.
						encoded = encoded + this.encodingTable[ch].ToString() + W0ctEVWDB7aniClDne.SwOyZ1ipcB(1184);
					}
					// Removes one trailing character, the end of the separator appended after the
					// last pattern.
					encoded = encoded.Remove(encoded.Length - 1);
					this.encodingTable.Clear();
					return encoded;
				}
				throw new Exception(W0ctEVWDB7aniClDne.SwOyZ1ipcB(31086));
			}
			throw new Exception(W0ctEVWDB7aniClDne.SwOyZ1ipcB(30966));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitEncodingTable()
		{
			// Cleared first, so Add cannot fail on duplicate keys left behind when an earlier
			// Encode threw during its loop.
			this.encodingTable.Clear();
			this.encodingTable.Add('0', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31204));
			this.encodingTable.Add('1', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31226));
			this.encodingTable.Add('2', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31248));
			this.encodingTable.Add('3', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31270));
			this.encodingTable.Add('4', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31292));
			this.encodingTable.Add('5', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31314));
			this.encodingTable.Add('6', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31336));
			this.encodingTable.Add('7', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31358));
			this.encodingTable.Add('8', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31380));
			this.encodingTable.Add('9', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31402));
			this.encodingTable.Add('-', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31424));
			this.encodingTable.Add('$', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31446));
			this.encodingTable.Add(':', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31468));
			this.encodingTable.Add('/', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31492));
			this.encodingTable.Add('.', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31516));
			this.encodingTable.Add('+', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31540));
			this.encodingTable.Add('A', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31568));
			this.encodingTable.Add('B', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31592));
			this.encodingTable.Add('C', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31616));
			this.encodingTable.Add('D', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31640));
			// Lower-case letters reuse the upper-case patterns, so "a12b" and "A12B" encode
			// identically.
			this.encodingTable.Add('a', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31568));
			this.encodingTable.Add('b', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31592));
			this.encodingTable.Add('c', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31616));
			this.encodingTable.Add('d', W0ctEVWDB7aniClDne.SwOyZ1ipcB(31640));
		}

		public string F1j8xNEh5S
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.Encode();
			}
		}

		private Hashtable encodingTable;
	}
}
