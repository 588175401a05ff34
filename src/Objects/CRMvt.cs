using RuntimeXNA.Movements;

namespace RuntimeXNA.Objects
{
    public class CRMvt
    {
        public CMove rmMovement;
    }
}
