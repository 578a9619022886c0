/*
 * Drives a Slab with frames directly and checks its tag buffer: in normal mode "A.56_" puts tag A
 * at X 5, Y 6.
 */
using System.Linq;
using Xunit;

namespace TangibleFramework.Tests
{
    public class SlabTests
    {
        [Fact]
        public void UpdateMovesABufferedTagInPlaceAndDropsAbsentOnes()
        {
            TableServer.RSSI_Mode_Is_Activated = false;
            Slab slab = new Slab();
            slab.UpdateBuffer("A.12_B.34_");
            Tag a = slab.SlabTagBuffer[0];

            // A keeps its object and moves, while B, missing from this frame, is removed.
            slab.UpdateBuffer("A.56_");

            Assert.Same(a, Assert.Single(slab.SlabTagBuffer));
            Assert.Equal(new[] { 5, 6 }, new[] { a.Position.X, a.Position.Y });
        }

        [Theory]
        [InlineData(true, "B:5")]
        [InlineData(false, "A:4 B:5")]
        public void RssiModeDropsReadingsBelowTheMinimumOnlyWithTheFilterOn(bool filter, string kept)
        {
            TableServer.RSSI_Mode_Is_Activated = true;
            TableServer.RSSIFilter = filter;
            TableServer.Minimum_Rssi_Value = 5;
            Slab slab = new Slab();

            // The strengths are A 4 and B 5; with minimum 5 the filter keeps B, so a value equal
            // to the minimum passes.
            slab.UpdateBuffer("A.124_B.345_");

            Assert.Equal(kept, string.Join(" ", slab.SlabTagBuffer.Select(t => t.ID + ":" + t.Position.Rssi)));
        }
    }
}
