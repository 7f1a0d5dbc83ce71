/*
 * Holds small helpers used across the program: building output file paths, appending to plain-text
 * logs in a VeldeVel folder under the user's application data, clearing quarter-turn page rotation
 * in a PDF, and drawing a four-X stamp mark with GDI+. The classes are independent, except that
 * rotationHelper saves its result through tempFileMaker and both log methods get their folder from
 * saveDirectory. rotationHelper keeps its outcome in public fields, so callers read hasChanged and
 * changedDoc after HackPageRotation returns.
 */
using System;
using System.IO;
using System.Drawing;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Windows.Forms;


namespace VeldeVel
{
    public static class tempFileMaker
    {
        /// <summary>
        /// Keeps only the file name and puts it under the system temp folder, so C:\jobs\a.pdf
        /// becomes &lt;temp&gt;\a.pdf; inputs with the same name from different folders map to the
        /// same path, and a later save overwrites an earlier one.
        /// </summary>
        public static string makeNewFileNameinTempDirectory(string sFilename)
        {
            string fileName = Path.GetFileName(sFilename);

            return (Path.Combine(Path.GetTempPath(), fileName));
            
        }

        /// <summary>
        /// Adds an underscore and the flag before a forced .pdf extension in the same folder:
        /// C:\jobs\a.pdf with flag numbered gives C:\jobs\a_numbered.pdf, and the original
        /// extension is dropped whatever it was.
        /// </summary>
        public static string makeNewFileNameinDirectory(string sFilename, string textflag)
        {
            
            string fileNoExt = Path.GetFileNameWithoutExtension(sFilename);

            return (Path.Combine(Path.GetDirectoryName(sFilename), String.Format("{0}_{1}.pdf", fileNoExt, textflag)));

        }
    }
    internal static class LogWriter
     {
         
         public static void writeLog(string message)
         {
              // The true argument opens the file in append mode and creates it on first use, so
              // entries build up across runs; each entry is the local time, a separator and the
              // message on one line.
              using (TextWriter tw = new StreamWriter(saveDirectory() + "VeldeVelLog.txt", true))
                  {
                     tw.Write(DateTime.Now.ToString());
                     tw.Write(" --- ");
                     tw.Write(message);
                     tw.WriteLine();
                     tw.Close();
                 }
         }

        private static string saveDirectory()
         {
             // The trailing backslash is needed because callers append the log file name by plain
             // string concatenation.
             string appData = Environment.GetFolderPath(Environment.SpecialFolder.
                                                        ApplicationData) + "\\" + "VeldeVel" + "\\";
            
             // The folder must exist before StreamWriter opens a file in it; the check runs on
             // every log call.
             if (!Directory.Exists(appData))
             {
                 Directory.CreateDirectory(appData);
             }
             return (appData);
        }

        /// <summary>
        /// Appends a block describing a header control and its two rectangles, bracketed by ---
        /// lines; ctrl and exception are dereferenced, so neither may be null.
        /// </summary>
        public static void writeHeaderDebugLog(staticHeaderControl ctrl, RectangleF headerAreaRectangle, RectangleF brushAreaRectangle, Exception exception)
        {

             using (TextWriter tw = new StreamWriter(saveDirectory() + "VeldeVelDebug.txt", true))
            {
                tw.Write(" --- ");
                tw.WriteLine();
                tw.Write(DateTime.Now.ToString());
                
                tw.WriteLine();
               
                tw.Write("Control Name: ");
                tw.Write(ctrl.Name);
                tw.WriteLine();

                tw.Write("Control Size: ");
                tw.Write(ctrl.Size.ToString());
                tw.WriteLine();

                tw.Write("Control Text: ");
                tw.Write(ctrl.HeaderText.ToString());
                tw.WriteLine();

                tw.Write("HRect");
                tw.Write(headerAreaRectangle.Size.ToString());
                tw.WriteLine();

                tw.Write("bRect");
                tw.Write(brushAreaRectangle.Size.ToString());
                tw.WriteLine();

                tw.Write("Exception:");
                tw.Write(exception.Message);
                tw.WriteLine();


                tw.Write(" --- ");
                tw.WriteLine();
                
                tw.Close();
            }
        }
         
     }
    internal class rotationHelper
    {
        /// <summary>
        /// Set by HackPageRotation and read by the caller afterwards; changedDoc holds the temp
        /// path only when hasChanged is true.
        /// </summary>
        public bool hasChanged = false;
        public string changedDoc;
        
