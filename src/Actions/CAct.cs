using RuntimeXNA.Params;
using RuntimeXNA.RunLoop;

namespace RuntimeXNA.Actions
{
    public abstract class CAct
    {
        public short evtOi;             // Object type, or player number, of the action
        public CParam[] evtParams;

        /// <summary>
        /// Reads evtOi and evtParams, so set both before calling.
        /// </summary>
        public abstract void execute(CRun rhPtr);
    }
}
