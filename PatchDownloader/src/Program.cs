/*
 * Starts the Windows Forms message loop with visual styles enabled and the patch downloader form
 * as the main window.
 */
using System;
using System.Windows.Forms;

namespace PatchDownloader
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new fPatchDownloader());
    }
  }
}
