using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI;

namespace clsLang
{
    /// <summary>
    /// The texts the program shows. Each language is a UTF-8 file Language\<code>.lang beside the exe with
    /// lines "name=text" ("\n" is a new line, "\\" a backslash, "#" starts a comment) and a "title=" line naming
    /// the language. A text missing from the chosen file comes from en.lang. The chosen code is kept as
    /// Language=<code> in the [Option] section of Option.ini in the product's program-data folder.
    /// </summary>
    public class clsLang
    {
        public static string g_LanguageCode = "en";

        public static string
            msg_activated, msg_additem, msg_alert_about_application, msg_alert_about_company, msg_alert_allow,
            msg_alert_always, msg_alert_apply_to, msg_alert_block, msg_alert_program_detail, msg_alert_take_action,
            msg_alert_title, msg_alert_until_reboot, msg_alert_webcam_notify_message, msg_allow_application,
            msg_already_register_data, msg_already_running, msg_alt, msg_app_start_minimized, msg_application,
            msg_apply, msg_backup_need_not_include, msg_block_microphone_only, msg_block_webcam_only, msg_cancel,
            msg_change_chg_password, msg_change_cur_password, msg_change_email_title, msg_change_password_title,
            msg_change_save_to_server, msg_com_error_01, msg_com_missing_file, msg_company, msg_company_name,
            msg_confirmpassword, msg_ctrl, msg_db_error, msg_deactivated, msg_disallow_application,
            msg_drop_process_control, msg_email, msg_email_update, msg_exit, msg_expire_date, msg_explorer_drive,
            msg_explorer_folder, msg_explorer_name, msg_explorer_pattern, msg_explorer_type, msg_folder_cddvd,
            msg_folder_location, msg_folder_network, msg_folder_too_long, msg_folder_virtual, msg_hide_msg_01,
            msg_hide_msg_02, msg_hotkey_select_modifier, msg_idle_msg, msg_idletime, msg_input_email_correctly,
            msg_introduce, msg_item_block_webcam, msg_item_custom_allow, msg_item_custom_disallow,
            msg_item_predefined, msg_item_predefined_from_server, msg_item_userdefined, msg_licensekey,
            msg_licensekey_forgot, msg_licensekey_information, msg_licensekey_latest, msg_licensekey_not_exist,
            msg_licensekey_success_send, msg_licensekey_wrong, msg_licensekey_already_used, msg_policy_discard, msg_log_check_duration, msg_log_delete, msg_log_delete_confirm,
            msg_log_delete_info, msg_log_delete_select, msg_log_duration, msg_log_export, msg_log_export_excel,
            msg_log_export_text, msg_log_hide_part, msg_log_search, msg_log_success_export, msg_log_trans_date,
            msg_logon, msg_minutes, msg_movetotray, msg_next, msg_no, msg_not_shown_again, msg_ok,
            msg_page_change_email_and_password, msg_page_option, msg_page_policy_current, msg_page_policy_edit,
            msg_page_view_log, msg_password, msg_password_forgot, msg_password_input, msg_password_mismatch,
            msg_password_not_register_email, msg_password_not_register_password, msg_password_not_register_serialno,
            msg_password_set, msg_password_success_send, msg_password_update, msg_password_wrong,
            msg_predefined_allow_windows, msg_prev, msg_process, msg_process_path, msg_product_block_webcam,
            msg_product_information, msg_product_type, msg_product_type_evaluation, msg_product_type_genuine,
            msg_purchase, msg_purchase_date, msg_purchase_period, msg_purchase_using, msg_ransom_drag_1_file,
            msg_ransom_kill_process, msg_ransom_select_executable, msg_register, msg_register_checking,
            msg_register_date, msg_register_duplicate_serialno, msg_register_expired, msg_register_input,
            msg_register_internal_error, msg_register_licensekey, msg_register_licensekey_serialno,
            msg_register_need_activation, msg_register_network_fail, msg_register_reactivate_key,
            msg_register_reject, msg_register_something_wrong, msg_register_success,
            msg_register_wrong_reactivate_key, msg_register_wrong_serialno, msg_restart_msg_01, msg_restart_msg_02,
            msg_select_allfiles_exe, msg_select_another_folder_file, msg_select_file, msg_select_file_info,
            msg_select_file_sample_2, msg_select_folder, msg_select_input_pattern, msg_serialno, msg_shift,
            msg_short_additem, msg_short_apply, msg_short_cancel, msg_short_deleteitem, msg_short_selectallitem,
            msg_status_close, msg_summary, msg_switch_user, msg_tray_viewconsole, msg_unlimited_license,
            msg_version_no, msg_versionup_content, msg_versionup_title, msg_view_block_log_only, msg_visit_page,
            msg_webcam_allow_browser, msg_webcam_allow_web_browser, msg_webcam_allow_windows_os,
            msg_webcam_deny_alarm, msg_webcam_opt_alarm, msg_yes;

