/*
 * Sets up, once, the enumerable helper for a WinRT iterable of PackageVolume by handing the
 * address of First to IEnumerableMethods; EnsureInitialized forces that setup.
 */
namespace WinRT.GenericTypeInstantiations
{
    static partial class Windows_Foundation_Collections_IIterable_1_Windows_Management_Deployment_PackageVolume
    {
        public static bool EnsureInitialized() => Initialized;
        private static bool Initialized { get; } = Init();
        unsafe private static bool Init()
        {
            ABI.System.Collections.Generic.IEnumerableMethods<Windows.Management.Deployment.PackageVolume, nint>.InitRcwHelper(&First);
            return true;
        }
    }
}
