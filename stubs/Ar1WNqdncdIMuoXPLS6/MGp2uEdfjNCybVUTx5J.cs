// Stand-in for the obfuscator's start-up hook Ar1WNqdncdIMuoXPLS6.MGp2uEdfjNCybVUTx5J (not shipped),
// called at the top of constructors. It does nothing.
namespace Ar1WNqdncdIMuoXPLS6
{
    public static class MGp2uEdfjNCybVUTx5J
    {
        public static void eVt3AmBzQGB5y()
        {
        }
    }
}
