/*
 * Starts the Windows Forms application with visual styles and DorraNiaForm as the main window,
 * after hooking an assembly-resolve handler that serves failed assembly loads from DLLs embedded
 * as manifest resources in the running executable. The handler maps the requested assembly's
 * simple name to a resource whose name ends with that name plus ".dll", then loads the assembly
 * from that resource's bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace DorraNia
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DorraNiaForm());
        }

        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            // This handler is called only when the common language runtime tries to bind to the assembly and fails.

            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            string realres = null;

            String resName = args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";

            foreach (String res in thisExe.GetManifestResourceNames())
            {
                // Without a break, the last matching resource name wins.
                if (res.EndsWith(resName))
                {
                    realres = res;
                }
            }

            if (realres != null)
            {

                using (Stream stream = thisExe.GetManifestResourceStream(realres))
                {
                    if (stream != null)
                    {
                        Byte[] assemblyData = new Byte[stream.Length];
                        stream.Read(assemblyData, 0, assemblyData.Length);
                        Console.WriteLine("Dll file load : " + realres);
                        return Assembly.Load(assemblyData);
                    }
                }

            }

            // Null tells the runtime this handler could not supply the assembly.
            return null;
        }
    }
}
