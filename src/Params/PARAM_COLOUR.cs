/*
 * A colour parameter carrying its colour as an int.
 */
namespace RuntimeXNA.Params
{
    public class PARAM_COLOUR : CParam
    {
        public int color;
    }
}
