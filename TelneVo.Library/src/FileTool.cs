// File and directory paths: the program's start-up directory, combining, comparing and
// relating paths, temporary directories and file sizes.
using System;
using System.IO;
using System.Linq;

namespace TelneVo.Library
{
    public static class FileTool
    {
        /// <summary>
        /// The directory the program was started from, without a trailing separator.
        /// </summary>
        public static string GetStartUpDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// A path under the start-up directory; a null sub-path gives the directory itself.
        /// </summary>
        public static string GetStartUpDirectoryPath(string subpath)
        {
            return CombilePath(GetStartUpDirectory(), subpath);
        }

        /// <summary>
        /// Path.Combine over the parts that are not null or empty; null when none is.
        /// </summary>
        public static string CombilePath(params string[] paths)
        {
            var parts = paths.Where(_path => !String.IsNullOrEmpty(_path)).ToArray();
            return parts.Length == 0 ? null : Path.Combine(parts);
        }

        /// <summary>
        /// True when both name the same file or directory: full paths compared without regard to
        /// case or trailing separators.
        /// </summary>
        public static bool SamePath(this string path1, string path2)
        {
            if (path1 == null || path2 == null) return path1 == path2;

            return String.Equals(normalizePath(path1), normalizePath(path2), StringComparison.OrdinalIgnoreCase);
        }

        static string normalizePath(string path)
        {
            return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Creates a new directory with a random name under the specified directory and returns
        /// its path.
        /// </summary>
        public static string CreateTempDirectory(string parentDirectory)
        {
            string path;
            do
            {
                path = Path.Combine(parentDirectory, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()));
            } while (Directory.Exists(path) || File.Exists(path));

            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The path relative to the start-up directory (fromStartUpDirectory) or to the current
        /// directory; a path on another drive stays absolute.
        /// </summary>
        public static string GetRelativePath(string path, bool fromStartUpDirectory)
        {
            var baseDirectory = fromStartUpDirectory ? GetStartUpDirectory() : Directory.GetCurrentDirectory();
            var baseUri = new Uri(normalizePath(baseDirectory) + Path.DirectorySeparatorChar);
            var fullPath = Path.GetFullPath(path);
            var relativeUri = baseUri.MakeRelativeUri(new Uri(fullPath));
            if (relativeUri.IsAbsoluteUri) return fullPath;
            return Uri.UnescapeDataString(relativeUri.ToString()).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The file's size in 1024-based units, e.g. "1.500kB" for format "N3".
        /// </summary>
        public static string GetFileSizeString(string filePath, string format = null)
        {
            return new FileInfo(filePath).Length.ByteSizeFriendlyString(format);
        }
    }
}
