// Stand-in for the obfuscator's hidden-string helper pE4pMqL8scLqRE7AmN.W0ctEVWDB7aniClDne (not shipped).
// Nothing is decoded: every lookup answers an empty string.
namespace pE4pMqL8scLqRE7AmN
{
    public static class W0ctEVWDB7aniClDne
    {
        public static string SwOyZ1ipcB(int id)
        {
            return "";
        }
    }
}
