/*
 * An empty class whose instances are told apart only by reference.
 */
namespace RuntimeXNA.Sprites
{
    public class CSprite
    {
    }
}
