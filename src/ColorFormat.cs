namespace VeldeVel
{
    /// <summary>
    /// The prefix ColorSerialize writes before a saved colour.
    /// </summary>
    public enum ColorFormat
    {
        NamedColor,
        ARGBColor
    }
}
