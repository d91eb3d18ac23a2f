// Part of the stand-in for the CAD host's API: a drawing colour (red, green, blue from 0 to 1).
namespace Tekla.Structures.Model.UI
{
    public class Color
    {
        public double Red;
        public double Green;
        public double Blue;

        public Color() { }

        public Color(double red, double green, double blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }
    }
}
