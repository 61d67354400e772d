/*
 * Checks the packed colour layout, where red is the low byte, green the middle one and blue the
 * high one, so RGB(0x12, 0x34, 0x56) gives 0x563412.
 */
using Xunit;

namespace AuraSupportPlugin
{
    public class AuraColorTests
    {
        [Fact]
        public void BuildsColorsWithRedInTheLowByteAndBlueInTheHighOne()
        {
            Assert.Equal(0x563412u, AuraColor.RGB(0x12, 0x34, 0x56));
            Assert.Equal(0x808080u, AuraColor.Greyscale(0x80));
            Assert.Equal(0x0000FFu, AuraColor.Red(0xFF));
            Assert.Equal(0x00FF00u, AuraColor.Green(0xFF));
            Assert.Equal(0xFF0000u, AuraColor.Blue(0xFF));
        }
    }
}
