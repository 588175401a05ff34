/*
 * Holds one run's state: the app, the frame, the event program and the object list. f_CreateObject
 * adds objects, and f_GameLoop moves each of them once per call. Expression parameters are
 * evaluated by unwrapping the constant they hold. ohRedrawLevel only raises a redraw bit.
 */
using System.Collections.Generic;
using RuntimeXNA.Application;
using RuntimeXNA.Events;
using RuntimeXNA.Expressions;
using RuntimeXNA.Frame;
using RuntimeXNA.Objects;
using RuntimeXNA.Params;

namespace RuntimeXNA.RunLoop
{
    public class CRun
    {
        public const int RH3SCROLLING_REDRAWALL = 0x0002;

        public CRunApp rhApp;
        public CFrame rhFrame;
        public CEventProgram rhEvtProg;
        public List<CObject> rhObjectList = new List<CObject>();
        /// <summary>
        /// Starts at 1. The timed-movement test sets it to 2 and expects the step doubled.
        /// </summary>
        public double rh4MvtTimerCoef = 1;
        public int rh3Scrolling;

        public CRun(CRunApp app)
        {
            rhApp = app;
            rhFrame = new CFrame();
            rhEvtProg = new CEventProgram(this);
        }
        /// <summary>
        /// Copies cobX and cobY, adds a new sprite at the front of the sprite list, and appends the
        /// object to rhObjectList. That list's order is the order f_GameLoop and get_ActionObjects
        /// use.
        /// </summary>
        public CObject f_CreateObject(short oi, CCreateObjectInfo cob)
        {
            CObject hoPtr = new CObject();
            hoPtr.hoOi = oi;
            hoPtr.hoX = cob.cobX;
            hoPtr.hoY = cob.cobY;
            hoPtr.hoAdRunHeader = this;
            hoPtr.roc.rcSprite = rhApp.spriteGen.addSprite();
            rhObjectList.Add(hoPtr);
            return hoPtr;
        }
        public void f_GameLoop()
        {
            foreach (CObject hoPtr in rhObjectList)
            {
                // An object whose movement name was unknown keeps a null movement and is skipped
                // here.
                if (hoPtr.rom.rmMovement != null)
                    hoPtr.rom.rmMovement.move();
            }
        }
        public CValue get_EventExpressionAny(CParamExpression exp)
        {
            return exp.value;
        }
        public int get_EventExpressionInt(CParamExpression exp)
        {
            return exp.value.getInt();
        }
        /// <summary>
        /// For a numeric CValue this returns the null text.
        /// </summary>
        public string get_EventExpressionString(CParamExpression exp)
        {
            return exp.value.getString();
        }
        public void ohRedrawLevel(bool bRedrawTotalColMask)
        {
            // The OR keeps the other scrolling bits. bRedrawTotalColMask is not read.
            rh3Scrolling |= RH3SCROLLING_REDRAWALL;
        }
    }
}
