namespace VeldeVel
{
    /// <summary>
    /// The bleed on each side of a template. Held in points and exposed in the unit chosen in
    /// settings, as ticket.Width is.
    /// </summary>
    public class bleedArray
    {
        #region Fields
        private double _top;
        private double _right;
        private double _bottom;
        private double _left;
        #endregion

        #region Properties
        public double Top
        {
            get { return calcfunctions.convertUnitBack(_top); }
            set { _top = calcfunctions.convertUnit(value); }
        }

        public double Right
        {
            get { return calcfunctions.convertUnitBack(_right); }
            set { _right = calcfunctions.convertUnit(value); }
        }

        public double Bottom
        {
            get { return calcfunctions.convertUnitBack(_bottom); }
            set { _bottom = calcfunctions.convertUnit(value); }
        }

        public double Left
        {
            get { return calcfunctions.convertUnitBack(_left); }
            set { _left = calcfunctions.convertUnit(value); }
        }
        #endregion
    }
}