        /// <summary>
        /// Copies pages rotated 90 or 270 with no rotation, their MediaBox and content unchanged
        /// (PDFsharp 6 reads Orientation from the MediaBox, and setting it swaps the box). The
        /// job's ticket width and height are swapped once, at the first changed page.
        /// </summary>
        public void HackPageRotation(string fileName, engine job)
        {
            // Modify mode lets the pages be changed and the document saved under a new name; this
            // method never writes to the source file.
            PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(fileName, PdfDocumentOpenMode.Modify);
            bool ticketSwapped = false;

            for (int j = 0; j < doc.PageCount; j++)
            {
                PdfPage page = doc.Pages[j];

                // Only 90 and 270 are cleared; a page at 180 keeps its rotation and does not
                // trigger the ticket swap.
                if (page.Rotate == 90 || page.Rotate == 270)
                {
                    page.Rotate = 0;

                    // The swap is done once per call: with two rotated pages, swapping per page
                    // would undo itself, and with three it would leave the ticket swapped.
                    if (!ticketSwapped)
                    {
                        double ticketWidth = job.Ticket.WidthAsPoints;
                        double ticketHeight = job.Ticket.HeightAsPoints;

                        job.Ticket.WidthAsPoints = ticketHeight;
                        job.Ticket.HeightAsPoints = ticketWidth;
                        ticketSwapped = true;
                    }

                    hasChanged = true;
                }
            }
            
            // Nothing is saved when no page was rotated, and changedDoc keeps whatever value it
            // had.
            if (hasChanged)
            {
                string newfilename = tempFileMaker.makeNewFileNameinTempDirectory(fileName);
                doc.Save(newfilename);
                changedDoc = newfilename;
            }

        }

    }
    internal class stampdraw
    {
        /// <summary>
        /// Takes ownership of brush: the using block disposes it, so the caller must not use it
        /// after the call.
        /// </summary>
        public void drawStamp(Graphics gr, RectangleF rect, SolidBrush brush)
        {
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Four slots share the width after 4 units are set aside for the offset, so a width of
            // 100 gives quartwidth 24.
            float quartwidth = (rect.Width - 4) / 4;


            using (brush)
            {
                drawX(gr, new RectangleF(rect.X, rect.Y, quartwidth, rect.Height), brush);
                // From the second mark on, each X is moved 4 units right, and the marks are
                // narrowed by that much: on a 100-wide rect they start at 0, 28, 52 and 76 and the
                // last one ends at the right edge.
                drawX(gr, new RectangleF(rect.X + quartwidth + 4, rect.Y, quartwidth, rect.Height), brush);
                drawX(gr, new RectangleF(rect.X + ((quartwidth * 2) + 4), rect.Y, quartwidth, rect.Height), brush);
                drawX(gr, new RectangleF(rect.X + (quartwidth * 3) + 4, rect.Y, quartwidth, rect.Height), brush);
            }



        }


        private void drawX(Graphics gr, RectangleF rect, SolidBrush brush)
        {
            // A new pen is made and disposed for each mark, while the shared brush stays alive
            // until drawStamp's using block ends; each X is the two corner-to-corner diagonals of
            // rect.
            using (Pen pen = new Pen(brush))
            {
                pen.Width = 4.0F;

                gr.DrawLine(pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                gr.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
            }

        }
    }
}
