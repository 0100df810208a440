/*
 * Registers embedded copies of the map, SQLite and PDF libraries with EmbeddedAssembly, then
 * routes the runtime's failed assembly lookups to EmbeddedAssembly.Get. Only after both steps does
 * it start the Windows Forms message loop with fpForm as the main window.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace TallaRo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // http://stackoverflow.com/a/7788673
            // Yes, I know it's disgusting but it will be much easier for me to include assemblies embedded in the executable

            string resource_map = "TallaRo.GMap.NET.Core.dll";
            string assembly_map = "GMap.NET.Core.dll";
            // Each pair gives the embedded resource name, prefixed with the TallaRo namespace, and
            // the plain assembly file name.
            EmbeddedAssembly.Load(resource_map, assembly_map);

            string resource_map_windows = "TallaRo.GMap.NET.WindowsForms.dll";
            string assembly_map_windows = "GMap.NET.WindowsForms.dll";
            EmbeddedAssembly.Load(resource_map_windows, assembly_map_windows);

            string resource_sqlite = "TallaRo.System.Data.SQLite.dll";
            string assembly_sqlite = "System.Data.SQLite.dll";
            EmbeddedAssembly.Load(resource_sqlite, assembly_sqlite);

            string resource_itext = "TallaRo.itextsharp.dll";
            string assembly_itext = "itextsharp.dll";
            EmbeddedAssembly.Load(resource_itext, assembly_itext);

            string resource_itext_xmlworker = "TallaRo.itextsharp.xmlworker.dll";
            string assembly_itext_xmlworker = "itextsharp.xmlworker.dll";
            EmbeddedAssembly.Load(resource_itext_xmlworker, assembly_itext_xmlworker);

            // The handler is attached before Application.Run, so lookups raised while fpForm and
            // its controls load reach it.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new fpForm());
        }

        /// <summary>
        /// args.Name carries the full display name of the missing assembly, and whatever
        /// EmbeddedAssembly.Get returns for it goes back to the runtime.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return EmbeddedAssembly.Get(args.Name);
        }
    }
}
