using ElneLin;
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
    }
}
