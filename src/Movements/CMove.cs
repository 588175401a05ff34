/*
 * Declares the operations a movement must implement. CRun.f_GameLoop calls move on each object's
 * movement every frame, and CMoveExtension implements all of them by forwarding to a movement
 * module.
 */
namespace RuntimeXNA.Movements
{
    public abstract class CMove
    {
        public abstract void move();
        public abstract void stop(bool bCurrent);
        public abstract void start();
        public abstract void bounce(bool bCurrent);
        public abstract void reverse();
        public abstract void setSpeed(int speed);
        public abstract int getSpeed();
        public abstract void setPosition(int x, int y);
        public abstract void setXPosition(int x);
        public abstract void setYPosition(int y);
        public abstract void setAcc(int acc);
    }
}
