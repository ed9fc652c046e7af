/*
 * Wraps one SQLite database file, webcam.db3 in the product's ProgramData folder, through one open
 * connection held in the static sql_conn that every query method uses. SQL_Connect(bool) must
 * succeed before any getter or setter runs, and SQL_Close ends that connection. The overloads that
 * take a connection string or a connection work on a connection the caller owns and leave sql_conn
 * alone. The tb_environ methods treat that table as one settings row, and the IsExist methods
 * report whether any folder, process or USB restriction is set up.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace clsSQLite
{
    public class clsSQLite
    {
        /// <summary>
        /// Static, so connecting or closing through any instance changes it for all of them. A
        /// failed connect sets it to null, and IsConnectionDB(bool) relies on that.
        /// </summary>
        public static SQLiteConnection sql_conn;

        private clsCommon.main refCommon = new clsCommon.main();

        private clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// Built once when the instance is constructed, so the path uses whatever
        /// g_ProgramDataProdFolder held at that moment.
        /// </summary>
        private string sql_szConn = string.Concat("Data Source=", clsGlobal.clsGlobal.g_ProgramDataProdFolder, "\\webcam.db3");

        /// <summary>
        /// Opens the shared connection and closes it straight away. System.Data.SQLite creates a
        /// missing database file when it opens, so this makes sure the file exists, showing an
        /// error box if that fails.
        /// </summary>
        public void CreateData()
        {
            SQL_Connect(true);
            SQL_Close();
        }

        /// <summary>
        /// Replaces sql_conn with a new, opened connection. On any exception it sets sql_conn to
        /// null, can show the localized database error with the exception text, logs the connection
        /// string and the error, and returns false.
        /// </summary>
        public bool SQL_Connect(bool bDisplayMessage)
        {
            try
            {
                sql_conn = new SQLiteConnection(sql_szConn);
                sql_conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                sql_conn = null;
                string szLogString;
                if (bDisplayMessage)
                {
                    string szMessage = clsLang.clsLang.msg_db_error;
                    refCommon.ShowMyMessageBox(null, szMessage + "\n" + ex.Message, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                }
                szLogString = string.Format("Exception on SQL_Connect. DB={0} Eror={1}", sql_szConn, ex.Message);
                refLog.WriteLogFile(szLogString, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens a separate connection that the caller owns. It returns null instead of throwing on
        /// failure, so callers test it with IsConnectionDB(SQLiteConnection) and release it with
        /// SQL_Close(SQLiteConnection).
        /// </summary>
        public SQLiteConnection SQL_Connect(string szConnString)
        {
            try
            {
                SQLiteConnection tmpConn = new SQLiteConnection(szConnString);
                tmpConn.Open();
                return tmpConn;
            }
            catch (Exception ex)
            {
                string szLogString = string.Format("Exception on SQL_Connect. DB={0} Eror={1}", szConnString, ex.Message);
                refLog.WriteLogFile(szLogString, clsLog.main.LogType.Error);
                return null;
            }
        }

        /// <summary>
        /// Closes the shared connection but keeps the reference, so IsConnectionDB(bool) still
        /// returns true afterwards. If sql_conn is null, the resulting exception is caught, logged
        /// and returned as false.
        /// </summary>
        public bool SQL_Close()
        {
            try
            {
                sql_conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                string szLogString = string.Format("Exception on SQL_Close. DB={0} Eror={1}", sql_szConn, ex.Message);
                refLog.WriteLogFile(szLogString, clsLog.main.LogType.Error);
                return false;
            }
        }

        public bool SQL_Close(SQLiteConnection tmpConn)
        {
            try
            {
                tmpConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                string szLogString = string.Format("Exception on SQL_Close. Eror={0}", ex.Message);
                refLog.WriteLogFile(szLogString, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Tests only that sql_conn is non-null, not that it is open, so a connection closed by
        /// SQL_Close still counts as connected.
        /// </summary>
        public bool IsConnectionDB(bool bDisplayMessage)
        {
            if (sql_conn != null)
            {
                return true;
            }
            if (bDisplayMessage)
            {
                clsCommon.main refMain = new clsCommon.main();
                string szMessage = clsLang.clsLang.msg_db_error;
                refMain.ShowMyMessageBox(null, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
            }
            return false;
        }

        public bool IsConnectionDB(SQLiteConnection tmpConn)
        {
            if (tmpConn != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The setters share one pattern: count the rows first, then update every row if any exist,
        /// or else insert a single row with only this column set. For example, on an empty table
        /// SetRegisterStstus(3) inserts a row with status 3, and a later call with 5 changes that
        /// row to 5.
        /// </summary>
        public bool SetRegisterStstus(int dwStatus)
        {
            int nCount = 0;
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            // Closed before the write so the count query is finished when the same connection runs
            // the update or insert.
            reader.Close();
            if (nCount > 0)
            {
                new SQLiteCommand("update tb_environ  set status =" + dwStatus.ToString() + " ", sql_conn).ExecuteNonQuery();
            }
            else
            {
                new SQLiteCommand("insert into tb_environ (status) values ( " + dwStatus.ToString() + ") ", sql_conn).ExecuteNonQuery();
            }
            return true;
        }

        /// <summary>
        /// Always returns true. dwStatus stays 0 when tb_environ is empty, and if there are several
        /// rows the value from the last row read is kept.
        /// </summary>
        public bool GetStatusCode(ref int dwStatus)
        {
            dwStatus = 0;
            SQLiteDataReader reader = new SQLiteCommand("select status from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                dwStatus = (int)reader["status"];
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// Same count-then-update-or-insert steps as SetRegisterStstus, but the value is bound as a
        /// parameter and written to data03.
        /// </summary>
        public bool SetRegisterRandomKey(string szRandomKey)
        {
            int nCount = 0;
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            SQLiteCommand command;
            if (nCount > 0)
            {
                command = new SQLiteCommand("update tb_environ  set data03 = @RandomKey ", sql_conn);
            }
            else
            {
                command = new SQLiteCommand("insert into tb_environ (data03) values ( @RandomKey ) ", sql_conn);
            }
            command.Parameters.AddWithValue("@RandomKey", szRandomKey);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Returns an empty string when no row exists. A NULL data03 also becomes an empty string,
        /// because DBNull.ToString() returns one.
        /// </summary>
        public bool GetRandomKey(ref string szRandomKey)
        {
            szRandomKey = "";
            SQLiteDataReader reader = new SQLiteCommand("select data03 from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                szRandomKey = reader["data03"].ToString();
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// Sets the global g_IsSavePasswordToServer before the database write, so the in-memory
        /// flag changes even if the write then throws. The flag is stored in data04 as the text "1"
        /// or "0", and the password goes to data02.
        /// </summary>
        public bool SetRegisterPassword(string szPassword, bool IsSaveToServer)
        {
            int nCount = 0;
            clsGlobal.clsGlobal.g_IsSavePasswordToServer = IsSaveToServer;
            string szSaveToServer = clsGlobal.clsGlobal.g_IsSavePasswordToServer ? "1" : "0";
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            SQLiteCommand command;
            if (nCount > 0)
            {
                command = new SQLiteCommand("update tb_environ  set data02 = @Password,      data04 = @SaveToServer ", sql_conn);
            }
            else
            {
                command = new SQLiteCommand("insert into tb_environ (data02, data04) values ( @Password, @SaveToServer ) ", sql_conn);
            }
            command.Parameters.AddWithValue("@Password", szPassword);
            command.Parameters.AddWithValue("@SaveToServer", szSaveToServer);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Also restores g_IsSavePasswordToServer from data04. Only the exact text "0" gives false,
        /// so an empty table, a NULL or any other value gives true.
        /// </summary>
        public bool GetPassword(ref string szPassword)
        {
            string szSaveToServer = "";
            szPassword = "";
            SQLiteDataReader reader = new SQLiteCommand("select data02, data04 from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                szPassword = reader["data02"].ToString();
                szSaveToServer = reader["data04"].ToString();
            }
            reader.Close();
            if (szSaveToServer == "0")
            {
                clsGlobal.clsGlobal.g_IsSavePasswordToServer = false;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsSavePasswordToServer = true;
            }
            return true;
        }

        /// <summary>
        /// Writes data01 using the same update-or-insert steps as the other setters.
        /// </summary>
        public bool SetRegisterProdInfo(string szProdInfo)
        {
            int nCount = 0;
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            SQLiteCommand command;
            if (nCount > 0)
            {
                command = new SQLiteCommand("update tb_environ  set data01 = @ProdInfo ", sql_conn);
            }
            else
            {
                command = new SQLiteCommand("insert into tb_environ (data01) values ( @ProdInfo ) ", sql_conn);
            }
            command.Parameters.AddWithValue("@ProdInfo", szProdInfo);
            command.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Reads data01; an empty table leaves it as an empty string, and with several rows the
        /// last one wins.
        /// </summary>
        public bool GetProdInfo(ref string szProdInfo)
        {
            szProdInfo = "";
            SQLiteDataReader reader = new SQLiteCommand("select data01 from tb_environ ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                szProdInfo = reader["data01"].ToString();
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// True when tb_foldercontrol has any row, or else when any tb_predefined_folder row has
        /// denyaccess or readonly set to 1. The second query runs only when the first count is
        /// zero.
        /// </summary>
        public bool IsExistFolderControl()
        {
            int nCount = 0;
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_foldercontrol ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            if (nCount >= 1)
            {
                return true;
            }
            reader = new SQLiteCommand("select count(*) from tb_predefined_folder  where denyaccess= 1 or readonly = 1", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            if (nCount >= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when tb_processcontrol has any row, or else when any tb_predefined_process row has
        /// deny set to 1. The second query runs only when the first count is zero.
        /// </summary>
        public bool IsExistProcesControl()
        {
            int nCount = 0;
            SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_processcontrol ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            if (nCount >= 1)
            {
                return true;
            }
            reader = new SQLiteCommand("select count(*) from tb_predefined_process  where deny = 1 ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nCount = reader.GetInt32(0);
            }
            reader.Close();
            if (nCount >= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads lock_usb from every tb_devicecontrol row and keeps the last value. Returns true
        /// only when that value is exactly 1, and false for an empty table.
        /// </summary>
        public bool IsExistUSBLock()
        {
            int nLock = 0;
            SQLiteDataReader reader = new SQLiteCommand("select lock_usb from tb_devicecontrol ", sql_conn).ExecuteReader();
            while (reader.Read())
            {
                nLock = reader.GetInt32(0);
            }
            reader.Close();
            if (nLock == 1)
            {
                return true;
            }
            return false;
        }
    }
}
