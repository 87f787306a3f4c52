using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ElneLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CMainFrontEnd reads the switches from NCComm's own command line, so NCComm.exe runs here as
    /// its own process on the test's display, and the windows it opens are listed with xwininfo.
    /// </summary>
    public class FrontEndTests
    {
        public FrontEndTests() { HostEnv.Part1(); }

        static string Windows()
        {
            var list = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(list))
                return p.StandardOutput.ReadToEnd();
        }

        [Theory]
        [InlineData("/transmit", 1111)]
        [InlineData("/receive", 1143)]
        public void MachineSwitchWithoutAFileOpensTheFormWithoutAMachine(string job, int title)
        {
            string nc = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nc");
            File.WriteAllText(nc, "G0 X0\n");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NCComm.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + job + " \"" + nc + "\" /machine") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // No machine files at all, so no machine is picked either.
            string noMachines = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(noMachines);
            start.EnvironmentVariables["ALLUSERSPROFILE"] = noMachines;
            string window = "\"" + CReader.ReadResource(title) + "\"";
            using (Process ncComm = Process.Start(start))
            {
                string shown = "";
                for (int i = 0; i < 100 && !shown.Contains(window); i++)
                {
                    Thread.Sleep(200);
                    shown = Windows();
                }
                ncComm.Kill();
                Assert.Contains(window, shown);
            }
        }
    }
}
