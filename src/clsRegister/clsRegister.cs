/*
 * Handles product registration and licensing. It builds a machine identity from the program
 * drive's volume name plus a stored random key, and keeps an encrypted JSON product record in
 * SQLite. It also calls web endpoints to check a serial number, link a licence key, refresh
 * licence status, and request password, licence-key or verification mails. Every result lands in
 * static fields of clsGlobal.clsGlobal, which UpdateProdInfo writes back to storage.
 * CheckRegisterProduct must run first, because it fills g_PCUniqueKey and g_PCRandomKey, which
 * GetProdInformationFromSite sends as HW. RetryCheckedRegisterUntilSuccess repeats the site check
 * until a definite answer sets g_IsCheckedRegister.
 */
using System;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace clsRegister
{
    /// <summary>
    /// All license state lives in clsGlobal statics, so instances are interchangeable. The one
    /// exception is the retry counter, which only accumulates when the same instance is reused for
    /// every RetryCheckedRegisterUntilSuccess call.
    /// </summary>
    public class clsRegister
    {
        /// <summary>
        /// Result of GetProdInformationFromSite. Error_DB, Error_WrongSerialNo,
        /// Error_DuplicateSerialNo and Error_WrongReActivateKey map the server ErrorCode values -1,
        /// 1, 2 and 3. Error_Network also covers an empty reply. Expired and Normal are returned
        /// only after the globals have been updated and persisted.
        /// </summary>
        public enum RegisterType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_DuplicateSerialNo = 4,
            Error_WrongReActivateKey = 5,
            Expired = 6,
            Normal = 7
        }
        /// <summary>
        /// Result of SetLinkLicenseKey. Here a blank server reply is reported as Error_DB rather
        /// than Error_Network. Error_NotDefined is returned for any ErrorCode outside 0 to 3.
        /// </summary>
        public enum LicenseType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_WrongLicenseKey = 4,
            Error_NotDefined = 5,
            Success = 6,
            AlreadyUsed = 7
        }
        public enum RegisterCheck
        {
            RC_Continue = -1,
            RC_QuitApplication = 2,
            RC_ReRegister = 3,
            Normal = 7
        }

        /// <summary>
        /// Incremented before each attempt and used only in log text, so the first attempt logs
        /// try=1.
        /// </summary>
        long dwCntOfRegisterRetry = 0;   // Web 서버 연결이 될 때 까지, Register 상태를 체크 하고, 그 Count. 
                                         // Connected == true 이 되면, 즉시 Check 하며, 더 이상 Timer 에 의한 Check 는 진행하지 않음

        clsCommon.main refCommon = new clsCommon.main();
        /// <summary>
        /// Per-instance helpers: refCommon supplies encryption, message boxes and string utilities,
        /// and refLog writes the log file used throughout.
        /// </summary>
        clsLog.main refLog = new clsLog.main();

        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Unicode)]
        static extern bool GetVolumeInformation(
            string Volume,
            StringBuilder VolumeName,
            uint VolumeNameSize,
            out uint SerialNumber,
            out uint SerialNumberLength,
            out uint flags,
            StringBuilder fs,
            uint fs_size);

        /// <summary>
        /// Removes the word Volume (any case) and every backslash, question mark, brace and hyphen
        /// from the volume name, then upper-cases it. The result is forced to exactly 15
        /// characters: a longer string is cut, a shorter one is padded with '-'. For example, a
        /// GUID-style name leaves 32 hex digits, of which the first 15 are kept. If the lookup
        /// yields an empty name, the key is fifteen hyphens.
        /// </summary>
        private string GetPCUniqueKey()
        {
            string szVolume = "";
            // Takes the drive root of the executable's folder, for example the first three
            // characters "C:\", which is the mount-point form the volume-name lookup expects.
            // StartupPath must be at least three characters long or Substring throws.
            string szDriver = Application.StartupPath.Substring(0, 3);
            
            StringBuilder volName = new StringBuilder(1024);
            clsCommon.main.GetVolumeNameForVolumeMountPoint(szDriver, volName, (uint)volName.Capacity);
            szVolume = volName.ToString();
            szVolume = refCommon.MyReplace(szVolume, "Volume", "", StringComparison.CurrentCultureIgnoreCase);
            szVolume = szVolume.Replace("\\", "");
            szVolume = szVolume.Replace("?", "");
            szVolume = szVolume.Replace("{", "");
            szVolume = szVolume.Replace("}", "");
            szVolume = szVolume.Replace("-", "");
            szVolume = szVolume.ToUpper();
            // A fixed width matters because GetProdInformationFromSite concatenates this key
            // directly with the random key in the HW field. With the 20-character random key, HW
            // is 35 characters.
            if (szVolume.Length > 15)
            {
                szVolume = szVolume.Substring(0, 15);
            }
            else if (szVolume.Length < 15)
            {
                int iLen = 15 - szVolume.Length;
                string szTemp = new string('-', iLen);
                szVolume = szVolume + szTemp;
            }
            return szVolume;
        }
        /// <summary>
        /// Loads the persisted random key into g_PCRandomKey. An empty result means none is stored
        /// yet, and CheckRegisterProduct responds by calling SetPCRandomKey.
        /// </summary>
        public void GetPCRandomKey()
        {
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            string szRandomKey = "";

            refSQLite.GetRandomKey(ref szRandomKey);
            clsGlobal.clsGlobal.g_PCRandomKey = szRandomKey;
        }
        /// <summary>
        /// Generates a 20-character key and stores it before publishing it globally, so later runs
        /// read the same value back. Calling this again replaces the key, which changes the HW
        /// identity sent to the server.
        /// </summary>
        public void SetPCRandomKey()
        {
            clsComFile.main refFile = new clsComFile.main();
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            string szRandomKey = refFile.RandomKeyString(20);

            refSQLite.SetRegisterRandomKey(szRandomKey);
            clsGlobal.clsGlobal.g_PCRandomKey = szRandomKey;
        }
        /// <summary>
        /// Despite the name, the record comes from refSQLite.GetProdInfo. It is decrypted, parsed
        /// as JSON and copied into the globals. Every key is optional: a missing number becomes 0
        /// and a missing string becomes "". Flags are stored as integers, and only the value 1
        /// means true. A decrypted text that is not valid JSON makes JObject.Parse throw, and
        /// nothing here catches it. g_Link_SerialNo is never read or reset here.
        /// </summary>
        public void GetProdInformationFromRegistry()
        {
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            string szRetProdInfo = "";

            if (refSQLite.GetProdInfo(ref szRetProdInfo) == true && szRetProdInfo.Length > 0)
            {
                string szDecryptString = refCommon.DecryptString(szRetProdInfo);

                // The key names here must match exactly the ones UpdateProdInfo writes; a renamed
                // key would silently load its default.
                JToken jGoogleRoot = JObject.Parse(szDecryptString);
                string szSerialNo = jGoogleRoot.SelectToken("SerialNo") == null ? "" : (string)jGoogleRoot.SelectToken("SerialNo");
                // A key that is present but not numeric makes the explicit int conversion throw.
                // The null test only protects against absent keys.
                int dwIsGenuine = jGoogleRoot.SelectToken("IsGenuine") == null ? 0 : (int)jGoogleRoot.SelectToken("IsGenuine");
                int dwIsExpired = jGoogleRoot.SelectToken("IsExpired") == null ? 0 : (int)jGoogleRoot.SelectToken("IsExpired");
                long dwUnixExpireDate = jGoogleRoot.SelectToken("UnixExpireDate") == null ? 0 : (long)jGoogleRoot.SelectToken("UnixExpireDate");
                int dwExpireRemainDay = jGoogleRoot.SelectToken("ExpireRemainDay") == null ? 0 : (int)jGoogleRoot.SelectToken("ExpireRemainDay");
                int dwUSBRemainCount = jGoogleRoot.SelectToken("USBRemainCount") == null ? 0 : (int)jGoogleRoot.SelectToken("USBRemainCount");
                int dwUnlimitedLicense = jGoogleRoot.SelectToken("UnlimitedLicense") == null ? 0 : (int)jGoogleRoot.SelectToken("UnlimitedLicense");
                string szEventPage = jGoogleRoot.SelectToken("EventPage") == null ? "" : (string)jGoogleRoot.SelectToken("EventPage");
                string szPayPage = jGoogleRoot.SelectToken("PayPage") == null ? "" : (string)jGoogleRoot.SelectToken("PayPage");
                string szMS2007_PDFDownloadSite = jGoogleRoot.SelectToken("MS2007-PDF") == null ? "" : (string)jGoogleRoot.SelectToken("MS2007-PDF");
                string szOpenOfficeDownloadSite = jGoogleRoot.SelectToken("OpenOffice") == null ? "" : (string)jGoogleRoot.SelectToken("OpenOffice");
                string szEMail = jGoogleRoot.SelectToken("EMail") == null ? "" : (string)jGoogleRoot.SelectToken("EMail");
                string szLinkLicenseKey = jGoogleRoot.SelectToken("Link_LicenseKey") == null ? "" : (string)jGoogleRoot.SelectToken("Link_LicenseKey");
                long dwLinkPurchaseDate = jGoogleRoot.SelectToken("Link_PurchaseDate") == null ? 0 : (long)jGoogleRoot.SelectToken("Link_PurchaseDate");
                long dwLinkLinkDate = jGoogleRoot.SelectToken("Link_LinkDate") == null ? 0 : (long)jGoogleRoot.SelectToken("Link_LinkDate");
                long dwLinkYearCount = jGoogleRoot.SelectToken("Link_YearCount") == null ? 0 : (long)jGoogleRoot.SelectToken("Link_YearCount");
                long dwLinkUSBCount = jGoogleRoot.SelectToken("Link_USBCount") == null ? 0 : (long)jGoogleRoot.SelectToken("Link_USBCount");

                // Copies the parsed values into the globals. The three flags collapse to bool, for
                // example IsExpired 0 gives g_IsExpired false.
                clsGlobal.clsGlobal.g_SerialNo = szSerialNo;
                if (dwIsGenuine == 1) clsGlobal.clsGlobal.g_IsGenuine = true;
                else clsGlobal.clsGlobal.g_IsGenuine = false;
                if (dwIsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
                else clsGlobal.clsGlobal.g_IsExpired = false;
                clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
                clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
                clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
                if (dwUnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                clsGlobal.clsGlobal.g_EventPage = szEventPage;
                clsGlobal.clsGlobal.g_PayPage = szPayPage;
                clsGlobal.clsGlobal.g_EMail = szEMail;
                clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite = szMS2007_PDFDownloadSite;
                clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = szOpenOfficeDownloadSite;
                clsGlobal.clsGlobal.g_Link_LicenseKey = szLinkLicenseKey;
                clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLinkPurchaseDate;
                clsGlobal.clsGlobal.g_Link_LinkDate = dwLinkLinkDate;
                clsGlobal.clsGlobal.g_Link_YearCount = dwLinkYearCount;
                clsGlobal.clsGlobal.g_Link_USBCount = dwLinkUSBCount;
            }
            else
            {
                clsGlobal.clsGlobal.g_SerialNo = "";            // null 을 set 하면 Register Initial이 된다.
                clsGlobal.clsGlobal.g_IsGenuine = false;
                // With no stored record, the product is treated as expired and not genuine until a
                // site check succeeds.
                clsGlobal.clsGlobal.g_IsExpired = true;
                clsGlobal.clsGlobal.g_UnixExpireDate = 0;
                clsGlobal.clsGlobal.g_ExpireRemainDay = 0;
                clsGlobal.clsGlobal.g_USBRemainCount = 0;
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                clsGlobal.clsGlobal.g_EventPage = "";
                clsGlobal.clsGlobal.g_PayPage = "";
                clsGlobal.clsGlobal.g_EMail = "";
                clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite = "";
                clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = "";
                clsGlobal.clsGlobal.g_Link_LicenseKey = "";
                clsGlobal.clsGlobal.g_Link_PurchaseDate = 0;
                clsGlobal.clsGlobal.g_Link_LinkDate = 0;
                clsGlobal.clsGlobal.g_Link_YearCount = 0;
                clsGlobal.clsGlobal.g_Link_USBCount = 0;
            }
        }
        /// <summary>
        /// Serializes the licence globals into JSON text with a fixed key order and spacing. The
        /// string values are inserted as they are. The result is compared with the decrypted stored
        /// record, and the write is skipped when the two are identical. The comparison is exact, so
        /// text that differs only in spacing or order is still rewritten. g_Link_SerialNo is not
        /// part of the record, so it never survives a restart.
        /// </summary>
        public void UpdateProdInfo()
        {
            string szProdInfo;
            szProdInfo = "{ \"SerialNo\" : \"" + clsGlobal.clsGlobal.g_SerialNo + "\", " +
                          " \"IsGenuine\" : " + (clsGlobal.clsGlobal.g_IsGenuine==true?"1":"0") + ", " +
                          " \"IsExpired\" : " + (clsGlobal.clsGlobal.g_IsExpired == true ? "1" : "0") + ", " +
                          " \"UnixExpireDate\" : " + clsGlobal.clsGlobal.g_UnixExpireDate.ToString() + ", " +
                          " \"ExpireRemainDay\" : " + clsGlobal.clsGlobal.g_ExpireRemainDay.ToString() + ", " +
                          " \"USBRemainCount\" : " + clsGlobal.clsGlobal.g_USBRemainCount.ToString() + ", " +
                          " \"UnlimitedLicense\" : " + (clsGlobal.clsGlobal.g_IsUnlimitedLicense == true ? "1" : "0") + ", " +
                          " \"EventPage\" : \"" + clsGlobal.clsGlobal.g_EventPage + "\", " +
                          " \"PayPage\" : \"" + clsGlobal.clsGlobal.g_PayPage + "\", " +
                          " \"EMail\" : \"" + clsGlobal.clsGlobal.g_EMail + "\", " +
                          " \"MS2007-PDF\" : \"" + clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite + "\", " +
                          " \"OpenOffice\" : \"" + clsGlobal.clsGlobal.g_OpenOffice_DownloadSite + "\", " +
                          " \"Link_LicenseKey\" : \"" + clsGlobal.clsGlobal.g_Link_LicenseKey + "\", " +
                          " \"Link_PurchaseDate\" : " + clsGlobal.clsGlobal.g_Link_PurchaseDate.ToString() + ", " +
                          " \"Link_LinkDate\" : " + clsGlobal.clsGlobal.g_Link_LinkDate.ToString() + ", " +
                          " \"Link_YearCount\" : " + clsGlobal.clsGlobal.g_Link_YearCount.ToString() + ", " +
                          " \"Link_USBCount\" : " + clsGlobal.clsGlobal.g_Link_USBCount.ToString() + " }";

            string szRetProdInfo = "";
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            // A missing or empty stored record skips the comparison, so the new record is always
            // written.
            if (refSQLite.GetProdInfo(ref szRetProdInfo) == true && szRetProdInfo.Length > 0)
            {
                string retDecryptString = "";
                retDecryptString = refCommon.DecryptString(szRetProdInfo);
                if (szProdInfo == retDecryptString)
                {
                    refLog.WriteLogFile("UpdateProdInfo ... Same ProdInfo.. so Skip to update registry", clsLog.main.LogType.Information);
                    return;     // 같은 내용 이므로 Write Skip, (Registry Write 과다 호출이 됨.)
                }
            }
            string szEncryptString;
            szEncryptString = "";
            // The whole JSON text is encrypted as one string before SetRegisterProdInfo stores it.
            // GetProdInformationFromRegistry reverses this with DecryptString.
            szEncryptString = refCommon.EncryptString(szProdInfo);
            refSQLite.SetRegisterProdInfo(szEncryptString);
            refLog.WriteLogFile("UpdateProdInfo ... Update ProdInfo Registry", clsLog.main.LogType.Information);
        }
        /// <summary>
        /// Startup registration gate. Returning true lets the application continue. The order is
        /// required: identity keys first, creating the random key if missing, then the stored
        /// record. An empty g_SerialNo opens the initial registration form, prefilled with any
        /// serial found in the registry. Otherwise frmRegisterCheck decides: OK gives true, Cancel
        /// gives false, and any other dialog result reopens initial registration in
        /// "NeedActivation" mode.
        /// </summary>
        public bool CheckRegisterProduct()
        {
            // Must happen before any web call, because HW is built from g_PCUniqueKey and
            // g_PCRandomKey.
            clsGlobal.clsGlobal.g_PCUniqueKey = GetPCUniqueKey();
            GetPCRandomKey();
            if (clsGlobal.clsGlobal.g_PCRandomKey == "")
            {
                refLog.WriteLogFile("PCRandomKey is null.. so calculate Random Key", clsLog.main.LogType.Information);
                SetPCRandomKey();
            }
            GetProdInformationFromRegistry();
            if (clsGlobal.clsGlobal.g_SerialNo == "")
            {
                refLog.WriteLogFile("SerialNo is Null.. so must execute Register Initial", clsLog.main.LogType.Warning);

                string szSerialNo = "";
                // g_ProductType selects the registry value name. szSerialNo stays "" when nothing
                // valid is stored, so the form opens blank.
                GetSerialNoToRegistry(clsGlobal.clsGlobal.g_ProductType, ref szSerialNo);
                FolderProtect.frmRegisterInitial frmReg = new FolderProtect.frmRegisterInitial("", szSerialNo);
                if (frmReg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            FolderProtect.frmRegisterCheck frmRegChk = new FolderProtect.frmRegisterCheck();
            DialogResult ret = frmRegChk.ShowDialog();
            if (ret == DialogResult.OK)
            {
                return true;
            }
            else if (ret == DialogResult.Cancel)
            {
                return false;
            }
            else
            {
                // Reached for any dialog result other than OK or Cancel. The form is given
                // "NeedActivation" and no serial number.
                FolderProtect.frmRegisterInitial frmReg = new FolderProtect.frmRegisterInitial("NeedActivation", "");
                if (frmReg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Posts the serial, machine identity and locale data to the check endpoint and parses the
        /// JSON reply. ErrorCode values -1, 1, 2 and 3 end the call with an error result. Otherwise
        /// the globals take the server's values and are persisted through UpdateProdInfo. szEMail
        /// is cleared first, then set from the reply before the ErrorCode switch. So once a reply
        /// parses, the caller receives the address even when an error code is returned.
        /// </summary>
        public RegisterType GetProdInformationFromSite(string szSerialNo, string szReActivateKey, bool bSendEMail, ref string szEMail)
        {
            // A Windows three-letter region code such as "USA", sent as CC.
            string szLC = RegionInfo.CurrentRegion.ThreeLetterWindowsRegionName;
            szEMail = "";
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            // Returns before any state changes; szEMail has already been cleared.
            if (refWEB.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("GetProdInformationFromSite -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return RegisterType.Error_Network;
            }
            // MarkData (*.dat)
            string szDC = "";
            string szDN = "";
            string szDS = "";
            try
            {
                string szFullFileName = Application.StartupPath + "\\" + "markdata.dat";
                string szTemp = System.IO.File.ReadAllText(szFullFileName);
                string[] szMarkDataArr = szTemp.Split('|');
                // markdata.dat must hold exactly three '|'-separated fields, all non-empty. Any
                // other shape falls back to "COM" for all three. For example, "A|B|" has an empty
                // third field, and a missing file throws into the catch; both give COM, COM, COM.
                if (szMarkDataArr.Length == 3)
                {
                    szDC = szMarkDataArr[0];
                    szDN = szMarkDataArr[1];
                    szDS = szMarkDataArr[2];
                }
                if (szDC == "" || szDN == "" || szDS == "")
                {
                    szDC = "COM";
                    szDN = "COM";
                    szDS = "COM";
                }
            }
            catch (Exception)
            {
                szDC = "COM";
                szDN = "COM";
                szDS = "COM";
            }
            string szSendEMail;
            szSendEMail = "0";
            if (bSendEMail == true) szSendEMail = "1";
            // The UTC offset is sent as hours, formatted with the current culture. An offset of
            // nine hours sends "9", and a half-hour zone sends "5.5", or "5,5" where the decimal
            // separator is a comma.
            TimeSpan ti = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string szURL = "https://www.vendor.example/prg/sp_CheckProduct_Ver.asp";
            // HW is the 15-character unique key directly followed by the random key, with no
            // separator. The values are appended to the form string as they are.
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&SN=" + szSerialNo +
                            "&HW=" + clsGlobal.clsGlobal.g_PCUniqueKey + clsGlobal.clsGlobal.g_PCRandomKey + "&RK=" + szReActivateKey + "&CC=" + szLC +
                            "&UTC=" + ti.TotalHours.ToString() + "&LC=" + clsLang.clsLang.g_LanguageCode + "&SENDEMAIL=" + szSendEMail +
                            "&DC=" + szDC + "&DN=" + szDN + "&DS=" + szDS + "&VER=" + clsGlobal.clsGlobal.g_VersionNo;
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            // A failed request is reported as Error_Network without logging here, and szErrMsg is
            // not used.
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                return RegisterType.Error_Network;
            }
            if (szRetData.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on GetProdInformationFromSite", clsLog.main.LogType.Error);
                return RegisterType.Error_Network;
            }
            // Every numeric key must be present in the reply: converting a missing token to int or
            // long throws. String keys may be absent and then read as null.
            JObject jGoogleRoot = JObject.Parse(szRetData);
            string szProdType = (string)jGoogleRoot.SelectToken("ProdType");
            int dwIsExpired = (int)jGoogleRoot.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jGoogleRoot.SelectToken("UnixExpireDate");
            int dwExpireRemainDay = (int)jGoogleRoot.SelectToken("ExpireRemainDay");
            int dwUSBRemainCount = (int)jGoogleRoot.SelectToken("USBRemainCount");
            int dwUnlimitedLicense = (int)jGoogleRoot.SelectToken("UnlimitedLicense");
            string szEventPage = (string)jGoogleRoot.SelectToken("EventPage");
            string szPayPage = (string)jGoogleRoot.SelectToken("PayPage");
            string szRetEMail = (string)jGoogleRoot.SelectToken("EMail");
            string szMS2007_PDFDownloadSite = (string)jGoogleRoot.SelectToken("MS2007-PDF");
            string szOpenOfficeDownloadSite = (string)jGoogleRoot.SelectToken("OpenOffice");
            string szLinkLicenseKey = (string)jGoogleRoot.SelectToken("Link_LicenseKey");
            long dwLinkPurchaseDate = (long)jGoogleRoot.SelectToken("Link_PurchaseDate");
            long dwLinkLinkDate = (long)jGoogleRoot.SelectToken("Link_LinkDate");
            long dwLinkYearCount = (long)jGoogleRoot.SelectToken("Link_YearCount");
            long dwLinkUSBCount = (long)jGoogleRoot.SelectToken("Link_USBCount");
            int dwErrorCode = (int)jGoogleRoot.SelectToken("ErrorCode");

            szEMail = szRetEMail;
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            // Case 0 records status 0 and falls through to the update below. Code -1 also records
            // 0, while codes 1, 2 and 3 record the code itself. The stored status therefore only
            // distinguishes serial, duplicate and reactivation problems.
            switch (dwErrorCode)
            {
                case 0:
                    refSQLite.SetRegisterStstus(0);        // Checked registry..
                    break;
                case -1:    // Warning (DB)
                    refLog.WriteLogFile("Return Error_DB From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    refSQLite.SetRegisterStstus(0);
                    return RegisterType.Error_DB;
                case 1:    // Warning (SerialNo Error)
                    refLog.WriteLogFile("Return Error_WrongSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    refSQLite.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_WrongSerialNo;
                case 2:    // Warning (Duplicate User Same SerialNo)
                    refLog.WriteLogFile("Return Error_DuplicateSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    refSQLite.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_DuplicateSerialNo;
                case 3:
                    refLog.WriteLogFile("Return Error_DuplicateSerialNo (ReActivate) From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    refSQLite.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_WrongReActivateKey;
            }

            // The serial becomes the global one only once the server has accepted it. ProdType "G"
            // means genuine; any other value, including null, means not genuine.
            clsGlobal.clsGlobal.g_SerialNo = szSerialNo;
            if (szProdType == "G") clsGlobal.clsGlobal.g_IsGenuine = true;
            else clsGlobal.clsGlobal.g_IsGenuine = false;
            if (dwIsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
            else clsGlobal.clsGlobal.g_IsExpired = false;
            clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
            clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
            clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
            if (dwUnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
            else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
            clsGlobal.clsGlobal.g_EventPage = szEventPage;
            clsGlobal.clsGlobal.g_PayPage = szPayPage;
            clsGlobal.clsGlobal.g_EMail = szRetEMail;
            clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite= szMS2007_PDFDownloadSite;
            clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = szOpenOfficeDownloadSite;
            clsGlobal.clsGlobal.g_Link_LicenseKey = szLinkLicenseKey;
            clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLinkPurchaseDate;
            clsGlobal.clsGlobal.g_Link_LinkDate = dwLinkLinkDate;
            clsGlobal.clsGlobal.g_Link_YearCount = dwLinkYearCount;
            clsGlobal.clsGlobal.g_Link_USBCount = dwLinkUSBCount;
            // The record is persisted before the expiry test, so an expired status is stored as
            // well.
            UpdateProdInfo();
            if (clsGlobal.clsGlobal.g_IsExpired == true)
            {
                refLog.WriteLogFile("GetProdInformationFromSite :: Expired !!!", clsLog.main.LogType.Warning);
                return RegisterType.Expired;
            }
            refLog.WriteLogFile("GetProdInformationFromSite :: Normal Status !!!", clsLog.main.LogType.Information);
            return RegisterType.Normal;
        }
        /// <summary>
        /// Links a licence key to the serial on the server. Every numeric field is read before
        /// ErrorCode is examined, so even error replies must carry them or the conversions throw.
        /// On success g_IsGenuine is forced true regardless of product type, the licence fields are
        /// refreshed and the record is persisted. The serial, pages and email are left as they
        /// were.
        /// </summary>
        public LicenseType SetLinkLicenseKey(string szSerialNo, string szLicenseKey)
        {
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (refWEB.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("SetLinkLicenseKey -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }
            TimeSpan ti = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string szURL = "https://www.vendor.example/prg/sp_LinkLicenseKey.asp";
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&SN=" + szSerialNo +
                            "&LK=" + szLicenseKey + "&UTC=" + ti.TotalHours.ToString();
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                refLog.WriteLogFile("SetLinkLicenseKey -- GetDataFromWEB. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }
            // Unlike GetProdInformationFromSite, a blank reply is reported here as Error_DB.
            if (szRetData.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on SetLinkLicenseKey", clsLog.main.LogType.Error);
                return LicenseType.Error_DB;
            }

            JObject jGoogleRoot = JObject.Parse(szRetData);
            long dwLinkYearCount = (long)jGoogleRoot.SelectToken("Link_YearCount");
            long dwLinkUSBCount = (long)jGoogleRoot.SelectToken("Link_USBCount");
            int dwIsExpired = (int)jGoogleRoot.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jGoogleRoot.SelectToken("UnixExpireDate");
            int dwUSBRemainCount = (int)jGoogleRoot.SelectToken("USBRemainCount");
            int dwExpireRemainDay = (int)jGoogleRoot.SelectToken("ExpireRemainDay");
            int dwUnlimitedLicense = (int)jGoogleRoot.SelectToken("UnlimitedLicense");
            string szLinkLicenseKey = (string)jGoogleRoot.SelectToken("Link_LicenseKey");
            long dwLinkPurchaseDate = (long)jGoogleRoot.SelectToken("Link_PurchaseDate");
            long dwLinkLinkDate = (long)jGoogleRoot.SelectToken("Link_LinkDate");
            string szLinkSerialNo = (string)jGoogleRoot.SelectToken("Link_SerialNo");
            int dwErrorCode = (int)jGoogleRoot.SelectToken("ErrorCode");

            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            switch (dwErrorCode)
            {
                case 0:     // Success
                    clsGlobal.clsGlobal.g_IsGenuine = true;      // License가 있으므로 g_IsGenuine = true;
                    if (dwIsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
                    else clsGlobal.clsGlobal.g_IsExpired = false;
                    clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
                    clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
                    clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
                    if (dwUnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                    else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                    clsGlobal.clsGlobal.g_Link_YearCount = dwLinkYearCount;
                    clsGlobal.clsGlobal.g_Link_USBCount = dwLinkUSBCount;
                    clsGlobal.clsGlobal.g_Link_LicenseKey = szLinkLicenseKey;
                    clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLinkPurchaseDate;
                    clsGlobal.clsGlobal.g_Link_LinkDate = dwLinkLinkDate;
                    // g_Link_SerialNo takes the caller's serial, but UpdateProdInfo does not store
                    // it, so it lasts only for this run.
                    clsGlobal.clsGlobal.g_Link_SerialNo = szSerialNo;

                    UpdateProdInfo();
                    refLog.WriteLogFile("Return Link Success on TB_License From SetLinkLicenseKey.", clsLog.main.LogType.Information);
                    return LicenseType.Success;
                case -1:    // Warning (DB)
                    refLog.WriteLogFile("Return Error_DB From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_DB;
                case 1:     // Warning (SerialNo Error)
                    refLog.WriteLogFile("Return Error_WrongSerialNo From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongSerialNo;
                case 2:     // Wrong License key
                    refLog.WriteLogFile("Return Error_Wrong License Key From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongLicenseKey;
                case 3:     // License key
                    // Exposes the serial that already holds this licence key, so the caller can
                    // show it.
                    clsGlobal.clsGlobal.g_Link_SerialNo = szLinkSerialNo;
                    refLog.WriteLogFile("Return Error_ SerialNo is not null on TB_License (Mean already used licenseKey) From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.AlreadyUsed;
            }
            // Reached only for an ErrorCode outside 0 to 3.
            return LicenseType.Error_NotDefined;
        }
        /// <summary>
        /// Refreshes only the genuine, expiry, remaining-day, USB and unlimited fields for
        /// g_SerialNo. It does not call UpdateProdInfo, so these values stay in memory until
        /// another call persists the record. A transport failure shows szErrMsg in a message box,
        /// while no connection or a blank reply only logs.
        /// </summary>
        public void GetLicense()
        {
            // Serial 이 DB 서버에 등록 된 상태에서, License 를 등록 했을 경우, Application을 재실행 해서 Status값을 가져온다 
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (refWEB.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("GetLicense-- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return;
            }
            TimeSpan ti = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string szURL = "https://www.vendor.example/prg/sp_CheckLicense.asp";
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&SN=" + clsGlobal.clsGlobal.g_SerialNo + "&UTC=" + ti.TotalHours.ToString();
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                refCommon.ShowMyMessageBox(null, szErrMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            }
            if (szRetData.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on GetLicense", clsLog.main.LogType.Error);
                return;
            }
            JObject jGoogleRoot = JObject.Parse(szRetData);
            string szProdType = (string)jGoogleRoot.SelectToken("ProdType");
            int dwIsExpired = (int)jGoogleRoot.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jGoogleRoot.SelectToken("UnixExpireDate");
            int dwExpireRemainDay = (int)jGoogleRoot.SelectToken("ExpireRemainDay");
            int dwUSBRemainCount = (int)jGoogleRoot.SelectToken("USBRemainCount");
            int dwUnlimitedLicense = (int)jGoogleRoot.SelectToken("UnlimitedLicense");
            int dwErrorCode = (int)jGoogleRoot.SelectToken("ErrorCode");

            // Any nonzero ErrorCode leaves every global untouched. Only the log text says
            // Error_DB, whatever the code.
            if (dwErrorCode != 0)
            {
                refLog.WriteLogFile("Return Error_DB From GetLicense", clsLog.main.LogType.Warning);
                return;
            }
            if (szProdType == "G") clsGlobal.clsGlobal.g_IsGenuine = true;
            else clsGlobal.clsGlobal.g_IsGenuine = false;
            if (dwIsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
            else clsGlobal.clsGlobal.g_IsExpired = false;
            clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
            clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
            clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
            if (dwUnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
            else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
        }
        /// <summary>
        /// Returns whether startup may continue; g_IsMaster separates the owner from guest use.
        /// With a stored password, the /guest argument or a cancelled logon both continue as guest.
        /// With no stored password, frmPassword must return OK to continue as master; cancelling
        /// returns false. It relies on g_IsGenuine and g_IsExpired already being loaded, so it must
        /// run after CheckRegisterProduct.
        /// </summary>
        public bool CheckPassword()
        {
            bool bRetCheckByUser = false;
            // Password Check..
            string szPassword = "";
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            refSQLite.GetPassword(ref szPassword);
            if (szPassword.Length != 0)
            {
                clsGlobal.clsGlobal.g_Password = szPassword;
                string[] szCommandLineArray = System.Environment.GetCommandLineArgs();
                // GetCommandLineArgs puts the program path at index 0, so index 1 is the first
                // real argument. The match is case-insensitive but must be exactly "/guest".
                if (szCommandLineArray.Length >= 2 && szCommandLineArray[1].ToLower() == "/guest")
                {
                    // Start as Guest mode.
                    bRetCheckByUser = true;
                    clsGlobal.clsGlobal.g_IsMaster = false;
                }
                else
                {
                    FolderProtect.frmLogon frmLogon = new FolderProtect.frmLogon(clsLang.clsLang.msg_logon);
                    // OK from the logon form is the only path to master rights when a password is
                    // stored.
                    if (frmLogon.ShowDialog() == DialogResult.OK)
                    {
                        bRetCheckByUser = true;
                        clsGlobal.clsGlobal.g_IsMaster = true;
                    }
                    else
                    {
                        bRetCheckByUser = false;
                        refLog.WriteLogFile("password is not inputted. so run application as guest mode", clsLog.main.LogType.Information);
                        clsGlobal.clsGlobal.g_IsMaster = false;
                        bRetCheckByUser = true;                    // Guest Mode로 동작하도록 처리함.
                    }
                }
            }
            else
            {
                // No stored password exists, so the user is asked to set one before continuing.
                FolderProtect.frmPassword frmPasswd = new FolderProtect.frmPassword();
                DialogResult diaRet = frmPasswd.ShowDialog();
                if (diaRet == DialogResult.OK)
                {
                    bRetCheckByUser = true;
                    clsGlobal.clsGlobal.g_IsMaster = true;

                    // Not Genuine w/ license attach..
                    if (clsGlobal.clsGlobal.g_IsGenuine == false)
                    {
                        // Shown only when the product is not genuine; its result does not affect
                        // the return value.
                        FolderProtect.frmLicenseResult frmLR = new FolderProtect.frmLicenseResult(true);
                        frmLR.ShowDialog();
                    }

                    // Expired process..
                    if (clsGlobal.clsGlobal.g_IsExpired == true)
                    {
                        // Expiry gets a second registration check. Only OK from this form keeps
                        // the result true.
                        FolderProtect.frmRegisterCheck frmRegChk = new FolderProtect.frmRegisterCheck();
                        if (frmRegChk.ShowDialog() == DialogResult.OK)
                        {
                            bRetCheckByUser = true;
                        }
                        else if (diaRet == DialogResult.Cancel)
                        {
                            bRetCheckByUser = false;
                        }
                        else
                        {
                            bRetCheckByUser = false;
                        }
                    }
                }
                else
                {
                    bRetCheckByUser = false;
                    // Cancelled
                }
            }

            return bRetCheckByUser;
        }
        /// <summary>
        /// Asks the server to mail the password for g_SerialNo. It returns true whenever the server
        /// gives a known answer (ErrorCode 0 to 3), even a refusal, after showing the matching
        /// message. It returns false for no connection, a request failure, a blank reply or an
        /// unknown code. On success the address comes from the reply and is masked before display.
        /// </summary>
        public bool GetPassword(Form parent)
        {
            string szMsg;
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (refWEB.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get password from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }
            string szURL = "https://www.vendor.example/prg/sp_GetPassword.asp";
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&SN=" + clsGlobal.clsGlobal.g_SerialNo + "&LC=" + clsLang.clsLang.g_LanguageCode;
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                refCommon.ShowMyMessageBox(parent, szErrMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get password from Server", clsLog.main.LogType.Error);
                return false;
            }
            if (szRetData.Length == 0)
            {
                szMsg = String.Format(clsLang.clsLang.msg_com_error_01, "[GetPassword:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get password from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken googleRoot = JObject.Parse(szRetData);
            // ErrorCode must be present and numeric, or the conversion throws.
            int dwErrCode = (int)googleRoot.SelectToken("ErrorCode");
            if (dwErrCode == 0)
            {
                string szEMail = "";
                szEMail = (string)googleRoot.SelectToken("EMail");
                szEMail = refCommon.SetEMailMask(szEMail);
                szMsg = String.Format(clsLang.clsLang.msg_password_success_send, szEMail);
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else if (dwErrCode == 1)
            {
                szMsg = clsLang.clsLang.msg_password_not_register_serialno;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 1", clsLog.main.LogType.Error);
                return true;
            }
            else if (dwErrCode == 2)
            {
                szMsg = clsLang.clsLang.msg_password_not_register_email;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 2", clsLog.main.LogType.Error);
                return true;
            }
            else if (dwErrCode == 3)
            {
                szMsg = clsLang.clsLang.msg_password_not_register_password;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 3", clsLog.main.LogType.Error);
                return true;
            }
            else
            {
                szMsg = clsLang.clsLang.msg_register_internal_error;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = internal error. JSON=" + szRetData, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Asks the server to mail licence keys registered to g_EMail. ErrorCode 0 (sent) and 1
        /// (none exist) both return true. In both cases the masked address shown is the global one,
        /// not a value from the reply. Every other failure shows an error and returns false.
        /// </summary>
        public bool GetLicenseKey(Form parent)
        {
            string szMsg;
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (refWEB.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get License Key from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }
            string szURL = "https://www.vendor.example/prg/sp_GetLicenseKey.asp";
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&EMAIL=" + clsGlobal.clsGlobal.g_EMail + "&LC=" + clsLang.clsLang.g_LanguageCode;
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                refCommon.ShowMyMessageBox(parent, szErrMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get LicenseKey from Server", clsLog.main.LogType.Error);
                return false;
            }
            if (szRetData.Length == 0)
            {
                szMsg = String.Format(clsLang.clsLang.msg_com_error_01, "[GetLicenseKey:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get LicenseKey from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken googleRoot = JObject.Parse(szRetData);
            int dwErrCode = (int)googleRoot.SelectToken("ErrorCode");
            if (dwErrCode == 0)
            {
                string szRetEMail = clsGlobal.clsGlobal.g_EMail;
                szRetEMail = refCommon.SetEMailMask(szRetEMail);
                szMsg = String.Format(clsLang.clsLang.msg_licensekey_success_send, szRetEMail);
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else if (dwErrCode == 1)
            {
                string szRetEMail = clsGlobal.clsGlobal.g_EMail;
                szRetEMail = refCommon.SetEMailMask(szRetEMail);
                szMsg = String.Format(clsLang.clsLang.msg_licensekey_not_exist, szRetEMail);
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else
            {
                szMsg = clsLang.clsLang.msg_register_internal_error;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetLicenseKey.. ErrorCode = internal error. JSON=" + szRetData, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Requests a verification key for szEMail. The key is accepted only if it is exactly 6
        /// characters long. szVerificationKey is written only on that success path, so on every
        /// false return the caller's previous value is kept.
        /// </summary>
        public bool GetVerificationEMailKey(Form parent, string szEMail, ref string szVerificationKey)
        {
            string szMsg;
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (refWEB.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get EMail verification Key from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }
            string szURL = "https://www.vendor.example/prg/sp_VerificationEmail.asp";
            string szData = "PC=" + ((int)clsGlobal.clsGlobal.g_ProductType).ToString() + "&EMAIL=" + szEMail + "&LC=" + clsLang.clsLang.g_LanguageCode;
            int dwTimeout = 10000;
            string szRetData = "";
            string szErrMsg = "";
            if (refWEB.GetDataFromWEB(szURL, szData, dwTimeout, ref szRetData, ref szErrMsg) == false)
            {
                refCommon.ShowMyMessageBox(parent, szErrMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get EMail verification Key from Server", clsLog.main.LogType.Error);
                return false;
            }
            if (szRetData.Length == 0)
            {
                szMsg = String.Format(clsLang.clsLang.msg_com_error_01, "[GetVerificationEMailKey:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get EMail verification Key from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken googleRoot = JObject.Parse(szRetData);
            string szKey = (string)googleRoot.SelectToken("Key");
            if (szKey.Length == 6)
            {
                szVerificationKey = szKey;
                return true;
            }
            else
            {
                szMsg = clsLang.clsLang.msg_register_internal_error;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail JSON on GetVerificationEMailKey.. ErrorCode = internal error. JSON=" + szRetData, clsLog.main.LogType.Error);
                return false;
            }
        }
        /// <summary>
        /// Does nothing once g_IsCheckedRegister is set. Only Error_Network and Error_DB leave the
        /// flag false, so a later call tries again; every other outcome, including errors about the
        /// serial, stops further retries. The check passes no reactivation key, asks for no email,
        /// and discards the returned address.
        /// </summary>
        public void RetryCheckedRegisterUntilSuccess()
        {
            if (clsGlobal.clsGlobal.g_IsCheckedRegister == true) return;
            dwCntOfRegisterRetry++;
            // Web 서버에 연결 실패한 경우..
            string szRetEMail = "";
            switch (GetProdInformationFromSite(clsGlobal.clsGlobal.g_SerialNo, "", false, ref szRetEMail))
            {
                case RegisterType.Error_Network:
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_NetWork", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_DB:
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DB", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_WrongSerialNo:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_DuplicateSerialNo:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DuplicateSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_WrongReActivateKey:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongReActivateKey", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                case RegisterType.Expired:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Expired", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    break;
                default:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Normal", dwCntOfRegisterRetry), clsLog.main.LogType.Information);
                    break;
            }
        }
        /// <summary>
        /// Stores the encrypted serial under HKEY_LOCAL_MACHINE\SOFTWARE\PartWinClass. The value
        /// name comes from the class number: class 2 writes "Data2", so each product class has its
        /// own slot. Writing under LocalMachine normally requires administrator rights.
        /// </summary>
        public void SetSerialNoToRegistry(int dwProdClass, string szSerialNo)
        {
            // Class 별로 Data 값이 다르다는 것에 유의 해야 함.
            string szRegKeyName = "Data" + ((int)dwProdClass).ToString();       // Class1 (Encrypted), Class2 (Encrypted), Class3 (Encrypted)
            string szRegSubKey = "SOFTWARE\\PartWinClass";
            string szTmp = refCommon.EncryptString(szSerialNo);

            comRegistry.main refRegistry = new comRegistry.main();
            refRegistry.MyRegistrySetValue(Microsoft.Win32.RegistryHive.LocalMachine, szRegSubKey, szRegKeyName, szTmp, Microsoft.Win32.RegistryValueKind.String);
        }
        /// <summary>
        /// Reads back what SetSerialNoToRegistry wrote for the same class and decrypts it. The
        /// result is accepted only when it is exactly 23 characters long; otherwise szSerialNo
        /// stays "".
        /// </summary>
        public void GetSerialNoToRegistry(int dwProdClass, ref string szSerialNo)
        {
            szSerialNo = "";
            // Class 별로 Data 값이 다르다는 것에 유의 해야 함.
            string szRegKeyName = "Data" + ((int)dwProdClass).ToString();       // Class1 (Encrypted), Class2 (Encrypted), Class3 (Encrypted)
            string szRegSubKey = "SOFTWARE\\PartWinClass";
            string szRetTmp = "";
            // A placeholder so that a read which leaves the object unchanged gives an empty string
            // and is treated as no value.
            object objTmp = new StringBuilder(256);

            comRegistry.main refRegistry = new comRegistry.main();
            refRegistry.MyRegistryGetValue(Microsoft.Win32.RegistryHive.LocalMachine, szRegSubKey, szRegKeyName, ref objTmp, Microsoft.Win32.RegistryValueKind.String);
            if (objTmp != null && objTmp.ToString().Length != 0)
            {
                szRetTmp = objTmp.ToString();
            }

            string szSerialNo24;
            if (szRetTmp.Length > 0)
            {
                szSerialNo24 = refCommon.DecryptString(szRetTmp);
                // Exactly 23 characters are required. Any other length, including a failed
                // decryption, leaves szSerialNo empty.
                if (szSerialNo24.Length == 23)
                {
                    szSerialNo = szSerialNo24;
                }
            }
        }
    }
}
