/*
 * Describes one text stamp placed on a ticket: its font, colour, alignment, rotation, size and
 * position. Position is held in the stored unit and exposed in the user's unit through
 * calcfunctions, while xAsPoints and yAsPoints give raw access. Font and colour are hidden from
 * XML serialization and instead round-trip through the fontInfo and ColorType forms. Most setters
 * raise PropertyChanged only when the value changes, and ToString and DisplayString build a
 * one-line summary with a localized alignment name.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;
using PdfSharp.Drawing;


namespace VeldeVel
{
    [System.Xml.Serialization.XmlInclude(typeof(stamp))]
    public class stamp : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Created in the constructor and used by alignmentname to look up localized labels.
        /// </summary>
        private System.Resources.ResourceManager rm;

        /// <summary>
        /// Defaults are read from application settings when the stamp is created, so later changes
        /// to the settings leave existing stamps unchanged.
        /// </summary>
        private System.Drawing.Font _font = Properties.Settings.Default.theFont;
        private System.Drawing.Color _color = Properties.Settings.Default.colour;

        private XStringFormat _sFormat = XStringFormats.Center;
        /// <summary>
        /// The font size starts as the default font's point size truncated to an int, and it is not
        /// kept in step with font afterwards.
        /// </summary>
        private int _fontSize = (int)Properties.Settings.Default.theFont.SizeInPoints;
        private double _X;
        private double _Y;
        private int _rotation;
        private double _xunits;
        private double _yunits;
        #endregion

        #region Constructors
        public stamp()
        {
            rm = new System.Resources.ResourceManager("VeldeVel.Resources.strings", this.GetType().Assembly);
        }
        /// <summary>
        /// Every read wraps font in a new XmlFont, and every write replaces font, which raises its
        /// change event if the font differs.
        /// </summary>
        private XmlFont fontinfo
        {
            get { return new XmlFont(font); }
            set { font = value.ToFont(); }
        }
        #endregion

        #region Properties

        public XmlFont fontInfo
        {
            get
            {
                return fontinfo;
            }
            set
            {
                fontinfo = value;
            }
        }

        /// <summary>
        /// Serialized under the element name ColorType. Both directions go through color, so
        /// deserializing raises color's change event when the value differs.
        /// </summary>
        [XmlElement("ColorType")]
        public string XmlColorType
        {
            get
            {
                return ColorSerialize.SerializeColor(this.color);
            }
            set
            {
                color = ColorSerialize.DeserializeColor(value);
            }
        }

        [XmlIgnore]
        public System.Drawing.Font font
        {
            get { return _font; }
            set
            {
                if(value != _font)
                {
                    _font = value;
                    NotifyPropertyChanged("font");
                }

            }
        }

        [XmlIgnore]
        public System.Drawing.Color color
        {
            get { return _color; }
            set
            {
                // Color equality also compares the name, so a named colour and an unnamed colour
                // with the same ARGB count as different.
                if (value != _color)
                {
                    _color = value;
                    NotifyPropertyChanged("color");
                }

            }
        }

        public XStringFormat format
        {
            get { return _sFormat; }
            set
            {
                if (value != _sFormat)
                {
                    _sFormat = value;
                    NotifyPropertyChanged("format");
                }
            }
        }

        /// <summary>
        /// A new stamp's format is centred. Unknown alignments fall back to Centre.
        /// </summary>
        private string alignmentname()
        {
            // Labels come from the resource manager, so the returned text follows the current UI
            // culture.
            XStringAlignment alignment = _sFormat.Alignment;
            if (alignment == XStringAlignment.Center)
                return rm.GetString("Centre");

            if (alignment == XStringAlignment.Far)
                return rm.GetString("Right");

            if (alignment == XStringAlignment.Near)
                return rm.GetString("Left");

            return rm.GetString("Centre");

        }

        public double X
        {
            get {return calcfunctions.convertUnitBack(_X);}
            set
            {
                // The comparison is made against the converted-back value, so a value equal to it
                // after four-decimal rounding raises no event. With Inches, setting 10 stores 720.
                if (value != X)
                {
                    _X = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("X");
                }
            }
        }
        public double Y
        {
            get { return calcfunctions.convertUnitBack(_Y); }
            set
            {
                if (value != Y)
                {
                    // Same conversion as X: with Millimetres, setting 10 stores 28.345.
                    _Y = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Y");
                }
            }
        }

        /// <summary>
        /// Reads and writes the stored value directly, with no conversion and no change event.
        /// </summary>
        public double xAsPoints
        {
            get { return _X; }
            set { _X = value; }
        }

        public double yAsPoints
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public int rotation
        {
            get { return _rotation; }
            set
            {
                if (value != _rotation)
                {
                    _rotation = value;
                    NotifyPropertyChanged("rotation");
                }
            }
        }

        /// <summary>
        /// FontSize raises no change event.
        /// </summary>
        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public override string ToString()
        {
            // X and Y are shown in the current unit setting, so the text changes if that setting
            // changes.
            return X.ToString() + " , " + Y.ToString() + " | Rotate: " + rotation.ToString() + "° | " + alignmentname() + " | " + FontSize.ToString() + " pts";
        }

        public string DisplayString
        {
            get
            {
                // Same as ToString but without the "Rotate:" label.
                return X.ToString() + " , " + Y.ToString() + " | " + rotation.ToString() + "° | " + alignmentname() + " | " + FontSize.ToString() + " pts";
            }
        }
        /// <summary>
        /// xunits and yunits are plain stored values with no conversion and no change event.
        /// </summary>
        public double xunits { get => _xunits; set => _xunits = value; }
        public double yunits { get => _yunits; set => _yunits = value; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

    }
}
