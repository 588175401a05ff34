/*
 * Assigns any-typed expression value to the application's global value slot chosen by the first
 * parameter.
 */
using RuntimeXNA.Banks;
using RuntimeXNA.Expressions;
using RuntimeXNA.Params;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Objects;
using RuntimeXNA.Frame;
using RuntimeXNA.Application;

namespace RuntimeXNA.Actions
{
    public class ACT_SETVARG : CAct
       {	
		public override void execute (CRun rhPtr)
			{
			int n;
            // When the first parameter's code is 52 it is evaluated as an expression and reduced
            // by one, so an expression result of 1 addresses the same slot as a stored short of 0.
            if (evtParams[0].code == 52)
            {
                n = rhPtr.get_EventExpressionInt((CParamExpression)evtParams[0]);
                n--;
            }
            else
                n = ((PARAM_SHORT)evtParams[0]).value;


            CValue value = rhPtr.get_EventExpressionAny((CParamExpression)(evtParams[1]));
			rhPtr.rhApp.setGlobalValueAt(n, value);
			}
		}

}
