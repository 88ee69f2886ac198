/*
 * Tests Main_Form's update handlers end to end against site files served over HTTP by a python3
 * process. The constructor copies stubs/site into a fresh temp folder, serves it on a free
 * loopback port and waits until it answers; Dispose kills that server. Because xunit builds a new
 * instance per test, each test gets its own copy, port and server. Tests edit the served LC2.info
 * through Offer before building a Main_Form, script its dialogs with Ui.Answer and invoke handlers
 * by name. Jobs that end the process or start programs run in a child mono process through Child,
 * and firmware tests also run a device program through StartDevice and Stop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using QuataTix.Properties;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>
    /// Update checks, downloads and web pages, driven through Main_Form's handlers against the
    /// site stand-in: a copy of stubs/site served by python3's http.server on a free port of 127.0.0.1.
    /// The committed LC2.info offers a newer program; Offer(Ours) makes the site's program the running one.
    /// </summary>
    public class UpdateJobsTests : IDisposable
    {
        /// <summary>
        /// Folder the test assembly runs from: Repo climbs upward from it, Child keeps its compiled
        /// runner here, and StartDevice places COM5 here.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// File version of the assembly that holds Main_Form, so Offer(Ours) makes the site offer
        /// exactly the running version and nothing newer.
        /// </summary>
        static readonly string Ours = FileVersionInfo.GetVersionInfo(typeof(Main_Form).Assembly.Location).FileVersion;
        /// <summary>
        /// Fresh temp folder per test instance, so Offer only ever edits this copy and never the
        /// committed stubs/site files.
        /// </summary>
        readonly string site = Ui.TempDir("site");
        readonly string address;
        readonly Process server;

        /// <summary>
        /// Walks up parent folders from Bin until one contains stubs/site; if none does,
        /// GetDirectoryName finally yields null and Path.Combine throws.
        /// </summary>
        static string Repo()
        {
            string dir = Bin;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "site"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>
        /// Binding to port 0 makes the OS choose an unused loopback port; the listener is stopped
        /// at once so python3 can bind that port.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public UpdateJobsTests()
        {
            string from = Path.Combine(Repo(), "stubs", "site");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Cuts the source folder and its separator off the full path, e.g. from
                // /r/stubs/site and file /r/stubs/site/product/x.info this gives product/x.info.
                string to = Path.Combine(site, file.Substring(from.Length + 1));
                // File.Copy does not create folders, so each file's subfolder is created first.
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            int port = FreePort();
            address = "http://127.0.0.1:" + port + "/";
            // Needs python3 on PATH; the quotes keep a temp path with spaces as one argument.
            server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{site}\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            });
            // Draining both redirected streams keeps the server's request log from filling the
            // pipes and stalling it mid-response.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // Polls until a TCP connect succeeds, so no test reaches the server before it listens;
            // if Ui.WaitFor gives up, the constructor fails the test.
            Assert.True(Ui.WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } }));
        }

        /// <summary>
        /// Kills the server unless it already exited, then waits so its port and files are
        /// released. When a test calls Dispose early, xunit's later call finds HasExited true and
        /// only waits again.
        /// </summary>
        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
        }

        /// <summary>
        /// Path in the served copy of a download file, which the server offers at address +
        /// product/efp_lc2/download/ + name.
        /// </summary>
        string Download(string name) => Path.Combine(site, "product", "efp_lc2", "download", name);

        /// <summary>Puts this program version into the site's LC2.info.</summary>
        void Offer(string version)
        {
            // Takes the first entry whose Name is EFP-LC2_Download_Manager (First throws if there
            // is none) and saves back to the served file, so the next request already sees the new
            // Ver.
            var info = XElement.Load(Download("LC2.info"));
            info.Elements().First(e => (string)e.Element("Name") == "EFP-LC2_Download_Manager").Element("Ver").Value = version;
            info.Save(Download("LC2.info"));
        }

        /// <summary>
        /// Reads one element of LC2.xml in the given app-data folder; the string cast turns a
        /// missing element into null.
        /// </summary>
        static string Ini(string appData, string key) => (string)XElement.Load(Path.Combine(appData, "LC2.xml")).Element(key);

        /// <summary>Answers a dialog of this type only; any other form is closed with Cancel.</summary>
        static Func<Form, bool> On<T>(Action<T> act) where T : Form => f =>
        {
            // Returning false tells Ui.Answer this handler did not take the form.
            if (!(f is T)) return false;
            act((T)f);
            return true;
        };

        [Fact]
        public void UpdateSetting_RefusesEmpty0And61_SavesToLc2Xml_AndIsObeyedAtNextStart()
        {
            // With the running version offered, the start-up check brings up no update dialog.
            Offer(Ours);
            string appData = Ui.TempDir("appdata");
            var form = Ui.NewMainForm(appData, address);
            bool closedByUpdate = false;
            try
            {
                Ui.Answer(On<UpdateSetting_Form>(f =>
                {
                    f.FormClosing += (s, e) => closedByUpdate = true;
                    // Empty fails the required-value check, 0 and 61 fall outside 1 to 60, and 7
                    // is accepted, saves and closes the form; the three Ui.Click("OK") answers
                    // dismiss the three error boxes.
                    foreach (string days in new[] { "", "0", "61", "7" })
                    {
                        Ui.Get<TextBox>(f, "textBox_Interval").Text = days;
                        Ui.Handle(f, "Button_UpDate_Click");
                    }
                    // Only if 7 did not close the form, Cancel ends the modal dialog so the test
                    // cannot hang.
                    if (!closedByUpdate) Ui.Handle(f, "Button_Cancel_Click");
                }), Ui.Click("OK"), Ui.Click("OK"), Ui.Click("OK"));
                Ui.Handle(form, "UpdateSetting_ToolStripMenuItem_Click");
                string range = Resources.ERR_MSG_エラー + ": " + Resources.ERR_MSG_表示間隔が設定範囲外です + Environment.NewLine + Resources.ERR_MSG_1_60の範囲で値を設定してください;
                // Skip(1) passes over the first shown entry, the settings form; the next three are
                // the boxes raised by "", "0" and "61" in that order.
                Assert.Equal(new[] { Resources.ERR_MSG_エラー + ": " + Resources.ERR_MSG_表示間隔を入力してください, range, range }, Ui.Shown.Skip(1).Take(3));
                Assert.True(closedByUpdate);
                Assert.Equal("0", Ini(appData, "UPDATE_SET_INFO1"));
                Assert.Equal("7", Ini(appData, "UPDATE_SET_INFO2"));

                // Ticking checkBox_UpdateCheckSettings and saving again turns UPDATE_SET_INFO1
                // from 0 to 1.
                Ui.Answer(On<UpdateSetting_Form>(f =>
                {
                    Ui.Get<CheckBox>(f, "checkBox_UpdateCheckSettings").Checked = true;
                    Ui.Handle(f, "Button_UpDate_Click");
                }));
                Ui.Handle(form, "UpdateSetting_ToolStripMenuItem_Click");
                Assert.Equal("1", Ini(appData, "UPDATE_SET_INFO1"));
            }
            finally { Ui.Close(form); }

            // A far higher version would bring an update offer at start, so an empty Ui.Shown
            // shows the saved setting was read at start-up.
            Offer("9.99.99.99");
            form = Ui.NewMainForm(appData, address);
            try { Assert.Empty(Ui.Shown); }     // checking is off: the newer program is not offered
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SoftwareUpdateCheck_SameVersion_SaysUpToDate()
        {
            Offer(Ours);
            var form = Ui.NewMainForm(Ui.TempDir("appdata"), address);
            try
            {
                // The label is already set after construction, so the start-up check has run by
                // then.
                Assert.Equal("The software is up to date", Ui.Get<Label>(form, "label_Update").Text);
                Ui.Handle(form, "SwUpdate_ToolStripMenuItem_Click");
                Assert.Equal(new[] { Resources.ERR_MSG_確認 + ": " + Resources.ERR_MSG_LC2_Download_Managerは最新です }, Ui.Shown);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SoftwareUpdateCheck_Newer_OpensTheConfirmation_CancelDoesNothingMore()
        {
            string appData = Ui.TempDir("appdata");
            // The start-up check goes to an address where this test serves nothing;
            // Define.HP_Address is then pointed at the server, so only the menu check sees the
            // committed newer LC2.info.
            var form = Ui.NewMainForm(appData, "http://127.0.0.1:9/");
            try
            {
                Define.HP_Address = address;
                string link = null;
                Ui.Answer(On<SoftwareUpdateConfirmation_Form>(f =>
                {
                    link = Ui.Get<LinkLabel>(f, "linkLabel_LinkAddress").Text;
                    Ui.Handle(f, "Button_Cancel_Click");
                }));
                Ui.Handle(form, "SwUpdate_ToolStripMenuItem_Click");
                // Only the confirmation form was shown: Cancel brings no further box.
                Assert.Single(Ui.Shown);
                Assert.Equal(address + "product/efp_lc2/UpdateHistory_efp_lc2_en.html", link);
                Assert.StartsWith("There is an important update(Ver ", Ui.Get<Label>(form, "label_Update").Text);
                // Cancel downloads nothing: LC2.xml is the only file in app data.
                Assert.Equal(new[] { "LC2.xml" }, Directory.GetFiles(appData).Select(Path.GetFileName));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void SoftwareUpdateCheck_SiteDown_StartCarriesOnWithoutAnErrorBox()
        {
            // Stops the server before the form exists, so the start-up check cannot connect.
            Dispose();
            var form = Ui.NewMainForm(Ui.TempDir("appdata"), address);
            try
            {
                Assert.Empty(Ui.Shown);
                // A visible form shows start-up ran to the end despite the failed check.
                Assert.True(form.Visible);
            }
            finally { Ui.Close(form); }
        }

        /// <summary>
        /// OK ends in Process.Start of the first installer and Environment.Exit, which would end the test
        /// process too: the job runs in a child process (ChildSoftwareUpdateOk) and is checked from here.
        /// </summary>
        [Fact]
        public void SoftwareUpdateCheck_Ok_DownloadsTheInstallersIntoTheChosenFolderAndStartsTheFirst()
        {
            string folder = Ui.TempDir("download");
            var run = Child(nameof(ChildSoftwareUpdateOk), Ui.TempDir("appdata"), address, folder);
            // Environment.Exit(32800) ends the child (exit code 32, or 255 when Mono's finalizers fail on the way out).
            Assert.True(run.Item1 != 0 && !run.Item2.Contains("TargetInvocationException"), run.Item2);
            // The English files come from e/ and are saved under the Japanese names (Main_Form.ClosingAndUpdateConfirmation.cs).
            Assert.Equal(File.ReadAllBytes(Download("e/LC2DownloadManager_Setup_en.exe")), File.ReadAllBytes(Path.Combine(folder, "LC2DownloadManager_Setup.exe")));
            Assert.Equal(File.ReadAllBytes(Download("e/LC2DownloadManager_Setup_en.msi")), File.ReadAllBytes(Path.Combine(folder, "LC2DownloadManager_Setup.msi")));
            // This line comes from the started installer, showing the first installer really ran.
            Assert.Contains("Setup stand-in: would install", run.Item2);
        }

        /// <summary>
        /// ChildRunner passes its full argument list, so a[0] to a[2] are assembly, type and
        /// method, and a[3] onward are Child's extra arguments: app data, site address, download
        /// folder.
        /// </summary>
        public static void ChildSoftwareUpdateOk(string[] a)
        {
            var form = Ui.NewMainForm(a[3], "http://127.0.0.1:9/");
            Define.HP_Address = a[4];
            // Answers arrive in this order: OK on the confirmation, the folder a[5] in the folder
            // chooser, then OK on the closing message.
            Ui.Answer(On<SoftwareUpdateConfirmation_Form>(f => Ui.Handle(f, "Button_OK_Click")), Ui.ChooseFolder(a[5]), Ui.Click("OK"));
            Ui.Handle(form, "SwUpdate_ToolStripMenuItem_Click");
        }

        /// <summary>
        /// Process.Start of an address is watched in a child process: Mono's process log (MONO_LOG_MASK
        /// io-layer-process) names the address it was asked to start. Mono 6.8 then finds xdg-open but
        /// does not run it and throws Win32Exception; were xdg-open run, BROWSER=echo would print it.
        /// </summary>
        [Fact]
        public void HomePageAndUpdateHistoryLink_OpenTheirAddressesOnTheSite()
        {
            // Open catches the Win32Exception from each Process.Start, so the child returns
            // normally and must exit with 0.
            var run = Child(nameof(ChildOpenPages), Ui.TempDir("appdata"), address);
            Assert.True(run.Item1 == 0, run.Item2);
            foreach (string page in new[] { "index_en.html", "product/efp_lc2/UpdateHistory_efp_lc2_en.html" })
            {
                Assert.Contains(address + page, run.Item2);
                // Also checks that the server really returns each page, via its marker text.
                using (var web = new WebClient()) Assert.Contains("stand-in", web.DownloadString(address + page));
            }
        }

        public static void ChildOpenPages(string[] a)
        {
            var form = Ui.NewMainForm(a[3], "http://127.0.0.1:9/");
            Define.HP_Address = a[4];
            Ui.Answer(On<SoftwareUpdateConfirmation_Form>(f =>
            {
                // The link handler is called with the form as sender and null event arguments.
                Open(() => Ui.Call(f, "LinkLabel_LinkClicked", f, null));
                Ui.Handle(f, "Button_Cancel_Click");
            }));
            Ui.Handle(form, "SwUpdate_ToolStripMenuItem_Click");
            Open(() => Ui.Handle(form, "Hp_ToolStripMenuItem_Click"));
        }

        /// <summary>
        /// Turns a Win32Exception from Process.Start into an output line, so the child goes on to
        /// the next page instead of stopping.
        /// </summary>
        static void Open(Action open)
        {
            try { open(); }
            catch (Win32Exception e) { Console.WriteLine("Process.Start: " + e.Message); }
        }

        /// <summary>Runs a static method of this class in a child mono process; returns its exit code and output.</summary>
        static Tuple<int, string> Child(string method, params string[] args)
        {
            // The runner is compiled with mcs only when it is missing from Bin and is reused by
            // every later Child call.
            string runner = Path.Combine(Bin, "ChildRunner.exe");
            if (!File.Exists(runner))
            {
                string source = Path.Combine(Ui.TempDir("runner"), "ChildRunner.cs");
                // STAThread lets WinForms dialogs run in the child; the static method gets the
                // whole argument array.
                File.WriteAllText(source, "static class ChildRunner { [System.STAThread] static void Main(string[] a) { "
                    + "System.Reflection.Assembly.LoadFrom(a[0]).GetType(a[1]).GetMethod(a[2]).Invoke(null, new object[] { a }); } }");
                Process.Start(new ProcessStartInfo("mcs", $"-out:\"{runner}\" \"{source}\"") { UseShellExecute = false }).WaitForExit();
            }
            // Every argument is quoted so paths with spaces stay whole.
            string line = string.Join(" ", new[] { runner, typeof(UpdateJobsTests).Assembly.Location, typeof(UpdateJobsTests).FullName, method }.Concat(args).Select(s => "\"" + s + "\""));
            var psi = new ProcessStartInfo("mono", line) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // MONO_IOMAP=all lets Mono match paths without regard to case.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_LOG_LEVEL"] = "debug";
            psi.EnvironmentVariables["MONO_LOG_MASK"] = "io-layer-process";
            psi.EnvironmentVariables["BROWSER"] = "echo";
            using (var child = Process.Start(psi))
            {
                // Stderr is read asynchronously while stdout is read to the end, so neither full
                // pipe can block the child.
                var error = child.StandardError.ReadToEndAsync();
                string output = child.StandardOutput.ReadToEnd();
                // Gives the child 60 seconds; the combined text returned below is searched by the
                // callers' asserts.
                Assert.True(child.WaitForExit(60000));
                return Tuple.Create(child.ExitCode, output + error.Result);
            }
        }

        /// <summary>
        /// Port name handed straight to the form in FwUpdateForm_CheckUpdate, naming the device's
        /// COM5.
        /// </summary>
        const string Port = "EFP-LC2: 000000000001(COM5)";

        /// <summary>The device stand-in (stubs/EfpDevice, reports Type-ALL Ver.1.02.00) on COM5 in the working folder.</summary>
        static Process StartDevice()
        {
            // The device program must be built beforehand, and the test process must run with the
            // ptyfix library preloaded.
            string exe = Path.Combine(Repo(), "stubs", "EfpDevice", "bin", "Debug", "net48", "EfpDevice.exe");
            Assert.True(File.Exists(exe), "build stubs/EfpDevice first");
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyfix"), "start the tests with LD_PRELOAD=<repo>/stubs/ptyfix/libptyfix.so");
            // The device gets the COM5 path in Bin, its own temp folder and this process's id.
            var device = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{Path.Combine(Bin, "COM5")}\" --dir \"{Ui.TempDir("efp")}\" --parent {Process.GetCurrentProcess().Id}")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // The first output line is the ready signal; null means the device ended without
            // printing.
            Assert.NotNull(device.StandardOutput.ReadLine());
            return device;
        }

        static void Stop(Process device)
        {
            // Flush sends "quit" at once; a device still running after 10 seconds is killed.
            device.StandardInput.WriteLine("quit");
            device.StandardInput.Flush();
            if (!device.WaitForExit(10000)) device.Kill();
        }

        [Fact]
        public void FirmwareUpdateCheck_AfterConnecting_NewerFirmwareIsDownloadedCheckedAndOfferedInFwUpdateForm()
        {
            // The program itself is not offered, so the confirmation answered below belongs to the
            // firmware found after connecting.
            Offer(Ours);
            string appData = Ui.TempDir("appdata");
            var device = StartDevice();
            var form = Ui.NewMainForm(appData, address);
            try
            {
                string offered = null;
                bool browseEnabled = true;
                Ui.Answer(On<SerialPortSetting_Form>(f =>
                {
                    // The drop-down handler fills the port list before OK takes the selected port.
                    Ui.Handle(f, "ComboBox_COMPort_DropDown");
                    Ui.Handle(f, "Button_OK_Click");
                }), On<SoftwareUpdateConfirmation_Form>(f => Ui.Handle(f, "Button_OK_Click")), On<FwUpdate_Form>(f =>
                {
                    offered = Ui.Get<TextBox>(f, "textBox_FwName").Text;
                    browseEnabled = Ui.Get<Button>(f, "button_ReferenceFwFile").Enabled;
                    Ui.Handle(f, "Button_FwUpDateCancel_Click");
                }));
                Ui.Handle(form, "Button_COMSetting_Click");
                Assert.Equal("EFP-LC2_Type-RX.fzw", offered);
                // With firmware offered from the site, browsing for a local file is disabled.
                Assert.False(browseEnabled);
                Assert.Equal(File.ReadAllBytes(Download("EFP-LC2_Type-RX.fzw")), File.ReadAllBytes(Path.Combine(appData, "EFP-LC2_Type-RX.fzw")));
            }
            finally
            {
                Ui.Close(form);
                Stop(device);
            }
        }

        [Fact]
        public void FwUpdateForm_CheckUpdate_FetchesLc2InfoAndTheDevicesFirmware()
        {
            string appData = Ui.TempDir("appdata");
            var device = StartDevice();
            var form = Ui.NewMainForm(appData, "http://127.0.0.1:9/");
            try
            {
                Define.HP_Address = address;
                // Sets the port directly rather than going through SerialPortSetting_Form.
                form.ComPortName = Port;
                string offered = null;
                Ui.Answer(On<FwUpdate_Form>(f =>
                {
                    // The web download fetches LC2.info and the firmware for the device's type
                    // into app data.
                    Ui.Handle(f, "Button_WebDownload_Click");
                    offered = Ui.Get<TextBox>(f, "textBox_FwName").Text;
                    Ui.Handle(f, "Button_FwUpDateCancel_Click");
                }));
                Ui.Handle(form, "FwUpdate_ToolStripMenuItem_Click");
                Assert.Single(Ui.Shown);     // the form itself, no error box
                Assert.Equal("EFP-LC2_Type-RX.fzw", offered);
                Assert.Equal(File.ReadAllBytes(Download("EFP-LC2_Type-RX.fzw")), File.ReadAllBytes(Path.Combine(appData, "EFP-LC2_Type-RX.fzw")));
            }
            finally
            {
                Ui.Close(form);
                Stop(device);
            }
        }
    }
}
