/*
 * Base for movement modules: each default does nothing or returns false or 0, and a module
 * overrides what it needs. CRMvt sets ho through init and wraps the module in a CMoveExtension
 * before initialize reads its settings from the file. The callbacks let a module read the current
 * call's parameter and set its object's animation.
 */
using RuntimeXNA.Objects;
using RuntimeXNA.Services;

namespace RuntimeXNA.Movements
{
    public abstract class CRunMvtExtension
    {
        public CObject ho;

        public void init(CObject hoPtr)
        {
            ho = hoPtr;
        }
        public virtual void initialize(CFile file)
        {
        }
        public virtual bool move()
        {
            return false;
        }
        public virtual void stop(bool bCurrent)
        {
        }
        public virtual void start()
        {
        }
        public virtual void bounce(bool bCurrent)
        {
        }
        public virtual void reverse()
        {
        }
        public virtual void setPosition(int x, int y)
        {
        }
        public virtual void setXPosition(int x)
        {
        }
        public virtual void setYPosition(int y)
        {
        }
        public virtual void setSpeed(int speed)
        {
        }
        public virtual int getSpeed()
        {
            return 0;
        }
        public virtual void setAcc(int acc)
        {
        }
        public virtual double actionEntry(int action)
        {
            return 0;
        }

        // Callbacks
        public double getParamDouble()
        {
            // The object's movement must be the CMoveExtension wrapping this module, or the cast
            // throws.
            return ((CMoveExtension)ho.rom.rmMovement).callParam;
        }
        public void animations(int anm)
        {
            // A module sets its object's animation through this callback.
            ho.roc.rcAnim = anm;
        }
        public void collisions()
        {
            // Collision detection is not part of this runtime
        }
    }
}

namespace RuntimeXNA.Animations { }
