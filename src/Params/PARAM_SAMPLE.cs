/*
 * A sound parameter that names a sample by handle.
 */
namespace RuntimeXNA.Params
{
    public class PARAM_SAMPLE : CParam
    {
        public short sndHandle;
    }
}
