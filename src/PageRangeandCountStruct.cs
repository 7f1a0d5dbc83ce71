namespace VeldeVel
{
    /// <summary>
    /// Result of calcfunctions.calcpagecount: the padded range and the sheets it fills.
    /// </summary>
    public struct PageRangeandCountStruct
    {
        public int pagerange;
        public int pagecount;
    }
}
