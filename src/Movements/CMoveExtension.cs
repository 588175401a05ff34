/*
 * Adapts a movement module to CMove by forwarding every CMove call to the wrapped
 * CRunMvtExtension. Besides forwarding, move copies the module's result into the object's
 * rcChanged flag. callMovement runs one numbered action or expression, handing it a single
 * parameter through callParam.
 */
namespace RuntimeXNA.Movements
{
    public class CMoveExtension : CMove
    {
        public CRunMvtExtension movement;
        /// <summary>
        /// Set just before actionEntry runs, so the module's getParamDouble reads the parameter of
        /// the current call.
        /// </summary>
        public double callParam;        // Parameter of the current action

        public CMoveExtension(CRunMvtExtension movement)
        {
            this.movement = movement;
        }
        public override void move()
        {
            // The module reports whether it moved the object. f_GameLoop reaches this once per
            // frame.
            movement.ho.roc.rcChanged = movement.move();
        }
        public override void stop(bool bCurrent)
        {
            movement.stop(bCurrent);
        }
        public override void start()
        {
            movement.start();
        }
        public override void bounce(bool bCurrent)
        {
            movement.bounce(bCurrent);
        }
        public override void reverse()
        {
            movement.reverse();
        }
        public override void setSpeed(int speed)
        {
            movement.setSpeed(speed);
        }
        public override int getSpeed()
        {
            return movement.getSpeed();
        }
        public override void setPosition(int x, int y)
        {
            movement.setPosition(x, y);
        }
        public override void setXPosition(int x)
        {
            movement.setXPosition(x);
        }
        public override void setYPosition(int y)
        {
            movement.setYPosition(y);
        }
        public override void setAcc(int acc)
        {
            movement.setAcc(acc);
        }
        public double callMovement(int action, double param)
        {
            callParam = param;
            // Returns the module's result. Per the tests' table, an expression returns the value
            // it reads back.
            return movement.actionEntry(action);
        }
    }
}
