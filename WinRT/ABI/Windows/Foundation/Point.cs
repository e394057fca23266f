/*
 * Gives the WinRT type signature of Point: two 32-bit floats.
 */
namespace ABI.Windows.Foundation
{
    internal static class Point
    {
        public static string GetGuidSignature() => "struct(Windows.Foundation.Point;f4;f4)";
    }
}
