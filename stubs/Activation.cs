// Stand-in for the outside Sage.Activation assembly, which no registry serves: creates a .NET type
// by assembly and type name, loading the assembly by name or from a registered codebase folder
// (its .dll, else its .exe).
using System;
using System.IO;
using System.Reflection;
using Sage.Configuration;

namespace Sage.Activation
{
    public static class TypeFactory
    {
        public static object CreateDotNetComponent(string assembly, string type)
        {
            return Create(Assembly.Load(assembly), type);
        }

        public static object CreateDotNetComponent(string assembly, string type, string codebase)
        {
            string path = Path.Combine(PathRegistrar.ResolveUrl(codebase), assembly + ".dll");
            if (!File.Exists(path))
            {
                path = Path.ChangeExtension(path, ".exe");
            }
            return Create(Assembly.LoadFrom(path), type);
        }

        private static object Create(Assembly assembly, string type)
        {
            return Activator.CreateInstance(assembly.GetType(type, true));
        }
    }
}
