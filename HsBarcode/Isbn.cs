/*
 * Converts numeric ISBN input into an EAN-13 encoding and returns it through EncodedValue. Each
 * read of EncodedValue runs ISBNCheck. ISBNCheck removes any check digit and prefixes ten-digit
 * input with 978, so RawData holds twelve digits before Ean13 encodes it. RawData is overwritten
 * in place, so later reads see the twelve-digit form.
 */
using System;
using BarcodeLib;
using HsBarcode.Common;
using HsBarcode.Interfaces;
using HsBarcode.Symbologies;

namespace HsBarcode
{
    class Isbn : BarcodeCommon, IBarcode
    {
        public Isbn(string text)
        {
            RawData = text;
        }

        private string ISBNCheck()
        {
            if (!Barcode.CheckNumericOnly(RawData))
                throw new Exception("입력값에 오류가 있습니다. (숫자만 입력이 가능합니다.)");

            string timxIKGTwY = "ISBN 코드 체크 오류";
            // Nine digits are taken as an ISBN-10 without its check digit, for example
            // "0306406152" becomes "030640615" and then "978030640615".
            if (RawData.Length == 10 || RawData.Length == 9)
            {	
                //검증숫자가 있다면 먼저 지워줍니다.
                if (RawData.Length == 10)
                {
                    RawData = RawData.Remove(9, 1);
                }
				
                //ISBN13 차감 작업
                RawData = "978" + RawData;
                timxIKGTwY = "ISBN-10코드를 ISBN-13바코드로 변환합니다.";
            }
            else if (RawData.Length == 12 && RawData.StartsWith("978"))
            {
                timxIKGTwY = "ISBN-13코드를 ISBN-13바코드로 변환합니다.";
            }
            else if (RawData.Length == 13 && RawData.StartsWith("978"))
            {
                timxIKGTwY = "ISBN-13숫자에 검증숫자가 포함된 코드 ISBN-13바코드로 변환합니다.";
				RawData = RawData.Remove(12, 1);	
            }
			
			
            // The message variable keeps its initial text only when no length branch matched, for
            // example eleven digits or a 13-digit value not starting with 978.
            if (timxIKGTwY == "ISBN 코드 체크 오류")
            {
                throw new Exception("10 자리 or 13자리 숫자만 작동합니다.");
            }
            Ean13 barcode = new Ean13(RawData);
            return barcode.EncodedValue;
        }

        public string EncodedValue
        {
            get
            {
                return ISBNCheck();
            }
        }
    }
}
