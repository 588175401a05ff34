/*
 * A constant that is either a number, held as a double, or a string.
 */
namespace RuntimeXNA.Expressions
{
    public class CValue
    {
        public double number;           // An int or a double
        public string text;             // Or a string

        public CValue(int value)
        {
            number = value;
        }
        public CValue(double value)
        {
            number = value;
        }
        public CValue(string value)
        {
            text = value;
        }
        public int getInt()
        {
            // Truncates toward zero: 2.9 gives 2 and -2.9 gives -2. A string value reads as 0.
            return (int)number;
        }
        public string getString()
        {
            return text;
        }
    }
}
