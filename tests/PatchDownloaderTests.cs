/*
 * Drives the patch downloader form end to end. PatchServerFixture starts a Python server on a free
 * port over a temporary folder and points http_proxy at it. Each test writes the files it expects
 * to be fetched into that folder under their URL paths. The fixture also keeps one WinForms UI
 * thread alive for every form. Window creates the form on that thread, reaches its private
 * controls by reflection, clicks them through the message loop, and polls for statuses, files and
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PatchDownloader;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the patch server stand-in on a folder of its own, as the downloader's proxy, and one UI
    /// thread for the forms (Mono's WinForms marshals to the first UI thread only).
    /// </summary>
    public sealed class PatchServerFixture : IDisposable
    {
        /// <summary>
        /// A fresh GUID folder, so the fixture serves only what its tests put there.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        public Control UIThread;
        readonly Process _server;

        public PatchServerFixture()
        {
            var ready = new ManualResetEventSlim();
            // The Control created here ties this thread to it: Invoke on it runs code on this
            // thread, and Application.Run keeps the message loop going.
            var thread = new Thread(() =>
            {
                UIThread = new Control();
                UIThread.CreateControl();
                ready.Set();
                Application.Run();
            });
            // WinForms needs STA; as a background thread, the loop does not keep the test process
            // alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Waits until UIThread is set, since the Window constructor reads it.
            ready.Wait();

            // Opening and then stopping a listener on port 0 finds a free port to give the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _server = Process.Start(new ProcessStartInfo("python3", $"\"{Paths.Stub("patchserver", "patchserver.py")}\" \"{Folder}\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The server's first output line is taken as its ready signal, before any request is
            // made.
            _server.StandardOutput.ReadLine();
            // Set for the whole process, so requests that honour http_proxy reach the server
            // whatever host they name.
            Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{port}/");
        }

        public void Serve(string path, string text)
        {
            string file = Path.Combine(Folder, path);
            // Parent folders are created for nested paths such as fous/gdp.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        public void Dispose()
        {
            // Kill is the only way the server is stopped.
            _server.Kill();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The form on a UI thread of its own, driven as a user clicks it.
    /// </summary>
    sealed class Window : IDisposable
    {
        public fPatchDownloader Form;
        /// <summary>
        /// Under the home folder rather than temp, with a unique name; PickFolder sets this path in
        /// the dialog's tree.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PatchDownloaderTest" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly List<string> Messages = new List<string>();

        public Window(PatchServerFixture fixture)
        {
            // Created on the shared UI thread, so the form's later Invoke and BeginInvoke calls
            // run there.
            fixture.UIThread.Invoke((Action)(() =>
            {
                Form = new fPatchDownloader();
                Form.Show();
            }));
        }

        public T Control<T>(string name) where T : Control
        {
            // The controls are private fields of the form, found by their field names.
            return (T)typeof(fPatchDownloader).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public T Read<T>(Func<T> read)
        {
            // Form.Invoke runs the read on the UI thread and returns its result as object, which
            // is cast back.
            return (T)Form.Invoke(read);
        }

        public void Click(string button)
        {
            // BeginInvoke, because the click may open a modal dialog, and Invoke would wait until
            // that dialog closed.
            Form.BeginInvoke((Action)(() => Control<Button>(button).PerformClick()));
        }

        /// <summary>
        /// Picks the folder in the folder dialog that the form opened, and clicks OK.
        /// </summary>
        public void PickFolder(string folder)
        {
            // The folder dialog is told apart by its TreeView, whose SelectedPath property is
            // found on the tree's own type and set as a user's choice would be.
            Form dialog = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(FormWithTree));
            dialog.Invoke((Action)(() =>
            {
                TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                tree.GetType().GetProperty("SelectedPath").SetValue(tree, folder);
                dialog.Controls.OfType<Button>().Single(x => x.Text == "OK").PerformClick();
            }));
            // Returns once the text box shows the folder, which means the form has taken the
            // choice.
            WaitFor(() => Read(() => Control<TextBox>("tbDownloadDirectory").Text) == folder ? folder : null);
        }

        static bool FormWithTree(Form form) => form.Controls.OfType<TreeView>().Any();

        public void ChooseFolder()
        {
            Click("bChooseDownloadDirectory");
            PickFolder(Folder);
        }

        /// <summary>
        /// Clicks Download and returns the status that it ends with.
        /// </summary>
        public string Download()
        {
            // The status is cleared first, so an ending left from an earlier run is not read at
            // once.
            Form.Invoke((Action)(() => Control<Label>("lStatus").Text = ""));
            Click("bDownload");
            string[] endings = { "Finished", "No patches to download", "Failed to download patches" };
            // The label is read inside the lambda, so each poll sees its current text on the UI
            // thread.
            return WaitFor(() => endings.FirstOrDefault(x => x == Read(() => Control<Label>("lStatus").Text)));
        }

        /// <summary>
        /// Closes each message box as it opens, keeping its text, until one says the text given.
        /// </summary>
        public void WaitForMessage(string text)
        {
            WaitFor(() =>
            {
                // Any open form other than the main one and the folder dialog is taken as a
                // message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != Form && !FormWithTree(x));
                if (box != null)
                {
                    box.Invoke((Action)(() =>
                    {
                        // msgbox_text is a private field of the message box form; it is read
                        // before the box closes so that the next box can open.
                        Messages.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box) as string);
                        box.Close();
                    }));
                }
                return Messages.Contains(text) ? text : null;
            });
        }

        public static T WaitFor<T>(Func<T> find) where T : class
        {
            // 300 polls of 100 ms each allow about thirty seconds.
            for (int i = 0; i < 300; i++)
            {
                T found = find();
                if (found != null)
                    return found;
                Thread.Sleep(100);
            }
            throw new TimeoutException();
        }

        public void Dispose()
        {
            // The form is closed on its UI thread, and the test folder is deleted with it.
            Form.Invoke((Action)Form.Close);
            Directory.Delete(Folder, true);
        }
    }

    public class PatchDownloaderTests : IClassFixture<PatchServerFixture>
    {
        readonly PatchServerFixture _patchServer;

        public PatchDownloaderTests(PatchServerFixture patchServer)
        {
            _patchServer = patchServer;
        }

        [Fact]
        public void ChoosingTheFolderFromTheTextBoxMakesDownloadUsable()
        {
            using (var window = new Window(_patchServer))
            {
                // Download stays disabled until a folder has been chosen.
                Assert.False(window.Read(() => window.Control<Button>("bDownload").Enabled));

                // Raises the text box's protected OnClick by reflection, as a click on the box
                // would; BeginInvoke is used because it opens the dialog.
                window.Form.BeginInvoke((Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window.Control<TextBox>("tbDownloadDirectory"), new object[] { EventArgs.Empty })));
                window.PickFolder(window.Folder);

                Assert.True(window.Read(() => window.Control<Button>("bDownload").Enabled));
            }
        }

        [Fact]
        public void DownloadFetchesThePatchesNewerThanMinVersion()
        {
            // ROOT gives the base URL for the files, and each PATCH line gives a version and a
            // file name, separated by tabs.
            _patchServer.Serve("fous/gdp/PatchHive.txt",
                "#ROOT\thttp://patches.test/files\r\n#PATCH\t1.0.9\told.gdp\r\n#PATCH\t1.0.10\tnew.gdp\r\n#PATCH\t1.0.13\tnewer.gdp\r\n");
            _patchServer.Serve("files/old.gdp", "old");
            _patchServer.Serve("files/new.gdp", "new");
            _patchServer.Serve("files/newer.gdp", "newer");

            using (var window = new Window(_patchServer))
            {
                window.ChooseFolder();
                // With 1.0.9 as the minimum, 1.0.9 itself is skipped and 1.0.10 is kept, so
                // versions compare part by part as numbers; compared as text, 1.0.10 would sort
                // before 1.0.9.
                window.Form.Invoke((Action)(() => window.Control<TextBox>("tbMinVersion").Text = "1.0.9"));
                Assert.Equal("Finished", window.Download());
                Assert.Equal(new[] { "new.gdp", "newer.gdp" }, Directory.GetFiles(window.Folder).Select(Path.GetFileName).OrderBy(x => x));
                Assert.Equal("newer", File.ReadAllText(Path.Combine(window.Folder, "newer.gdp")));

                window.Form.Invoke((Action)(() => window.Control<TextBox>("tbMinVersion").Text = "1.0.13"));
                // Nothing in the list is newer than 1.0.13.
                Assert.Equal("No patches to download", window.Download());

                // A list without a ROOT line makes the download fail.
                _patchServer.Serve("fous/gdp/PatchHive.txt", "#PATCH\t1.0.14\tnewest.gdp\r\n");
                Assert.Equal("Failed to download patches", window.Download());

                // A listed patch that the server lacks, or a version that is no version, fails too.
                _patchServer.Serve("fous/gdp/PatchHive.txt", "#ROOT\thttp://patches.test/files\r\n#PATCH\t1.0.14\tmissing.gdp\r\n");
                // The server has no missing.gdp to return.
                Assert.Equal("Failed to download patches", window.Download());
                _patchServer.Serve("fous/gdp/PatchHive.txt", "#ROOT\thttp://patches.test/files\r\n#PATCH\tnext\tnext.gdp\r\n");
                Assert.Equal("Failed to download patches", window.Download());
            }
        }

        [Fact]
        public void LocaleChoosesThePatchList()
        {
            _patchServer.Serve("fous/gdp/PatchHive.txt", "#ROOT\thttp://patches.test/us\r\n#PATCH\t1.0.1\tus.gdp\r\n");
            // The DE locale reads its list from fo/de instead of fous/gdp, then downloads from the
            // root that this list names.
            _patchServer.Serve("fo/de/PatchHive.txt", "#ROOT\thttp://patches.test/de\r\n#PATCH\t1.0.1\tde.gdp\r\n");
            _patchServer.Serve("de/de.gdp", "de");

            using (var window = new Window(_patchServer))
            {
                window.ChooseFolder();
                window.Form.Invoke((Action)(() => window.Control<ComboBox>("cbLocale").SelectedItem = "DE"));
                Assert.Equal("Finished", window.Download());
                Assert.Equal(new[] { "de.gdp" }, Directory.GetFiles(window.Folder).Select(Path.GetFileName));
            }
        }

        /// <summary>
        /// Builds a GDP package. A 316-byte header holds GDP, padding and the entry count. Each
        /// entry then gets a 316-byte record: type, path padded to 264 bytes, data offset, the
        /// length twice, and padding. The data of all entries follows, in order.
        /// </summary>
        static byte[] Package(params Tuple<long, string, byte[]>[] entries)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes("GDP"));
            writer.Write(new byte[5 + 260 + 4]);
            writer.Write((uint)entries.Length);
            writer.Write(new byte[40]);

            // The data starts after the header and all records: with three entries that is 316 +
            // 948 = 1264, and each offset moves on by the previous entry's length.
            long position = 316 + 316 * entries.Length;
            foreach (var entry in entries)
            {
                writer.Write(entry.Item1);
                writer.Write(Encoding.ASCII.GetBytes(entry.Item2.PadRight(264, '\0')));
                writer.Write(position);
                writer.Write((long)entry.Item3.Length);
                writer.Write((long)entry.Item3.Length);
                writer.Write(new byte[20]);
                position += entry.Item3.Length;
            }
            foreach (var entry in entries)
            {
                writer.Write(entry.Item3);
            }
            return stream.ToArray();
        }

        [Fact]
        public void ExtractAllUnpacksTheTypeTwoEntriesOfEachPackage()
        {
            using (var window = new Window(_patchServer))
            {
                // Only the type 2 entries should come out. Their paths start with a backslash and
                // land under a folder named after the package.
                File.WriteAllBytes(Path.Combine(window.Folder, "500_1013.gdp"), Package(
                    Tuple.Create(1L, "\\Skipped.txt", new byte[] { 6 }),
                    Tuple.Create(2L, "\\Fiesta.bin", new byte[] { 1, 2, 3 }),
                    Tuple.Create(2L, "\\ressystem\\Item.shn", new byte[] { 4, 5 })));
                // A .gdp file with invalid content should bring a message and still leave the
                // other packages extracted.
                File.WriteAllText(Path.Combine(window.Folder, "broken.gdp"), "not a package");
                window.ChooseFolder();

                window.Click("bExtractAll");
                // Every message box is closed and its text kept until the final one, so the
                // broken-file message ends up in Messages.
                window.WaitForMessage("Done extracting all GDPs");

                Assert.Contains($"The file {Path.Combine(window.Folder, "broken.gdp")} isn't a GDP file", window.Messages);
                string extracted = Path.Combine(window.Folder, "500_1013");
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(extracted, "Fiesta.bin")));
                Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(extracted, "ressystem", "Item.shn")));
                Assert.False(File.Exists(Path.Combine(extracted, "Skipped.txt")));
            }
        }

        [Fact]
        public void CopyBinsCopiesEachExtractedFiestaBin()
        {
            using (var window = new Window(_patchServer))
            {
                // 500_1014 has no Fiesta.bin, so it must add nothing to Bins.
                Directory.CreateDirectory(Path.Combine(window.Folder, "500_1013"));
                File.WriteAllText(Path.Combine(window.Folder, "500_1013", "Fiesta.bin"), "1013");
                Directory.CreateDirectory(Path.Combine(window.Folder, "500_1014"));
                window.ChooseFolder();

                window.Click("bCopyBins");

                string bins = Path.Combine(window.Folder, "Bins");
                // The copy finishes some time after the click, so the test waits for the first
                // file to appear.
                Window.WaitFor(() => Directory.Exists(bins) && Directory.GetFiles(bins).Length > 0 ? bins : null);
                Assert.Equal(new[] { "Fiesta.500_1013.bin" }, Directory.GetFiles(bins).Select(Path.GetFileName));
                Assert.Equal("1013", File.ReadAllText(Path.Combine(bins, "Fiesta.500_1013.bin")));

                // A second copy replaces the first.
                File.WriteAllText(Path.Combine(window.Folder, "500_1013", "Fiesta.bin"), "1013 again");
                // A second run must overwrite the existing copy, which the wait below sees as the
                // new text.
                window.Click("bCopyBins");
                Window.WaitFor(() => File.ReadAllText(Path.Combine(bins, "Fiesta.500_1013.bin")) == "1013 again" ? bins : null);
            }
        }

        [Fact]
        public void CheckPdbLogsChkMatchOutputForEachBin()
        {
            using (var window = new Window(_patchServer))
            {
                string bins = Directory.CreateDirectory(Path.Combine(window.Folder, "Bins")).FullName;
                // The files in Paths.ChkMatch are placed in Bins beside the binaries.
                foreach (string file in Directory.GetFiles(Paths.ChkMatch))
                {
                    File.Copy(file, Path.Combine(bins, Path.GetFileName(file)));
                }
                string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PatchDownloader");
                // The downloader's own build output is named like a copied bin, and its own pdb is
                // named Fiesta.pdb, so the pair should match.
                File.Copy(built + ".exe", Path.Combine(bins, "Fiesta.500_1013.bin"));
                File.Copy(built + ".pdb", Path.Combine(bins, "Fiesta.pdb"));
                window.ChooseFolder();

                window.Click("bCheckPDB");

                // Polls until Log.txt exists, doing the check and the read on the UI thread.
                string log = Window.WaitFor(() => window.Read(() => File.Exists(Path.Combine(bins, "Log.txt")) ? File.ReadAllText(Path.Combine(bins, "Log.txt")) : null));
                Assert.StartsWith("Output for Fiesta.500_1013.bin", log);
                Assert.Contains("Result: Matched", log);
            }
        }
    }
}
