using System;

namespace DBControlPanel
{
    public static class DatabaseCreation
    {
        /// <summary>
        /// The tables of the main program's schema that the control panel looks for and reads:
        /// compiledplayerresults and settings mark the database's kind, pokerhands and
        /// handhistories hold the hands that Export Hands writes out.
        /// </summary>
        private const string Schema =
            "create table compiledplayerresults (compiledplayerresults_id serial primary key);" +
            "create table settings (setting_id serial primary key);" +
            "create table pokerhands (pokerhand_id bigserial primary key, site_id integer not null, handtimestamp timestamp not null);" +
            "create index pokerhands_site_id_handtimestamp on pokerhands (site_id, handtimestamp);" +
            "create table handhistories (pokerhand_id bigint primary key references pokerhands, handhistory text not null default '', standardizedhandhistory text not null default '');";

        /// <summary>
        /// Creates the database under exactly the given name, owned by Login, and its schema.
        /// Shows the error and returns false when either step fails.
        /// </summary>
        public static bool CreateDatabase(string ConnectionString, string Login, string DatabaseName)
        {
            try
            {
                // template0 is copied rather than template1: no one connects to it, so pooled
                // connections to template1 (the panel's own after its fallback) cannot block the copy.
                Execute(ConnectionString, "create database " + QuoteIdentifier(DatabaseName) + " owner " + QuoteIdentifier(Login) + " template template0");
                Execute("DATABASE=" + DatabaseName + ";" + ConnectionString.Substring(ConnectionString.IndexOf("SERVER=")), Schema);
                return true;
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Unable to create the " + DatabaseName + " database: " + ex.Message, "DB Control Panel");
                return false;
            }
        }

        private static void Execute(string ConnectionString, string SQL)
        {
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(ConnectionString);
            conn.Open();
            try
            {
                new Npgsql.NpgsqlCommand(SQL, conn).ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        internal static string QuoteIdentifier(string Name)
        {
            return "\"" + Name.Replace("\"", "\"\"") + "\"";
        }
    }
}
