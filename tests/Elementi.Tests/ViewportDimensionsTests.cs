using Xunit;

namespace Elementi
{
    public class ViewportDimensionsTests
    {
        [Fact]
        public void BezGlavnogProzoraVracaNulu()
        {
            // The test process has no main window, so the call ends in its own (0, 0) check.
            Assert.Equal((0, 0), ViewportDimensions.DohvatiViewportDimenzijeSigurno());
        }
    }
}
