using System;
using System.IO;
using System.Reflection;

using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.User;

namespace TelneVo.Setup
{
    /// <summary>
    /// The program's shared state: the command module, the loaded program data, the user
    /// configurations and the data load log, and the program's names and notices, read from the
    /// program assembly's attributes.
    /// </summary>
    public static class AppData
    {
        #region Types

        /// <summary>
        /// Imported by files that use the setup's nested types.
        /// </summary>
        public static class Importing
        {
        }

        #endregion

        #region Fields

        private static readonly Assembly s_Assembly = typeof(AppData).Assembly;

        #endregion

        #region Shared State

        public static CmodComm CmodComm { get { return CmodComm.Current; } }

        public static bool IsCmodConnected { get { return CmodComm.IsConnected; } }

        public static ProgramData ProgramData { get { return ProgramData.Current; } }

        public static UserConfigCollection UserConfigs { get { return TelneVo.User.UserConfigs.Current; } }

        public static DataLoadLog DataLoadLog { get; } = new DataLoadLog();

        #endregion

        #region Program Names and Notices

        public static string ExeFileName { get { return Path.GetFileName(s_Assembly.Location); } }

        public static Version ExeFileVersion { get { return s_Assembly.GetVersion(); } }

        /// <summary>
        /// The title of the program for the loaded device, with its version, e.g.
        /// "Contoso MAX1234 EV Kit GUI v1.0.0.0".
        /// </summary>
        public static string DisplayFullName { get { return GetAppTitle(ProgramData.Header.GardaRel) + " v" + ExeFileVersion; } }

        public static string Copyright { get { return s_Assembly.GetCopyright(); } }

        public static string LegalNotice
        {
            get
            {
                return
                    "This software is provided \"as is\", without warranty of any kind, express or implied. " +
                    "In no event shall the authors or copyright holders be liable for any claim, damages or " +
                    "other liability arising from the use of this software.";
            }
        }

        public static string ThirdPartiesCopyright
        {
            get
            {
                return
                    "NPOI - Copyright (c) NPOI contributors, Apache License 2.0\r\n" +
                    "SharpZipLib - Copyright (c) SharpZipLib contributors, MIT License\r\n" +
                    "IronPython and the Dynamic Language Runtime - Copyright (c) .NET Foundation and Contributors, Apache License 2.0";
            }
        }

        /// <summary>
        /// The legacy command module library files, left out of reflection and copied along when
        /// publishing if present.
        /// </summary>
        public static string[] LegacyDllNames { get { return new[] { "CmodCommLib.dll" }; } }

        /// <summary>
        /// True when running in Visual Studio's hosting process, whose executable is not the
        /// program's.
        /// </summary>
        public static bool IsVSHostExeDetected
        {
            get { return AppDomain.CurrentDomain.FriendlyName.EndsWith(".vshost.exe", StringComparison.OrdinalIgnoreCase); }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// The program's title for device <paramref name="name"/>: company, device and product,
        /// e.g. "Contoso MAX1234 EV Kit GUI".
        /// </summary>
        public static string GetAppTitle(string name)
        {
            return MyString.New(getCompany(), " ", name.IsMeaningful() ? name + " " : "", getProduct());
        }

        /// <summary>
        /// The title of the standalone command module tool.
        /// </summary>
        public static string GetAppTitleCmodTool()
        {
            return getCompany() + " CMod Tool";
        }

        #endregion

        #region Private Static Methods

        private static string getCompany()
        {
            AssemblyCompanyAttribute attr = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(s_Assembly, typeof(AssemblyCompanyAttribute));
            return attr == null ? "" : attr.Company;
        }

        private static string getProduct()
        {
            AssemblyProductAttribute attr = (AssemblyProductAttribute)Attribute.GetCustomAttribute(s_Assembly, typeof(AssemblyProductAttribute));
            return attr == null ? "" : attr.Product;
        }

        #endregion
    }
}
