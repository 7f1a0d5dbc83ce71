/*
 * Holds the state of one imported PDF template: its path and name, bleed, import mode, page boxes
 * and the list of pages chosen for import. Changes to the path, name, bleed, import flags and
 * selected box raise PropertyChanged so bound controls refresh. addImportedPage appends a page
 * using whatever PageNumber was set beforehand. Switching duplex mode relabels every page already
 * in the list as front or back according to its position.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace VeldeVel
{
    public class masterTemplate : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Starts as an empty string, so fileName reads empty before any path is set.
        /// </summary>
        private string _filename = "";
        private string _filepath;
        private bool _hasFileBeenConverted;
        private string _originalFileName;
        private bleedArray _bleed = new bleedArray();
        private bool singlepageimport = true;
        private bool treatMultiPageasDuplex = false;
        private int _pagenumber;
        public List<TypeOfBox> selectableBoxesForList = new List<TypeOfBox>();
        private List<ImportedPageInPDF> importedPages = new List<ImportedPageInPDF>();
        private int _rotation;
        private BoundingBox _cropBox;
        private BoundingBox _artBox;
        private BoundingBox _trimBox;
        private BoundingBox _bleedBox;
        private BoundingBox _mediaBox;
        private ActiveBox _selectedbox = new ActiveBox();
        #endregion

        #region Constructors

        public masterTemplate()
        {

        }

        #endregion

        #region Properties
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Gets/Sets the full path to the file associated with this instance.
        /// </summary>
        public string filePath
        {
            get { return _filepath; }

            set
            {

                // Only a changed path is processed, and FileInfo keeps just the name part, so a
                // path ending in card.pdf gives card.pdf. A null or empty path that differs from
                // the current one reaches FileInfo, which throws for such paths.
                if (value != _filepath)
                {
                    _filepath = value;
                    NotifyPropertyChanged("filePath");

                    FileInfo fileInfo = new FileInfo(_filepath);
                    _filename = fileInfo.Name;
                    NotifyPropertyChanged("fileName");
                }
            }
        }

        /// <summary>
        /// Gets/Sets the name of the file associated with this instance.
        /// </summary>
        public string fileName
        {
            // String.Format turns a null name into an empty string, so readers never receive null.
            get { return String.Format("{0}", _filename); }
            set
            {
                // A null assignment is ignored and the previous name is kept.
                if (value != null)
                {
                    _filename = value;
                    NotifyPropertyChanged("fileName");
                }
            }
        }

        public bool HasFileBeenConverted
        {
            get { return _hasFileBeenConverted; }
            set { _hasFileBeenConverted = value; }
        }

        public string OriginalFileName
        {
            get
            {
                return _originalFileName;
            }
            set
            {
                _originalFileName = value;
            }
        }

        public bleedArray Bleed
        {
            get { return _bleed; }
            set
            {
                if (value != _bleed)
                {
                    _bleed = value;
                    NotifyPropertyChanged("Bleed");
                }
            }
        }

        public bool SinglePageImport
        {
            get { return singlepageimport; }
            set
            {
                if (value != singlepageimport)
                {
                    singlepageimport = value;
                    NotifyPropertyChanged("SinglePageImport");

                }
            }
        }

        public bool TreatMultiPageasDuplex
        {
            get { return treatMultiPageasDuplex; }
            set
            {
                if (value != treatMultiPageasDuplex)
                {
                    treatMultiPageasDuplex = value;
                    // Subscribers receive "TreatAsDuplex" rather than the property's own name, so
                    // bindings must listen for that name.
                    NotifyPropertyChanged("TreatAsDuplex");
                    // setDuplex runs only when the flag actually changes. Pages added after a
                    // switch are not relabelled until the flag changes again.
                    setDuplex(treatMultiPageasDuplex);
                }
            }
        }

        /// <summary>
        /// In duplex mode pages alternate by list position: indexes 0, 2 and 4 are fronts and 1, 3
        /// and 5 are backs, whatever their PageNumber. Turning duplex off clears IsReverso on every
        /// page.
        /// </summary>
        private void setDuplex(bool treatMultiPageasDuplex)
        {
            if (treatMultiPageasDuplex)
            {
                for (int i = 0; i < importedPages.Count; i++)
                {
                    if (isOdd(i))
                    {
                        importedPages[i].IsReverso = true;
                    }
                    else
                    {
                        importedPages[i].IsReverso = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < importedPages.Count; i++)
                {
                    importedPages[i].IsReverso = false;
                }
            }
        }

        public int PageNumber
        {
            get { return _pagenumber; }
            set { _pagenumber = value; }
        }

        /// <summary>
        /// Num % 2 is -1 for negative odd numbers, which is still non-zero and so counts as odd.
        /// </summary>
        private bool isOdd(int Num)
        {
            if ((Num % 2) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public List<ImportedPageInPDF> ImportedPages
        {
            get { return importedPages; }
            // Replacing the list does not reapply the duplex labelling to the new pages.
            set { importedPages = value; }
        }

        public int Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public BoundingBox CropBox
        {
            get { return _cropBox; }
            set { _cropBox = value; }
        }

        public BoundingBox ArtBox
        {
            get { return _artBox; }
            set { _artBox = value; }
        }

        public BoundingBox TrimBox
        {
            get { return _trimBox; }
            set { _trimBox = value; }
        }

        public BoundingBox BleedBox
        {
            get { return _bleedBox; }
            set { _bleedBox = value; }
        }

        public BoundingBox MediaBox
        {
            get { return _mediaBox; }
            set { _mediaBox = value; }
        }

        /// <summary>
        /// Copies the current PageNumber without advancing it, so callers set PageNumber before
        /// each call. Two calls without changing it add the same page number twice.
        /// </summary>
        public void addImportedPage(bool isNumbered)
        {
            ImportedPageInPDF page = new ImportedPageInPDF();
            page.PageNumber = _pagenumber;
            page.IsNumbered = isNumbered;
            importedPages.Add(page);
        }

        public ActiveBox SelectedBox
        {
            get { return _selectedbox; }
            set
            {
                if (value != _selectedbox)
                {
                    _selectedbox = value;
                    Console.WriteLine(SelectedBox.ToString());
                    // Subscribers receive "BoundingBox" as the changed name rather than
                    // "SelectedBox".
                    NotifyPropertyChanged("BoundingBox");
                }
            }
        }

        #endregion

    }
}
