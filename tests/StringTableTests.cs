/*
 * Checks CReader against the built resource library and the front end's start-up: a known id and
 * the parity word return their texts, an absent id returns null, and CMainFrontEnd's private Main,
 * started with the registry Directory value pointing at a missing folder, ends in
 * FileNotFoundException. Each test calls HostEnv.Part1 first.
 */
using System.IO;
using System.Reflection;
using ElneLin;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>CReader over the built elnelinres.dll, as CMainFrontEnd loads it from the package folder.</summary>
    public class StringTableTests
    {
        [Fact]
        public void ReadResource_KnownId_ReturnsItsText()
        {
            HostEnv.Part1();
            Assert.Equal("Stopped", CReader.ReadResource((int)RES_ID.STOPPED));
            // The send and receive forms compare the parity item texts with these words.
            Assert.Equal("Even", CReader.ReadResource(1072));
        }

        [Fact]
        public void ReadResource_MissingId_ReturnsNull()
        {
            HostEnv.Part1();
            Assert.Null(CReader.ReadResource(1097));
        }

        [Fact]
        public void FrontEndWithoutPackageFolderEndsInFileNotFound()
        {
            HostEnv.Part1();
            // The subkey name is read by reflection from CMachineConfig's private constant, so the
            // test writes under the same name that class holds.
            string productKey = (string)typeof(CMachineConfig).GetField("KEY_HKEY_CURRENT_USER_X", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();
            string package = new CMachineConfig().GetMCAMX();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(productKey))
            {
                key.SetValue("Directory", Path.Combine(package, "missing"));
                try
                {
                    MethodInfo main = typeof(CMainFrontEnd).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    // Main is invoked through reflection, so its exception arrives wrapped in
                    // TargetInvocationException and the real type is in InnerException.
                    TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, null));
                    Assert.IsType<FileNotFoundException>(e.InnerException);
                }
                finally { key.SetValue("Directory", package); }
            }
        }
    }
}
