/*
 * Base object definition whose load and enumElements do nothing unless a subclass overrides them.
 */
using RuntimeXNA.Services;
using RuntimeXNA.Banks;

namespace RuntimeXNA.OI
{
    public class CDefObject
    {
        public virtual void load(CFile file)
        {
        }
        public virtual void enumElements(IEnum enumImages, IEnum enumFonts)
        {
        }
    }
}
