/*
 * Stores a string expression as a player name in the application's playerNames array, indexed by
 * evtOi; an evtOi of 4 or more is ignored.
 */
using RuntimeXNA.Objects;
using RuntimeXNA.Params;
using RuntimeXNA.Application;
using RuntimeXNA.Expressions;
using RuntimeXNA.RunLoop;

namespace RuntimeXNA.Actions
{
    public class ACT_SETPLAYERNAME : CAct
       {	
		public override void execute (CRun rhPtr)
			{
            if (evtOi >= 4)
                return;
            string name = rhPtr.get_EventExpressionString((CParamExpression)evtParams[0]);
            rhPtr.rhApp.playerNames[evtOi] = name;
			}
		}

}
