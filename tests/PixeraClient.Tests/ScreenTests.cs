using Xunit;

namespace PixeraClient.Tests
{
    public class ScreenTests : StandIn
    {
        [Fact]
        public void ScreenNamesComeFromTheShow()
        {
            Assert.Equal(new[] { "Screen 1", "Screen 2", "Dome" }, pixera.getScreenNames());
        }
    }
}
