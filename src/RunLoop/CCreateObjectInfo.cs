using System;
using RuntimeXNA.Params;
using RuntimeXNA.Application;
using RuntimeXNA.Objects;
using RuntimeXNA.Frame;

namespace RuntimeXNA.RunLoop
{
    /// <summary>
    /// Settings for creating one object; cobFlags combines bit flags such as COF_HIDDEN.
    /// </summary>
    public class CCreateObjectInfo
    {
		public const int			COF_HIDDEN			= 2	;			// CreateObject: flag for cobFlags	

		public CLO cobLevObj;					// CreateObject: Level Object preference structure
		public short cobLevObjSeg;				// CreateObject: Segment, if level objects are copied
		public short cobFlags;					// CreateObject: creation flags
		public int cobX;						// CreateObject: X position
		public int cobY;							// CreateObject: and Y position
		public int cobDir;						// CreateObject: and direction
		public int cobLayer;					
		public int cobZOrder;
    }		
}
