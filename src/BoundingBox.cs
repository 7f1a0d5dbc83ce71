namespace VeldeVel
{
    /// <summary>
    /// One page box of a PDF page in points: lower-left corner, width and height.
    /// </summary>
    public class BoundingBox
    {
        public double X;
        public double Y;
        public double Width;
        public double Height;
    }

    /// <summary>
    /// The page boxes a PDF page can carry.
    /// </summary>
    public enum TypeOfBox
    {
        MediaBox,
        CropBox,
        BleedBox,
        TrimBox,
        ArtBox
    }

    /// <summary>
    /// The page box a template is drawn with.
    /// </summary>
    public class ActiveBox
    {
        public TypeOfBox Box = TypeOfBox.MediaBox;

        public override string ToString()
        {
            return Box.ToString();
        }
    }
}
