/*
 * Moves the selected object's sprite to the front through the application's sprite generator;
 * skips when no object is selected or it has no sprite.
 */
using RuntimeXNA.Objects;
using RuntimeXNA.Application;
using RuntimeXNA.RunLoop;
using RuntimeXNA.Sprites;
using RuntimeXNA.Events;

namespace RuntimeXNA.Actions
{
    public class ACT_EXTSPRFRONT : CAct
    {	
		public override void execute (CRun rhPtr)
			{
			CObject hoPtr = rhPtr.rhEvtProg.get_ActionObjects(this);
			if (hoPtr == null)
				return;
			if(hoPtr.roc.rcSprite != null)
                rhPtr.rhApp.spriteGen.moveSpriteToFront(hoPtr.roc.rcSprite);
			}
		}

}
