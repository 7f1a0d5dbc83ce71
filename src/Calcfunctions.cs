/*
 * Converts lengths between the unit chosen in application settings and the stored unit, and works
 * out centred layout offsets and padded page counts for placing tickets on sheets. convertUnit and
 * convertUnitBack read the same multiplier from settings on every call, so changing the setting
 * changes every later conversion.
 */
using PdfSharp.Pdf;

namespace VeldeVel
{
    public class calcfunctions
    {
        /// <summary>
        /// Any other units value, including an unset one, falls back to 1, so values pass through
        /// unchanged.
        /// </summary>
        private static double conversionDouble()
        {
            if (Properties.Settings.Default.units == "Millimetres")
            {
                return 2.8345;
            }
            else if (Properties.Settings.Default.units == "Inches")
            {
                return 72;
            }
            else
            {
                return 1;
            }
        }
        public static double convertUnit(double p)
        {
            double conversionMultiple = conversionDouble();

            // Rounding to four decimals can make a round trip drift slightly. With Inches, 0.33333
            // becomes 23.9998 and converts back to 0.3333.
            return System.Math.Round(p * conversionMultiple, 4);
        }

        public static double convertUnitBack(double p)
        {
            double conversionMultiple = conversionDouble();

            return System.Math.Round(p/conversionMultiple, 4);
        }

        /// <summary>
        /// Centres a row or column of tickets within the print dimension. For ticket 50, 3 tickets,
        /// print 200 and gutter 5, the 2 gutters take 10 and the block takes 160, so the offset is
        /// (200-160)/2 = 20 plus customoffset. A block wider than the print area gives a negative
        /// offset.
        /// </summary>
        public static double calccentredoffsets(double ticketdimension, int ticketaxisCount, double printDimension, double gutter, double customoffset)
        {
            int ticketGutterCount = ticketaxisCount - 1;
            double ticketGutterTotal = (gutter * ticketGutterCount);
            double sumOfTicketDimensions = (ticketdimension * ticketaxisCount) + ticketGutterTotal;
            double result = ((printDimension - sumOfTicketDimensions) / 2) + customoffset;
            return result;
        }

        public static PageRangeandCountStruct calcpagecount(int ticketsperpage, int range)
        {
            int padding = 0;
            // Only the remainder is kept. A ticketsperpage of zero throws DivideByZeroException
            // here.
            System.Math.DivRem(range, ticketsperpage, out padding);

            if (padding != 0)
            {
                // A remainder is padded to a full page. With 8 per page and range 10 or 13,
                // pagerange becomes 16 and pagecount 2.
                padding = ticketsperpage - padding;
            }

            PageRangeandCountStruct result = new PageRangeandCountStruct();

            result.pagerange = range + padding;
            // pagerange is now a whole multiple of ticketsperpage, so this division is exact. A
            // range of 16 at 8 per page needs no padding and gives 2 pages.
            result.pagecount = result.pagerange / ticketsperpage;
            
            return result;
        }


        /// <summary>
        /// Divides the larger of w and h by the matching graphic dimension less 2, and equal sides
        /// take the width branch. For w 100, h 200 and graphich 52 the result is 200/50 = 4.
        /// </summary>
        private static double resizeratio(double w, double h, double graphicw, double graphich)
        {
            double size;
            if (h > w)
            {
                size = h / (graphich-2);
            }
            else
            {
                size = w / (graphicw - 2);
            }

            return size;
        }


    }


}
