// Stand-in for the ThoughtWorks.QRCode library (not served). The build only names the namespace
// (velveRex/Class/barcodeitem.cs: using ThoughtWorks.QRCode;) and calls none of its members.
namespace ThoughtWorks.QRCode
{
    internal static class NamespaceDoc
    {
    }
}
