/*
 * Reads an integer from the action's first expression parameter and passes it to setAcc on the
 * selected object's movement, doing nothing when no object is selected.
 */
using RuntimeXNA.Objects;
using RuntimeXNA.Params;
using RuntimeXNA.Application;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Expressions;
using RuntimeXNA.Events;

namespace RuntimeXNA.Actions
{
    public class ACT_EXTSETACCELERATION : CAct
       {	
		public override void execute (CRun rhPtr)
			{
			CObject hoPtr = rhPtr.rhEvtProg.get_ActionObjects(this);
			if (hoPtr == null)
				return;
            int acc = rhPtr.get_EventExpressionInt((CParamExpression)(evtParams[0]));
			hoPtr.rom.rmMovement.setAcc(acc);
			}
		}

}
