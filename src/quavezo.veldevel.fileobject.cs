/*
 * Holds the settings of one job as plain values with no logic: print and ticket widths and
 * heights, horizontal and vertical counts, Nup, gutter, start number, length, repeat, stamps, page
 * size and orientation, prefix, units, colour, font, and optional front and back master templates.
 * The public parameterless constructor and read/write properties let XmlSerializer save and load
 * it, with each property becoming an element named after the property. Nothing here checks that
 * the values agree with each other, so the code that reads them has to validate them.
 */
using PdfSharp;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using VeldeVel.Infralution.Licensing;

namespace VeldeVel
{
    public class fileobject
    { 
        
        #region private variables

        private double printwidth;
        private double printheight;
        private double ticketwidth;
        private double ticketheight;
        private int horizontalcount;
        private int verticalcount;
        private int nup;
        private double gutter;

        private int startnumber;
        private int ticketslength;
        private int repeat;

        /// <summary>
        /// Left null until assigned; XmlSerializer writes the array as a list of stamp elements and
        /// omits it when null.
        /// </summary>
        private stamp[] stamps;

        private int theblank;

        private PageSize thepagesize;
        private PageOrientation theorientation;

        private string theprefixstring;

        private string sUnits;

        private bool bsunkNoughts;
        private bool brepeatPiles;
        private System.Drawing.Color cColour;
        private XmlFont xFont;

        /// <summary>
        /// The masters are stored whatever useFrontMaster and useBackMaster say; nothing in this
        /// class ties a flag to its template, so a template can be null while its flag is true.
        /// </summary>
        private masterTemplate frontmaster;
        private masterTemplate backmaster;


        //front and back master templates.
        private bool usefrontmaster;
        private bool usebackmaster;





        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; every field starts at its
        /// default, so numbers are 0, strings, arrays and templates null, and flags false until
        /// set.
        /// </summary>
        public fileobject()
        {
            
        }


        #region public properties






        /// <summary>
        /// Renaming any of these properties changes its XML element name, so files saved earlier
        /// would load with the old element ignored and the value left at its default.
        /// </summary>
        public double Printwidth
        {
            get { return printwidth; }
            set { printwidth = value; }
        }


        public double Printheight
        {
            get { return printheight; }
            set { printheight = value; }
        }


        public double Ticketwidth
        {
            get { return ticketwidth; }
            set { ticketwidth = value; }
        }


        public double Ticketheight
        {
            get { return ticketheight; }
            set { ticketheight = value; }
        }

 
        public int Horizontalcount
        {
            get { return horizontalcount; }
            set { horizontalcount = value; }
        }


        public int Verticalcount
        {
            get { return verticalcount; }
            set { verticalcount = value; }
        }


        public int Nup
        {
            get { return nup; }
            set { nup = value; }
        }


        public double Gutter 
        {
            get { return gutter; }
            set { gutter = value; }
        }



        public int Startnumber
        {
            get { return startnumber; }
            set { startnumber = value; }
        }

       
        public int Ticketslength
        {
            get { return ticketslength; }
            set { ticketslength = value; }
        }


        public int Repeat
        {
            get { return repeat; }
            set { repeat = value; }
        }


        public stamp[] Stamps
        {
            get { return stamps; }
            set { stamps = value; }
        }


        /// <summary>
        /// The XML element is named blank, after the property, not after the field theblank.
        /// </summary>
        public int blank
        {
            get { return theblank; }
            set { theblank = value; }
        }


        /// <summary>
        /// PageSize and PageOrientation are PdfSharp enums, saved by name in the XML.
        /// </summary>
        public PageSize thePageSize
        {
            get { return thepagesize; }
            set { thepagesize = value; }
        }


        public PageOrientation theOrientation
        {
            get { return theorientation; }
            set { theorientation = value; }
        }


        public string prefixString {
            get { return theprefixstring; }
            set { theprefixstring = value; }
        }


        public string theUnits {
            get { return sUnits; }
            set { sUnits = value; }
        }


        public bool sunkNoughts {
            get { return bsunkNoughts; }
            set { bsunkNoughts = value; }
        }

        public bool repeatPiles
        {
            get { return brepeatPiles; }
            set { brepeatPiles = value; }
        }

        public bool useFrontMaster
        {
            get { return usefrontmaster; }
            set { usefrontmaster = value; }
        }

        public bool useBackMaster
        {
            get { return usebackmaster; }
            set { usebackmaster = value; }
        }

        public masterTemplate frontMaster
        {
            get { return frontmaster; }
            set { frontmaster = value; }
        }

        public masterTemplate backMaster
        {
            get { return backmaster; }
            set { backmaster = value; }
        }



        public XmlFont sysFont {
            get { return xFont; }
            set { xFont = value; }
        }

        /// <summary>
        /// Color is excluded from the XML, so after loading theColour is Color.Empty until code
        /// sets it again.
        /// </summary>
        [XmlIgnore]
        public System.Drawing.Color theColour
        {
            get { return cColour; }
            set { cColour = value; }
        }








        #endregion




    }
}
