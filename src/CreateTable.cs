/*
 * Sets up the local SQLite store by making sure the data folder exists, creating the CF, CUST and
 * TName tables if they are absent, and seeding CF with one row whose C_ID is 'K' when no such row
 * exists. Each method opens its own connection from the shared connection string in Global and
 * shows any exception in a message box instead of throwing it. The folder must exist before any
 * table method runs, because SQLite cannot create the database file inside a missing directory.
 */
using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Windows.Forms;

namespace RDP_TEST3.ProjectClass
{
    internal class CreateTable
    {
        public static void CreateTableAll()
        {
            // Called after Create_Folder so the directory for the database file already exists
            // when the connection opens.
            Create_Folder();
            Create_CF();
        }
        public static void Create_Folder()
        {
            var folderPath = Global.defaultFileLocation;

            // CreateDirectory also builds any missing parent folders, so the whole nested path is
            // created in one call.
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

        }
        public static void Create_CF()
        {
            
            try
            {
                // The using block disposes the connection even when a statement throws and control
                // jumps to the catch.
                using (var conn = new SqliteConnection(Global.JALVANIXConnection))
                {
                    conn.Open();
                    SqliteCommand command = conn.CreateCommand();
                    // "if not exists" makes repeated calls harmless, and an existing CF table with
                    // other columns is left unchanged.
                    command.CommandText = @"
                        Create table if not exists CF ( 
                        C_ID nvarchar(1),
                        C_COMPANY nvarchar(20),
                        C_DOMAIN nvarchar(100),
                        C_USERID nvarchar(100),
                        C_PASS nvarchar(50),
                        C_PASSEN nvarchar(500),
                        C_LOCATION varchar(100), 
                        C_SAVE int )
                    ";

                    command.ExecuteReader();



                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is only displayed, so callers carry on as if the table had been
                // created.
                MessageBox.Show(ex.Message);
            }
        }
        public static void Create_Cust()
        {
            try
            {
                using (var conn = new SqliteConnection(Global.JALVANIXConnection))
                {
                    conn.Open();

                    var command = conn.CreateCommand();
                    // SQLite does not enforce the nvarchar lengths here; they only give the
                    // columns text affinity.
                    command.CommandText = @"
                        Create table if not exists CUST ( 
                            C_Name nvarchar(100), 
                            C_ToEmail nvarchar(300), 
                            C_CCEmail nvarchar(300),
                            C_Onhand nvarchar(1), 
                            C_ISSQL nvarchar(1)) 
                        ";

                    command.ExecuteNonQuery();


                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static void Create_TName()
        {
            try
            {
                using (var conn = new SqliteConnection(Global.JALVANIXConnection))
                {
                    conn.Open();

                    SqliteCommand command = conn.CreateCommand();
                    command.CommandText = @"
                        Create table if not exists TName ( 
                            Name nvarchar(100), NameSelect int)
                        ";

                    command.ExecuteReader();
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public static void Insert_CF()
        {
            try
            {
                using (var conn = new SqliteConnection(Global.JALVANIXConnection))
                {

                    conn.Open();

                    SqliteCommand command = conn.CreateCommand();
                    command.CommandText = @"
                        select * from CF
                        where C_ID = 'K'
                    ";

                    using (var reader = command.ExecuteReader())
                    {
                        // Read returns false only when no row has C_ID 'K'. On a first run the
                        // empty table gets one row with every other column NULL, and later runs
                        // find it and insert nothing.
                        if (!reader.Read())
                        {
                            var commandI = conn.CreateCommand();
                            commandI.CommandText = @"
                                INSERT INTO CF (C_ID)
                                VALUES (@ID)
                            ";
                            commandI.Parameters.AddWithValue("@ID", "K");
                            commandI.ExecuteNonQuery();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


    }
}
