/*
 * Holds application-wide state shared by a run: file data, sprites, sounds, four player name slots
 * and a growable list of global values.
 */
using System.Collections.Generic;
using RuntimeXNA.Expressions;
using RuntimeXNA.Services;
using RuntimeXNA.Sounds;
using RuntimeXNA.Sprites;

namespace RuntimeXNA.Application
{
    public class CRunApp
    {
        public CFile file;              // The application's data
        public CSpriteGen spriteGen = new CSpriteGen();
        public CSoundPlayer soundPlayer = new CSoundPlayer();
        public string[] playerNames = new string[4];
        public List<CValue> gValues = new List<CValue>();

        public void setGlobalValueAt(int num, CValue value)
        {
            // Negative indexes are ignored. Otherwise zeros pad the list, so num 2 on an empty
            // list gives 0, 0, value.
            if (num < 0)
                return;
            while (gValues.Count <= num)
                gValues.Add(new CValue(0));
            gValues[num] = value;
        }
    }
}
