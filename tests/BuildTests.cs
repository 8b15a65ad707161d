using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void LibraryLoads()
        {
            Assert.Equal("SYRALIO", typeof(SYRALIO.RebarShapeEnum).Assembly.GetName().Name);
        }
    }
}
