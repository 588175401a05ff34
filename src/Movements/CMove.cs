namespace RuntimeXNA.Movements
{
    public abstract class CMove
    {
        public abstract void setAcc(int acc);
    }
}
