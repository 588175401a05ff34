/*
 * Reads little-endian numbers and zero-terminated strings from a byte array, advancing a single
 * pointer that every read shares.
 */
using System.Text;

namespace RuntimeXNA.Services
{
    public class CFile
    {
        public byte[] data;
        public int pointer;

        public CFile(byte[] data)
        {
            this.data = data;
        }
        public void skipBytes(int n)
        {
            pointer += n;
        }
        public short readAShort()
        {
            short s = (short)(data[pointer] | (data[pointer + 1] << 8));
            pointer += 2;
            return s;
        }
        public int readAInt()
        {
            // The low half is masked so its sign bit does not spread. For example, 100000 reads as
            // 0x86A0, a negative short, OR 1<<16, giving 0x186A0.
            int low = readAShort() & 0xFFFF;
            return low | (readAShort() << 16);
        }
        public string readAString()
        {
            StringBuilder s = new StringBuilder();
            byte b;
            // Consumes the terminator as well; each byte becomes one char.
            while ((b = data[pointer++]) != 0)
                s.Append((char)b);
            return s.ToString();
        }
    }
}
