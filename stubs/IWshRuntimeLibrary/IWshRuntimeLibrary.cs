// Stand-in for IWshRuntimeLibrary, the COM interop assembly that Windows makes from the Windows
// Script Host type library; no registry serves it, and only Windows has the COM class behind it.
// It declares the two types that AppService uses, so that the project builds off Windows.
namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
    }
}
