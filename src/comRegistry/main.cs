/*
 * Reads, writes and deletes registry values and keys for five hives, either through
 * Microsoft.Win32.Registry in this process or by handing the same request to a helper over a named
 * pipe. Each public operation repeats one pattern: the same hive-and-rights test picks the path,
 * the local path maps the hive to its root key and opens or creates the subkey, and the remote
 * path builds a command line, sends it and turns the first reply entry into the result. Deletes
 * finish with a flush of the parent key. SetMultiSZ builds on the getter, the setter and the value
 * deleter to treat a multi-string value as a case-insensitive set. No state is kept between calls
 * apart from the log writer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace comRegistry
{
    /// <summary>
    /// Registry helper that acts directly when the target is HKEY_CURRENT_USER or the process is
    /// both in the admin group and elevated. Otherwise each operation is sent as one tab-separated
    /// command string to the privileged helper over the named pipe, and the helper's reply is read
    /// from out_parm. Every public method but IsRegistryValueExists logs and returns false instead
    /// of throwing.
    /// </summary>
    public class main
    {
        /// <summary>
        /// Access mask handed to RegOpenKeyEx when a key is opened only so that it can be flushed.
        /// </summary>
        const int KEY_ALL_ACCESS = 0xf003f;
        const int KEY_READ = 0x020019;

        /// <summary>
        /// Native open of a subkey under a hive root; the RegistryHive value is passed as the root
        /// handle and a return of 0 means success, with the opened handle placed in hkResult.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(RegistryHive hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

        /// <summary>
        /// Native flush that forces the changes under an open handle to be written to disk; used by
        /// RegistryFlush because it needs only a path, not a RegistryKey object.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int RegFlushKey(UIntPtr hKey);

        /// <summary>
        /// Releases a handle obtained from RegOpenKeyEx; each successful open in RegistryFlush is
        /// paired with one call.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);


        /// <summary>
        /// Log writer shared by every method here; both pipe results and caught exceptions go
        /// through it.
        /// </summary>
        clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// Writes szValue under szName with the given kind. The local path creates any missing keys
        /// along szKey, so writing to a new path needs no earlier call. A hive outside the five
        /// handled ones, such as PerformanceData, gives a null key and a false result without
        /// throwing.
        /// </summary>
        public bool MyRegistrySetValue(RegistryHive regHive, string szKey, string szName, object szValue, RegistryValueKind regKind)
        {
            try
            {
                bool bRet = false;
                // Only HKEY_CURRENT_USER, or both global flags true, uses the local path; for
                // example a process in the admin group whose g_IsAdmin is false sends even an
                // HKEY_LOCAL_MACHINE write to the pipe.
                if( regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    RegistryKey key = null;

                    if (regHive == RegistryHive.LocalMachine)
                    {
                        key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        key = Microsoft.Win32.Registry.CurrentConfig.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        key = Microsoft.Win32.Registry.Users.CreateSubKey(szKey, RegistryKeyPermissionCheck.Default);
                    }

                    // Reached only when regHive is none of the five hives matched above.
                    if (key == null)
                    {
                        return bRet;
                    }

                    // The key is closed in finally so its handle is released even when SetValue
                    // throws, for instance on a value that does not fit regKind; that exception
                    // then reaches the outer catch and the method returns false.
                    try
                    {
                        key.SetValue(szName, szValue, regKind);
                        key.Flush();
                    }
                    finally
                    {
                        key.Close();
                    }
                    bRet = true;
                }
                else
                {
                    {
                        // Remote path: the helper does the write and reports success in its first
                        // reply entry.
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        // Command layout: tag, hive as its numeric enum value, key, name, value
                        // and kind, all separated by tabs. A multi-string goes as its entries
                        // separated by NUL, as REG_MULTI_SZ keeps them; any tab inside a field
                        // shifts the columns the helper reads.
                        string inBuffer = "[RegistrySetValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + (szValue is string[] ? string.Join("\0", (string[])szValue) : szValue.ToString()) + "\t" + Convert.ToDecimal(regKind).ToString();
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        // The call's own result tells only whether the exchange took place; the
                        // helper's verdict is read from out_parm below.
                        bRet = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("MyRegistrySetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        if (bRet == true)
                        {
                            // An exchange that succeeded but brought back no entries is treated as
                            // failure.
                            if (out_parm.Count() == 0)
                            {
                                bRet = false;
                            }
                            else
                            {
                                // Compared without case, so "True" or "TRUE" count as success; any
                                // other text, such as "1", gives false.
                                if (out_parm[0].ToLower() == "true")
                                {
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                    }
                }

                return bRet;
            }
            catch (System.Exception e)
            {
                // Also reached when a null szValue hits ToString while the pipe command is built,
                // so a null value on the remote path returns false instead of throwing.
                string szMsg = String.Format("MyRegistrySetSZ Error={0} Hive={1} Key={2} Name={3} Value={4}", e.Message, regHive.ToString(), szKey, szName, szValue);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Reads szName into szValue and returns true only when a value came back. Locally szValue
        /// receives the object the registry returns, for example a string[] for a multi-string or
        /// an int for a DWORD; through the pipe it receives the helper's second reply entry as a
        /// string, so callers get different types depending on which path ran.
        /// </summary>
        public bool MyRegistryGetValue(RegistryHive regHive, string szKey, string szName, ref object szValue, RegistryValueKind regKind)
        {
            try
            {
                bool bRet = false;
                // Same path choice as the setter; the key is opened with write access even though
                // it is only read.
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    RegistryKey key = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        key = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        key = Microsoft.Win32.Registry.Users.OpenSubKey(szKey, true);
                    }


                    if (key == null)
                    {
                        return bRet;
                    }

                    // szValue is overwritten here, so a missing name leaves it null and the method
                    // returns false; whatever the caller passed in is not kept.
                    szValue = key.GetValue(szName);
                    key.Close();
                    if (szValue != null)
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    {
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        // The value kind is sent so the helper knows how to read the value; the
                        // local branch above does not use it.
                        string inBuffer = "[RegistryGetValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + Convert.ToDecimal(regKind).ToString();
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        bRet = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("MyRegistryGetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        if (bRet == true)
                        {
                            if (out_parm.Count() == 0)
                            {
                                bRet = false;
                            }
                            else
                            {
                                // On success the value is taken from the second entry; a reply of
                                // just "true" throws out of range, which the outer catch turns
                                // into false.
                                if (out_parm[0].ToLower() == "true")
                                {
                                    szValue = out_parm[1];
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                    }
                }

                return bRet;
            }
            catch(System.Exception e)
            {
                // Any exception, including a missing second reply entry, ends here and the method
                // returns false with szValue possibly already changed.
                string szMsg = String.Format("[Error] MyRegistryGetValue Error={0} Hive={1} Key={2} Name={3}", e.Message, regHive.ToString(), szKey, szName);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Deletes the child key szLastKey under the parent szKey. DeleteSubKey throws when the
        /// child is missing or still has subkeys of its own, so both cases end in the catch and
        /// return false; only an empty, existing child is removed.
        /// </summary>
        public bool MyRegistryDeleteKey(RegistryHive regHive, string szKey, string szLastKey)
        {
            try
            {
                bool bRet = false;
                // Same hive-and-rights test as the other operations decides between local and pipe
                // handling.
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    RegistryKey key = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        key = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        key = Microsoft.Win32.Registry.Users.OpenSubKey(szKey, true);
                    }


                    // Goes to Trace only, not to the log file, and returns false when the parent
                    // key cannot be opened.
                    if (key == null)
                    {
                        Trace.WriteLine(string.Format("Error DeleteKey Key={0}. because Key value is null", szKey));
                        return false;
                    }

                    // The parent is closed in finally so its handle is freed even when the delete
                    // throws.
                    try
                    {
                        key.DeleteSubKey(szLastKey);
                    }
                    finally
                    {
                        key.Close();
                    }
                    // The parent is flushed after the handle is closed; the flush result is
                    // ignored, so a completed delete reports true even if the flush fails.
                    MyRegistryFlushKey(regHive, szKey);
                    bRet = true;
                }
                else
                {
                    {
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        // The parent path and the child name travel as separate fields so the
                        // helper can open the parent and delete the child itself.
                        string inBuffer = "[RegistryDeleteKey]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szLastKey;
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        bRet = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("MyRegistryDeleteKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        if (bRet == true)
                        {
                            if (out_parm.Count() == 0)
                            {
                                bRet = false;
                            }
                            else
                            {
                                if (out_parm[0].ToLower() == "true")
                                {
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                    }
                }

                return bRet;
            }
            catch (System.Exception e)
            {
                string szMsg = string.Format("[Error] MyRegistryDeleteKey Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);

                return false;
            }

        }
        /// <summary>
        /// Removes the single value szName from szKey. DeleteValue throws when the name does not
        /// exist, so deleting an absent value returns false rather than true.
        /// </summary>
        public bool MyRegistryDeleteValue(RegistryHive regHive, string szKey, string szName)
        {
            try
            {
                bool bRet = false;
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    RegistryKey key = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        key = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        key = Microsoft.Win32.Registry.Users.OpenSubKey(szKey, true);
                    }


                    // Like the key delete, a parent that cannot be opened is reported through
                    // Trace and gives false.
                    if (key == null)
                    {
                        Trace.WriteLine(string.Format("Error DeleteValue ={0} Name={1}. because Key value is null", szKey, szName));
                        return false;
                    }

                    try
                    {
                        key.DeleteValue(szName);
                    }
                    finally
                    {
                        key.Close();
                    }
                    // Flushed the same way as after a key delete, with the flush result ignored.
                    MyRegistryFlushKey(regHive, szKey);
                    bRet = true;
                }
                else
                {
                    {
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        // The remote command carries only hive, key and name; no value kind is
                        // needed for a delete.
                        string inBuffer = "[RegistryDeleteValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName;
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        bRet = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("RegistryDeleteValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        if (bRet == true)
                        {
                            if (out_parm.Count() == 0)
                            {
                                bRet = false;
                            }
                            else
                            {
                                if (out_parm[0].ToLower() == "true")
                                {
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                    }
                }

                return bRet;
            }
            catch (System.Exception e)
            {
                string szMsg = string.Format("[Error] MyRegistryDeleteValue Error={0} Hive={1} Key={2} Name={3}", e.Message, regHive.ToString(), szKey, szName);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Forces changes under szKey to disk. The local path goes straight to the native API
        /// through RegistryFlush; the remote path asks the helper to do the same and reads its
        /// answer like the other operations.
        /// </summary>
        public bool MyRegistryFlushKey(RegistryHive regHive, string szKey)
        {
            try
            {
                bool bRet = false;
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    // Returns at once, so the bRet handling below applies only to the pipe branch.
                    return RegistryFlush(regHive, szKey);
                }

                else
                {
                    {
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        string inBuffer = "[RegistryFlushKey]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey;
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        bRet = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("MyRegistryFlushKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        if (bRet == true)
                        {
                            if (out_parm.Count() == 0)
                            {
                                bRet = false;
                            }
                            else
                            {
                                if (out_parm[0].ToLower() == "true")
                                {
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                }
                            }
                        }
                    }
                }

                return bRet;
            }
            catch (System.Exception e)
            {
                string szMsg = string.Format("[Error] MyRegistryFlushKey Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens szKey with full access, flushes and closes it. Returns false only when the open
        /// fails; the flush result itself is not checked, so true means the key could be opened.
        /// </summary>
        private bool RegistryFlush(RegistryHive regHive, string szKey)
        {
            UIntPtr key;
            if (RegOpenKeyEx(regHive, szKey, 0, KEY_ALL_ACCESS, out key) == 0)
            {
                RegFlushKey(key);
                RegCloseKey(key);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the current process only, with no pipe fallback: the key is opened read-only, so
        /// no elevation is needed. A key that cannot be opened reads as "value does not exist".
        /// Exceptions are not caught here.
        /// </summary>
        public bool IsRegistryValueExists(RegistryHive regHive, string szKey, string szName)
        {
            RegistryKey key = null;
            if (regHive == RegistryHive.LocalMachine)
            {
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKey, false);
            }
            else if (regHive == RegistryHive.CurrentUser)
            {
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(szKey, false);
            }
            else if (regHive == RegistryHive.ClassesRoot)
            {
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(szKey, false);
            }
            else if (regHive == RegistryHive.CurrentConfig)
            {
                key = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(szKey, false);
            }
            else if (regHive == RegistryHive.Users)
            {
                key = Microsoft.Win32.Registry.Users.OpenSubKey(szKey, false);
            }


            if (key == null)
            {
                return false;
            }


            bool bExists = key.GetValue(szName) != null;
            key.Close();
            return bExists;
        }

        /// <summary>
        /// Treats the multi-string value szName as a set: bSet true adds szValue, false removes it,
        /// with matching that ignores case. Example: with ["A","B"], adding "b" writes nothing and
        /// returns true, adding "C" writes ["A","B","C"], and removing "a" writes ["B"]. Removing a
        /// value that is not there returns true without touching the registry.
        /// </summary>
        public bool SetMultiSZ(bool bSet, RegistryHive regHive, string szKey, string szName, string szValue)
        {
            try
            {
                bool bRes = false;
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    // Local path: read the current list, decide, then write the whole list back;
                    // the read, the decision and the write are separate calls, so nothing here
                    // locks the value between them.
                    List<string> szMSZ = new List<string>();
                    object szMultiString = new StringBuilder(8192);
                    // The getter's result is ignored; when the value or key is missing it leaves
                    // szMultiString null and the list below starts empty.
                    MyRegistryGetValue(regHive, szKey, szName, ref szMultiString, RegistryValueKind.MultiString);

                    if (szMultiString != null)
                    {
                        if (szMultiString.ToString().Length > 0)
                        {
                            string[] szSplit;
                            // On the local path the getter returns a string[] for a multi-string
                            // value; if the stored value has another kind, such as a plain string,
                            // this cast throws and the outer catch returns false.
                            szSplit = (string[])szMultiString;

                            if (szSplit != null)
                            {
                                for (int i = 0; i < szSplit.Count(); i++)
                                {
                                    szMSZ.Add(szSplit[i]);
                                }
                            }
                        }
                    }

                    //Check Equals
                    bool bFound = false;
                    // The first case-insensitive match is enough to decide whether szValue is
                    // already present.
                    for (int dwF = 0; dwF < szMSZ.Count(); dwF++)
                    {
                        if (szMSZ[dwF].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bFound = true;
                            break;
                        }
                    }

                    // Removal of an absent entry is already satisfied, so the method succeeds with
                    // no write.
                    if (bSet == false)
                    {
                        if (bFound == false)
                        {
                            return true;
                        }

                        // Deletes the whole value instead of writing an empty list. Example: ["A"]
                        // with "a" removed leaves no value at all.
                        if (szMSZ.Count() == 1)
                        {
                            return MyRegistryDeleteValue(regHive, szKey, szName);
                        }
                    }

                    // Adding an entry that is already present, in any case, is likewise a success
                    // with no write, so duplicates are never added.
                    if (bSet == true)
                    {
                        if (bFound == true)
                        {
                            return true;
                        }
                    }

                    if (bSet == false)
                    {
                        // Walks backwards so RemoveAt does not shift entries that have yet to be
                        // checked; every case variant is removed, e.g. ["A","a","B"] minus "a"
                        // leaves ["B"].
                        for (int dwF = szMSZ.Count() - 1; dwF >= 0; dwF--)
                        {
                            if (szMSZ[dwF].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                szMSZ.RemoveAt(dwF);
                            }
                        }
                    }
                    else
                    {
                        // New entries go at the end, keeping the order of the existing ones.
                        szMSZ.Add(szValue);
                    }

                    // The same hive-and-rights test holds here, so MyRegistrySetValue also takes
                    // its local path and writes the array as a multi-string.
                    bRes = MyRegistrySetValue(regHive, szKey, szName, szMSZ.ToArray(), RegistryValueKind.MultiString);
                }
                else
                {
                    {
                        clsPIPE.Main pipeMain = new clsPIPE.Main();
                        // Remote path sends the whole request, with bSet as 1 or 0, and the helper
                        // does the read, change and write itself; szValue with a tab inside would
                        // split into an extra field.
                        string inBuffer = "[SetMultiSZ]\t" + Convert.ToDecimal(bSet).ToString() + "\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + szValue;
                        string outBuffer = "";
                        List<string> out_parm = new List<string>();
                        bRes = pipeMain.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, inBuffer, ref outBuffer, ref out_parm);
                        string szMsg = string.Format("SetMultiSZ Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRes, inBuffer, outBuffer);
                        refLog.WriteLogFile(szMsg, clsLog.main.LogType.Information);
                        // Reply handling matches the other pipe calls: no entries or a first entry
                        // other than "true" in any case gives false.
                        if (bRes == true)
                        {
                            if (out_parm.Count() == 0)
                            {
                                bRes = false;
                            }
                            else
                            {
                                if (out_parm[0].ToLower() == "true")
                                {
                                    bRes = true;
                                }
                                else
                                {
                                    bRes = false;
                                }
                            }
                        }
                    }
                }

                return bRes;
            }
            catch(System.Exception e)
            {
                // Catches failures from both paths, including the cast above and exceptions from
                // the pipe call, and returns false after logging.
                string szMsg = string.Format("[Error] SetMultiSZ Error={0} Hive={1} Key={2}", e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);

                return false;
            }
        }

    }
}
