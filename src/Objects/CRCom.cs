/*
 * An object's display state: sprite, speed, animation and changed flag.
 */
using RuntimeXNA.Sprites;

namespace RuntimeXNA.Objects
{
    public class CRCom
    {
        public CSprite rcSprite;
        public int rcSpeed;
        public int rcAnim;
        public bool rcChanged;
    }
}
