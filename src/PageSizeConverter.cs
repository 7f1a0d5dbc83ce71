using System;
using System.Drawing;

/*

    PageSizeConverter provides methods for converting the items in 
    the PageSizes enumeration to a System.Drawing.Size structure
    expressed in terms of points.

    Text or graphics generated using the Size properties
    of the PageSizeConverter class will be printed 1/72 inch high
    and 1/72 inch wide by the printer. Therefore, if you want a
    letter-size sheet of paper, specify the dimensions in points
    of an 8.5 by 11 sheet of paper (612 by 792 points).

    Note that various printers and drivers support different
    paper sizes. Many printer drivers will substitute a
    paper size closely approximating the one specified.

 */

namespace VeldeVel
{

    /// <summary>
    /// Provides a method for converting the items in the 
    /// <see cref="PageSize"/> enumeration to a 
    /// Size structure expressed in terms of points.
    /// </summary>
    internal static class PageSizeConverter
    {
        /// <summary>
        /// Returns width then height in whole points (1/72 inch). Letter is 8.5 x 11 inches, so 612
        /// x 792. Any value without a case falls through to the ArgumentException below.
        /// </summary>
        public static Size ToSize(PageSize value) 
        {
            switch(value) 
            {
                case PageSize.A0:
                    return new Size(2380, 3368);
                    
                case PageSize.A1:
                    return new Size(1684, 2380);

                case PageSize.A2:
                    return new Size(1190, 1684);

                case PageSize.A3:
                    return new Size(842, 1190);

                case PageSize.A4:
                    return new Size(595, 842);

               case PageSize.A5:
                    return new Size(420, 595);

               // SRA3 is larger than A3 on both sides: 905 x 1274 against 842 x 1190.
               case PageSize.SRA3:
                    return new Size(905, 1274);

               // Width exceeds height here, so SRA4 comes back in landscape. Callers that assume
               // portrait must swap the sides.
               case PageSize.SRA4:
                    return new Size(905, 637);

                case PageSize.RA2:
                    return new Size(1219, 1729);

                case PageSize.RA3:
                    return new Size(865, 1219);

                case PageSize.RA4:
                    return new Size(609, 865);

                case PageSize.RA5:
                    return new Size(343, 609);

                case PageSize.B0:
                    return new Size(2835, 4008);

                case PageSize.B1:
                    return new Size(2004, 2835);

                case PageSize.B2:
                    return new Size(1417, 2004);

                case PageSize.B3:
                    return new Size(1001, 1417);

                case PageSize.B4:
                    return new Size(729, 1032);

                case PageSize.B5:
                    return new Size(516, 729);

                case PageSize.Quarto:
                    return new Size(576, 720);

                case PageSize.Foolscap:
                    return new Size(576, 936);

               case PageSize.Executive:
                    return new Size(540, 720);

                // Like Ledger and Crown below, this returns a width greater than its height, which
                // is landscape.
                case PageSize.GovernmentLetter:
                    return new Size(756, 576);

                case PageSize.Letter:
                    return new Size(612, 792);

                case PageSize.Legal:
                    return new Size(612, 1008);

                case PageSize.Ledger:
                    // Ledger and Tabloid are the same sheet turned: 1224 x 792 against 792 x 1224.
                    return new Size(1224, 792);

                case PageSize.Tabloid:
                    return new Size(792, 1224);

                case PageSize.Post:
                    return new Size(1126, 1386);

                case PageSize.Crown:
                    return new Size(1440, 1080);

                case PageSize.LargePost:
                    return new Size(1188, 1512);

                case PageSize.Demy:
                    return new Size(1260, 1584);

                case PageSize.Medium:
                    return new Size(1296, 1656);

                case PageSize.Royal:
                    return new Size(1440, 1800);

                case PageSize.Elephant:
                    return new Size(1565, 2016);

                case PageSize.DoubleDemy:
                    return new Size(1692, 2520);

                case PageSize.QuadDemy:
                    return new Size(2520, 3240);

                case PageSize.STMT:
                    return new Size(396, 612);

                case PageSize.Folio:
                    return new Size(612, 936);

                // Statement and STMT return identical sizes.
                case PageSize.Statement:
                    return new Size(396, 612);

                case PageSize.Size10x14:
                    return new Size(720, 1008);

                // Custom has no size of its own here and yields 842 x 1190, the same as A3.
                case PageSize.Custom:
                    return new Size(842, 1190);

            }

            throw new ArgumentException("Invalid PageSize.", "value");
        }
    }
}
