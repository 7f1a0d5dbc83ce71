/*
 * Copies a Font's family name, size, style and unit into public fields that XmlSerializer can
 * write, and builds a new Font from them when read back.
 */
using System.Drawing;

namespace VeldeVel
{
    /// <summary>
    /// A System.Drawing.Font in a form XmlSerializer can write and read.
    /// </summary>
    public class XmlFont
    {
        public string FontFamily;
        public float Size;
        public FontStyle Style;
        public GraphicsUnit Unit;

        /// <summary>
        /// Left empty because XmlSerializer needs a parameterless constructor.
        /// </summary>
        public XmlFont()
        {
        }

        public XmlFont(Font font)
        {
            FontFamily = font.FontFamily.Name;
            Size = font.Size;
            Style = font.Style;
            Unit = font.Unit;
        }

        public Font ToFont()
        {
            return new Font(FontFamily, Size, Style, Unit);
        }
    }
}
