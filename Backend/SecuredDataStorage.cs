/*
 * Stores strings as files under the local application data folder, in a given subfolder and file
 * name. Each file is encrypted with Windows DPAPI for the current user together with a fixed
 * entropy value. The same folder and name pair reads or deletes the file again. Logged paths pass
 * through MaskPath.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using log4net;
using System.Text.RegularExpressions;

namespace Backend
{
	internal class SecuredDataStorage
	{
		private static readonly ILog _log = LogManager.GetLogger("SecuredDataStorage");

		/// <summary>
		/// Unprotect needs the same entropy bytes used by Protect. With other bytes,
		/// ReadPrivateData fails to decrypt and returns null.
		/// </summary>
		static byte[] entropy = Encoding.UTF8.GetBytes("ENTROPY_PLACEHOLDER");

		/// <summary>
		/// Masks the user folder first, then the drive. For example, "C:\Users\name\AppData\Local"
		/// becomes "***\Users\***\AppData\Local".
		/// </summary>
		private static String MaskPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return path;

			// Replace user profile path with a placeholder
			string userProfilePattern = @"\\Users\\([^\\]+)\\";
			path = Regex.Replace(path, userProfilePattern, "\\Users\\***\\");

			// Replace drive letter with a placeholder
			string drivePattern = @"[A-Za-z]:\\";
			path = Regex.Replace(path, drivePattern, "***\\");

			return path;
		}

		/// <summary>
		/// Returns "" both on success and when the file does not exist, and the exception message
		/// when the delete fails.
		/// </summary>
		public static string DeletePrivateDataFile(string dirName, string fileName)
		{
			String appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string folder = Path.Combine(appData, dirName);
			string fileFullPath = Path.Combine(folder, fileName);

			if (!File.Exists(fileFullPath))
			{
				_log.Warn(MaskPath(fileFullPath) + " does not exsist!");
				return "";
			}

			_log.Debug("Delete Private data file: " + MaskPath(dirName) + "/" + fileName);

			try
			{
				File.Delete(fileFullPath);
			}
			catch (Exception e)
			{
				_log.Warn("EXCEPTION: " + e.Message);
				return e.Message;
			}
			return "";
		}

		/// <summary>
		/// Returns null on success and a fixed message on failure. CreateDirectory does nothing
		/// when the folder exists, and WriteAllBytes replaces any earlier file.
		/// </summary>
		public static string SavePrivateData(string dirName, string fileName, string data)
		{
			_log.Debug("Saving private data to " + MaskPath(dirName) + "/" + fileName);

			try
			{
				var dataBytes = Encoding.UTF8.GetBytes(data);
				_log.Debug("Data converted to bytes, encrypting");

				byte[] secret = ProtectedData.Protect(dataBytes, entropy, DataProtectionScope.CurrentUser);

				string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				_log.Debug("AppData path: " + MaskPath(appData));

				string folder = Path.Combine(appData, dirName);
				Directory.CreateDirectory(folder);

				string file = Path.Combine(folder, fileName);
				_log.Debug("Full file path: " + MaskPath(file));

				File.WriteAllBytes(file, secret);
				_log.Info("Successfully saved encrypted data to " + MaskPath(file));
				return null;
			}
			catch (Exception e)
			{
				_log.Error("Failed to save private data: " + e.Message, e);
				return "Failed to save private data";
			}
		}

		/// <summary>
		/// Returns null both for a missing file and for data that cannot be read or decrypted, such
		/// as a file written under another Windows user.
		/// </summary>
		public static string ReadPrivateData(string dirName, string fileName)
		{
			_log.Debug("Reading private data from " + MaskPath(dirName) + "/" + fileName);

			string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string folder = Path.Combine(appData, dirName);
			string file = Path.Combine(folder, fileName);

			_log.Debug("Full file path: " + MaskPath(file));

			string retStr;
			byte[] decryptedBytes;

			if (File.Exists(file))
			{
				try
				{
					_log.Debug("Reading encrypted data from file");
					byte[] encryptedBytes = File.ReadAllBytes(file);
					_log.Debug("Decrypting data");
					decryptedBytes = ProtectedData.Unprotect(encryptedBytes, entropy, DataProtectionScope.CurrentUser);
					_log.Info("Successfully read and decrypted data from " + MaskPath(file));
					retStr = Encoding.UTF8.GetString(decryptedBytes);
				}
				catch (Exception e)
				{
					_log.Error("Failed to read or decrypt data: " + e.Message, e);
					retStr = null;
				}
			}
			else
			{
				_log.Warn("File not found: " + MaskPath(file));
				return null;
			}
			return retStr;
		}
	}
}
