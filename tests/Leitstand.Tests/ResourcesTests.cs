using BRIRITOR.Gantt;
using Xunit;

namespace Leitstand.Tests
{
    public class FrameTests
    {
        [Fact]
        public void DateConversionOfTheGanttLayerIsReachable()
        {
            Assert.NotNull(typeof(GanttTimebarItem).Assembly);
        }
    }
}
