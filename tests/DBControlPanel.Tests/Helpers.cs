using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DBControlPanel;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DBControlPanel.Tests
{
    /// <summary>
    /// Runs the program's forms on a thread of their own and answers the modal boxes they open as
    /// a user would: a message box by pressing the button named by the next answer, a box with a
    /// text field by typing the answer and pressing OK. Once the answers run out, the first button
    /// is pressed. The texts of the boxes are returned in the order they opened.
    /// </summary>
    static class Ui
    {
        public static List<string> Run(Action body, params string[] answers)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Queue<string> queue = new Queue<string>(answers);
                HashSet<Form> answered = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        answered.Add(box);
                        string answer = queue.Count > 0 ? queue.Dequeue() : "";
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(text != null ? (string)text.GetValue(box) : box.Text);
                        TextBox input = box.Controls.OfType<TextBox>().FirstOrDefault();
                        if (input != null)
                        {
                            input.Text = answer;
                            answer = "OK";
                        }
                        List<Button> buttons = box.Controls.OfType<Button>().ToList();
                        (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons.First()).PerformClick();
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return seen;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>Shows the panel as the start does, with a settings file of the given settings (none saved, else).</summary>
        public static frmMain Start(string settings = "")
        {
            Settings.Write(Settings.Setting("ConnectionString", "") + Settings.Setting("CurrentDatabase", "") + settings);
            frmMain form = new frmMain();
            form.Show();
            return form;
        }

        /// <summary>Starts the panel with the script's server settings and presses Connect.</summary>
        public static frmMain Connect(string settings = "")
        {
            frmMain form = Start(settings);
            Click(form, "butTestConnection");
            return form;
        }

        public static List<string> Items(frmMain form)
        {
            return Get<ListBox>(form, "liDBNames").Items.Cast<string>().ToList();
        }

        public static void Select(frmMain form, string item)
        {
            ListBox list = Get<ListBox>(form, "liDBNames");
            list.SelectedIndex = list.Items.IndexOf(item);
        }
    }

    static class Settings
    {
        public static readonly string ConfigFile = CommonFunctions.ApplicationPath() + "/Config/HoldemManager.Config";

        public static void Write(string settings)
        {
            File.WriteAllText(ConfigFile, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<configuration>\r\n" + settings + "</configuration>\r\n");
        }

        public static string Setting(string name, string value)
        {
            return "<setting name=\"" + name + "\">" + value + "</setting>\r\n";
        }
    }

    /// <summary>
    /// The databases of the tests on the server that start-postgres.sh starts: one of each kind
    /// the listing tells apart, one with hands of two sites and two days, and a login with no
    /// database of its own name.
    /// </summary>
    static class TestDb
    {
        public const string Server = "SERVER=127.0.0.1;PORT=5432;UID=postgres;PWD=postgrespass";

        static TestDb()
        {
            foreach (string database in new[] { "dbcp_hm", "dbcp_beta", "dbcp_pt", "dbcp_none", "dbcp_hands", "\"DBCP New\"" })
                Sql("postgres", "drop database if exists " + database + " with (force)");
            Sql("postgres", "drop role if exists dbcp_user");
            Sql("postgres", "create role dbcp_user login createdb password 'dbcp_pass'");
            foreach (string database in new[] { "dbcp_hm", "dbcp_beta", "dbcp_pt", "dbcp_none" })
                Sql("postgres", "create database " + database);
            Sql("dbcp_hm", "create table compiledplayerresults (id int); create table settings (id int);");
            Sql("dbcp_beta", "create table compiledplayerresults (id int);");
            Sql("dbcp_pt", "create table player_winnings (id int);");
            bool created = false;
            Ui.Run(() => created = DatabaseCreation.CreateDatabase(Server, "postgres", "dbcp_hands"));
            if (!created)
                throw new InvalidOperationException("dbcp_hands was not created");
            Sql("dbcp_hands", "insert into pokerhands values (1, 1, '2026-01-01 10:00'), (2, 1, '2026-01-01 11:00'), (3, 1, '2026-01-02 10:00'), (4, 2, '2026-01-01 12:00');" +
                "insert into handhistories values (1, 'Hand one\n  seat 1  ', ''), (2, 'Hand two', 'kept'), (3, 'Hand three', ''), (4, 'Hand four', '');");
        }

        /// <summary>Makes the databases once, in the static constructor, before the first test that needs them.</summary>
        public static void Ready()
        {
        }

        public static void Sql(string database, string sql)
        {
            Scalar(database, sql);
        }

        public static object Scalar(string database, string sql)
        {
            using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection("DATABASE=" + database + ";" + Server))
            {
                conn.Open();
                return new Npgsql.NpgsqlCommand(sql, conn).ExecuteScalar();
            }
        }

    }
}
