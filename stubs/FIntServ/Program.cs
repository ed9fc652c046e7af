// Stand-in for the product's background service FIntServ: a console program that listens on the
// service's named pipe (first argument, default "FAcc-Pipe-x64") and serves the commands that
// FolderProtect sends when it is not elevated. A client writes one line (fields separated by tabs,
// ended by "\n") and reads one reply line: "true" or "false", then any values, tab-separated.
// Registry commands act on Mono's registry; [MoveFileEx] moves files, or with
// MOVEFILE_DELAY_UNTIL_REBOOT appends the move to a pending list (env FINTSERV_PENDING,
// default /tmp/FIntServ-pending.txt) for the next start of the product to pick up.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace FIntServ
{
    static class Program
    {
        const int MOVEFILE_REPLACE_EXISTING = 0x1;
        const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;

        static readonly object Gate = new object();
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        static void Main(string[] args)
        {
            string pipeName = args.Length > 0 ? args[0] : "FAcc-Pipe-x64";
            Console.WriteLine("FIntServ stand-in listening on pipe " + pipeName);
            while (true)
            {
                var pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut,
                    NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte);
                pipe.WaitForConnection();
                ThreadPool.QueueUserWorkItem(_ => Serve(pipe));
            }
        }

        // One exchange per connection: read the command line, answer it, close.
        static void Serve(NamedPipeServerStream pipe)
        {
            using (pipe)
            {
                try
                {
                    string line = new StreamReader(pipe, Utf8, false, 4096, true).ReadLine();
                    if (line == null)
                        return;
                    line = line.TrimEnd('\r');
                    string reply;
                    lock (Gate)
                        reply = Execute(line);
                    byte[] bytes = Utf8.GetBytes(reply + "\n");
                    pipe.Write(bytes, 0, bytes.Length);
                    pipe.Flush();
                    Console.WriteLine("{0} -> {1}", line, reply);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("FIntServ: " + e.Message);
                }
            }
        }

        static string Execute(string line)
        {
            string[] f = line.Split('\t');
            try
            {
                switch (f[0])
                {
                    case "[StartPipe]":
                        return "true";
                    case "[MoveFileEx]":          // src, dst, flags
                        return Reply(MoveFile(f[1], f[2], int.Parse(f[3], CultureInfo.InvariantCulture)));
                    case "[RegistrySetValue]":    // hive, key, name, value, kind
                        var kind = (RegistryValueKind)int.Parse(f[5], CultureInfo.InvariantCulture);
                        return Reply(SetValue(Hive(f[1]), f[2], f[3], FromText(f[4], kind), kind));
                    case "[RegistryGetValue]":    // hive, key, name, kind
                        object value = GetValue(Hive(f[1]), f[2], f[3]);
                        return value == null ? "false" : "true\t" + ToText(value);
                    case "[RegistryDeleteKey]":   // hive, parent key, subkey to delete
                        return Reply(DeleteKey(Hive(f[1]), f[2], f[3]));
                    case "[RegistryDeleteValue]": // hive, key, name
                        return Reply(DeleteValue(Hive(f[1]), f[2], f[3]));
                    case "[RegistryFlushKey]":    // hive, key
                        return Reply(Flush(Hive(f[1]), f[2]));
                    case "[SetMultiSZ]":          // bSet (1/0), hive, key, name, entry
                        return Reply(SetMultiSZ(f[1] == "1", Hive(f[2]), f[3], f[4], f[5]));
                }
                return "false\tunknown command";
            }
            catch (Exception e)
            {
                return "false\t" + e.Message.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            }
        }

        static string Reply(bool ok)
        {
            return ok ? "true" : "false";
        }

        // The client sends the hive as the decimal value of its RegistryHive (e.g. -2147483646).
        static RegistryHive Hive(string text)
        {
            return (RegistryHive)(int)decimal.Parse(text, CultureInfo.InvariantCulture);
        }

        static RegistryKey Open(RegistryHive hive, string keyName, bool writable)
        {
            return RegistryKey.OpenBaseKey(hive, RegistryView.Default).OpenSubKey(keyName, writable);
        }

        static object FromText(string text, RegistryValueKind kind)
        {
            switch (kind)
            {
                case RegistryValueKind.DWord: return unchecked((int)long.Parse(text, CultureInfo.InvariantCulture));
                case RegistryValueKind.QWord: return long.Parse(text, CultureInfo.InvariantCulture);
                case RegistryValueKind.MultiString: return text.Split('\0');
                default: return text;
            }
        }

        // A multi-string goes back as one field, its entries separated by NUL as REG_MULTI_SZ keeps them.
        static string ToText(object value)
        {
            var list = value as string[];
            return list != null ? string.Join("\0", list) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static bool SetValue(RegistryHive hive, string keyName, string name, object value, RegistryValueKind kind)
        {
            using (RegistryKey key = RegistryKey.OpenBaseKey(hive, RegistryView.Default).CreateSubKey(keyName))
            {
                if (key == null)
                    return false;
                key.SetValue(name, value, kind);
                key.Flush();
                return true;
            }
        }

        static object GetValue(RegistryHive hive, string keyName, string name)
        {
            using (RegistryKey key = Open(hive, keyName, false))
                return key == null ? null : key.GetValue(name);
        }

        static bool DeleteKey(RegistryHive hive, string keyName, string subKey)
        {
            using (RegistryKey key = Open(hive, keyName, true))
            {
                if (key == null)
                    return false;
                key.DeleteSubKey(subKey);
                key.Flush();
                return true;
            }
        }

        static bool DeleteValue(RegistryHive hive, string keyName, string name)
        {
            using (RegistryKey key = Open(hive, keyName, true))
            {
                if (key == null)
                    return false;
                key.DeleteValue(name);
                key.Flush();
                return true;
            }
        }

        static bool Flush(RegistryHive hive, string keyName)
        {
            using (RegistryKey key = Open(hive, keyName, true))
            {
                if (key == null)
                    return false;
                key.Flush();
                return true;
            }
        }

        // Adds the entry to the multi-string value (bSet) or removes every case-insensitive match;
        // removing the last entry deletes the value, as the in-process path of comRegistry does.
        static bool SetMultiSZ(bool bSet, RegistryHive hive, string keyName, string name, string entry)
        {
            var list = new List<string>();
            object current = GetValue(hive, keyName, name);
            if (current != null && current.ToString().Length > 0)
                list.AddRange((string[])current);
            Predicate<string> same = s => s.Equals(entry, StringComparison.InvariantCultureIgnoreCase);
            bool found = list.Exists(same);
            if (bSet == found)
                return true;
            if (!bSet && list.Count == 1)
                return DeleteValue(hive, keyName, name);
            if (bSet)
                list.Add(entry);
            else
                list.RemoveAll(same);
            return SetValue(hive, keyName, name, list.ToArray(), RegistryValueKind.MultiString);
        }

        static bool MoveFile(string source, string target, int flags)
        {
            if (!File.Exists(source) && !Directory.Exists(source))
                return false;
            if ((flags & MOVEFILE_DELAY_UNTIL_REBOOT) != 0)
            {
                string pending = Environment.GetEnvironmentVariable("FINTSERV_PENDING");
                if (string.IsNullOrEmpty(pending))
                    pending = Path.Combine(Path.GetTempPath(), "FIntServ-pending.txt");
                File.AppendAllText(pending, source + "\t" + target + "\t" + flags + "\n");
                return true;
            }
            if ((flags & MOVEFILE_REPLACE_EXISTING) != 0 && File.Exists(target))
                File.Delete(target);
            if (Directory.Exists(source))
                Directory.Move(source, target);
            else
                File.Move(source, target);
            return true;
        }
    }
}
