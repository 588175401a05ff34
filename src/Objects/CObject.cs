/*
 * A runtime object: its type, position, run, and its own display and movement state.
 */
using RuntimeXNA.RunLoop;

namespace RuntimeXNA.Objects
{
    public class CObject
    {
        public short hoOi;              // Object type
        public int hoX;
        public int hoY;
        public CRun hoAdRunHeader;
        public CRCom roc = new CRCom();
        public CRMvt rom = new CRMvt();
    }
}
