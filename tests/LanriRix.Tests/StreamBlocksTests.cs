/*
 * Checks that removing index 0 from a three-block collection leaves the remaining blocks in their
 * original order.
 */
using ObnoLia.Core;
using Xunit;

namespace LanriRix.Tests
{
    public class StreamBlocksTests
    {
        [Fact]
        public void RemovingTheHeadBlockBringsTheNextOneToTheFront()
        {
            var list = new TStreamBlocksCollection();
            list.AddBlock("S", "1", "m");
            list.AddBlock("S", "2", "m");
            list.AddBlock("S", "3", "m");

            list.RemoveBlocAt(0);

            Assert.Equal(new[] { "2", "3" }, list.List().ConvertAll(b => b.Mobiles));
            // Counts is expected to stay at 3 after the removal, unlike the two blocks List
            // returns.
            Assert.Equal(3, list.Counts);
        }
    }
}
