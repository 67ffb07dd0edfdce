/*
 * String helpers for paths: one builds a relative path from a base folder to a file, and the
 * others slice a path at its last forward slash. Several of them call ForwardSlashes first, so
 * that the later searches for "/" also work on backslash input.
 */
using System;
using System.IO;

namespace Helpers
{
    public static class PathWrangler
    {
        public static string RelativePath(string mainDirPath, string absoluteFilePath)
        {
            // Trim drops leading and trailing separators, and the split uses the platform
            // separator only.
            string[] firstPathParts = mainDirPath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);
            string[] secondPathParts = absoluteFilePath.Trim(Path.DirectorySeparatorChar).Split(Path.DirectorySeparatorChar);

            int sameCounter = 0;

            for (int i = 0; i < Math.Min(firstPathParts.Length, secondPathParts.Length); i++)
            {
                // Parts match case-insensitively, so "C:" and "c:" count as shared.
                if (!firstPathParts[i].ToLower().Equals(secondPathParts[i].ToLower()))
                {
                    break;
                }
                sameCounter++;
            }

            if (sameCounter == 0)
            {
                // With no shared first part, as with paths on different drives, the input comes
                // back unchanged and without slash conversion.
                return absoluteFilePath;
            }

            string newPath = String.Empty;

            // One ".." for each leftover base part. Example: base "C:\a\b" and file "C:\a\c\f.txt"
            // share 2 parts, giving ".." and then "../c/f.txt".
            for (int i = sameCounter; i < firstPathParts.Length; i++)
            {
                if (i > sameCounter)
                {
                    newPath += Path.DirectorySeparatorChar;
                }
                newPath += "..";
            }

            if (newPath.Length == 0)
            {
                // A file inside the base folder gets a "./" prefix.
                newPath = ".";
            }

            for (int i = sameCounter; i < secondPathParts.Length; i++)
            {
                newPath += Path.DirectorySeparatorChar;
                newPath += secondPathParts[i];
            }

            return ForwardSlashes(newPath);
        }

        public static string QuotedPath(string path)
        {
            path = "\"" + path + "\"";
            return path;
        }

        public static string ForwardSlashes(string path)
        {
            path = path.Replace(@"\", "/");
            return path;
        }

        public static string GetFilename(string path)
        {
            path = ForwardSlashes(path);

            // With no slash, LastIndexOf gives -1, so the whole string is returned.
            string filename = path.Substring(path.LastIndexOf(@"/") + 1);

            return filename;
        }

        public static string PathWithoutFilename(string path)
        {
            // The original separators are kept, so "C:\a\f.txt" gives "C:\a\".
            return path.Substring(0, path.Length - GetFilename(path).Length);
        }

        public static string EnsureTrailingSlash(string path)
        {
            path = ForwardSlashes(path);

            // The path must be non-empty, because Substring(-1) throws.
            if (path.Substring(path.Length - 1) != "/")
            {
                path = path + "/";
            }

            return path;
        }

        public static string RemoveTrailingSlash(string path)
        {
            path = ForwardSlashes(path);

            if (path.Substring(path.Length - 1) == "/")
            {
                // Only one trailing slash is removed.
                path = path.Remove(path.Length - 1);
            }

            return path;
        }

        // gets the furthest extent of a full path directory - the last child folder
        public static string GetDeepestDir(string path)
        {
            path = ForwardSlashes(path);
            path = RemoveTrailingSlash(path);

            if (path.Contains("/"))
            {
                // For example, "C:/a/b/" gives "b".
                path = path.Substring(path.LastIndexOf(@"/") + 1);
            }

            return path;
        }

        public static string RemoveExtension(string filename)
        {
            // The name must contain a dot, or Substring(0, -1) throws; "a.tar.gz" gives "a.tar".
            return filename.Substring(0, filename.LastIndexOf('.'));
        }
    }
}
