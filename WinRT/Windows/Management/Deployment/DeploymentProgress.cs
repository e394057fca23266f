/*
 * Holds a deployment's progress as a state and a percentage, laid out as the Windows Runtime
 * struct of an enum and an unsigned 32-bit integer described in its attribute. Equality compares
 * both fields by value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ABI.Windows.Management.Deployment;
using Windows.ApplicationModel;
using System.Runtime.Versioning;
using System.Runtime.InteropServices.Marshalling;
using System.Collections.Concurrent;
using WinRT.Interop;
using WinRT;
namespace Windows.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Windows.Foundation.UniversalApiContract", "struct(Windows.Management.Deployment.DeploymentProgress;enum(Windows.Management.Deployment.DeploymentProgressState;i4);u4)")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Windows.Management.Deployment.DeploymentProgress, global::Windows.Management.Deployment.DeploymentProgress>))]
    [global::System.Runtime.Versioning.SupportedOSPlatform("Windows10.0.10240.0")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Windows.Foundation.UniversalApiContract), 65536u)]
    internal struct DeploymentProgress : global::System.IEquatable<global::Windows.Management.Deployment.DeploymentProgress>
    {
        public global::Windows.Management.Deployment.DeploymentProgressState state;
        /// <summary>
        /// Unsigned, so it cannot be negative; nothing in this struct caps it at 100.
        /// </summary>
        public uint percentage;
        /// <summary>
        /// The : this() call zero-initializes the struct before both fields are assigned together
        /// through a tuple.
        /// </summary>
        public DeploymentProgress(global::Windows.Management.Deployment.DeploymentProgressState _state, uint _percentage) : this() => (state, percentage) = (_state, _percentage);
        /// <summary>
        /// Tuple equality requires both state and percentage to match, so a change in either field
        /// makes two values unequal.
        /// </summary>
        public static bool operator ==(global::Windows.Management.Deployment.DeploymentProgress x, global::Windows.Management.Deployment.DeploymentProgress y) => (x.state, x.percentage) == (y.state, y.percentage);
        public static bool operator !=(global::Windows.Management.Deployment.DeploymentProgress x, global::Windows.Management.Deployment.DeploymentProgress y) => !(x == y);
        public bool Equals(global::Windows.Management.Deployment.DeploymentProgress other) => this == other;
        public override bool Equals(object obj) => obj is global::Windows.Management.Deployment.DeploymentProgress that && this == that;
        /// <summary>
        /// XOR of the two field hashes keeps hashing consistent with ==. Unequal values may still
        /// share a hash.
        /// </summary>
        public override int GetHashCode() => state.GetHashCode() ^ percentage.GetHashCode();
    }
}
