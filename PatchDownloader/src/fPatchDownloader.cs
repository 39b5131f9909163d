/*
 * Fetches a patch list, downloads each listed patch newer than a minimum version into a chosen
 * directory, unpacks those packed files into one folder per patch, gathers one binary from each
 * folder and runs a checking executable over the copies. Choosing a directory is what enables
 * Download, and every later step reads the directory text box, so the steps go in order: download,
 * extract, copy, check. Download and extraction run on BackgroundWorker threads and report a
 * status string and percentage to the label and progress bar; copying and checking run on the UI
 * thread. The locale box changes which patch list the download fetches. Downloaded and extracted
 * paths pass through IsInsideDirectory before anything is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace PatchDownloader
{
  public partial class fPatchDownloader : Form
  {
    /// <summary>
    /// Default patch list, also restored when the locale box is set back to US.
    /// </summary>
    private string _patchListURL = "http://patch.cdn.gamigo.com/fous/gdp/PatchHive.txt";

    public fPatchDownloader()
    {
      this.InitializeComponent();
    }

    private void bDownload_Click(object sender, EventArgs e)
    {
      BackgroundWorker bw = new BackgroundWorker();
      bw.WorkerReportsProgress = true;
      bw.DoWork += this.DownloadPatches;
      // The worker is created on the UI thread, so this handler runs there and can touch the
      // controls; every report in this file carries a string, so the null check never skips one
      // here.
      bw.ProgressChanged += (progressSender, progressEventArgs) =>
      {
        if (progressEventArgs.UserState != null)
        {
          if (progressEventArgs.UserState is string)
          {
            this.lStatus.Text = (string)progressEventArgs.UserState;
          }

          this.pbDownloading.Value = progressEventArgs.ProgressPercentage;
        }
      };
      // A patch list that can't be fetched or read ends the work with an error.
      bw.RunWorkerCompleted += (completedSender, completedEventArgs) =>
      {
        // A minimum version that is not a valid version string also lands here, because the
        // Version constructor throws inside DoWork.
        if (completedEventArgs.Error != null)
        {
          this.lStatus.Text = "Failed to download patches";
        }
      };
      bw.RunWorkerAsync();
    }

    private void tbDownloadDirectory_Click(object sender, EventArgs e)
    {
      this.ChooseDownloadDirectory();
    }

    private void bChooseDownloadDirectory_Click(object sender, EventArgs e)
    {
      this.ChooseDownloadDirectory();
    }

    private void bExtractAll_Click(object sender, EventArgs e)
    {
      BackgroundWorker bw = new BackgroundWorker();
      bw.WorkerReportsProgress = true;
      bw.DoWork += this.ExtractAllPatches;
      bw.ProgressChanged += (progressSender, progressEventArgs) =>
      {
        if (progressEventArgs.UserState != null)
        {
          if (progressEventArgs.UserState is string)
          {
            this.lStatus.Text = (string)progressEventArgs.UserState;
          }

          this.pbDownloading.Value = progressEventArgs.ProgressPercentage;
        }
      };
      bw.RunWorkerAsync();
    }
    private void bCopyBins_Click(object sender, EventArgs e)
    {
      this.CopyBins();
    }
    private void bCheckPDB_Click(object sender, EventArgs e)
    {
      this.CheckPDB();
    }

    private void DownloadPatches(object sender, DoWorkEventArgs args)
    {
      BackgroundWorker bw = (BackgroundWorker)sender;

      using (WebClient webClient = new WebClient())
      {
        // An empty text box leaves the minimum at 0.0, so any listed version above it is
        // downloaded.
        Version currentVersion = new Version();
        if (tbMinVersion.Text.Length > 0)
        {
          currentVersion = new Version(this.tbMinVersion.Text);
        }

        string root = null;
        List<string> patches = new List<string>();

        string patchList = webClient.DownloadString(this._patchListURL);
        // Splitting on both characters leaves an empty string between each CR and LF; these match
        // neither prefix and fall through.
        string[] strings = patchList.Split(new[] {'\r', '\n'});

        foreach (var str in strings)
        {
          if (str.StartsWith("#ROOT"))
          {
            // #ROOT	http://patch.cdn.gamigo.com/fous/gdp
            string[] parts = str.Split('\t');
            if (parts.Length > 1)
            {
              root = parts[1];
            }
          }
          else if (str.StartsWith("#PATCH"))
          {
            // #PATCH	1.0.13	500_1013.gdp	CK TVT 	DF FAQ
            string[] parts = str.Split('\t');
            if (parts.Length > 2)
            {
              Version version = new Version(parts[1]);
              // Only strictly newer patches are queued: with a minimum of 1.0.12, a 1.0.13 entry
              // is added and a 1.0.12 entry is not.
              if (version.CompareTo(currentVersion) > 0)
              {
                patches.Add(parts[2]);
              }
            }
          }
        }

        // Without a #ROOT line there is no base to build download addresses from, so nothing is
        // fetched even if patches were found.
        if (root == null)
        {
          bw.ReportProgress(0, "Failed to download patches");
        }
        else if (patches.Count == 0)
        {
          bw.ReportProgress(100, "No patches to download");
        }
        else
        {
          bw.ReportProgress(0, "Starting downloads...");

          for (int idx = 0; idx < patches.Count; idx++)
          {
            try
            {
              string targetFile = string.Format("{0}\\{1}", this.tbDownloadDirectory.Text, patches[idx]);
              // A listed file name that resolves outside the chosen directory is skipped without a
              // message, and the loop moves on.
              if (IsInsideDirectory(this.tbDownloadDirectory.Text, targetFile))
              {
                webClient.DownloadFile(string.Format("{0}//{1}", root, patches[idx]), targetFile);
              }
            }
            catch
            {
              // The first failed download ends the whole run, and patches still in the list are
              // not tried.
              bw.ReportProgress(0, "Failed to download patches");
              return;
            }

            // With 3 patches the bar reads 0, 33 and 66 after each file, then 100 from the
            // Finished report.
            bw.ReportProgress((int)(((double)idx / patches.Count) * 100), string.Format("Downloading Patch {0}/{1}", idx, patches.Count));
          }

          bw.ReportProgress(100, "Finished");
        }
      }
    }

    private void ChooseDownloadDirectory()
    {
      using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
      {
        if (folderDialog.ShowDialog() == DialogResult.OK)
        {
          this.tbDownloadDirectory.Text = folderDialog.SelectedPath;
          this.bDownload.Enabled = true;
        }
      }
    }

    /// <summary>
    /// One recorded entry of a patch file's table; Position is an absolute offset into the patch
    /// file, and DataLengthA is the number of bytes copied out.
    /// </summary>
    class GDPFile
    {
      public long Type;
      public string ApplyLocation;
      public long Position;

      public long DataLengthA;
      public long DataLengthB;

      public byte[] Unk1;
    }

    private void ExtractAllPatches(object sender, DoWorkEventArgs args)
    {
      BackgroundWorker bw = (BackgroundWorker)sender;
      // Only .gdp files directly in the download directory are processed; subfolders are ignored.
      string[] files = Directory.GetFiles(this.tbDownloadDirectory.Text, "*.gdp", SearchOption.TopDirectoryOnly);

      for (int fileIdx = 0; fileIdx < files.Length; fileIdx++)
      {
        bw.ReportProgress((int)(fileIdx / ((double)files.Length) * 100), files[fileIdx]);

        // Each patch unpacks beside its file, in a folder named without the extension:
        // 500_1013.gdp goes to a 500_1013 folder.
        string patchDirectory = Path.ChangeExtension(files[fileIdx], null);

        using (FileStream fs = new FileStream(files[fileIdx], FileMode.Open))
        using (BinaryReader reader = new BinaryReader(fs))
        {
          // The header is read field by field: 3 + 5 + 260 + 4 + 4 + 40 bytes, so the entry table
          // starts at offset 316.
          byte[] magic = reader.ReadBytes(3);
          if (Encoding.ASCII.GetString(magic) == "GDP")
          {
            byte[] unkBytes = reader.ReadBytes(5);
            byte[] patchID = reader.ReadBytes(260);
            // Zero bytes are dropped before decoding, which trims the fixed 260-byte field to its
            // text.
            string patchIDStr = Encoding.ASCII.GetString(patchID.Where(x => x > 0).ToArray());
            uint size = reader.ReadUInt32();
            uint entries = reader.ReadUInt32();
            byte[] padding = reader.ReadBytes(40);
            Dictionary<int, GDPFile> bins = new Dictionary<int, GDPFile>();

            for (int entryIdx = 0; entryIdx < entries; entryIdx++)
            {
              Int64 entryType = reader.ReadInt64();

              // Only entries of type 2 are recorded and extracted; the other entries' 308 bytes
              // are passed over.
              if(entryType != 2)
              {
                // 308 is the body size of a recorded entry (264 + 8 + 8 + 8 + 20), so skipping it
                // lands on the next entry's type field.
                reader.BaseStream.Seek(308, SeekOrigin.Current);
                continue;
              }

              // Keys are entry indexes from the loop counter, so they stay unique and Add cannot
              // throw on a duplicate.
              bins.Add(entryIdx, new GDPFile()
              {
                Type = entryType,
                ApplyLocation = Encoding.ASCII.GetString(reader.ReadBytes(264).Where(x => x > 0).ToArray()),
                Position = reader.ReadInt64(),
                DataLengthA = reader.ReadInt64(),
                DataLengthB = reader.ReadInt64(), // Not 100% sure this is the same as the above
                Unk1 = reader.ReadBytes(20)
              });

              // Store our reader position
              var currentPosition = reader.BaseStream.Position;

              // Read to our data position
              reader.BaseStream.Position = bins[entryIdx].Position;

              var extension = Path.GetExtension(bins[entryIdx].ApplyLocation);
              // The entry path is joined to the patch folder with no separator added, so an
              // ApplyLocation of \data\x.bin becomes 500_1013\data\x.bin; entries whose path has
              // no extension are not written.
              if (extension != string.Empty && IsInsideDirectory(patchDirectory, patchDirectory + bins[entryIdx].ApplyLocation))
              {
                // Make the path for the file we're writing to incase it's not valid yet
                string applyLocation = Path.GetDirectoryName(bins[entryIdx].ApplyLocation);
                if (!Directory.Exists(patchDirectory + applyLocation))
                  Directory.CreateDirectory(patchDirectory + applyLocation);

                using (BinaryWriter bWrite = new BinaryWriter(File.Create(patchDirectory + bins[entryIdx].ApplyLocation)))
                {
                  // Data is copied in chunks of at most int.MaxValue bytes, because ReadBytes
                  // takes an int count while the length is a long.
                  var bytesRead = bins[entryIdx].DataLengthA;
                  while (bytesRead > 0)
                  {
                    if (bytesRead > int.MaxValue)
                    {
                      bWrite.Write(reader.ReadBytes(int.MaxValue)); // yikes
                      bytesRead -= int.MaxValue;
                    }
                    else
                    {
                      bWrite.Write(reader.ReadBytes((int)bytesRead)); // Yikes x2
                      bytesRead = 0;
                    }

                  }
                }
              }

              // Set our position back to where it was
              reader.BaseStream.Position = currentPosition;
            }
          }
          else
          {
            MessageBox.Show(string.Format("The file {0} isn't a GDP file", files[fileIdx]));
          }
        }
      }

      // Shown from the worker thread once every file has been handled, including files rejected as
      // not GDP.
      MessageBox.Show("Done extracting all GDPs");
    }

    /// <summary>
    /// Returns whether path resolves to a location under baseDirectory after GetFullPath normalises
    /// it. The trailing separator keeps a sibling such as C:\dl2 from matching base C:\dl, and
    /// C:\dl\..\x resolves to C:\x, which fails. The comparison ignores case.
    /// </summary>
    private static bool IsInsideDirectory(string baseDirectory, string path)
    {
      string fullBase = Path.GetFullPath(baseDirectory + Path.DirectorySeparatorChar);
      if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        fullBase += Path.DirectorySeparatorChar;
      }

      return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
    }

    private void CopyBins()
    {
      // Subfolders are listed before Bins is created, so on a first run Bins is not among them.
      string[] patches = Directory.GetDirectories(this.tbDownloadDirectory.Text, "*", SearchOption.TopDirectoryOnly);

      if (!Directory.Exists(string.Format("{0}\\Bins", this.tbDownloadDirectory.Text)))
      {
        Directory.CreateDirectory(string.Format("{0}\\Bins", this.tbDownloadDirectory.Text));
      }

      if (patches.Length > 0)
      {
        foreach (string patch in patches)
        {
          string versionString = Path.GetFileName(patch);
          if (File.Exists(string.Format("{0}\\Fiesta.bin", patch)))
          {
            // A copy already in Bins from an earlier run is replaced.
            File.Copy(string.Format("{0}\\Fiesta.bin", patch), string.Format("{0}\\Bins\\Fiesta.{1}.bin", this.tbDownloadDirectory.Text, versionString), true);
          }
        }
      }
    }

    /// <summary>
    /// Does nothing, without any message, if Bins, the checking executable in it or any .bin file
    /// is missing. Otherwise it runs the executable once per .bin in Bins with the copy's name and
    /// a pdb name as arguments, and appends the output to Log.txt there.
    /// </summary>
    private void CheckPDB()
    {
      string binDir = string.Format("{0}\\Bins", this.tbDownloadDirectory.Text);
      if (Directory.Exists(binDir))
      {
        if (File.Exists(string.Format("{0}\\ChkMatch.exe", binDir)))
        {
          string[] patches = Directory.GetFiles(binDir, "*.bin", SearchOption.TopDirectoryOnly);

          if (patches.Length > 0)
          {
            using (StreamWriter logFile = File.AppendText(string.Format("{0}\\Log.txt", binDir)))
            {
              foreach (string patch in patches)
              {
                string versionString = Path.GetFileName(patch);

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.WorkingDirectory = binDir;
                process.StartInfo.FileName = string.Format("{0}\\ChkMatch.exe", binDir);
                process.StartInfo.Arguments = string.Format("-c \"{0}\" Fiesta.pdb", versionString);
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;

                process.Start();

                // Output is read to the end before WaitForExit; waiting first could block both
                // processes once the redirected pipe fills.
                string output = process.StandardOutput.ReadToEnd();

                process.WaitForExit();
                process.Dispose();

                logFile.WriteLine(string.Format("Output for {0}", versionString));
                logFile.WriteLine(output);
                logFile.WriteLine();
              }
            }
          }
        }
      }
    }

    private void cbLocale_SelectedValueChanged(object sender, EventArgs e)
    {
      // Any text other than these five leaves the current list address unchanged.
      switch (this.cbLocale.Text)
      {
        case "US":
          this._patchListURL = "http://patch.cdn.gamigo.com/fous/gdp/PatchHive.txt";
          break;
        case "DE":
        case "EN":
        case "FR":
        case "ES":
          // The other four locales share one address pattern that differs only in the lower-cased
          // code, so DE puts de into the path.
          this._patchListURL =
            string.Format("http://patch.cdn.gamigo.com/fo/{0}/PatchHive.txt?", this.cbLocale.Text.ToLower());
          break;
      }

    }
  }
}
