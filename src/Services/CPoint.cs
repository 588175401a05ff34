/*
 * Plain mutable pair of integer coordinates with public fields.
 */
namespace RuntimeXNA.Services
{
    public class CPoint
	{
		public int x;
		public int y;
	}	
}
