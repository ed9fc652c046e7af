/*
 * Gives every test its own database built from the shipped schema, then checks that the folder,
 * process and USB control checks follow what the tables hold. Field initializers save the global
 * folder and the shared static connection before the constructor changes them. Dispose closes the
 * database, restores both and deletes the folder. The main-window tests also use Open and Query,
 * and Query always runs on whatever static connection Open left in place.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Xunit;
using G = clsGlobal.clsGlobal;

namespace FolderProtect.Tests
{
    // Each test gets a database made from the shipped schema, where clsSQLite opens it.
    public class DatabaseTests : IDisposable
    {
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        /// <summary>
        /// Read in an initializer, which runs before the constructor reassigns the global, so the
        /// original value is kept for Dispose.
        /// </summary>
        private readonly string savedFolder = G.g_ProgramDataProdFolder;
        private readonly SQLiteConnection savedConn = clsSQLite.clsSQLite.sql_conn;
        private readonly clsSQLite.clsSQLite db;

        public DatabaseTests()
        {
            // clsSQLite opens <folder>\webcam.db3.
            G.g_ProgramDataProdFolder = Directory.CreateDirectory(Path.Combine(root, "prod")).FullName;
            db = Open();
        }

        /// <summary>Makes webcam.db3 from the shipped schema in g_ProgramDataProdFolder and opens it as the program does.</summary>
        internal static clsSQLite.clsSQLite Open()
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "webcam.sql"));
            using (var conn = new SQLiteConnection("Data Source=" + G.g_ProgramDataProdFolder + "\\webcam.db3"))
            {
                conn.Open();
                // The whole script runs as one command on a separate connection, which is closed
                // before SQL_Connect opens the same file itself.
                new SQLiteCommand(schema, conn).ExecuteNonQuery();
            }
            var db = new clsSQLite.clsSQLite();
            Assert.True(db.SQL_Connect(false));
            return db;
        }

        public void Dispose()
        {
            db.SQL_Close();
            clsSQLite.clsSQLite.sql_conn = savedConn;
            G.g_ProgramDataProdFolder = savedFolder;
            // Deleted last, once the connection is closed, since an open database file can block
            // removing the folder.
            Directory.Delete(root, true);
        }

        internal static object Query(string sql) => new SQLiteCommand(sql, clsSQLite.clsSQLite.sql_conn).ExecuteScalar();

        [Fact]
        public void IsExistChecksFollowTheControlTables()
        {
            Assert.False(db.IsExistFolderControl());
            Assert.False(db.IsExistProcesControl());
            Assert.False(db.IsExistUSBLock());

            Query("insert into tb_predefined_folder (name, readonly) values ('C:\\Docs', 1)");
            Query("insert into tb_processcontrol (name) values ('cam.exe')");
            Query("insert into tb_devicecontrol (lock_usb) values (1)");
            Assert.True(db.IsExistFolderControl());
            Assert.True(db.IsExistProcesControl());
            Assert.True(db.IsExistUSBLock());

            Query("delete from tb_processcontrol");
            // With no user entries left, a predefined entry marked deny still makes process
            // control count as present.
            Query("update tb_predefined_process set deny = 1 where seqno = 3");
            Assert.True(db.IsExistProcesControl());
        }
    }
}
