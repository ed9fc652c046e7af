/*
 * Exercises the registration code against a local vendor server process that refuses licence
 * requests. It checks that a refused serial is reported through the register form's message box
 * and leaves nothing stored, and that product data and serial numbers are stored encrypted and
 * read back. It also checks that a refused licence key changes no global setting. Each test gets
 * fresh fixture members: GlobalState snapshots every settable static of clsGlobal, DatabaseTests
 * gives it a database, and Dispose removes the registry value before putting database and globals
 * back. The VendorServer fixture is shared by the class and points the ServerUrl setting at its
 * port.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;
using G = clsGlobal.clsGlobal;
using Register = clsRegister.clsRegister;

namespace FolderProtect.Tests
{
    // Registration against the vendor-server stand-in, which refuses every licence request.
    public class RegisterTests : IClassFixture<VendorServer>, IDisposable
    {
        /// <summary>
        /// SerialNumberIsKeptEncryptedInTheRegistry checks that the first group "ABCDE" never
        /// appears in the raw registry value, and uses the value one character shorter (22
        /// characters) as the case that is not read back.
        /// </summary>
        private const string Serial = "ABCDE-FGHIJ-KLMNO-PQRST";   // 23 characters, as the form asks
        /// <summary>
        /// Lives under HKEY_LOCAL_MACHINE and holds one value per product class, named "Data" plus
        /// the class number; Dispose deletes the key itself only when this class's value was its
        /// last content.
        /// </summary>
        private const string SerialKey = @"SOFTWARE\PartWinClass";
        /// <summary>
        /// Field initializers run before the constructor body, so the snapshot holds the globals as
        /// they were before the flags and product type below are changed; Dispose restores them.
        /// </summary>
        private readonly GlobalState state = new GlobalState();
        private readonly DatabaseTests db = new DatabaseTests();   // a database of its own, put back after
        private readonly Register register = new Register();
        private readonly clsSQLite.clsSQLite sqlite = new clsSQLite.clsSQLite();

        public RegisterTests()
        {
            G.g_IsAdmin = G.g_IsAdminGroup = true;   // registry calls go direct
            G.g_ProductType = 97;                    // a class of its own: Data97 under SerialKey
        }

        public void Dispose()
        {
            // bEmpty is decided inside the using so the key handle is closed before DeleteSubKey
            // runs; a missing key gives false, and a key with other values or subkeys is left in
            // place.
            bool bEmpty;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialKey, true))
            {
                key?.DeleteValue("Data" + G.g_ProductType, false);
                bEmpty = key != null && key.ValueCount == 0 && key.SubKeyCount == 0;
            }
            if (bEmpty)
                Registry.LocalMachine.DeleteSubKey(SerialKey, false);
            db.Dispose();
            state.Dispose();
        }

        /// <summary>
        /// Reads the serial for one product class through clsRegister; the tests expect an empty
        /// string, not null, when nothing valid is stored.
        /// </summary>
        private string StoredSerial(int dwClass)
        {
            string szSerialNo = null;
            register.GetSerialNoToRegistry(dwClass, ref szSerialNo);
            return szSerialNo;
        }

        /// <summary>
        /// Reads the product information kept in the SQLite store; an empty string means none was
        /// kept.
        /// </summary>
        private string StoredProdInfo()
        {
            string szInfo = null;
            sqlite.GetProdInfo(ref szInfo);
            return szInfo;
        }

        [Fact]
        public void RefusedRegistrationIsToldAndNothingIsStored()
        {
            string szEMail = null;
            // The refusal is first checked at the clsRegister level, before going through the
            // form.
            Assert.Equal(Register.RegisterType.Error_WrongSerialNo, register.GetProdInformationFromSite(Serial, "", false, ref szEMail));

            string shown = null;
            DialogResult result = DialogResult.None;
            // The form is shown modally so its message loop runs; the work is posted with
            // BeginInvoke from Shown, so it runs once the form is up and inside ShowDialog's loop.
            using (var form = new frmRegisterInitial("", ""))
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Shown as CheckRegisterProduct shows it; the timer answers the message box of the click.
                timer.Tick += (s, e) =>
                {
                    // Only a visible frmMessageBox counts; until the click opens one, each 50 ms
                    // tick returns at once. The label text is kept, then setting DialogResult
                    // closes the box so the click can return.
                    frmMessageBox box = Application.OpenForms.OfType<frmMessageBox>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    shown = box.Controls.Find("lblMessage", true)[0].Text;
                    box.DialogResult = DialogResult.OK;
                };
                form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        form.Controls.Find("txtSerialNo", true)[0].Text = Serial;
                        form.Controls.Find("txtEMail", true)[0].Text = "user@example.com";
                        // The timer starts just before the click because the click's message box
                        // is modal and blocks this delegate until a tick answers it.
                        timer.Start();
                        ((Button)form.Controls.Find("cmdOK", true)[0]).PerformClick();
                        // Read straight after the click, before the finally overwrites
                        // DialogResult with Abort.
                        result = form.DialogResult;
                    }
                    finally
                    {
                        // Setting Abort in finally always ends ShowDialog, even when a control
                        // lookup throws, so the test cannot hang on an open form.
                        form.DialogResult = DialogResult.Abort;
                    }
                }));
                form.ShowDialog();
            }
            Assert.Equal(clsLang.clsLang.msg_register_wrong_serialno, shown);
            Assert.NotEqual(DialogResult.OK, result);

            // The server's answer was heard (status 1: unknown serial number), and nothing else kept.
            int status = -1;
            sqlite.GetStatusCode(ref status);
            Assert.Equal(1, status);
            Assert.Equal("", StoredProdInfo());
            // Neither the registry for this product class nor the globals took anything:
            // g_SerialNo stays empty and the product is not marked genuine.
            Assert.Equal("", StoredSerial(G.g_ProductType));
            Assert.Equal("", G.g_SerialNo);
            Assert.False(G.g_IsGenuine);
        }

        [Fact]
        public void ProductDataIsStoredEncryptedAndReadBack()
        {
            // Every field UpdateProdInfo writes gets a value different from the reset values
            // below, so the read-back proves each one came from storage.
            G.g_SerialNo = Serial;
            G.g_IsGenuine = true;
            G.g_IsExpired = false;
            G.g_UnixExpireDate = 1893456000;
            G.g_ExpireRemainDay = 30;
            G.g_EMail = "user@example.com";
            G.g_Link_LicenseKey = "LK-1";
            G.g_Link_USBCount = 3;
            register.UpdateProdInfo();
            string stored = StoredProdInfo();
            // Neither the serial nor the JSON property name appears in the stored text, yet
            // DecryptString turns it back into JSON whose SerialNo is the serial.
            Assert.DoesNotContain(Serial, stored);
            Assert.DoesNotContain("SerialNo", stored);
            Assert.Equal(Serial, (string)JObject.Parse(new clsCommon.main().DecryptString(stored))["SerialNo"]);
            register.UpdateProdInfo();   // the same data is not written again
            Assert.Equal(stored, StoredProdInfo());

            G.g_SerialNo = G.g_EMail = G.g_Link_LicenseKey = "";
            G.g_IsGenuine = false;
            G.g_IsExpired = true;
            // Each field is set to something other than its stored value before reading back, e.g.
            // IsExpired true against the stored false.
            G.g_UnixExpireDate = G.g_Link_USBCount = G.g_ExpireRemainDay = 0;
            register.GetProdInformationFromRegistry();
            // Joining all eight values with "|" compares them in one assertion, so a failure shows
            // every field at once.
            Assert.Equal(string.Join("|", Serial, true, false, 1893456000, 30, "user@example.com", "LK-1", 3),
                string.Join("|", G.g_SerialNo, G.g_IsGenuine, G.g_IsExpired, G.g_UnixExpireDate, G.g_ExpireRemainDay, G.g_EMail, G.g_Link_LicenseKey, G.g_Link_USBCount));
        }

        [Fact]
        public void SerialNumberIsKeptEncryptedInTheRegistry()
        {
            int dwClass = G.g_ProductType;
            // The class starts with nothing stored, which holds because Dispose removes the value
            // after each test.
            Assert.Equal("", StoredSerial(dwClass));
            register.SetSerialNoToRegistry(dwClass, Serial);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialKey))
                Assert.DoesNotContain("ABCDE", (string)key.GetValue("Data" + dwClass));
            Assert.Equal(Serial, StoredSerial(dwClass));
            // The next class number has no value, so storage is per class.
            Assert.Equal("", StoredSerial(dwClass + 1));

            register.SetSerialNoToRegistry(dwClass, Serial.Substring(1));   // not a serial number: not read back
            Assert.Equal("", StoredSerial(dwClass));
        }

        [Fact]
        public void LicenceKeyIsRefusedAndChangesNothing()
        {
            G.g_SerialNo = Serial;
            // Taken after the serial is set, so only changes made by SetLinkLicenseKey would show.
            string before = GlobalState.Text();
            // The server refuses the key: the result is Error_WrongLicenseKey, and neither the
            // globals nor the stored product information change.
            Assert.Equal(Register.LicenseType.Error_WrongLicenseKey, register.SetLinkLicenseKey(Serial, "LK-0000-0000"));
            Assert.Equal(before, GlobalState.Text());
            Assert.Equal("", StoredProdInfo());
        }
    }

    // Every static field of clsGlobal and the service pipe's name, put back on Dispose.
    internal sealed class GlobalState : IDisposable
    {
        /// <summary>
        /// Only public static fields that are neither const nor readonly are taken, since those are
        /// the ones SetValue can put back; computed once for the type, so every instance's saved
        /// array shares this order.
        /// </summary>
        private static readonly FieldInfo[] Fields = typeof(G).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        /// <summary>
        /// Read when a GlobalState is constructed; saved[i] belongs to Fields[i].
        /// </summary>
        private readonly object[] saved = Fields.Select(f => f.GetValue(null)).ToArray();
        /// <summary>
        /// The pipe name is a member of clsCommon.main, not clsGlobal, so it is kept apart.
        /// </summary>
        private readonly string pipe = clsCommon.main.G_PipeName;

        // The settings (not the time of the last web request), as text to compare.
        internal static string Text() =>
            string.Join("\n", Fields.Where(f => f.Name != nameof(G.g_PrevWebConnectTime)).Select(f => f.Name + "=" + f.GetValue(null)));

        public void Dispose()
        {
            // Each field gets back the value saved at construction, undoing changes by the test or
            // by the code it calls.
            for (int i = 0; i < Fields.Length; i++)
                Fields[i].SetValue(null, saved[i]);
            clsCommon.main.G_PipeName = pipe;
        }
    }

    // The vendor-server stand-in on a free port, with its store and update folder in a folder of
    // its own; the ServerUrl setting points clsWEB at it while the fixture lives.
    public sealed class VendorServer : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the folder exists before
        /// UpdateFolder is handed to the server process.
        /// </summary>
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        /// <summary>
        /// Kept for Dispose; null when the setting was absent, in which case SetServerUrl removes
        /// it again.
        /// </summary>
        private readonly string savedUrl = ConfigurationManager.AppSettings["ServerUrl"];
        private readonly Process server;

        public string UpdateFolder => Path.Combine(Folder, "update");

        public VendorServer()
        {
            // Binding to port 0 lets the system choose a free port; the listener is stopped so the
            // server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server executable is found relative to the test assembly's folder, five levels
            // up.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(VendorServer).Assembly.Location), "../../../../../stubs/VendorServer/bin/Debug/net48/VendorServer.exe");
            // Run under mono with the port and the update folder as arguments.
            var start = new ProcessStartInfo("mono", $"\"{Path.GetFullPath(exe)}\" {port} \"{UpdateFolder}\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // The store and predefined files are named by environment variables inside the
            // fixture's own folder, so each fixture starts without them.
            start.EnvironmentVariables["VENDOR_STORE"] = Path.Combine(Folder, "store.json");
            start.EnvironmentVariables["VENDOR_PREDEFINED"] = Path.Combine(Folder, "predefined.txt");
            server = Process.Start(start);
            // Reading the redirected output asynchronously with an empty handler keeps the pipe
            // drained, so the server never blocks writing to it.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            try
            {
                // Polls until a connection succeeds; the filter retries only while i is below 100
                // and the server still runs, so after about 10 seconds (100 × 100 ms) or an early
                // exit the SocketException reaches the catch below.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        // Leaving the loop by break inside using still disposes the client.
                        using (new TcpClient("127.0.0.1", port)) break;
                    }
                    catch (SocketException) when (i < 100 && !server.HasExited)
                    {
                        Thread.Sleep(100);
                    }
                }
                SetServerUrl("http://127.0.0.1:" + port);
            }
            catch
            {
                // A constructor that throws yields no object to dispose, so the process is killed
                // and the folder deleted here before rethrowing.
                Stop();
                throw;
            }
        }

        // clsWEB's first use of System.Web has Mono read the settings through System.Web, which
        // keeps one appSettings collection: the setting is changed in that one.
        internal static void SetServerUrl(string url)
        {
            // System.Web is touched before the collection is fetched, so the collection fetched is
            // the one System.Web keeps.
            HttpUtility.UrlPathEncode("");
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // The collection is read-only; the non-public IsReadOnly of NameObjectCollectionBase
            // is cleared for the change and set again afterwards.
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            readOnly.SetValue(settings, false);
            if (url == null)
                settings.Remove("ServerUrl");
            else
                settings.Set("ServerUrl", url);
            readOnly.SetValue(settings, true);
            // A fresh read must show the change; with null, the setting must be absent.
            Assert.Equal(url, ConfigurationManager.AppSettings["ServerUrl"]);
        }

        private void Stop()
        {
            // Only a running process is killed; the wait is bounded at 5000 ms before the handle
            // is released and the folder with store and update files deleted.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit(5000);
            server.Dispose();
            Directory.Delete(Folder, true);
        }

        public void Dispose()
        {
            // The server is stopped before the saved URL is put back.
            Stop();
            SetServerUrl(savedUrl);
        }
    }
}
