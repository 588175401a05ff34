/*
 * Picks a definition class by object type and loads it from the file's current pointer. OBJ_CCA
 * gets a CDefCCA, and any other type a CDefObject.
 */
using RuntimeXNA.Services;

namespace RuntimeXNA.OI
{
    public class COI
    {
        public const short OBJ_CCA = 9;         // Sub-application

        public short oiType;
        public CDefObject oiOC;

        public void loadDefinition(CFile file)
        {
            if (oiType == OBJ_CCA)
                oiOC = new CDefCCA();
            else
                oiOC = new CDefObject();
            oiOC.load(file);
        }
    }
}
