/*
 * Runs one query and returns its rows in a new DataTable; Fill opens a closed connection itself
 * and closes it again.
 */
using System;

namespace DBControlPanel
{
    public static class DatabaseHelper
    {
        public static System.Data.DataTable GetDataTable(string SQL, Npgsql.NpgsqlConnection Connection)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            new Npgsql.NpgsqlDataAdapter(SQL, Connection).Fill(dt);
            return dt;
        }
    }
}
