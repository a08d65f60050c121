/*
 * Runs the panel's database actions against the test server: creating a database through the form
 * and directly, exporting hands to one file per site and day, filling missing standardized text
 * when RebuildXML.dat exists, rebuilding indexes in frmFixIndex, and starting the main program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DBControlPanel.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Runs before each test, since xUnit builds a new instance for every one.
        /// </summary>
        public DatabaseTests()
        {
            TestDb.Ready();
        }

        [Fact]
        public void CreateNewDatabaseMakesTheDefaultMainProgramDatabase()
        {
            // Through the template1 fallback, whose pooled connections to template1 stay open.
            var boxes = Ui.Run(() =>
            {
                // The name has a capital and a space, so it survives only because CreateDatabase
                // quotes it; unquoted, PostgreSQL would fold it to lower case and reject the
                // space. The new database becomes the default and enables Start.
                frmMain form = Ui.Connect(Settings.Setting("ConnectionString", "SERVER=127.0.0.1;PORT=5432;UID=dbcp_user;PWD=dbcp_pass"));
                Ui.Click(form, "butCreateDB");
                Assert.Contains("DBCP New  (Holdem Manager) *** DEFAULT DATABASE ***", Ui.Items(form));
                Assert.True(Ui.Get<Button>(form, "butLaunchHoldemManager").Enabled);
            }, "DBCP New");
            Assert.Equal(new[] { "DB Control Panel" }, boxes);
            Assert.Contains("<setting name=\"CurrentDatabase\">DBCP New</setting>", File.ReadAllText(Settings.ConfigFile));
            // The owner is the connecting login rather than postgres, as the owner clause of
            // CreateDatabase sets.
            Assert.Equal("dbcp_user", TestDb.Scalar("postgres", "select pg_get_userbyid(datdba) from pg_database where datname = 'DBCP New'"));
        }

        [Fact]
        public void CreateDatabaseRefusesATakenName()
        {
            bool created = true;
            // The call returns false and its message is the fixed prefix plus the server's error,
            // here SQLSTATE 42P04, which says the database already exists.
            var boxes = Ui.Run(() => created = DatabaseCreation.CreateDatabase(TestDb.Server, "postgres", "dbcp_pt"), "OK");
            Assert.False(created);
            Assert.Equal(new[] { "Unable to create the dbcp_pt database: 42P04: database \"dbcp_pt\" already exists" }, boxes);
        }

        [Fact]
        public void ExportHandsWritesOneFilePerSiteAndDay()
        {
            // The folder's suffix is the database name without its underscore.
            string folder = CommonFunctions.ApplicationPath() + "/HandHistoryExport_dbcphands";
            var boxes = Ui.Run(() =>
            {
                frmMain form = Ui.Connect();
                Ui.Select(form, "dbcp_hands  (Holdem Manager)");
                Ui.Click(form, "butExportHands");
            }, "Yes", "OK");
            // The message builds the path with a backslash whatever the platform.
            Assert.Equal("All hand histories have been exported to the " + CommonFunctions.ApplicationPath() + "\\HandHistoryExport_dbcphands folder", boxes[1]);
            Assert.Equal(new[] { "File1.txt", "File2.txt", "File3.txt" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
            // The hands of one file come in no set order.
            Assert.Equal(new[] { "", "Hand one\n  seat 1  ", "Hand two" }, File.ReadAllText(folder + "/File1.txt").Split(new[] { "\r\n\r\n" }, StringSplitOptions.None).OrderBy(hand => hand));
            // A lone hand also ends with a blank line, "\r\n\r\n". In File1 that ending leaves the
            // empty last piece, and the raw text keeps its spacing, "  seat 1  " included.
            Assert.Equal("Hand three\r\n\r\n", File.ReadAllText(folder + "/File2.txt"));
            Assert.Equal("Hand four\r\n\r\n", File.ReadAllText(folder + "/File3.txt"));
        }

        [Fact]
        public void ExportHandsWithRebuildXmlFillsTheMissingStandardizedText()
        {
            // The empty marker file in the application folder turns Export Hands into a
            // conversion; finally deletes it so other tests export normally.
            string marker = CommonFunctions.ApplicationPath() + "/RebuildXML.dat";
            File.WriteAllText(marker, "");
            try
            {
                var boxes = Ui.Run(() =>
                {
                    frmMain form = Ui.Connect();
                    Ui.Select(form, "dbcp_hands  (Holdem Manager)");
                    Ui.Click(form, "butExportHands");
                }, "Yes", "OK");
                Assert.Equal("Conversion completed.", boxes[1]);
            }
            finally
            {
                File.Delete(marker);
            }
            // The three missing texts are filled with each line trimmed, blank lines dropped and
            // the lines joined by "\r\n", while the row that already held "kept" is left as it
            // was.
            Assert.Equal("Hand one\r\nseat 1|kept|Hand three|Hand four", TestDb.Scalar("dbcp_hands", "select string_agg(standardizedhandhistory, '|' order by pokerhand_id) from handhistories"));
        }

        [Fact]
        public void FixIndexesRebuildsTheIndexesOfTheDatabase()
        {
            // REINDEX writes each index to a new file, so a changed relfilenode shows that this
            // index was rebuilt.
            object before = TestDb.Scalar("dbcp_hands", "select relfilenode from pg_class where relname = 'pokerhands_site_id_handtimestamp'");
            Ui.Run(() =>
            {
                frmFixIndex dialog = new frmFixIndex();
                dialog.InitializeFixIndex("DATABASE=dbcp_hands;" + TestDb.Server);
                dialog.Show();
                Assert.Equal("Database: dbcp_hands", Ui.Get<Control>(dialog, "lblDatabase").Text);
                Ui.Click(dialog, "butRebuild");
                Assert.Equal("The indexes have been rebuilt.", Ui.Get<Control>(dialog, "lblStatus").Text);
            });
            Assert.NotEqual(before, TestDb.Scalar("dbcp_hands", "select relfilenode from pg_class where relname = 'pokerhands_site_id_handtimestamp'"));
        }

        [Fact]
        public void FixIndexesShowsTheErrorOfAnUnreachableDatabase()
        {
            Ui.Run(() =>
            {
                frmFixIndex dialog = new frmFixIndex();
                dialog.InitializeFixIndex("DATABASE=dbcp_missing;" + TestDb.Server);
                dialog.Show();
                Ui.Click(dialog, "butRebuild");
                // The connection fails on open, so the label shows "Error: " plus the server's
                // 3D000 message.
                Assert.Equal("Error: 3D000: database \"dbcp_missing\" does not exist", Ui.Get<Control>(dialog, "lblStatus").Text);
            });
        }

        [Fact]
        public void StartRunsTheMainProgram()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Connect(Settings.Setting("CurrentDatabase", "dbcp_hm"));
                Ui.Click(form, "butLaunchHoldemManager");
            });
            bool ended = false;
            for (int i = 0; i < 50 && !ended; i++)
            {
                Thread.Sleep(200);
                // pkill exits with 0 only when it matched a process, so one loop both proves the
                // main program started and ends it, trying every 200 ms for up to ten seconds.
                Process kill = Process.Start("pkill", "-f HoldemManager.exe");
                kill.WaitForExit();
                ended = kill.ExitCode == 0;
            }
            Assert.True(ended);
        }
    }
}
