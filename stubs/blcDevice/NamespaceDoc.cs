// Stand-in for the blcDevice library's namespace (not shipped). Files name it in a using directive
// (ClassDevice.cs, ClassPackage.cs, UsingInstruction.cs) but use none of its types.
namespace blcDevice
{
    internal static class NamespaceDoc
    {
    }
}
