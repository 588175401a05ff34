/*
 * Loads a group parameter by skipping four bytes and reading id; load leaves pointer unset.
 */
using RuntimeXNA.Frame;
using RuntimeXNA.Application;

namespace RuntimeXNA.Params
{
    public class PARAM_GROUPOINTER : CParam
    {
        public short pointer;
        public short id;

        public override void load ( CRunApp app )
        {
            app.file.skipBytes(4);
            id = app.file.readAShort();
        }
    }
}
