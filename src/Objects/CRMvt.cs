/*
 * Attaches a movement module, chosen by name, to an object.
 */
using RuntimeXNA.Movements;
using RuntimeXNA.Services;

namespace RuntimeXNA.Objects
{
    public class CRMvt
    {
        public CMove rmMovement;

        public void initMovement(CObject hoPtr, string moduleName, CFile file)
        {
            CRunMvtExtension ext;
            // Any other name returns early and leaves rmMovement as it was, which is null on a new
            // object.
            if (moduleName == "raldatec_sinewave")
                ext = new CRunMvtraldatec_sinewave();
            else
                return;
            // ho and the wrapper are in place before initialize reads the file.
            ext.init(hoPtr);
            rmMovement = new CMoveExtension(ext);
            ext.initialize(file);
        }
    }
}
