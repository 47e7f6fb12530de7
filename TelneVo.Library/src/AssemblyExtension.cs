using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TelneVo.Library
{
    public static class AssemblyExtension
    {
        public static string GetTitle(this Assembly assembly)
        {
            object attr = Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            if (attr == null)
            {
                return "";
            }
            return (attr as AssemblyTitleAttribute).Title;
        }

        public static Version GetVersion(this AssemblyName assemblyName)
        {
            return assemblyName.Version;
        }
        public static Version GetVersion(this Assembly assembly)
        {
            return assembly.GetName().GetVersion();
        }
        public static string GetVersionString(this Assembly assembly, string f0 = null, string f1 = null, string f2 = null, string f3 = null)
        {
            Version assemblyVersion = assembly.GetVersion();
            string[] strFmts = new string[] { f0, f1, f2, f3 };
            int[] vals = new int[] { assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build, assemblyVersion.Revision };
            string[] strings = new string[4];
            for (int i = 0; i < 4; ++i)
            {
                string _fmt = strFmts[i];
                _fmt = "{0" + (_fmt.IsMeaningful() ? ":" + _fmt : "") + "}";
                strings[i] = MyString.Format(_fmt, vals[i]);
            }
            return strings.Join(".");
        }
        /// <summary>
        /// One format for all four parts, e.g. "D4" turns 1.2.0.7 into "0001.0002.0000.0007".
        /// </summary>
        public static string GetVersionString(this Assembly assembly, string format)
        {
            return assembly.GetVersionString(format, format, format, format);
        }

        public static string GetCopyright(this Assembly assembly)
        {
            object attr = Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            if (attr == null)
            {
                return "";
            }
            return (attr as AssemblyCopyrightAttribute).Copyright;
        }

        public static string ShortName(this AssemblyName assemblyName)
        {
            return assemblyName.FullName.Split(',')[0];
        }
        public static string ShortName(this Assembly assembly)
        {
            return assembly.GetName().ShortName();
        }

        public static void LoadDependentAssemblies(this Assembly assembly,
            ref Dictionary<string, Assembly> dependentAssemblies, ref List<AssemblyName> missingAssemblyNames)
        {
            // This assembly is registered before its references are visited, which stops the
            // recursion when a reference loops back to it.
            dependentAssemblies[assembly.ShortName()] = assembly;
            // References are taken highest version first, so when one assembly lists two versions
            // of a short name, the higher one is loaded and the lower is skipped by the check
            // below.
            foreach (AssemblyName referencedAssemblyName in assembly.GetReferencedAssemblies().
                OrderByDescending(_asm => _asm.Version).Where(_asmName => _asmName.FullName.IsMeaningful()))
            {
                if (dependentAssemblies.ContainsKey(referencedAssemblyName.ShortName()))
                    continue;
                try
                {
                    LoadDependentAssemblies(Assembly.Load(referencedAssemblyName), ref dependentAssemblies, ref missingAssemblyNames); // Must get the latest version. 
                }
                catch
                {
                    // Any load failure is swallowed; the name is recorded once in the missing list
                    // and the walk moves on to the next reference.
                    if (!missingAssemblyNames.Contains(referencedAssemblyName))
                    {
                        missingAssemblyNames.Add(referencedAssemblyName);
                    }
                }
            }
        }
        /// <summary>
        /// For callers that don't need the failed names, the list is created locally and discarded.
        /// </summary>
        public static void LoadDependentAssemblies(this Assembly assembly, ref Dictionary<string, Assembly> dependentAssemblies)
        {
            List<AssemblyName> lostAssemblyNames = new List<AssemblyName>();
            assembly.LoadDependentAssemblies(ref dependentAssemblies, ref lostAssemblyNames);
        }
        public static void LoadDependentAssemblies(this Assembly assembly)
        {
            Dictionary<string, Assembly> dependentAssemblies = new Dictionary<string, Assembly>();
            List<AssemblyName> lostAssemblyNames = new List<AssemblyName>();
            assembly.LoadDependentAssemblies(ref dependentAssemblies, ref lostAssemblyNames);
        }
    }
}
