/*
 * Sets the frame background colour and redraws the level. The colour comes either directly from a
 * colour parameter or from an expression.
 */
using RuntimeXNA.Banks;
using RuntimeXNA.Params;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Frame;
using RuntimeXNA.Application;
using RuntimeXNA.Services;
using RuntimeXNA.Expressions;

namespace RuntimeXNA.Actions
{
    public class ACT_SETFRAMEBDKCOLOR : CAct
       {	
		public override void execute (CRun rhPtr)
			{
            int col;
            if (evtParams[0].code == CConst.PARAM_COLOR)
			    col = ((PARAM_COLOUR)evtParams[0]).color;
            else
            {
                col = rhPtr.get_EventExpressionInt((CParamExpression)(evtParams[0]));
                // Expression results have their red and blue channels swapped by CServices.swapRGB
                // before storage, while colour parameters are stored unchanged.
                col = CServices.swapRGB(col);

            }

			rhPtr.rhFrame.leBackground = col;
			rhPtr.ohRedrawLevel(false);	// Force a redraw
			}
		}

}
