using System;
using System.Data.SQLite;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace clsCommon
{
    public partial class main
    {
        /// <summary>
        /// Posts szData to the vendor's server and returns its reply, or null (szErrMsg set) when the
        /// server can't be reached or answers nothing.
        /// </summary>
        private string PostToVendorServer(string szURL, string szData, ref string szErrMsg)
        {
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            string szRetData = "";
            if (refWEB.IsConnectedToWEB() == false)
            {
                szErrMsg = clsLang.clsLang.msg_register_network_fail;
                return null;
            }
            if (refWEB.GetDataFromWEB(szURL, szData, clsWEB.clsWEB.g_DefaultInternetWaitingTime, ref szRetData, ref szErrMsg) == false)
            {
                return null;
            }
            if (szRetData.Length == 0)
            {
                szErrMsg = String.Format(clsLang.clsLang.msg_com_error_01, "[" + szURL + ":Length=0]");
                return null;
            }
            return szRetData;
        }

        /// <summary>
        /// Adds the predefined entries the server lists and the database lacks to tb_predefined_process,
        /// naming each in G_GetPredifinedListFromServer (shown once the main form is up). Runs at start-up:
        /// a failure is logged only.
        /// </summary>
        public void UpdatePredefinedListOfWebcam()
        {
            try
            {
                if (new clsSQLite.clsSQLite().IsConnectionDB(false) == false)
                {
                    return;
                }
                string szErrMsg = "";
                string szData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() + "&LC=" + clsLang.clsLang.g_LanguageCode;
                string szRetData = PostToVendorServer("https://www.vendor.example/prg/sp_GetPredefinedList.asp", szData, ref szErrMsg);
                if (szRetData == null)
                {
                    refLog.WriteLogFile("UpdatePredefinedListOfWebcam -- " + szErrMsg, clsLog.main.LogType.Error);
                    return;
                }
                foreach (JObject item in JArray.Parse(szRetData))
                {
                    string szKind = (string)item.SelectToken("Kind");
                    string szName = (string)item.SelectToken("Name");
                    SQLiteCommand cmdCount = new SQLiteCommand("select count(*) from tb_predefined_process where kind = @kind and name = @name", clsSQLite.clsSQLite.sql_conn);
                    cmdCount.Parameters.AddWithValue("@kind", szKind);
                    cmdCount.Parameters.AddWithValue("@name", szName);
                    if (Convert.ToInt32(cmdCount.ExecuteScalar()) > 0)
                    {
                        continue;
                    }
                    SQLiteCommand cmdInsert = new SQLiteCommand("insert into tb_predefined_process (seqno, apply, kind, name, language) " +
                        "values ((select ifnull(max(seqno), 0) + 1 from tb_predefined_process), @apply, @kind, @name, @language)", clsSQLite.clsSQLite.sql_conn);
                    cmdInsert.Parameters.AddWithValue("@apply", item.SelectToken("Apply") == null ? 1 : (int)item.SelectToken("Apply"));
                    cmdInsert.Parameters.AddWithValue("@kind", szKind);
                    cmdInsert.Parameters.AddWithValue("@name", szName);
                    cmdInsert.Parameters.AddWithValue("@language", (string)item.SelectToken("Language") ?? "");
                    cmdInsert.ExecuteNonQuery();
                    G_GetPredifinedListFromServer.Add(szName);
                    refLog.WriteLogFile("UpdatePredefinedListOfWebcam -- added " + szKind + " " + szName, clsLog.main.LogType.Information);
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Exception on UpdatePredefinedListOfWebcam " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Keeps szEMail as the product's e-mail (g_EMail, stored with the product information), first
        /// sending it to the server with the serial number when bIsSaveToServer. False, with a message,
        /// when the server can't take it; nothing is changed then.
        /// </summary>
        public bool SaveEMailToServer(Form parent, string szEMail, bool bIsSaveToServer)
        {
            if (bIsSaveToServer == true)
            {
                string szData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() + "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                "&EMAIL=" + Uri.EscapeDataString(szEMail);
                if (SendToVendorServer(parent, "https://www.vendor.example/prg/sp_SaveEMail.asp", szData) == false)
                {
                    return false;
                }
            }
            clsGlobal.clsGlobal.g_EMail = szEMail;
            new clsRegister.clsRegister().UpdateProdInfo();
            return true;
        }

        /// <summary>
        /// Changes the password: the current one must match g_Password and the new one its confirmation.
        /// The new password is sent to the server first when bIsSaveToServer, and saved locally
        /// (with the choice) when that did not fail.
        /// </summary>
        public bool SavePasswordToServer(Form parent, string szCurPassword, string szNewPassword, string szConfirmPassword, bool bIsSaveToServer)
        {
            string szWrong = "";
            if (szCurPassword != clsGlobal.clsGlobal.g_Password) szWrong = clsLang.clsLang.msg_password_wrong;
            else if (szNewPassword.Length == 0) szWrong = clsLang.clsLang.msg_password_input;
            else if (szNewPassword != szConfirmPassword) szWrong = clsLang.clsLang.msg_password_mismatch;
            if (szWrong.Length != 0)
            {
                ShowMyMessageBox(parent, szWrong, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }
            if (bIsSaveToServer == true)
            {
                string szData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() + "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                "&PW=" + Uri.EscapeDataString(szNewPassword);
                if (SendToVendorServer(parent, "https://www.vendor.example/prg/sp_SavePassword.asp", szData) == false)
                {
                    return false;
                }
            }
            new clsSQLite.clsSQLite().SetRegisterPassword(szNewPassword, bIsSaveToServer);
            clsGlobal.clsGlobal.g_Password = szNewPassword;
            return true;
        }

        /// <summary>
        /// Posts to a saving endpoint; true when its reply holds ErrorCode 0, otherwise shows why.
        /// </summary>
        private bool SendToVendorServer(Form parent, string szURL, string szData)
        {
            string szErrMsg = "";
            string szRetData = PostToVendorServer(szURL, szData, ref szErrMsg);
            if (szRetData != null && (int)JObject.Parse(szRetData).SelectToken("ErrorCode") == 0)
            {
                return true;
            }
            refLog.WriteLogFile("Fail to save to server " + szURL + " " + (szRetData ?? szErrMsg), clsLog.main.LogType.Error);
            ShowMyMessageBox(parent, szRetData == null ? szErrMsg : clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, MessageType.Error);
            return false;
        }
    }
}
