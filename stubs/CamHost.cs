// Stand-in for the CAM package that hosts NCComm (not rebuilt). It leaves what the package's
// install leaves: the product key's Directory value in HKEY_CURRENT_USER pointing at a package
// folder with resources\elnelinres.dll, the shared machines folder under ALLUSERSPROFILE, and the
// package's editor (this program copied as CALTATRAStart.exe, which only reports the file it was
// given). Then it runs "mono NCComm.exe" with the user's switches. The key, folder and editor
// names are taken from NCComm's own code.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Microsoft.Win32;

namespace Stubs
{
    public static class CamHost
    {
        static int Main(string[] args)
        {
            string self = typeof(CamHost).Assembly.Location;
            if (Path.GetFileName(self) != "Stubs.exe")
            {
                // Started as the package's editor: report the file.
                string opened = string.Join(" ", args);
                File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "opened.log"), opened + Environment.NewLine);
                Console.WriteLine("Editor opened " + opened);
                return 0;
            }
            Install(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CamHost"));
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            string exe = Path.Combine(Path.GetDirectoryName(self), "NCComm.exe");
            string line = string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\""));
            using (Process p = Process.Start(new ProcessStartInfo("mono", line) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Installs the package under root and sets ALLUSERSPROFILE for this process and its
        /// children. Returns the machines folder.
        /// </summary>
        public static string Install(string root)
        {
            string bin = Path.GetDirectoryName(typeof(CamHost).Assembly.Location);
            Assembly ncComm = Assembly.LoadFrom(Path.Combine(bin, "NCComm.exe"));
            string productKey = (string)ncComm.GetType("ElneLin.CMachineConfig")
                .GetField("KEY_HKEY_CURRENT_USER_X", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();

            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", root);
            object dialog = FormatterServices.GetUninitializedObject(ncComm.GetType("ElneLin.frmMachineConfiguration"));
            GC.SuppressFinalize(dialog);
            string machines = ((string)dialog.GetType().GetMethod("getPathToMachines").Invoke(dialog, null)).Replace('\\', '/');

            // The package folder is the shared folder above common\editors\...\Machines, so the
            // editor that the receive form looks for (under common\Editors) lies beside the machines
            // folder; the two spellings are linked.
            string editorDir = Path.GetDirectoryName(machines);
            string common = Path.GetDirectoryName(Path.GetDirectoryName(editorDir));
            string package = Path.GetDirectoryName(common);
            Directory.CreateDirectory(machines);
            symlink(Path.GetFileName(Path.GetDirectoryName(editorDir)), Path.Combine(common, "Editors"));
            Directory.CreateDirectory(Path.Combine(package, "resources"));
            File.Copy(Path.Combine(bin, "elnelinres.dll"), Path.Combine(package, "resources", "elnelinres.dll"), true);
            File.Copy(typeof(CamHost).Assembly.Location, Path.Combine(editorDir, "CALTATRAStart.exe"), true);

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(productKey))
            {
                key.SetValue("Directory", package);
            }
            return machines;
        }

        [DllImport("libc")]
        static extern int symlink(string target, string link);
    }
}
