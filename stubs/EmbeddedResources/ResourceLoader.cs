// Stand-in for EmbeddedResources.ResourceLoader, the obfuscator's start-up hook that the Launcher
// (001 settings.Designer.cs) calls. It does nothing.
namespace EmbeddedResources
{
    internal static class ResourceLoader
    {
        public static void EnsureInitialized()
        {
        }
    }
}
