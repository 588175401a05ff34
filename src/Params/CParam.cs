/*
 * Base for action parameters: a type code and a load that does nothing here.
 */
using RuntimeXNA.Application;

namespace RuntimeXNA.Params
{
    public class CParam
    {
        public short code;

        public virtual void load(CRunApp app)
        {
        }
    }
}
