/*
 * A parameter carrying one 16-bit value.
 */
namespace RuntimeXNA.Params
{
    public class PARAM_SHORT : CParam
    {
        public short value;
    }
}
