// Stands in for the vendor's web server that clsWEB posts to for clsRegister, clsVersionUp and clsCommon
// (https://www.vendor.example/prg/..., https://update.vendor.example/..., https://www.dalmeTix.com/prg/...),
// reached through the ServerUrl setting of FolderProtect.exe.config.
// Usage: mono VendorServer.exe [port (8642)] [update folder]; listens on http://127.0.0.1:<port>/.
//   Licence endpoints (sp_CheckProduct_Ver, sp_LinkLicenseKey, sp_CheckLicense) always refuse.
//   Sign-in endpoints keep what they get in the JSON file VENDOR_STORE and answer from it; the mails they
//   would send are appended to outbox.txt beside it.
//   sp_VersionUp lists the files of VENDOR_UPDATE_DIR (or the argument); /prg/download/<file>.zip serves each zipped.
//   sp_GetPredefinedList lists the lines "Kind|Name|Language[|Apply]" of the text file VENDOR_PREDEFINED.
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VendorServer
{
    class Program
    {
        static string storePath = Path.GetFullPath(Env("VENDOR_STORE", "/tmp/vendor-server/store.json"));
        static string predefinedPath = Env("VENDOR_PREDEFINED", "/tmp/vendor-server/predefined.txt");
        static string updateDir = Env("VENDOR_UPDATE_DIR", "/tmp/vendor-server/update");
        // Top folders of the update folder that name where a file goes; other files go beside the program.
        static readonly string[] places = { "application", "programdata", "system32", "syswow64" };
        static readonly Random random = new Random();

        static string Env(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            if (args.Length > 1) updateDir = args[1];
            updateDir = Path.GetFullPath(updateDir).TrimEnd(Path.DirectorySeparatorChar);
            Directory.CreateDirectory(updateDir);
            Directory.CreateDirectory(Path.GetDirectoryName(storePath));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("VendorServer on http://127.0.0.1:{0}/ store={1} update={2} predefined={3}", port, storePath, updateDir, predefinedPath);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    try { Reply(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
                }
            }
        }

        static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            NameValueCollection form;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            Console.WriteLine("{0} {1} [{2}]", context.Request.HttpMethod, path, string.Join(",", form.AllKeys));
            if (path.StartsWith("/prg/download/", StringComparison.OrdinalIgnoreCase))
            {
                SendZip(context, Uri.UnescapeDataString(path.Substring("/prg/download/".Length)));
                return;
            }

            JObject store = File.Exists(storePath) ? JObject.Parse(File.ReadAllText(storePath)) : new JObject();
            string serialNo = form["SN"] ?? "";
            string email = form["EMAIL"] ?? "";
            JObject serial = store["Serials"]?[serialNo] as JObject;
            JToken reply;
            switch (path.ToLowerInvariant())
            {
                case "/prg/sp_checkserverdummy.asp":
                    reply = new JObject { { "ErrorCode", 0 }, { "PC", form["PC"] ?? "" } };
                    break;
                case "/prg/sp_checkproduct_ver.asp":    // 1: the serial number is not known
                case "/prg/sp_checklicense.asp":
                    reply = Refusal(1, serial);
                    break;
                case "/prg/sp_linklicensekey.asp":      // 2: the licence key is wrong
                    reply = Refusal(2, serial);
                    break;
                case "/prg/sp_getpassword.asp":         // 1: serial number, 2: e-mail, 3: password not stored
                {
                    string storedEMail = (string)serial?["EMail"] ?? "";
                    string storedPassword = (string)serial?["Password"] ?? "";
                    int code = serial == null ? 1 : storedEMail == "" ? 2 : storedPassword == "" ? 3 : 0;
                    if (code == 0) Mail(storedEMail, "Password of " + serialNo, storedPassword);
                    reply = new JObject { { "ErrorCode", code }, { "EMail", code == 0 ? storedEMail : "" } };
                    break;
                }
                case "/prg/sp_getlicensekey.asp":       // 1: no licence key for this e-mail
                {
                    // Keys would be linked by sp_LinkLicenseKey, which always refuses, so none are ever stored.
                    JArray keys = store["LicenseKeys"]?[email] as JArray;
                    int code = keys != null && keys.Count > 0 ? 0 : 1;
                    if (code == 0) Mail(email, "Licence keys", string.Join(", ", keys));
                    reply = new JObject { { "ErrorCode", code } };
                    break;
                }
                case "/prg/sp_verificationemail.asp":   // the six-digit key mailed to EMAIL
                {
                    string key = "";
                    if (email != "")
                    {
                        key = random.Next(0, 1000000).ToString("D6");
                        Section(store, "VerificationKeys")[email] = key;
                        Mail(email, "Verification key", key);
                    }
                    reply = new JObject { { "ErrorCode", key == "" ? 1 : 0 }, { "Key", key } };
                    break;
                }
                case "/prg/sp_saveemail.asp":           // SN, EMAIL; 1: no e-mail given
                case "/prg/sp_savepassword.asp":        // SN, PW; 1: no password given
                {
                    bool isEMail = path.ToLowerInvariant() == "/prg/sp_saveemail.asp";
                    string value = (isEMail ? form["EMAIL"] : form["PW"]) ?? "";
                    if (value != "")
                    {
                        if (serial == null) Section(store, "Serials")[serialNo] = serial = new JObject();
                        serial[isEMail ? "EMail" : "Password"] = value;
                    }
                    reply = new JObject { { "ErrorCode", value == "" ? 1 : 0 }, { "EMail", (string)serial?["EMail"] ?? "" } };
                    break;
                }
                case "/prg/sp_getpredefinedlist.asp":
                    reply = ListPredefined();
                    break;
                case "/prg/sp_versionup.asp":
                    reply = ListUpdates();
                    break;
                default:
                    Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found: " + path));
                    return;
            }
            File.WriteAllText(storePath, store.ToString());
            Reply(context, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToString(Formatting.None)));
        }

        // Every field clsRegister reads from a licence reply, none of them granting anything.
        static JObject Refusal(int errorCode, JObject serial)
        {
            return new JObject {
                { "ErrorCode", errorCode }, { "ProdType", "" }, { "IsExpired", 1 }, { "UnixExpireDate", 0L },
                { "ExpireRemainDay", 0 }, { "USBRemainCount", 0 }, { "UnlimitedLicense", 0 }, { "EventPage", "" },
                { "PayPage", "" }, { "EMail", (string)serial?["EMail"] ?? "" }, { "MS2007-PDF", "" }, { "OpenOffice", "" },
                { "Link_LicenseKey", "" }, { "Link_SerialNo", "" }, { "Link_PurchaseDate", 0L }, { "Link_LinkDate", 0L },
                { "Link_YearCount", 0L }, { "Link_USBCount", 0L } };
        }

        static JObject Section(JObject store, string name)
        {
            if (!(store[name] is JObject section)) store[name] = section = new JObject();
            return section;
        }

        static void Mail(string to, string subject, string body)
        {
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(storePath), "outbox.txt"),
                string.Format("{0:s}\tTo: {1}\t{2}: {3}\n", DateTime.Now, to, subject, body));
        }

        static JArray ListPredefined()
        {
            JArray list = new JArray();
            if (!File.Exists(predefinedPath)) return list;
            foreach (string line in File.ReadAllLines(predefinedPath))
            {
                string[] fields = line.Split('|');
                if (fields.Length < 3) continue;
                list.Add(new JObject { { "Kind", fields[0].Trim() }, { "Name", fields[1].Trim() }, { "Language", fields[2].Trim() },
                    { "Apply", fields.Length > 3 ? int.Parse(fields[3]) : 1 } });
            }
            return list;
        }

        // The fields clsVersionUp reads. A file with a version (its "<file>.version" side file, or the
        // FileVersionInfo of an .exe/.dll) is compared by version (Method V), any other by size (Method S).
        static JArray ListUpdates()
        {
            JArray list = new JArray();
            string[] files = Directory.GetFiles(updateDir, "*", SearchOption.AllDirectories);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (file.EndsWith(".version", StringComparison.OrdinalIgnoreCase)) continue;
                string[] parts = file.Substring(updateDir.Length + 1).Split(Path.DirectorySeparatorChar);
                bool hasPlace = parts.Length > 1 && Array.IndexOf(places, parts[0].ToLowerInvariant()) >= 0;
                string place = hasPlace ? parts[0].ToLowerInvariant() : "application";
                string localPath = "{" + place + "}\\" + string.Join("\\", parts, hasPlace ? 1 : 0, parts.Length - (hasPlace ? 1 : 0));
                string version = GetVersion(file);
                list.Add(new JObject {
                    { "LocalPath", localPath },
                    { "ServerPath", "/prg/download/" + string.Join("/", Array.ConvertAll(parts, Uri.EscapeDataString)) + ".zip" },
                    { "FileName", Path.GetFileName(file) }, { "Method", version == null ? "S" : "V" }, { "VersionNo", version ?? "" },
                    { "Size", (int)new FileInfo(file).Length },
                    { "IsExec", Path.GetExtension(file).Equals(".exe", StringComparison.OrdinalIgnoreCase) ? 1 : 0 },
                    { "NeedMessage", 1 } });
            }
            return list;
        }

        static string GetVersion(string file)
        {
            Version version;
            if (File.Exists(file + ".version"))
            {
                return Version.TryParse(File.ReadAllText(file + ".version").Trim(), out version) ? version.ToString() : null;
            }
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (ext != ".exe" && ext != ".dll") return null;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(file);
            if (info.FileVersion == null) return null;
            return string.Format("{0}.{1}.{2}.{3}", info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
        }

        // The zip holds the file alone, under its own name, as clsVersionUp extracts it into its download folder.
        static void SendZip(HttpListenerContext context, string relativePath)
        {
            string file = relativePath.EndsWith(".zip") ? Path.GetFullPath(Path.Combine(updateDir, relativePath.Substring(0, relativePath.Length - 4))) : "";
            if (!file.StartsWith(updateDir + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found: " + relativePath));
                return;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddFile(file, "");
                    zip.Save(stream);
                }
                Reply(context, 200, "application/zip", stream.ToArray());
            }
        }

        static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
