/*
 * Lists the .NET Framework installs recorded in the local machine registry under the NDP setup
 * key. The public CollectInstalledDotNetFrameworkVersion opens that key and fully enumerates a
 * lazy walk over its subkeys whose names start with "v". Each such key is taken as one entry if it
 * reports an install, and otherwise each of its own subkeys is tried. An entry needs an Install
 * value of "1" and a meaningful Version, and becomes an InstalledDotNetFrameworkVersion with the
 * key names, service pack and a four-part version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace TelneVo.Library
{
    public static class SysTool
    {

        // https://msdn.microsoft.com/en-us/library/hh925568(v=vs.110).aspx
        private static bool GetInstalledDotNetFrameworkInfo(RegistryKey key, out string sp, out string version)
        {

            // A missing Install value defaults to an empty string and so counts as not installed;
            // SP may come back empty, and success also needs a meaningful Version.
            var isInstalled = key.GetValue("Install", string.Empty).ToString().InsensitivelyEquals("1");

            if (! isInstalled)
            {
                sp = null;
                version = null;
                return false;
            }

            sp = key.GetValue("SP", string.Empty).ToString();
            version = key.GetValue("Version", string.Empty).ToString();

            return version.IsMeaningful();
        }

        private static InstalledDotNetFrameworkVersion GetInstalledDotNetFrameworkVersion(RegistryKey ndpKey, string keyName)
        {
            using (var key = ndpKey.OpenSubKey(keyName))
            {
                if (! GetInstalledDotNetFrameworkInfo(key, out var sp, out var version))
                {
                    return null;
                }

                return new InstalledDotNetFrameworkVersion(keyName, null, sp, version);
            }
        }

        private static InstalledDotNetFrameworkVersion GetInstalledDotNetFrameworkVersion(RegistryKey ndpKey, string keyName, string subKeyName)
        {
            using (var key = ndpKey.OpenSubKey(keyName))
            using (var subKey = key.OpenSubKey(subKeyName))
            {
                if (! GetInstalledDotNetFrameworkInfo(subKey, out var sp, out var version))
                {
                    return null;
                }

                return new InstalledDotNetFrameworkVersion(keyName, subKeyName, sp, version);
            }
        }

        private static IEnumerable<InstalledDotNetFrameworkVersion> CollectInstalledDotNetFrameworkVersion(RegistryKey ndpKey)
        {
            foreach (var keyName in ndpKey.GetSubKeyNames())
            {
                if (! keyName.StartsWith("v"))
                {
                    continue;
                }

                var result = GetInstalledDotNetFrameworkVersion(ndpKey, keyName);

                // A version key that reports an install is yielded on its own, and its subkeys are
                // not examined.
                if (result != null)
                {
                    yield return result;
                    continue;
                }

                string[] subKeyNames;
                // The key is opened only to list its subkey names and is closed before the loop;
                // each subkey lookup then reopens it.
                using (var key = ndpKey.OpenSubKey(keyName))
                {
                    subKeyNames = key.GetSubKeyNames();
                }

                foreach (var subKeyName in subKeyNames)
                {
                    result = GetInstalledDotNetFrameworkVersion(ndpKey, keyName, subKeyName);

                    if (result == null)
                    {
                        continue;
                    }

                    yield return result;
                }
            }
        }
        public class InstalledDotNetFrameworkVersion
        {
            public string Key { get; set; }
            public string SubKey { get; set; }
            public string SP { get; set; }
            public string[] Version { get; set; }

            public InstalledDotNetFrameworkVersion(string key, string subkey, string sp, string version)
            {
                Key = key;
                SubKey = subkey;
                SP = sp;

                // Splits into at most four parts, with the fourth keeping any further dots, and
                // pads with "0", so "1.2" becomes 1, 2, 0, 0.
                var parser = new List<string>(version.Split(new [] {'.'}, 4));

                while (parser.Count < 4)
                {
                    parser.Add("0");
                }

                Version = parser.ToArray();
            }

            public override string ToString()
            {
                var resultBuilder = new StringBuilder();
                resultBuilder.Append(Key);

                if (SubKey.IsMeaningful())
                {
                    resultBuilder.Append(" " + SubKey);
                }

                if (SP.IsMeaningful())
                {
                    resultBuilder.Append(" sp" + SP);
                }

                resultBuilder.AppendFormat(" ({0})", string.Join(".", Version));

                return resultBuilder.ToString();
            }

            public bool CompareKey(string key, string subkey = null)
            {
                // Key is compared ignoring case; a subkey that fails IsMeaningful matches any
                // SubKey, and otherwise it must equal SubKey ignoring case.
                if (! Key.InsensitivelyEquals(key))
                {
                    return false;
                }

                if (subkey.IsNotMeaningful())
                {
                    return true;
                }

                return SubKey.InsensitivelyEquals(subkey);
            }
        }
        public static InstalledDotNetFrameworkVersion[] CollectInstalledDotNetFrameworkVersion()
        {
            using(var baseKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
            using (var key = baseKey.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                // ToArray runs the lazy walk while the registry keys are still open; returning the
                // query itself would enumerate it after they are disposed.
                return CollectInstalledDotNetFrameworkVersion(key).ToArray();
            }
        }
    }
}
