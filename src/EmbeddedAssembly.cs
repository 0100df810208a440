/*
 * Loads libraries carried as manifest resources in the running executable and returns them by
 * assembly name; Load must run first, filling the shared static table that Get reads.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace TallaRo
{
    public static class EmbeddedAssembly
    {
        // Loaded libraries, kept under their DLL file names.
        private static readonly Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();

        public static void Load(string resource, string fileName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
            {
                // A missing resource stores nothing, so Get later returns null for it.
                if (stream == null)
                {
                    return;
                }

                using (MemoryStream memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    assemblies[fileName] = Assembly.Load(memory.ToArray());
                }
            }
        }

        public static Assembly Get(string name)
        {
            Assembly assembly;
            assemblies.TryGetValue(new AssemblyName(name).Name + ".dll", out assembly);
            return assembly;
        }
    }
}
