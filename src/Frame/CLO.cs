/*
 * Declares an empty class with no fields or methods.
 */
namespace RuntimeXNA.Frame
{
    public class CLO
    {
    }
}
