/*
 * Writes parameter and definition bytes with BinaryWriter, which stores numbers little-endian as
 * CFile reads them. Each test wraps the bytes in a CFile, loads from it, and checks the fields
 * that come out and, for the definition, where the pointer stops. Each test gets a new instance,
 * and so an empty stream.
 */
using System.IO;
using System.Text;
using RuntimeXNA.Application;
using RuntimeXNA.OI;
using RuntimeXNA.Params;
using RuntimeXNA.Services;
using Xunit;

namespace RuntimeXNA.Tests
{
    public class LoaderTests
    {
        MemoryStream s = new MemoryStream();
        BinaryWriter w;

        public LoaderTests()
        {
            w = new BinaryWriter(s);
        }

        [Fact]
        public void PositionParameter()
        {
            foreach (short v in new short[] { 1, 2, -30, 40, 5, 6 })
                w.Write(v);
            // 100000 needs the full 32 bits, because posDir is the only int among the shorts.
            w.Write(100000);
            foreach (short v in new short[] { 8, 9, 10 })
                w.Write(v);
            CRunApp app = new CRunApp();
            app.file = new CFile(s.ToArray());
            PARAM_POSITION p = new PARAM_POSITION();
            p.load(app);
            Assert.Equal(new int[] { 1, 2, -30, 40, 5, 6, 100000, 8, 9, 10 },
                new int[] { p.posOINUMParent, p.posFlags, p.posX, p.posY, p.posSlope, p.posAngle, p.posDir, p.posTypeParent, p.posOiList, p.posLayer });
        }

        [Fact]
        public void GroupPointerParameter()
        {
            // Four bytes the loader is expected to pass over before it reads the id.
            w.Write(-1);
            w.Write((short)12);
            CRunApp app = new CRunApp();
            app.file = new CFile(s.ToArray());
            PARAM_GROUPOINTER p = new PARAM_GROUPOINTER();
            p.load(app);
            Assert.Equal(12, p.id);
        }

        [Fact]
        public void SubApplicationDefinition()
        {
            // Layout: an unchecked int, width, height, two shorts, an options int, an unchecked
            // long, then a zero-terminated name.
            w.Write(-1);
            w.Write(320);
            w.Write(240);
            w.Write((short)3);
            w.Write((short)2);
            w.Write(0x41);
            w.Write(-1L);
            w.Write(Encoding.ASCII.GetBytes("Sub.ccn\0rest"));
            CFile file = new CFile(s.ToArray());
            COI oi = new COI();
            oi.oiType = COI.OBJ_CCA;
            oi.loadDefinition(file);
            CDefCCA def = (CDefCCA)oi.oiOC;
            Assert.Equal((320, 240, 3, 2, 0x41, "Sub.ccn"), (def.odCx, def.odCy, def.odVersion, def.odNStartFrame, def.odOptions, def.odName));
            // 4+4+4+2+2+4+8 = 28 bytes, plus the 7 chars of "Sub.ccn" and its zero, gives 36.
            // "rest" stays unread.
            Assert.Equal(36, file.pointer);                 // the zero read, the rest left

            // Any type other than OBJ_CCA gets a plain CDefObject, which loads from where the
            // pointer stopped.
            oi.oiType = 2;
            oi.loadDefinition(file);
            Assert.IsType<CDefObject>(oi.oiOC);
        }
    }
}
