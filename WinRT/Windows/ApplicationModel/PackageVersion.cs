/*
 * Holds a four-part package version as plain values that are compared field by field.
 */
using System;
using System.Runtime.CompilerServices;
using WinRT;

namespace Windows.ApplicationModel
{
    [WindowsRuntimeHelperType]
    [WindowsRuntimeType("Windows.Foundation.UniversalApiContract", "struct(Windows.ApplicationModel.PackageVersion;u2;u2;u2;u2)")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 0x10000)]
    [WinRTExposedType(typeof(StructTypeDetails<PackageVersion, PackageVersion>))]
    internal struct PackageVersion : IEquatable<PackageVersion>
    {
        /// <summary>
        /// The declared order of the four ushort fields sets the struct's layout, which matches the
        /// four u2 entries in the WindowsRuntimeType signature.
        /// </summary>
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;

        public PackageVersion(ushort _Major, ushort _Minor, ushort _Build, ushort _Revision)
        {
            Major = _Major;
            Minor = _Minor;
            Build = _Build;
            Revision = _Revision;
        }

        public static bool operator ==(PackageVersion x, PackageVersion y) => x.Major == y.Major && x.Minor == y.Minor && x.Build == y.Build && x.Revision == y.Revision;
        public static bool operator !=(PackageVersion x, PackageVersion y) => !(x == y);
        public bool Equals(PackageVersion other) => this == other;
        public override bool Equals(object obj) => obj is PackageVersion that && this == that;
        public override int GetHashCode() => Major.GetHashCode() ^ Minor.GetHashCode() ^ Build.GetHashCode() ^ Revision.GetHashCode();
    }
}
