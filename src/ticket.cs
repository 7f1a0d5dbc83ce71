/*
 * Represents one ticket's size and its front and back stamp lists, and can be serialized to XML
 * with stamp items included. Width and Height convert between the user's unit and the stored value
 * through calcfunctions, while the AsPoints properties read and write the stored value directly.
 * Both routes raise the same Width or Height change name. The stamp lists are plain ArrayLists, so
 * adding or removing stamps raises no event; only replacing a whole list does.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace VeldeVel
{
    /// <summary>
    /// XmlInclude lets the serializer handle the stamp objects held in the untyped ArrayLists.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(stamp))]
    public class ticket : INotifyPropertyChanged
    {
        #region Fields
        private double _Width;
        private double _Height;
        private ArrayList _arrayofstamps = new ArrayList();
        private ArrayList _backarrayofstamps = new ArrayList();
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        /// <summary>
        /// Creates a ticket instance. Normally ticket will be instantiated by
        /// the XmlSerializer, but we provide a parameterless constructor just
        /// in case a client wants to create one by hand.
        /// </summary>
        public ticket() {}

        /// <summary>
        /// Initializes a new instance of the ticket class.
        /// </summary>
        public ticket(double Width, double Height, ArrayList Arrayofstamps)
        {
            // Values are stored as given, without unit conversion, so they must already be in the
            // stored unit. The stamp list is kept by reference, and the back list stays empty.
            this._Width = Width;
            this._Height = Height;
            this._arrayofstamps = Arrayofstamps;
        }
       

        /// <summary>
        /// Gets/Sets the Width of the ticket.
        /// </summary>
        public double Width
        {
            get { return calcfunctions.convertUnitBack(_Width);}
            set
            {
                // The comparison is made in the user's unit after rounding. With Millimetres, 50
                // stores 141.725, which reads back as 50.
                if (value != Width)
                {
                    _Width = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// Gets/Sets the Height of the ticket.
        /// </summary>
        public double Height
        {
            get { return calcfunctions.convertUnitBack(_Height); }
            set
            {
                if (value != Height)
                {
                    _Height = calcfunctions.convertUnit(value);
                    NotifyPropertyChanged("Height");
                }
            }
        }

        public double WidthAsPoints
        {
            get { return _Width; }
            set
            {
                if (value != _Width)
                {
                    _Width = value;
                    // Raises "Width", the same name the converted property uses, so bindings on
                    // Width refresh either way.
                    NotifyPropertyChanged("Width");
                }
            }
        }

        public double HeightAsPoints
        {
            get { return _Height; }
            set
            {
                if (value != _Height)
                {
                    _Height = value;
                    NotifyPropertyChanged("Height");
                }
            }
        }

        public ArrayList arrayofstamps
        {
            get { return _arrayofstamps; }
            set
            {
                // ArrayList is compared by reference, so assigning the same list again raises
                // nothing.
                if (value != arrayofstamps)
                {
                    _arrayofstamps = value;
                    NotifyPropertyChanged("arrayofstamps");
                }
            }
        }

        public ArrayList backarrayofstamps
        {
            get { return _backarrayofstamps; }
            set
            {
                if (value != backarrayofstamps)
                {
                    _backarrayofstamps = value;
                    NotifyPropertyChanged("backarrayofstamps");
                }
            }
        }
    }
}
