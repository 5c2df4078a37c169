/*
 * Reads PlusDock installation data from the Windows registry through static methods.
 * ReadSerialNumber looks under HKEY_CLASSES_ROOT for a key and value whose names come from
 * SR.GetEncryptedString, nested under a subkey named by DockingAssembly.Guid. ReadInstallDir reads
 * InstallDir from SOFTWARE\Pelmero\InstalledApp\PlusDock 4.0, trying HKEY_LOCAL_MACHINE first and
 * then HKEY_CURRENT_USER. Both methods swallow the listed registry errors and fall back to an
 * empty string, so a caller cannot tell a missing entry from a denied one.
 */
namespace Pelmero.PlusDock
{
	using System;
	using Microsoft.Win32;
	using Pelmero.Windows.Forms.Docking.Utils;

	// internal class
	internal class RegistryTool
	{
		public RegistryTool()
		{
		}

		public RegistryTool(string s):this()
		{
		}

		public RegistryTool(bool b):this("abc")
		{
		}

		// internal methods
		internal static string ReadSerialNumber()
		{
			RegistryKey localMachine,key;
			string sln = "";

			localMachine = Registry.ClassesRoot;

			try
			{
				key = localMachine.OpenSubKey(SR.GetEncryptedString(SR.SerialNumberKey));
				if(key != null) 
				{
					key = key.OpenSubKey(DockingAssembly.Guid);
					if(key != null) 
					{
						// If the key exists but the value does not, GetValue returns null, so the
						// result is null rather than the empty default.
						sln = (string)key.GetValue(
							SR.GetEncryptedString(SR.SerialNumberValue));
						key.Close();
					}
				}
			}
			catch(ObjectDisposedException) {} // closed registry key
			catch(ArgumentException) {} // bad parameters
			catch(System.Security.SecurityException) {} // no permission
			finally 
			{
				localMachine.Close();
			}

			return sln;
		}

		internal static string ReadSerialNumber(string s)
		{
			return s.Substring(0,4);
		}

		internal static string ReadSerialNumber(bool b)
		{
			if(!b)
			{
				return ReadSerialNumber("cde");
			}

			return ReadSerialNumber("abc");
		}

		internal static string ReadInstallDir()
		{
			RegistryKey localMachine,key;
			string installDir = "";
			bool found = false;

			localMachine = Registry.LocalMachine;
            
			try
			{
				key = localMachine.OpenSubKey("SOFTWARE\\Pelmero\\InstalledApp");
				if(key != null) 
				{
					key = key.OpenSubKey("PlusDock 4.0");
					if(key != null) 
					{
						installDir = (string)key.GetValue("InstallDir");
						key.Close();
						found = true;
					}
				}

				// The current-user hive is consulted only when the machine-wide entry is absent,
				// so a machine install takes precedence over a per-user one.
				if(!found)
				{
					localMachine = Registry.CurrentUser;
				
					key = localMachine.OpenSubKey("SOFTWARE\\Pelmero\\InstalledApp");
					if(key != null) 
					{
						key = key.OpenSubKey("PlusDock 4.0");
						if(key != null) 
						{
							installDir = (string)key.GetValue("InstallDir");
							key.Close();
							found = true;
						}
					}
				}
			}
			catch(ObjectDisposedException) {} // closed registry key
			catch(ArgumentException) {} // bad parameters
			catch(System.Security.SecurityException) {} // no permission
			finally 
			{
				localMachine.Close();
			}

			return installDir;
		}

		internal static string ReadInstallDir(string s)
		{
			return s.Substring(0,4);
		}

		internal static string ReadInstallDir(bool b)
		{
			if(!b)
			{
				return ReadInstallDir("cde");
			}

			return ReadInstallDir("abc");
		}
	}
}
