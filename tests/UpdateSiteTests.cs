using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using VelsaTo.QualityControl.UpdateManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings, the language choice and the update-site path (jobs U1, U4). The program reads
    /// the .config beside UpdateManager.exe, so a test that needs other settings runs a copy of the
    /// exe beside its own .config, in an application domain of its own (see CopyRun).
    /// </summary>
    public class UpdateSiteTests
    {
        // The output folder (the test runner may run shadow copies of the assemblies).
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Exe = Path.Combine(Bin, "UpdateManager.exe");
        static readonly string UserFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UpdateManager", "user.config");

        public UpdateSiteTests()
        {
            // The program reads Resources\UpdateManagerRes.dll from its own folder.
            Environment.CurrentDirectory = Bin;
        }

        [Fact]
        public void NoLanguageChoosesTheErrorController()
        {
            string chosen = CopyRun(new Dictionary<string, string> { { "guid", "g" }, { "updatesite", "http://127.0.0.1:1/" } },
                                    "Choose", null);
            Assert.Equal(typeof(UpdateControllerError).FullName, chosen);
        }

        [Fact]
        public void UserSettingOverridesTheConfigAndRemovingItFallsBack()
        {
            string configured = XDocument.Load(Exe + ".config").Root
                .Element("appSettings").Elements("add").Single(a => (string)a.Attribute("key") == "updatesite").Attribute("value").Value;
            KeepUserFile(() =>
            {
                ConfigurationManager settings = new ConfigurationManager();
                settings.WriteUserSettingAsString("updatesite", "http://127.0.0.1:1/mine/");
                settings.SaveUserSettings();
                Assert.Equal("http://127.0.0.1:1/mine/", new ConfigurationManager().GetSettingAsString("updatesite"));

                settings = new ConfigurationManager();
                settings.RemoveUserSetting("updatesite");
                settings.SaveUserSettings();
                Assert.Equal(configured, new ConfigurationManager().GetSettingAsString("updatesite"));
            });
        }

        [Fact]
        public void OtherLanguageFailingSiteAnsweredWithWorkingSiteIsStoredAndOpened()
        {
            string browserLog = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", browserLog);
            string stubs = Path.GetFullPath(Path.Combine(Bin, "..", "stubs"));
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));

            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string working = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/updates/";
            int probes = 0;
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient client = server.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            new StreamReader(stream).ReadLine();
                            Interlocked.Increment(ref probes);
                            byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nok");
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { } // the listener stopped
            }) { IsBackground = true }.Start();
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string failing = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/";
            closed.Stop();

            KeepUserFile(() =>
            {
                string result = CopyRun(new Dictionary<string, string> { { "language", "deutsch" }, { "guid", "g" }, { "updatesite", failing } },
                                        "Run", working);
                server.Stop();
                Assert.Equal(working, new ConfigurationManager().GetSettingAsString("updatesite"));
                Assert.Equal(1, probes);
                // Mono 6.6 to 6.8 never pass a shell-started address on to xdg-open (mono/mono#19836):
                // there the hand-off to the browser throws Win32Exception "file not found" (2).
                if (result != "Win32Exception 2")
                {
                    Assert.Equal("True", result);
                    Assert.Equal(working, File.ReadAllLines(browserLog).Last());
                }
            });
        }

        // Puts the user's own settings file back as it was after the test.
        static void KeepUserFile(Action test)
        {
            string saved = File.Exists(UserFile) ? File.ReadAllText(UserFile) : null;
            try { test(); }
            finally
            {
                if (saved == null) File.Delete(UserFile);
                else File.WriteAllText(UserFile, saved);
            }
        }

        // Copies UpdateManager.exe into a folder of its own beside a .config holding the given
        // appSettings (and the shipped one's binding redirects), and runs job in a new application
        // domain that loads the copy; returns what the job reports.
        static string CopyRun(Dictionary<string, string> appSettings, string job, string answer)
        {
            string dir = Path.Combine(Path.GetTempPath(), "updsite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "UpdateManager.exe");
            File.Copy(Exe, exe);
            XDocument config = XDocument.Load(Exe + ".config");
            config.Root.Element("appSettings").ReplaceNodes(appSettings.Select(s => new XElement("add", new XAttribute("key", s.Key), new XAttribute("value", s.Value))));
            config.Save(exe + ".config");

            AppDomain domain = AppDomain.CreateDomain(job, null, new AppDomainSetup { ApplicationBase = Bin, ConfigurationFile = exe + ".config" });
            domain.SetData("exe", exe);
            domain.SetData("answer", answer);
            domain.DoCallBack(job == "Choose" ? new CrossAppDomainDelegate(CopyJobs.Choose) : CopyJobs.Run);
            string result = (string)domain.GetData("result");
            Directory.Delete(dir, true);
            return result;
        }
    }

    /// <summary>
    /// Runs inside the copy's domain. Only reflection reaches the program here, so that the copy,
    /// loaded first, is the UpdateManager that this domain uses.
    /// </summary>
    static class CopyJobs
    {
        static object NewController()
        {
            Assembly program = Assembly.LoadFrom((string)AppDomain.CurrentDomain.GetData("exe"));
            return Activator.CreateInstance(program.GetType("VelsaTo.QualityControl.UpdateManager.UpdateController"));
        }

        public static void Choose()
        {
            object controller = NewController();
            object real = controller.GetType().GetField("_TheRealController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
            AppDomain.CurrentDomain.SetData("result", real.GetType().FullName);
        }

        // Answers the site dialog once with the answer and the Update button; should it come back,
        // its Close button ends the run.
        public static void Run()
        {
            string answer = (string)AppDomain.CurrentDomain.GetData("answer");
            bool answered = false;
            object controller = NewController();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Name == "UpdateDialogSiteSelector" && f.Visible).ToArray())
                    {
                        if (!answered) form.Controls["_TextBoxURL"].Text = answer;
                        ((Button)form.Controls[answered ? "_ButtonClose" : "_ButtonUpdate"]).PerformClick();
                        answered = true;
                    }
                };
                timer.Start();
                string result;
                try { result = controller.GetType().GetMethod("RunUpdateManager").Invoke(controller, null).ToString(); }
                catch (TargetInvocationException e)
                {
                    Win32Exception w = e.InnerException as Win32Exception;
                    result = w != null ? "Win32Exception " + w.NativeErrorCode : e.InnerException.ToString();
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }
    }
}
