/*
 * Describes one page imported from a PDF: its zero-based page number, whether it is numbered and
 * whether it is reverso, plus paths and an opened document that exist only at run time. XML
 * serialization keeps only the number and the two flags.
 */
using System.Xml.Serialization;
using PdfSharp.Pdf;

namespace VeldeVel
{
    public class ImportedPageInPDF
    {

        private int pageNumber;
        private bool isNumbered = true; //default to true;
        private bool isReverso = false;  //default to false;


        private string pathToMasterImposition = null;
        private string pathToNumberedImposition = null;

        private PdfDocument pdfopenedForImporting = null;

        public int PageNumber
        {
            get { return pageNumber; }
            set { pageNumber = value; }
        }

        public string PageNumberForDisplay
        {
            // Adds one to the zero-based number, so page 0 shows as 1; having no setter,
            // XmlSerializer skips this property.
            get { return (this.pageNumber+1).ToString(); }
            //hide on purpose
        }

        public bool IsNumbered
        {
            get { return isNumbered; }
            set { isNumbered = value; }
        }

        public bool IsReverso
        {
            get { return isReverso; }
            set { isReverso = value; }
        }


        /// <summary>
        /// This and the two properties below are ignored by XmlSerializer, so they come back null
        /// after loading.
        /// </summary>
        [XmlIgnore]
        public string PathToMasterImposition
        {
            get { return pathToMasterImposition; }
            set { pathToMasterImposition = value; }
        }


        [XmlIgnore]
        public string PathToNumberedImposition
        {
            get { return pathToNumberedImposition; }
            set { pathToNumberedImposition = value; }
        }

        [XmlIgnore]
        public PdfDocument PDFopenedForImporting
        {
            get {return pdfopenedForImporting;}
            set {pdfopenedForImporting = value;}
        }



    }
}
