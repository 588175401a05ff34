/*
 * Sets the volume of the sample named by the first parameter, using the integer from the second
 * expression parameter, through the application's sound player.
 */
using RuntimeXNA.Banks;
using RuntimeXNA.Params;
using RuntimeXNA.Objects;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Application;

namespace RuntimeXNA.Actions
{
    public class ACT_SETSAMPLEVOL : CAct
       {	
		public override void execute (CRun rhPtr)
			{
			PARAM_SAMPLE so = (PARAM_SAMPLE)evtParams[0];
            int sVol = rhPtr.get_EventExpressionInt((CParamExpression)(evtParams[1]));
			rhPtr.rhApp.soundPlayer.setVolumeSample(so.sndHandle, sVol);
			}
		}

}
