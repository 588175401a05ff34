/*
 * Position fields. The loader tests expect all of them read as shorts in declaration order, except
 * posDir, which is an int.
 */
namespace RuntimeXNA.Params
{
    public class CPosition : CParam
    {
        public short posOINUMParent;
        public short posFlags;
        public short posX;
        public short posY;
        public short posSlope;
        public short posAngle;
        public int posDir;
        public short posTypeParent;
        public short posOiList;
        public short posLayer;
    }
}
