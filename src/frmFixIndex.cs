/*
 * Rebuilds every index of one database. The caller passes a connection string to
 * InitializeFixIndex before showing the dialog, and Rebuild opens a fresh connection, runs REINDEX
 * DATABASE and reports success or the error in the status label.
 */
using System;

namespace DBControlPanel
{
    public partial class frmFixIndex : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Stays empty until InitializeFixIndex runs.
        /// </summary>
        private string ConnectionString = "";

        public frmFixIndex()
        {
            InitializeComponent();
        }

        public void InitializeFixIndex(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
            // For "DATABASE=dbcp_hands;SERVER=..." the label shows "Database: dbcp_hands".
            this.lblDatabase.Text = "Database: " + CommonFunctions.GetBetween(ConnectionString, "DATABASE=", ";");
        }

        private void butRebuild_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(this.ConnectionString);
                conn.Open();
                try
                {
                    // PostgreSQL only reindexes the current database, so the name comes from the
                    // open connection; quoting keeps mixed case and spaces intact.
                    Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("reindex database " + DatabaseCreation.QuoteIdentifier(conn.Database), conn);
                    // The timeout is in seconds, about eight hours.
                    cmd.CommandTimeout = 30000;
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }

                this.lblStatus.Text = "The indexes have been rebuilt.";
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = "Error: " + ex.Message;
            }

            // Both branches reach this line, because the error is caught above.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void butClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
