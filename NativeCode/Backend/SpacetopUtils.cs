using System;
using System.IO;
using System.Text.Json;
using System.Diagnostics;
using log4net;

namespace Backend;

public class SpacetopUtils
{
    private static readonly ILog _log = LogManager.GetLogger("WinSystemUI");


    public static string GetVersion()
    {
        // The relative pattern resolves against the application base directory, so the result does
        // not depend on the working directory that the process was started in.
        string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\..\\..\\Spacetop*.exe");
        string version = "Not Found";
        try
        {
            string[] files = Directory.GetFiles(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
            if (files.Length > 0)
            {
                // When several files match, only the first one returned is read, and
                // ProductVersion may be null.
                version = FileVersionInfo.GetVersionInfo(files[0]).ProductVersion;
            }
            else
            {
                _log.Warn("Could not get version info from Spacetop in: '" + Path.GetDirectoryName(filePath) + "'");
            }
        }
        catch (Exception ex)
        {
            _log.Info("Error getting version: " + ex.Message);
        }

        return version;
    }

    public static string GetHostInfo()
    {
        // The processor architecture that the OS runs on, such as "X64" or "Arm64"; the update
        // check sends it as the cpuType.
        return System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString();
    }

}
