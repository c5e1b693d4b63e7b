// Stand-in for the obfuscator's hidden-string table StringResources.StringLookup (not shipped).
// Nothing is decoded: every lookup answers an empty string.
namespace StringResources
{
    public static class StringLookup
    {
        public static string GetString(int id)
        {
            return "";
        }
    }
}
