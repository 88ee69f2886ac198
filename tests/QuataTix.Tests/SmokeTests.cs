using Xunit;

namespace QuataTix.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ResourcesLoad()
        {
            Assert.Equal("エラー", QuataTix.Properties.Resources.ERR_MSG_エラー);
        }
    }
}
