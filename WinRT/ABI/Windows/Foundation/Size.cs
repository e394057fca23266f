/*
 * Gives the WinRT type signature of Size: two 32-bit floats.
 */
namespace ABI.Windows.Foundation
{
    internal static class Size
    {
        public static string GetGuidSignature() => "struct(Windows.Foundation.Size;f4;f4)";
    }
}
