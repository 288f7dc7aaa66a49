// Stand-in for the outside Sage.Configuration assembly, which no registry serves: turns a registered
// path ("[folder]", a file: URL or a path relative to the application) into a local path and back.
using System;
using System.IO;

namespace Sage.Configuration
{
    public static class PathRegistrar
    {
        public static string ResolveUrl(string url)
        {
            string path = url.Trim();
            if (path.StartsWith("[") && path.EndsWith("]"))
            {
                path = path.Substring(1, path.Length - 2);
            }
            if (path.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                path = new Uri(path).LocalPath;
            }
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        public static string RegisteredPathFromUrl(string url)
        {
            // The recorded form is the full local path, which ResolveUrl gives back unchanged.
            return ResolveUrl(url);
        }
    }
}
