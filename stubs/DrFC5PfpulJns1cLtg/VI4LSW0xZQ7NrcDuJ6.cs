// Stand-in for the obfuscated barcode encoder interface DrFC5PfpulJns1cLtg.VI4LSW0xZQ7NrcDuJ6 (not shipped).
// Its encoders give their result one as a method and one as a property, so it asks for no member.
namespace DrFC5PfpulJns1cLtg
{
    public interface VI4LSW0xZQ7NrcDuJ6
    {
    }
}
