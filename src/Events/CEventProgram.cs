/*
 * Finds the object an action applies to by matching the action's object type against the run's
 * object list.
 */
using RuntimeXNA.Actions;
using RuntimeXNA.Objects;
using RuntimeXNA.RunLoop;

namespace RuntimeXNA.Events
{
    public class CEventProgram
    {
        public CRun rhPtr;

        public CEventProgram(CRun rhPtr)
        {
            this.rhPtr = rhPtr;
        }
        /// <summary>
        /// Returns only the first match in creation order, or null when no object has that type.
        /// </summary>
        public CObject get_ActionObjects(CAct act)
        {
            foreach (CObject hoPtr in rhPtr.rhObjectList)
            {
                if (hoPtr.hoOi == act.evtOi)
                    return hoPtr;
            }
            return null;
        }
    }
}
