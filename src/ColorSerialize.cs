/*
 * Converts a Color to a colon-separated string and back. Named colors become the format name and
 * the color name, and all others become the format name and four bytes. Parsing reads the first
 * part as a ColorFormat name, ignoring case, and rebuilds the color from the remaining parts.
 */
using System.Drawing;

namespace VeldeVel
{
    internal static class ColorSerialize
    {
        public static string SerializeColor(Color color)
        {
            // Named colors keep only their name, so their alpha and component values are not
            // stored.
            if (color.IsNamedColor)
            {
                return string.Format("{0}:{1}", ColorFormat.NamedColor, color.Name);
            }
            else
            {
                return string.Format("{0}:{1}:{2}:{3}:{4}",
                    ColorFormat.ARGBColor, color.A,
                    color.R, color.G, color.B);
            }
        }

        public static Color DeserializeColor(string color)
        {
            string[] args = color.Split(':');
            // A first part that names no ColorFormat member makes Enum.Parse throw, and too few
            // parts throw when the missing index is read.
            switch ((ColorFormat)System.Enum.Parse(typeof(ColorFormat), args[0], true))
            {
                case ColorFormat.NamedColor:
                    return Color.FromName(args[1]);

                case ColorFormat.ARGBColor:
                    // Byte.Parse rejects values outside 0 to 255, such as 256, by throwing.
                    byte a = System.Byte.Parse(args[1]);
                    byte r = System.Byte.Parse(args[2]);
                    byte g = System.Byte.Parse(args[3]);
                    byte b = System.Byte.Parse(args[4]);

                    return Color.FromArgb(a, r, g, b);

                // Only a defined ColorFormat value other than these two reaches this branch.
                default:
                    return Color.Empty;
            }
        }
    }
}
