// Stand-in for the BarcodeLib library (not served as a package): only the member the build calls.
namespace BarcodeLib
{
    public class Barcode
    {
        /// <summary>True when the text is made of the digits 0 to 9 only.</summary>
        public static bool CheckNumericOnly(string Data)
        {
            foreach (char c in Data)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }
    }
}
