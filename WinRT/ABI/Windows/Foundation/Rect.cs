/*
 * Gives the WinRT type signature of Rect: four 32-bit floats.
 */
namespace ABI.Windows.Foundation
{
    internal static class Rect
    {
        public static string GetGuidSignature() => "struct(Windows.Foundation.Rect;f4;f4;f4;f4)";
    }
}
