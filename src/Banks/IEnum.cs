/*
 * Declares an empty interface that has no members to implement.
 */
namespace RuntimeXNA.Banks
{
    public interface IEnum
    {
    }
}
