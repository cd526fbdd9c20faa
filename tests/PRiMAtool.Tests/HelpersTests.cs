using PRiMAtool;
using Xunit;

namespace PRiMAtool.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void FindTlvReturnsMinusOneForAMissingTag()
        {
            var table = new[] { new PRiMAtoolHelpers.TLV { tField = 131, tEnum = "COMM_OPTIONS" } };
            Assert.Equal(0, PRiMAtoolHelpers.findTLV(131, table));
            Assert.Equal(-1, PRiMAtoolHelpers.findTLV(132, table));
        }
    }
}
