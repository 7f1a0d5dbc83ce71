/*
 * Numbers one PDF, or every file in a folder, in a single run, using settings loaded from an XML
 * project file. The constructor does all the work: it builds the source list, then doNumbering
 * deserializes an engine into the job field, applies any start number and range given, and passes
 * each source file to that engine with its own output name and a new BackgroundWorker. The job
 * field is only set by openFile, so openFile must run before the loop that reads it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VeldeVel
{
    class batchController
    {
        private string pdfsource;
        private string nsxfile;
        private int? startnumber;
        private int? range;
        
        private engine job;
        private string[] files;
        private BackgroundWorker worker;

        public batchController (string Source,string File, int? Startnumber, int? Range){
            pdfsource = Source;
            nsxfile = File;
            startnumber = Startnumber;
            range = Range;
            files = createSourceList(pdfsource);
            try
            {
                // Numbering runs inside the constructor, so creating the object performs the whole
                // batch.
                doNumbering();
            }
            catch(FileNotFoundException e)
            {
                // Only a missing project file is logged here; any other failure during numbering
                // is passed on to the caller.
                LogWriter.writeLog(e.Message + " Please check that the .NSX file exists in the location specified, and that it is spelled correctly.");

            }
            catch (Exception)
            {
                throw;
            }
            
            

        }

        public void doNumbering()
        {
            // Each call reloads the engine, so the overrides below replace the project file's
            // values only when they are given.
            openFile(nsxfile);

            if (startnumber.HasValue)
            {
                job.startnumber = startnumber.Value;
            }
            if (range.HasValue)
            {
                job.range= range.Value;
            }

            int i = 1;
            foreach(string entry in files)
            {
                
                worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                job.frontMasterPage.filePath = entry;
                // For entry C:\in\a.pdf with i at 1, this gives C:\in\a, so the output is
                // C:\in\a_1_NUMBERED.pdf; the counter runs across all files, so the next file gets
                // _2_.
                string outputPath = Path.Combine(Path.GetDirectoryName(entry), Path.GetFileNameWithoutExtension(entry));
                job.PDFfilename = outputPath + "_" + i + "_NUMBERED.pdf";
                i = i + 1;
                job.doNumbering(worker, false);
                worker.Dispose();
            }

        }
        private void openFile(string path)
        {
            XmlSerializer reader = new XmlSerializer(typeof(engine));
            StreamReader file = new StreamReader(path);
            try
            {
                job = (engine)reader.Deserialize(file);
            }
            catch (InvalidOperationException e)
            {
                LogWriter.writeLog(e.Message);
                throw;
            }
            catch (Exception e)
            {
                LogWriter.writeLog(e.Message);
                throw;
            }
            finally
            {
                file.Close();
            }
        }
        private string[] createSourceList(string source)
        {
            // This runs before the constructor's try block, so a missing source path fails without
            // being logged.
            FileAttributes attr = File.GetAttributes(source);
            string[] allFiles;
            if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                allFiles = Directory.GetFiles(source);
            else
                allFiles = new string[1] { source };
            return allFiles;

        }
    }
}
