/*
 * Frame state: a background colour and a flags word.
 */
namespace RuntimeXNA.Frame
{
    public class CFrame
    {
        public int leBackground;        // Background colour
        public int leFlags;
    }
}
