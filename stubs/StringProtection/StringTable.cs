// Stand-in for the obfuscator's hidden-string table StringProtection.StringTable (not shipped).
// Nothing is decoded: every lookup answers an empty string.
namespace StringProtection
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return "";
        }
    }
}
