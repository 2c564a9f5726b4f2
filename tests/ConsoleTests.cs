using Xunit;

namespace Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void P001_BaseGreeting()
        {
            Assert.Contains("Hello from the base class.", Part.Run("001", "\n"));
        }
    }
}
