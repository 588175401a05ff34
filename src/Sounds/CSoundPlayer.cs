/*
 * Stores each sample handle's volume clamped to 0 to 100, so 150 stores 100 and -5 stores 0.
 */
using System;
using System.Collections.Generic;

namespace RuntimeXNA.Sounds
{
    public class CSoundPlayer
    {
        public Dictionary<short, int> volumes = new Dictionary<short, int>();

        public void setVolumeSample(short handle, int volume)
        {
            volumes[handle] = Math.Min(Math.Max(volume, 0), 100);
        }
    }
}
