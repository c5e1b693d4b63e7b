using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;

namespace velveRex.Class
{
    internal class NumericBarcodeEncoder : BYauXlEf6Oi1I5OQV3.bov7dLwsCyP0s2aS7M, DrFC5PfpulJns1cLtg.VI4LSW0xZQ7NrcDuJ6
    {
        /// <summary>
        /// Stores the input string unchanged; it is not checked here, so a non-numeric value only
        /// fails later when the encoding is requested.
        /// </summary>
        public NumericBarcodeEncoder(string input)
        {
            // Ten patterns, one per decimal digit: the pattern for digit d sits at index d, so the
            // array order must stay 0 through 9.
            this.digitPatterns = new string[]
            {
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63224),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63256),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63288),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63320),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63352),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63384),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63416),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63448),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63480),
                pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63512)
            };
            this.CsO6rviXv = input;
        }

        private string EncodeDigits()
        {
            // Rejects any input that fails the library's numeric-only check by throwing a plain
            // Exception, so every character reaching the loop below is 0-9.
            if (!BarcodeLib.Barcode.CheckNumericOnly(this.CsO6rviXv))
            {
                throw new Exception(pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63544));
            }
            string text = pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(63598);
            foreach (char c in this.CsO6rviXv)
            {
                // Each digit picks its pattern by value, e.g. input "42" yields prefix +
                // digitPatterns[4] + digitPatterns[2] + suffix.
                text += this.digitPatterns[int.Parse(c.ToString())];
            }
            return text + pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne.SwOyZ1ipcB(8566);
        }

        /// <summary>
        /// Public entry point that returns the encoding from EncodeDigits, including its exception
        /// on non-numeric input.
        /// </summary>
        public string F1j8xNEh5S()
        {
            return this.EncodeDigits();
        }

        private string[] digitPatterns;
    }
}
