/*
 * Holds the code that marks a parameter as a colour.
 */
namespace RuntimeXNA.Params
{
    public class CConst
    {
        public const short PARAM_COLOR = 24;
    }
}
