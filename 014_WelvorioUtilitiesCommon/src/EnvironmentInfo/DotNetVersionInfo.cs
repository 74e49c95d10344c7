/*
 * Lists installed .NET Framework versions by walking the subkeys of the NDP setup key in the local
 * machine registry and building one DotNetVersion for each subkey whose name starts with "v".
 */
#pragma warning disable

using System.Collections.Generic;
using Microsoft.Win32;

// ReSharper disable once CheckNamespace
namespace Welvorio.Utilities.Common.EnvironmentInfo
{
   public static class DotNetVersionInfo
   {
      public static DotNetVersion[] Versions
      {
         get
         {
            var versions = new List<DotNetVersion>();

            // An empty machine name opens the local registry; a missing NDP key yields an empty
            // array.
            using (
               RegistryKey rootkey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, string.Empty),
               ndpKey = rootkey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
            {
               foreach (string key in ndpKey == null ? new string[0] : ndpKey.GetSubKeyNames()) {
                  if (key.StartsWith(@"v")) {
                     var version = new DotNetVersion();

                     RegistryKey versionKey = ndpKey.OpenSubKey(key);
                     string value = (string) versionKey.GetValue(@"Version", string.Empty);
                     // SP and Install go through ToString, so a DWORD value of 1 becomes "1";
                     // absent values default to empty strings.
                     string servicePack = versionKey.GetValue(@"SP", string.Empty).ToString();
                     string install = versionKey.GetValue(@"Install", string.Empty).ToString();

                     // With no Version directly on the key, child keys are read instead; each one
                     // overwrites the same object, so the entry keeps whichever child is
                     // enumerated last, e.g. "v4" with children Client then Full gives Key
                     // "v4\Full". With no children, all properties stay null.
                     if (value == string.Empty) {
                        foreach (string subKey in versionKey.GetSubKeyNames()) {
                           RegistryKey subKeyLocation = versionKey.OpenSubKey(subKey);

                           value = (string) subKeyLocation.GetValue(@"Version", string.Empty);
                           servicePack = subKeyLocation.GetValue(@"SP", string.Empty).ToString();
                           install = subKeyLocation.GetValue(@"Install", string.Empty).ToString();
                           version.Key = key + @"\" + subKey;
                           version.Version = value;
                           version.ServicePack = servicePack;
                           version.Install = install;
                           subKeyLocation.Close();
                        }
                     }
                     else 
                     {
                        version.Key = key;
                        version.Version = value;
                        version.ServicePack = servicePack;
                        version.Install = install;
                     }

                     versionKey.Close();

                     // The entry is added even when it received no values.
                     versions.Add(version);
                  }
               }
            }

            return versions.ToArray();
         }
      }
   }
}