        private static string LanguageFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
        private static string OptionFile => Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, "Option.ini");

        // The texts are English until a saved language is loaded.
        static clsLang() { LoadLanguage("en"); }

        /// <summary>
        /// Loads the saved language. With none saved, or its file gone, Korean on a Korean system, else English.
        /// </summary>
        public void GetLanguage()
        {
            string szCode = ReadOption("Language");
            if (szCode == "" || !File.Exists(LangFile(szCode)))
                szCode = (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko") ? "ko" : "en";
            LoadLanguage(szCode);
        }

        /// <summary>
        /// Saves the language and switches to it. The title is only what the list shows; the code names the
        /// file. False (nothing changed) when its file is missing or the choice cannot be saved.
        /// </summary>
        public bool SetLanguage(string szTitle, string szCode)
        {
            if (string.IsNullOrEmpty(szCode) || !File.Exists(LangFile(szCode)))
                return false;
            if (!clsCommon.main.WritePrivateProfileString("Option", "Language", szCode, OptionFile))
                return false;
            LoadLanguage(szCode);
            return true;
        }

        /// <summary>
        /// Lists each language file as an item (Text = its title, Tag = its code) and selects the current one.
        /// </summary>
        public void makeLanguageCode(RadDropDownList cboLanguage)
        {
            foreach (string szFile in Directory.GetFiles(LanguageFolder, "*.lang").OrderBy(f => f, StringComparer.Ordinal))
            {
                string szCode = Path.GetFileNameWithoutExtension(szFile);
                string szTitle;
                if (!ReadLanguageFile(szFile).TryGetValue("title", out szTitle))
                    szTitle = szCode;
                RadListDataItem item = new RadListDataItem();
                item.Text = szTitle;
                item.Tag = szCode;
                cboLanguage.Items.Add(item);
                if (szCode == g_LanguageCode)
                    cboLanguage.SelectedIndex = cboLanguage.Items.Count - 1;
            }
        }

        private static string LangFile(string szCode)
        {
            return Path.Combine(LanguageFolder, szCode + ".lang");
        }

        // Empty values are left out, so they fall back like missing ones.
        private static Dictionary<string, string> ReadLanguageFile(string szFile)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (File.Exists(szFile))
            {
                foreach (string szLine in File.ReadAllLines(szFile, Encoding.UTF8))
                {
                    int i = szLine.IndexOf('=');
                    if (i > 0 && i + 1 < szLine.Length && !szLine.StartsWith("#"))
                        dic[szLine.Substring(0, i).Trim()] = Regex.Replace(szLine.Substring(i + 1), @"\\(.)", m => (m.Groups[1].Value == "n") ? "\n" : m.Groups[1].Value);
                }
            }
            return dic;
        }

        // Every msg_ field gets its text from the language, else from English, else its own name.
        private static void LoadLanguage(string szCode)
        {
            Dictionary<string, string> dicEn = ReadLanguageFile(LangFile("en"));
            Dictionary<string, string> dicLang = (szCode == "en") ? dicEn : ReadLanguageFile(LangFile(szCode));
            foreach (FieldInfo field in typeof(clsLang).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string szText;
                if (field.Name.StartsWith("msg_"))
                    field.SetValue(null, (dicLang.TryGetValue(field.Name, out szText) || dicEn.TryGetValue(field.Name, out szText)) ? szText : field.Name);
            }
            g_LanguageCode = szCode;
        }

        private static string ReadOption(string szKey)
        {
            StringBuilder sbValue = new StringBuilder(64);
            clsCommon.main.GetPrivateProfileString("Option", szKey, "", sbValue, sbValue.Capacity, OptionFile);
            return sbValue.ToString();
        }
    }
}
