/*
 * Tests settings lookup and the update-site flow of UpdateController. WithConfig swaps the
 * appSettings of the .config beside UpdateManager.exe, and KeepUserFile restores the per-user
 * settings file, so each test leaves both as found. Run drives the site-selector dialog from a
 * WinForms timer and turns the controller's result into a string. A loopback listener serves as
 * the working site and a released loopback port as the failing one. The browser hand-off is
 * checked through the file named by XDG_OPEN_LOG, with Bin/../stubs put first on PATH.
 */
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
    /// The settings, the language choice and the update-site path. The program reads
    /// the .config beside UpdateManager.exe, so a test that needs other settings writes them there
    /// for its run (see WithConfig).
    /// </summary>
    public class UpdateSiteTests
    {
        // The output folder (the test runner may run shadow copies of the assemblies).
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Exe = Path.Combine(Bin, "UpdateManager.exe");
        /// <summary>
        /// User settings live under the application-data folder, outside the output folder, so
        /// KeepUserFile saves and restores them around the tests that write them.
        /// </summary>
        static readonly string UserFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UpdateManager", "user.config");

        public UpdateSiteTests()
        {
            // The program reads Resources\UpdateManagerRes.dll from its own folder.
            Environment.CurrentDirectory = Bin;
        }

        [Fact]
        public void NoLanguageChoosesTheErrorController()
        {
            // The replaced appSettings hold no language key, which is the case under test.
            WithConfig(new Dictionary<string, string> { { "guid", "g" }, { "updatesite", "http://127.0.0.1:1/" } }, () =>
            {
                // The field is read right after construction, so the choice is made when
                // UpdateController is created, before anything runs.
                object chosen = typeof(UpdateController).GetField("_TheRealController", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(new UpdateController());
                Assert.IsType<UpdateControllerError>(chosen);
            });
        }

        [Fact]
        public void UserSettingOverridesTheConfigAndRemovingItFallsBack()
        {
            // The expected fallback is read from the shipped .config itself, so the test follows
            // whatever value is shipped.
            string configured = XDocument.Load(Exe + ".config").Root
                .Element("appSettings").Elements("add").Single(a => (string)a.Attribute("key") == "updatesite").Attribute("value").Value;
            KeepUserFile(() =>
            {
                ConfigurationManager settings = new ConfigurationManager();
                settings.WriteUserSettingAsString("updatesite", "http://127.0.0.1:1/mine/");
                settings.SaveUserSettings();
                // A fresh ConfigurationManager checks each value, so it comes from what
                // SaveUserSettings stored and not from the instance that set it.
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
            // The prefix check keeps PATH from growing when the test runs more than once in a
            // process; ':' is the Unix path separator.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));

            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint to
            // build the working address.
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
                            // Reads only the request line, counts the probe and sends a fixed 200
                            // response whose two-byte body is ok.
                            new StreamReader(stream).ReadLine();
                            Interlocked.Increment(ref probes);
                            byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nok");
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { } // the listener stopped
            }) { IsBackground = true }.Start();
            string failing = ClosedSite();

            KeepUserFile(() => WithConfig(new Dictionary<string, string> { { "language", "deutsch" }, { "guid", "g" }, { "updatesite", failing } }, () =>
            {
                string result = Run(working);
                // Stopping the listener makes AcceptTcpClient throw, which ends the background
                // thread through its catch.
                server.Stop();
                Assert.Equal(working, new ConfigurationManager().GetSettingAsString("updatesite"));
                // Exactly one request shows the working address was contacted once after the
                // dialog was answered.
                Assert.Equal(1, probes);
                // Mono 6.6 to 6.8 never pass a shell-started address on to xdg-open (mono/mono#19836):
                // there the hand-off to the browser throws Win32Exception "file not found" (2).
                if (result != "Win32Exception 2")
                {
                    Assert.Equal("True", result);
                    Assert.Equal(working, File.ReadAllLines(browserLog).Last());
                }
            }));
        }

        [Fact]
        public void OtherLanguageMalformedSiteIsNotStoredAndClosingTheDialogReportsACancel()
        {
            string failing = ClosedSite();
            KeepUserFile(() => WithConfig(new Dictionary<string, string> { { "language", "deutsch" }, { "guid", "g" }, { "updatesite", failing } }, () =>
            {
                // "False" is what RunUpdateManager returns here once the dialog comes back and is
                // closed, and the failing address remains the stored setting.
                Assert.Equal("False", Run("not a site"));
                Assert.Equal(failing, new ConfigurationManager().GetSettingAsString("updatesite"));
            }));
        }

        // An address on this machine that nothing listens on.
        static string ClosedSite()
        {
            // Binding to port 0 and stopping at once gives a port that was just free, so
            // connections to it are refused unless something reopens it.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            string site = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/";
            closed.Stop();
            return site;
        }

        // Puts the user's own settings file back as it was after the test.
        static void KeepUserFile(Action test)
        {
            string saved = File.Exists(UserFile) ? File.ReadAllText(UserFile) : null;
            try { test(); }
            finally
            {
                // If no file existed before the test, any file the test created is deleted.
                if (saved == null) File.Delete(UserFile);
                else File.WriteAllText(UserFile, saved);
            }
        }

        // Runs test with the given appSettings in the .config beside UpdateManager.exe, then puts
        // the shipped .config back.
        static void WithConfig(Dictionary<string, string> appSettings, Action test)
        {
            string shipped = File.ReadAllText(Exe + ".config");
            try
            {
                XDocument config = XDocument.Parse(shipped);
                // ReplaceNodes drops every existing add element, so keys missing from the
                // dictionary, such as language, are absent for the run.
                config.Root.Element("appSettings").ReplaceNodes(appSettings.Select(s => new XElement("add", new XAttribute("key", s.Key), new XAttribute("value", s.Value))));
                config.Save(Exe + ".config");
                test();
            }
            finally { File.WriteAllText(Exe + ".config", shipped); }
        }

        // Runs the update manager, answering the site dialog once with the answer and its Update
        // button; should it come back, its Close button ends the run.
        static string Run(string answer)
        {
            bool answered = false;
            UpdateController controller = new UpdateController();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Only visible site-selector forms, matched by Name, are handled, and the list
                    // is copied because clicking may close forms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Name == "UpdateDialogSiteSelector" && f.Visible).ToArray())
                    {
                        // The first visible selector gets the answer and Update. answered then
                        // flips, so any selector shown later is dismissed with Close.
                        if (!answered) form.Controls["_TextBoxURL"].Text = answer;
                        ((Button)form.Controls[answered ? "_ButtonClose" : "_ButtonUpdate"]).PerformClick();
                        answered = true;
                    }
                };
                timer.Start();
                // The controller's result becomes "True" or "False", and a Win32Exception from the
                // browser hand-off becomes text carrying its native error code.
                try { return controller.RunUpdateManager().ToString(); }
                catch (Win32Exception e) { return "Win32Exception " + e.NativeErrorCode; }
            }
        }
    }
}
