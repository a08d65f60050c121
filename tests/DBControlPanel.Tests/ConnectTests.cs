/*
 * Drives frmMain against the PostgreSQL server readied by TestDb. Covers filling the connection
 * fields from settings or defaults, connecting and listing databases by kind, choosing the default
 * database, opening the install link in a browser, and three connect failures: the template1
 * fallback, a wrong password and an unreachable port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DBControlPanel.Tests
{
    public class ConnectTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestDb.Ready runs before every one.
        /// </summary>
        public ConnectTests()
        {
            TestDb.Ready();
        }

        /// <summary>
        /// Server, port, login and password in that order, for comparing with one array.
        /// </summary>
        private static string[] Fields(frmMain form)
        {
            return new[] { Ui.Get<TextBox>(form, "txtServer").Text, Ui.Get<TextBox>(form, "txtPort").Text, Ui.Get<TextBox>(form, "txtLogin").Text, Ui.Get<TextBox>(form, "txtPassword").Text };
        }

        [Fact]
        public void StartFillsTheFieldsFromTheSettingsOrTheDefaults()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Start(Settings.Setting("ConnectionString", "SERVER=db.local;PORT=6543;UID=me;PWD=secret"));
                Assert.Equal(new[] { "db.local", "6543", "me", "secret" }, Fields(form));
                form = Ui.Start();
                Assert.Equal(new[] { "127.0.0.1", "5432", "postgres", "postgrespass" }, Fields(form));
            });
        }

        [Fact]
        public void ConnectSavesTheServerAndListsTheDatabasesByKind()
        {
            Ui.Run(() =>
            {
                // Each database is listed as its name, two spaces and its kind in brackets, with a
                // database of no known kind shown as unknown. The saved default gets the DEFAULT
                // DATABASE tag, and with it Start is enabled.
                frmMain form = Ui.Connect(Settings.Setting("CurrentDatabase", "dbcp_hm"));
                Assert.Contains("<setting name=\"ConnectionString\">" + TestDb.Server + "</setting>", File.ReadAllText(Settings.ConfigFile));
                Assert.Contains("dbcp_hm  (Holdem Manager) *** DEFAULT DATABASE ***", Ui.Items(form));
                Assert.Contains("dbcp_beta  (Holdem Manager Beta)", Ui.Items(form));
                Assert.Contains("dbcp_pt  (Poker Tracker)", Ui.Items(form));
                Assert.Contains("dbcp_none  (unknown)", Ui.Items(form));
                Assert.True(Ui.Get<Button>(form, "butLaunchHoldemManager").Enabled);
            });
        }

        [Fact]
        public void SetAsDefaultSavesAMainProgramDatabaseAndRefusesOthers()
        {
            // Without a default, Start begins disabled. Making dbcp_hm the default tags it and
            // enables Start. Trying the beta database must give exactly one message, the refusal,
            // and leave dbcp_hm saved.
            var boxes = Ui.Run(() =>
            {
                frmMain form = Ui.Connect();
                Assert.False(Ui.Get<Button>(form, "butLaunchHoldemManager").Enabled);
                Ui.Select(form, "dbcp_hm  (Holdem Manager)");
                Ui.Click(form, "butMakeDefault");
                Assert.Contains("dbcp_hm  (Holdem Manager) *** DEFAULT DATABASE ***", Ui.Items(form));
                Assert.True(Ui.Get<Button>(form, "butLaunchHoldemManager").Enabled);
                Ui.Select(form, "dbcp_beta  (Holdem Manager Beta)");
                Ui.Click(form, "butMakeDefault");
            }, "OK");
            Assert.Equal(new[] { "You can only make Holdem Manager databases the default database." }, boxes);
            Assert.Contains("<setting name=\"CurrentDatabase\">dbcp_hm</setting>", File.ReadAllText(Settings.ConfigFile));
        }

        [Fact]
        public void TheInstallInstructionsLinkOpensItsPageInTheBrowser()
        {
            // The temp name is kept but the file deleted, so its appearance shows that the script
            // ran. The script writes to .part and then moves it, so the wait loop never reads half
            // a line.
            string opened = Path.GetTempFileName();
            File.Delete(opened);
            string browser = opened + ".sh";
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // The script named here is meant to receive the URL that xdg-open is given on Unix,
            // instead of a real browser.
            Environment.SetEnvironmentVariable("BROWSER", browser);
            Ui.Run(() =>
            {
                LinkLabel link = Ui.Get<LinkLabel>(Ui.Start(), "llpostgre");
                // OnLinkClicked is protected, so reflection calls it with the first link, raising
                // LinkClicked as a click would.
                link.GetType().GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            });
            Environment.SetEnvironmentVariable("BROWSER", null);
            // The script runs in its own process; the loop waits at most 50 × 200 ms, ten seconds.
            for (int i = 0; i < 50 && !File.Exists(opened); i++)
                Thread.Sleep(200);
            string url = File.ReadAllText(opened);
            File.Delete(opened);
            File.Delete(browser);
            // echo ends the line, hence the trailing newline.
            Assert.Equal("http://www.support.example/faq/afmmain.aspx?faqid=176\n", url);
        }

        [Fact]
        public void ConnectFailuresTakeTheirOwnBranches()
        {
            Ui.Run(() =>
            {
                // A login with no database of its name falls back to template1.
                frmMain form = Ui.Start(Settings.Setting("ConnectionString", "SERVER=127.0.0.1;PORT=5432;UID=dbcp_user;PWD=dbcp_pass"));
                Ui.Click(form, "butTestConnection");
                Assert.False(Ui.Get<Control>(form, "PanelConnect").Visible);
                Assert.Contains("dbcp_hm  (Holdem Manager)", Ui.Items(form));
                // The saved string begins with an empty DATABASE= ahead of the typed fields.
                // CreateDatabase swaps that prefix for its own by keeping the text from SERVER=
                // on.
                Assert.Equal("DATABASE=;SERVER=127.0.0.1;PORT=5432;UID=dbcp_user;PWD=dbcp_pass", Configuration.ConnectionString);
            });
            // The server here does not read this pg_hba.conf, so the login still needs its password; the file must be left as it was.
            string hbaFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "/PostgreSQL";
            string hba = "host all all 127.0.0.1/32 md5\n";
            Directory.CreateDirectory(hbaFolder + "/15/data");
            File.WriteAllText(hbaFolder + "/15/data/pg_hba.conf", hba);
            // The expected messages trace two failures. The wrong password brings an offer to
            // reconfigure the login, which cannot be done. The right password on port 1 then
            // brings an offer to start the service, which also fails, and the connect panel stays
            // visible.
            var boxes = Ui.Run(() =>
            {
                frmMain form = Ui.Start(Settings.Setting("ConnectionString", "SERVER=127.0.0.1;PORT=5432;UID=postgres;PWD=wrong"));
                Ui.Click(form, "butTestConnection");
                Ui.Get<TextBox>(form, "txtPassword").Text = "postgrespass";
                Ui.Get<TextBox>(form, "txtPort").Text = "1";
                Ui.Click(form, "butTestConnection");
                Assert.True(Ui.Get<Control>(form, "PanelConnect").Visible);
            }, "Yes", "OK", "Yes", "OK");
            // Read before the folder is deleted, so the check can run after cleanup and a failure
            // leaves no folder behind.
            string hbaAfter = File.ReadAllText(hbaFolder + "/15/data/pg_hba.conf");
            Directory.Delete(hbaFolder, true);
            Assert.Equal(hba, hbaAfter);
            Assert.Equal(new[]
            {
                "The username and/or password was incorrect.  Would you like to have Holdem Manager configure the database to accept this login and password?",
                "Sorry, Holdem Manager was unable to make this change",
                "A connection to PostgreSQL could not be made.  Would you like to have Holdem Manager attempt to start the service?",
                "Sorry, Holdem Manager was unable to start the service",
            }, boxes);
        }
    }
}
