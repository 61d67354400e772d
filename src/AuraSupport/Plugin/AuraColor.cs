/*
 * Packs three byte channels into one uint color, with red in the low byte, green in bits 8 to 15
 * and blue in bits 16 to 23, so the top byte always stays zero.
 */
namespace AuraSupportPlugin
{
    public static class AuraColor
    {
        public static uint RGB(byte r, byte g, byte b)
        {
            // For example RGB(0x12, 0x34, 0x56) gives 0x00563412.
            return (uint)(r << 0) | (uint)(g << 8) | (uint)(b << 16);
        }

        public static uint Greyscale(byte v)
        {
            return RGB(v, v, v);
        }

        public static uint Red(byte r)
        {
            return RGB(r, 0x00, 0x00);
        }

        public static uint Green(byte g)
        {
            return RGB(0x00, g, 0x00);
        }

        public static uint Blue(byte b)
        {
            return RGB(0x00, 0x00, b);
        }
    }
}
