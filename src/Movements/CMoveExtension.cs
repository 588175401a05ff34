namespace RuntimeXNA.Movements
{
    public class CMoveExtension : CMove
    {
        public CRunMvtExtension movement;
        public double callParam;

        public CMoveExtension(CRunMvtExtension movement)
        {
            this.movement = movement;
        }
        public override void setAcc(int acc)
        {
            movement.setAcc(acc);
        }
    }
}
