/*
 * Checks the start-up sequence in two ways: by running the built program twice in a fresh
 * temporary folder and reading the SQLite file it leaves, and by pointing Global at a file that is
 * not a database and calling CreateTable.Insert_CF directly. The second test changes Global's
 * static fields and restores them in a finally block.
 */
using Microsoft.Data.Sqlite;
using RDP_TEST3.ProjectClass;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RDP_TEST3.Tests
{
    // One class: xunit runs its tests one after another, so none sees Global's fields changed.
    public class CreateTableTests
    {
        static string NewFolder()
        {
            // A random name under the temp path gives each test an empty folder of its own.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void StartTwiceLeavesThreeTablesAndOneCFRow()
        {
            var folder = NewFolder();
            // The program is expected to sit beside the test assembly and is started through mono.
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RDP_TEST3.exe");
            for (int i = 0; i < 2; i++)
            {
                // The working directory is the new folder, so relative paths the program uses
                // resolve inside it.
                var start = new ProcessStartInfo("mono", $"\"{exe}\"") { WorkingDirectory = folder, UseShellExecute = false };
                using (var process = Process.Start(start))
                {
                    // A hung run fails after 60 seconds instead of blocking the test run.
                    Assert.True(process.WaitForExit(60000));
                    Assert.Equal(0, process.ExitCode);
                }
            }

            var database = Path.Combine(folder, Global.defaultFileLocation, Global.databaseName);
            using (var conn = new SqliteConnection($"Data Source={database}"))
            {
                conn.Open();
                var command = conn.CreateCommand();
                command.CommandText = "select name from sqlite_master where type = 'table' order by name";
                var tables = new List<string>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) tables.Add(reader.GetString(0));
                }
                // The names are ordered, so any missing or extra table fails.
                Assert.Equal(new[] { "CF", "CUST", "TName" }, tables);

                command.CommandText = "select C_ID from CF";
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("K", reader.GetString(0));
                    // The second start must not add another CF row.
                    Assert.False(reader.Read());
                }
            }
        }

        [Fact]
        public void DatabaseErrorIsShownAndNotThrown()
        {
            var folder = NewFolder();
            var database = Path.Combine(folder, Global.databaseName);
            File.WriteAllText(database, "not a database\n");
            // The original values are kept so the finally block can put them back.
            var location = Global.defaultFileLocation;
            var connection = Global.JALVANIXConnection;
            Global.defaultFileLocation = folder;
            Global.JALVANIXConnection = $"Data Source={database}";

            Form shown = null;
            // This Windows Forms timer only ticks while a message loop runs on this thread, such
            // as one a modal form runs during Insert_CF.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Ticks before any form is open do nothing.
                if (Application.OpenForms.Count == 0) return;
                shown = Application.OpenForms[0];
                shown.Close();
            };
            timer.Start();
            try
            {
                CreateTable.Insert_CF();
            }
            finally
            {
                timer.Dispose();
                Global.defaultFileLocation = location;
                Global.JALVANIXConnection = connection;
            }
            // Reaching here means Insert_CF returned without throwing, and a form must have been
            // open.
            Assert.NotNull(shown);
        }
    }
}
