/*
 * Swaps the red and blue bytes: 0x123456 becomes 0x563412, and any top byte is dropped.
 */
namespace RuntimeXNA.Services
{
    public class CServices
    {
        public static int swapRGB(int rgb)
        {
            return ((rgb & 0xFF) << 16) | (rgb & 0xFF00) | ((rgb >> 16) & 0xFF);
        }
    }
}
