using System.IO;
using ElneLin;

namespace Tests
{
    /// <summary>
    /// Part 1 runs inside the CAM package: install the package stand-in once per test run and
    /// load the string table as CMainFrontEnd does.
    /// </summary>
    public static class HostEnv
    {
        static readonly object gate = new object();

        public static string MachinesDir { get; private set; }

        public static void Part1()
        {
            lock (gate)
            {
                if (MachinesDir != null) return;
                string root = Path.Combine(Path.GetTempPath(), "nccomm-tests");
                if (Directory.Exists(root)) Directory.Delete(root, true);
                MachinesDir = Stubs.CamHost.Install(root);
                CReader.LoadLib(Path.Combine(new CMachineConfig().GetMCAMX(), "resources", "elnelinres.dll"));
            }
        }
    }
}
