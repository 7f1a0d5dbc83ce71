/*
 * A form that starts an asynchronous download as soon as it is built and saves the file as
 * VeldeVel.exe in a new folder under the temp directory. If the download fails, it deletes the
 * partial file and retries with a fresh client. When the download succeeds, it launches the file
 * and exits the application without saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using VeldeVel.Properties;

namespace VeldeVel
{
	// Downloads files from the remote website

    public partial class downloadForm : Form
    {
		private System.Net.WebClient myWebClient = new System.Net.WebClient();
		private ResourceManager rm;
		private int retryCount;
		/// <summary>
		/// With 2, a failing download is tried at most three times in all.
		/// </summary>
		private int maxretry = 2;
        // Temp folder for download
        private string pathToDownload = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName(), "VeldeVel.exe");

        public downloadForm()
        {
            rm = new System.Resources.ResourceManager("VeldeVel.Resources.strings", this.GetType().Assembly);
            InitializeComponent();
            // The download begins inside the constructor, so the form is already fetching before
            // it is shown.
            downloadAndInstall();
        }

        // Downloading the installer files
		public void downloadAndInstall()
		{
			myWebClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(MyWebClient_DownloadProgressChanged);
			myWebClient.DownloadFileCompleted += MyWebClient_DownloadFileCompleted;
			// The random file name forms a folder that does not exist yet, and the download needs
			// it to be created first.
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(pathToDownload));
			// The path is also passed as the user state, which the completion handler reads back.
			myWebClient.DownloadFileAsync(new Uri("https://www.productsite.example/download/veldevel.exe?upd"), pathToDownload, pathToDownload);
		}

		private void MyWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// The cancel button leads here: the partial file is removed and the form closes.
			if (e.Cancelled)
			{
				CleanUp();
				Close();
				return;
			}
			if (e.Error != null)
			{
				if (retryCount < maxretry)
				{
					retryCount++;
					CleanUp();
					// CleanUp disposed the old client, so a new one is made, and
					// downloadAndInstall attaches the handlers to it.
					myWebClient = new System.Net.WebClient();
					downloadAndInstall();
					return;
				}
				MessageBox.Show(rm.GetString("Sorry the download failed. Please try again later."), rm.GetString("Download Failed."), MessageBoxButtons.OK);
				return;
			}
			string installFile = e.UserState.ToString();
			try
			{
				// Launches the downloaded file. A Win32Exception means it could not be started.
				System.Diagnostics.Process.Start(installFile);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				MessageBox.Show(rm.GetString("Sorry the download failed. Please try again later."), rm.GetString("Download Failed."), MessageBoxButtons.OK);
			}
			// Reached whether the launch succeeded or failed.
			quietlyClose();
		}

		// Exit the application without saving
		private void quietlyClose()
		{
			isClosing.quitWithoutSaving = true;
            Application.Exit();
		}
        // Setting the progress bar just to show something is happening.
		private void MyWebClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
		{
			progressBar1.Value = e.ProgressPercentage;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			myWebClient.CancelAsync();
		}

        // delete any partial or corrupt files
		private void CleanUp()
		{
			try
			{
				System.IO.File.Delete(pathToDownload);
			}
			catch (System.IO.FileNotFoundException ex)
			{
				System.Console.WriteLine(ex.Message);
			}
			// Runs after the delete attempt, which leaves this client unusable for any later
			// download.
			myWebClient.Dispose();
		}
	}
}
