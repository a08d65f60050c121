/*
 * Lets the user connect to a PostgreSQL server, see its databases sorted by the tables they
 * contain, and act on one: make it the default, create a new one, export its hand histories to
 * text files, fill in standardized hand-history text, or open an index-repair dialog. On load, the
 * saved connection string from Configuration fills the connection text boxes, with defaults for
 * any missing part. A successful Connect stores the string in Configuration, and SetupControlPanel
 * then copies the boxes into the four connection fields and builds the list. Each action recovers
 * the database name from the selected list label by cutting it at the last "  (". The fields and
 * the TemplateDB prefix are the state all these handlers share.
 */
using System;

namespace DBControlPanel
{
	public partial class frmMain : DevComponents.DotNetBar.Office2007Form
	{
        /// <summary>
        /// Copied from the text boxes by SetupControlPanel after a successful connect, or from the
        /// saved configuration on load; GetDatabase and butCreateDB_Click build their connection
        /// strings from these fields, not from the text boxes.
        /// </summary>
        private string ServerName = "";
        private string Port = "";
        private string Login = "";
        private string Password = "";
        /// <summary>
        /// Empty unless the first connect failed because the login's default database was missing;
        /// it then holds "DATABASE=template1; ", which InitializeDatabaseList and butCreateDB_Click
        /// put in front of their connection strings so they reach template1.
        /// </summary>
        private string TemplateDB = "";

		public frmMain()
		{
			InitializeComponent();
			// Switches DotNetBar's Office 2007 color table to the black scheme once the controls
			// have been created.
			DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
			try
			{
				// Both conditions are evaluated because the operator is the non-short-circuit &;
				// any exception from this block is swallowed, so the constructor does not fail
				// here.
				if (System.Environment.OSVersion.Version >= new System.Version("6.0.0") & System.Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					try
					{
						Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
						key.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System\");
					
					}
					catch
					{
					}
				}
			}
			catch 
			{
			}
		
		}

        /// <summary>
        /// Tries the entered settings and, on failure, picks a recovery path by matching the start
        /// or text of the exception message: a missing default database, a rejected password, a
        /// failure to reach the server, or anything else.
        /// </summary>
        private void butTestConnection_Click(object sender, System.EventArgs e)
        {
            try
            {
                string s = "SERVER=" + this.txtServer.Text + ";PORT=" + this.txtPort.Text + ";UID=" + this.txtLogin.Text + ";PWD=" + this.txtPassword.Text;
                Npgsql.NpgsqlConnection c = new Npgsql.NpgsqlConnection();
                c.ConnectionString = s;
                c.Open();
                c.Close();
                // The string is stored only after Open succeeded, so a failed attempt leaves the
                // saved connection string as it was.
                Configuration.ConnectionString = s;
                SetupControlPanel();
            }
            catch (Exception ex)
            {
                //If the database is not found then attempt to attach to template1 instead
                if (ex.Message.StartsWith("3D000: database") && ex.Message.EndsWith("does not exist"))
                {
                    // The same settings, with template1 named as the database.
                    string NewConnectionString = "DATABASE=template1; SERVER=" + this.txtServer.Text + ";PORT=" + this.txtPort.Text + ";UID=" + this.txtLogin.Text + ";PWD=" + this.txtPassword.Text;
                    Npgsql.NpgsqlConnection c = new Npgsql.NpgsqlConnection();
                    c.ConnectionString = NewConnectionString;
                    try
                    {
                        c.Open();
                        c.Close();
                        Configuration.CurrentDatabase = "";
                        // Cutting from "SERVER=" stores the string without the database:
                        // "DATABASE=template1; SERVER=h;PORT=p;…" becomes "SERVER=h;PORT=p;…".
                        // TemplateDB keeps the prefix for the later listing and creation calls,
                        // and CurrentDatabase is cleared so no database is marked as default.
                        Configuration.ConnectionString = NewConnectionString.Substring(NewConnectionString.IndexOf("SERVER="));
                        TemplateDB = "DATABASE=template1; ";
                        SetupControlPanel();
                        return;
                    }
                    catch (Exception TemplateException)
                    {
                        // The template1 attempt failed too; its message is shown and the handler
                        // ends without trying the other recovery paths.
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Connection Error: " + TemplateException.Message, "DB Control Panel");
                        return;
                    }
                }

                // SQLSTATE 28P01 is a rejected password. On the user's consent the code lets the
                // login in without a password and sets that login's password to the one entered.
                if (ex.Message.Contains("28P01: password authentication failed"))
                {
                    System.Windows.Forms.DialogResult answer = DevComponents.DotNetBar.MessageBoxEx.Show(this, "The username and/or password was incorrect.  Would you like to have Holdem Manager configure the database to accept this login and password?", "DB Control Panel", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (answer == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // Looks for installs under Program Files\PostgreSQL\; if the folder is
                            // missing, GetDirectories throws and the outer catch shows the failure
                            // message.
                            string PostgreSQLPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\PostgreSQL\";
                            string[] VersionFolders = System.IO.Directory.GetDirectories(PostgreSQLPath);
                            System.Collections.Generic.List<string> HbaConfs = new System.Collections.Generic.List<string>();
                            // Trust lasts only while the login is given the password entered; then each file is as it was.
                            try
                            {
                                foreach (string VersionFolder in VersionFolders)
                                {
                                    string HbaConf = System.IO.File.ReadAllText(VersionFolder + @"\data\pg_hba.conf");
                                    // The original text is kept before the rewrite, so HbaConfs[i]
                                    // always belongs to VersionFolders[i]: both follow the same
                                    // order, and the loop stops at the first folder that has no
                                    // readable data\pg_hba.conf.
                                    HbaConfs.Add(HbaConf);
                                    System.IO.File.WriteAllText(VersionFolder + @"\data\pg_hba.conf", HbaConf.Replace("md5", "trust"));
                                }

                                if (VersionFolders.Length > 0)
                                {
                                    // No PWD is given; the connection relies on the rewritten
                                    // files, and template1 is used because it is present on the
                                    // server.
                                    using (Npgsql.NpgsqlConnection c = new Npgsql.NpgsqlConnection("DATABASE=template1; SERVER=" + this.txtServer.Text + ";PORT=" + this.txtPort.Text + ";UID=" + this.txtLogin.Text))
                                    {
                                        c.Open();
                                        // The server builds the statement text: quote_ident
                                        // escapes the role name and quote_literal escapes the
                                        // password, which is passed as a parameter. For role
                                        // postgres and password ab'c the result is alter role
                                        // postgres password 'ab''c', and that text then runs as a
                                        // second command.
                                        Npgsql.NpgsqlCommand AlterRole = new Npgsql.NpgsqlCommand("select 'alter role ' || quote_ident(current_user) || ' password ' || quote_literal(@Password)", c);
                                        AlterRole.Parameters.AddWithValue("Password", this.txtPassword.Text);
                                        new Npgsql.NpgsqlCommand(AlterRole.ExecuteScalar().ToString(), c).ExecuteNonQuery();
                                    }
                                }
                            }
                            finally
                            {
                                // Only files that were read get written back, so folders after a
                                // failure are left untouched, and the files are restored even when
                                // the connect or the ALTER fails.
                                for (int i = 0; i < HbaConfs.Count; i++)
                                {
                                    System.IO.File.WriteAllText(VersionFolders[i] + @"\data\pg_hba.conf", HbaConfs[i]);
                                }
                            }

                            // Reports success whenever at least one version folder was found and
                            // nothing threw; with no folders, nothing was changed.
                            if (VersionFolders.Length > 0)
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Holdem Manager updated PostgreSQL.  Please try connecting again.", "DB Control Panel");
                            }
                            else
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Sorry, Holdem Manager was unable to make t his change", "DB Control Panel");
                            }
                        }
                        catch
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, "Sorry, Holdem Manager was unable to make this change", "DB Control Panel");
                        }
                    }
                }
                else if (ex.Message.StartsWith("Exception while connecting"))
                {
                    System.Windows.Forms.DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(this, "A connection to PostgreSQL could not be made.  Would you like to have Holdem Manager attempt to start the service?", "DB Control Panel", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("pgsql-8.2");
                            sc.Start();
                        }
                        catch
                        {

                            try
                            {
                                System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("pgsql-8.3");
                                sc.Start();
                            }
                            catch
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Sorry, Holdem Manager was unable to start the service", "DB Control Panel");
                                return;
                            }
                        }
                        // Start returns without waiting for the service to run, so the user is
                        // asked to connect again rather than being connected here.
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Holdem Manager has started the service.  Please try again.", "DB Control Panel");
                    }
                }
                else
                {
                    // Any other error shows both the message and the full exception text.
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "Connection Error: " + ex.Message + "\r\n\r\n" + ex.ToString(), "DB Control Panel");
                }
            }
        }


        /// <summary>
        /// Must run after Configuration.ConnectionString is set, because InitializeDatabaseList
        /// reads it. The text boxes are copied into the fields first, because GetDatabase builds
        /// its per-database connections from the fields.
        /// </summary>
        private void SetupControlPanel()
        {
            this.ServerName = txtServer.Text;
            this.Port = txtPort.Text;
            this.Login = txtLogin.Text;
            this.Password = txtPassword.Text;
            InitializeDatabaseList();
            this.PanelConnect.Visible = false;
            // The password is shown only as its length in asterisks; an 8-character password
            // displays as eight asterisks.
            this.lblServerSettings.Text = "Server: " + this.ServerName + "   Port: " + this.Port + "   Login: " + this.Login + "   Password: " + "".PadRight(this.Password.Length, '*');
            this.PanelLaunchHM.Visible = true;
            this.PanelDatabaseManagement.Visible = true;
            this.PanelSettings.Visible = true;
        }

        /// <summary>
        /// Rebuilds the list from pg_database and keeps the selection by position, not by name. The
        /// server connection is closed before each database is opened on its own connection in
        /// GetDatabase.
        /// </summary>
        private void InitializeDatabaseList()
        {
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection();
            // Cutting at "SERVER=" drops any stored DATABASE part, and TemplateDB then adds
            // template1 back when the login's default database is missing.
            conn.ConnectionString = this.TemplateDB + Configuration.ConnectionString.Substring(Configuration.ConnectionString.IndexOf("SERVER="));
            conn.Open();
            // The old selection index is kept; with no selection, -1 becomes 0. For example, if
            // item 3 was selected and the rebuilt list has only 2 items, the else branch below
            // selects item 0.
            int index = this.liDBNames.SelectedIndex;
            if (index < 0)
            {
                index = 0;
            }

            this.liDBNames.Items.Clear();
            System.Data.DataTable dt;
            try
            {
                dt = DatabaseHelper.GetDataTable("select datname from pg_database;", conn);
            }
            finally
            {
                conn.Close();
            }

            // Skips "postgres" and every name beginning with "template" (template0, template1 and
            // any user database named that way). Each remaining database is added by GetDatabase,
            // or left out if opening it fails.
            foreach (System.Data.DataRow r in dt.Rows)
            {
                string result = r["datname"].ToString();
                if (result != "postgres")
                {
                    if (!result.StartsWith("template"))
                    {
                        this.GetDatabase(result);
                    }
                }
            }
            // Setting SelectedIndex to a new value raises SelectedIndexChanged, which enables the
            // action buttons; an empty list leaves nothing selected.
            if (this.liDBNames.Items.Count == 0)
            {
                this.liDBNames.SelectedIndex = -1;
            }
            else
            {
                if (this.liDBNames.Items.Count > index)
                {
                    this.liDBNames.SelectedIndex = index;
                }
                else
                {
                    if (this.liDBNames.Items.Count > 0)
                    {
                        this.liDBNames.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Labels one database by which of three table names it contains. Any error while
        /// connecting or querying shows a message, and the database is not added to the list.
        /// </summary>
        private void GetDatabase(string DBName)
        {
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection();
            try
            {
                conn.ConnectionString = "DATABASE=" + DBName + "; SERVER=" + this.ServerName + ";PORT=" + this.Port + ";UID=" + this.Login + ";PWD=" + this.Password;
                conn.Open();
                // The filter is a case-insensitive, unanchored regular expression ("pg" followed
                // by any number of underscores), so every table whose name contains "pg" anywhere
                // is excluded.
                System.Data.DataTable dt = DatabaseHelper.GetDataTable("SELECT tablename FROM pg_tables WHERE tablename !~* 'pg_*'", conn);
                bool compiledplayerresults = false;
                bool settings = false;
                bool playerwinnings = false;
                foreach (System.Data.DataRow r in dt.Rows)
                {
                    string DBTableName = r[0].ToString();
                    // The table names are compared in lower case, so "Settings" and "SETTINGS"
                    // both count.
                    if (DBTableName.ToLower() == "compiledplayerresults")
                    {
                        compiledplayerresults = true;
                    }

                    if (DBTableName.ToLower() == "settings")
                    {
                        settings = true;
                    }

                    if (DBTableName.ToLower() == "player_winnings")
                    {
                        playerwinnings = true;
                    }
                }

                string extraText = "";
                // The default marker, and the enabling of the launch button, apply only when this
                // database is the configured current one and has both compiledplayerresults and
                // settings.
                if (DBName == Configuration.CurrentDatabase)
                {
                    if (compiledplayerresults)
                    {
                        if (settings)
                        {
                            extraText = " *** DEFAULT DATABASE ***";
                            this.butLaunchHoldemManager.Enabled = true;
                        }
                    }
                }

                // Checks run in order: player_winnings wins whatever else is present; then
                // compiledplayerresults without settings; then both; otherwise "unknown". Every
                // label is the name plus two spaces and "(", which the other handlers rely on to
                // cut the name back out.
                if (playerwinnings)
                {
                    this.liDBNames.Items.Add(DBName + "  (Poker Tracker)");
                }
                else
                {
                    if (compiledplayerresults && !settings)
                    {
                        this.liDBNames.Items.Add(DBName + "  (Holdem Manager Beta)");
                    }
                    else
                    {
                        if (compiledplayerresults && settings)
                        {
                            this.liDBNames.Items.Add(DBName + "  (Holdem Manager)" + extraText);
                        }
                        else
                        {
                            this.liDBNames.Items.Add(DBName + "  (unknown)");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Error when connecting to " + DBName + " database: " + ex.Message, "DB Control Panel");
            }
            finally
            {
                conn.Close();
            }
        }

		/// <summary>
		/// Any selection enables the four buttons; Delete is still hidden, because the designer
		/// sets it invisible.
		/// </summary>
		private void liDBNames_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.butDelete.Enabled = true;
			this.butFixIndexes.Enabled = true;
			this.butExportHands.Enabled = true;
			this.butMakeDefault.Enabled = true;
			
		}

		/// <summary>
		/// Only the full label qualifies, not the Beta label, because the text searched for
		/// includes the closing parenthesis. The name is cut at the last "  (", so "hm1  (… ) ***
		/// DEFAULT DATABASE ***" gives "hm1". Rebuilding the list moves the default marker to this
		/// database.
		/// </summary>
		private void butMakeDefault_Click(object sender, System.EventArgs e)
		{
			if (this.liDBNames.SelectedItem.ToString().Contains("(Holdem Manager)"))
			{
				string result = this.liDBNames.SelectedItem.ToString();
				result = result.Substring(0,result.LastIndexOf("  ("));
				Configuration.CurrentDatabase = result;
				this.InitializeDatabaseList();
				this.butLaunchHoldemManager.Enabled = true;
			}
			else
			{
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "You can only make Holdem Manager databases the default database.", "DB Control Panel");
			}
		}

		private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

        /// <summary>
        /// The dialog is pre-filled with a suggested name. A blank entry after trimming, or the
        /// returned "CancelHM", is treated as a cancel.
        /// </summary>
        private void butCreateDB_Click(object sender, System.EventArgs e)
        {
            string DBname = InputBox.Show("Enter the Database name: ", "DB Control Panel", "HoldemManager");
            DBname = DBname.Trim();

            if (DBname == "" || DBname == "CancelHM")
            {
                return;
            }

            // Refresh paints the wait form at once, because the creation below runs on the UI
            // thread and blocks painting until it returns.
            frmPleaseWait Status = new frmPleaseWait();
            Status.Show();
            Status.Refresh();

            // The TemplateDB prefix makes creation go through template1 when the login's default
            // database does not exist.
            bool res = DatabaseCreation.CreateDatabase(this.TemplateDB + "SERVER=" + this.ServerName + ";PORT=" + this.Port + ";UID=" + this.Login + ";PWD=" + this.Password, this.Login, DBname);
            Status.Close();
            if (res)
            {
                // The new database becomes the default, so the rebuilt list marks it when it has
                // both marker tables.
                Configuration.CurrentDatabase = DBname;
                this.InitializeDatabaseList();
                this.butLaunchHoldemManager.Enabled = true;
            }

        }

        private void frmMain_Load(object sender, System.EventArgs e)
        {
            this.Height = 277;
            Configuration.InitializeConfiguration();
            string ConnectionString = Configuration.ConnectionString;
            string ServerName = CommonFunctions.GetBetween(ConnectionString, "SERVER=", ";");
            if (ServerName == "")
            {
                ServerName = "127.0.0.1";
            }

            string Login = CommonFunctions.GetBetween(ConnectionString, "UID=", ";");
            if (Login == "")
            {
                Login = "postgres";
            }

            string Password = CommonFunctions.GetBetween(ConnectionString, "PWD=");
            if (Password == "")
            {
                Password = "postgrespass";
            }

            string Port = CommonFunctions.GetBetween(ConnectionString, "PORT=", ";");
            if (Port == "")
            {
                Port = "5432";
            }

            this.ServerName = ServerName;
            this.Port = Port;
            this.Password = Password;
            this.Login = Login;
            this.txtServer.Text = this.ServerName;
            this.txtPort.Text = this.Port;
            this.txtPassword.Text = this.Password;
            this.txtLogin.Text = this.Login;
        }

        /// <summary>
        /// Opens the install-instructions page in a browser.
        /// </summary>
        private void llpostgre_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            CommonFunctions.LaunchBrowser("http://www.support.example/faq/afmmain.aspx?faqid=176");
        }


        /// <summary>
        /// Starts the main executable from the application folder, then exits this program.
        /// </summary>
        private void butLaunchHoldemManager_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(CommonFunctions.ApplicationPath() + @"\HoldemManager.exe");
            System.Windows.Forms.Application.Exit();
        }

        private void butDelete_Click(object sender, System.EventArgs e)
        {
            DevComponents.DotNetBar.MessageBoxEx.Show("Deleting databases is currently disabled.  If you need to delete a database please do it through pgadmin for the time being.", "DB Control Panel");
        }

        /// <summary>
        /// When RebuildXML.dat exists in the application folder, this button runs the
        /// standardized-text rebuild instead of the export. The label test matches both the Beta
        /// and the full label. The form is disabled while the synchronous export runs and enabled
        /// again afterwards.
        /// </summary>
        private void butExportHands_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(CommonFunctions.ApplicationPath() + @"\RebuildXML.dat"))
            {
                this.RebuildXML();
                return;
            }

            if (this.liDBNames.SelectedItem.ToString().Contains("Holdem Manager"))
            {
                System.Windows.Forms.DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(this, "This process could take a long time and status will not be updated until the export is complete.  Are you sure you want to export all hands from this database?", "Holdem Manager", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.Enabled = false;
                    string DBName = this.liDBNames.SelectedItem.ToString();
                    DBName = DBName.Substring(0, DBName.LastIndexOf("  ("));
                    string ExportPath = this.PerformExport(DBName);
                    this.Enabled = true;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    if (ExportPath != null)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "All hand histories have been exported to the " + ExportPath + " folder", "Holdem Manager", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Currently you can only export hands from a Holdem Manager database.", "DB Control Panel");
            }
        }

        /// <summary>
        /// Same confirmation and disabling flow as the export; the success message appears only
        /// when PerformXMLRebuild returns true.
        /// </summary>
        private void RebuildXML()
        {
            if (this.liDBNames.SelectedItem.ToString().Contains("Holdem Manager"))
            {
                System.Windows.Forms.DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(this, "This process could take a very long time and status will not be updated until the export is complete.  Are you sure you want to add standardized text to all hands?", "Holdem Manager", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    this.Enabled = false;
                    string DBName = this.liDBNames.SelectedItem.ToString();
                    DBName = DBName.Substring(0, DBName.LastIndexOf("  ("));
                    bool Rebuilt = this.PerformXMLRebuild(DBName);
                    this.Enabled = true;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    if (Rebuilt)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(this, "Conversion completed.", "Holdem Manager", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "Currently you can only export hands from a Holdem Manager database.", "DB Control Panel");
            }
        }

        /// <summary>
        /// Each ID is parsed as a long and written back, so entries that are not numbers are
        /// dropped and only digits and commas reach the IN list. Rows are appended to Filename with
        /// a blank line after each one, so the file must start empty, which PerformExport arranges
        /// by clearing the folder.
        /// </summary>
        private void BuildFileFromHandHistories(string PokerHandIDs, string Filename, string Database)
        {
            System.Collections.Generic.List<string> ValidIDs = new System.Collections.Generic.List<string>();
            foreach (string id in (PokerHandIDs ?? "").Split(','))
            {
                long HandID;
                if (long.TryParse(id.Trim(), out HandID))
                {
                    ValidIDs.Add(HandID.ToString());
                }
            }

            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection();
            conn.ConnectionString = "DATABASE=" + Database + ";" + Configuration.ConnectionStringWithoutDB;
            conn.Open();
            Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("select HandHistory from HandHistories where pokerhand_Id in (" + string.Join(",", ValidIDs) + ")", conn);
            cmd.CommandTimeout = 12000;
            cmd.CommandType = System.Data.CommandType.Text;
            System.Text.StringBuilder HandHistories = new System.Text.StringBuilder();
            int count = 0;
            try
            {
                Npgsql.NpgsqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    count++;
                    HandHistories.Append(reader[0] + "\r\n\r\n");
                    // Writing every 500 rows limits the buffer's size. With 1200 rows, writes
                    // happen at 500 and 1000, and the last 200 are written after the loop.
                    if (count % 500 == 0)
                    {
                        System.IO.File.AppendAllText(Filename, HandHistories.ToString());
                        HandHistories = new System.Text.StringBuilder();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error reading data: " + ex.Message);
                // The error is shown and then rethrown, so PerformExport's catch shows its own
                // message too and returns null.
                throw;
            }
            finally
            {
                conn.Close();
            }

            System.IO.File.AppendAllText(Filename, HandHistories.ToString());
        }

        /// <summary>
        /// Two connections are needed because the open reader keeps the first one busy while each
        /// update runs on the second. Only hands with an empty standardized text and a non-empty
        /// raw text are read, so a run stopped partway can resume with the rows that remain.
        /// Returns true only after every row has been updated; any error shows a message and
        /// returns false.
        /// </summary>
        private bool PerformXMLRebuild(string Database)
        {
            try
            {
                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection();
                conn.ConnectionString = "DATABASE=" + Database + ";" + Configuration.ConnectionStringWithoutDB;
                conn.Open();
                Npgsql.NpgsqlConnection UpdateConn = new Npgsql.NpgsqlConnection("DATABASE=" + Database + ";" + Configuration.ConnectionStringWithoutDB);
                UpdateConn.Open();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("select PKH.site_id,HH.pokerhand_ID,HH.HandHistory from pokerhands PKH,handhistories HH where PKH.PokerHand_ID = HH.PokerHand_ID and HH.standardizedhandhistory = '' and HH.HandHistory <> '' order by site_id", conn);
                cmd.CommandTimeout = 30000;
                cmd.CommandType = System.Data.CommandType.Text;
                try
                {
                    Npgsql.NpgsqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Npgsql.NpgsqlCommand update = new Npgsql.NpgsqlCommand("update handhistories set standardizedhandhistory = @StandardizedHandHistory where pokerhand_id = @PokerHandID", UpdateConn);
                        // The site_id, read as the first column, is passed to the parser together
                        // with the raw history text, and the result is stored for that
                        // pokerhand_id.
                        update.Parameters.AddWithValue("StandardizedHandHistory", HoldemManager.HandHistoryParser.GetStandardizedHandHistory(int.Parse(reader[0].ToString()), reader[2].ToString()));
                        update.Parameters.AddWithValue("PokerHandID", reader[1]);
                        update.ExecuteNonQuery();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "An Error Occurred Reading the Hand Histories: " + ex.Message, "DB Control Panel");
                }
                finally
                {
                    conn.Close();
                    UpdateConn.Close();
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "An Error Occurred Retrieving the Hand ID's: " + ex.Message, "DB Control Panel");
            }

            return false;
        }

        /// <summary>
        /// Writes one file per site and calendar day into a folder named after the database, and
        /// returns the folder path, or null after showing an error.
        /// </summary>
        private string PerformExport(string Database)
        {
            try
            {
                string FolderName = "";
                // Only letters and digits are kept, so "hm_2009 db" gives the folder name
                // "hm2009db".
                for (int i = 0; i < Database.Length; i++)
                {
                    if (char.IsLetterOrDigit(Database[i]))
                    {
                        FolderName += Database[i].ToString();
                    }
                }

                string ExportPath = CommonFunctions.ApplicationPath() + @"\HandHistoryExport_" + FolderName;
                if (!System.IO.Directory.Exists(ExportPath))
                {
                    System.IO.Directory.CreateDirectory(ExportPath);
                }
                else
                {
                    // Existing files are deleted because BuildFileFromHandHistories appends and
                    // would otherwise add to an earlier export.
                    foreach (string ExistingFile in System.IO.Directory.GetFiles(ExportPath))
                    {
                        System.IO.File.Delete(ExistingFile);
                    }
                }

                Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection();
                conn.ConnectionString = "DATABASE=" + Database + ";" + Configuration.ConnectionStringWithoutDB;
                conn.Open();
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("select site_id,handtimestamp,pokerhand_ID from pokerhands order by site_id,handtimestamp", conn);
                cmd.CommandTimeout = 12000;
                cmd.CommandType = System.Data.CommandType.Text;

                // The sentinel values make the first row start File1. FileNumber stays 0 until
                // then, so nothing is written for the empty group before it.
                int LastSiteID = -1;
                DateTime LastDate = DateTime.MinValue;
                int FileNumber = 0;
                System.Text.StringBuilder HandIDs = new System.Text.StringBuilder();
                try
                {
                    Npgsql.NpgsqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        int SiteID = int.Parse(reader["Site_ID"].ToString());
                        DateTime HandDate = DateTime.Parse(reader["HandTimeStamp"].ToString());
                        // A new file starts when the site or the date changes, and the finished
                        // group's IDs are written with the trailing comma removed. For the rows
                        // (site 1, day A, id 10), (1, A, 11), (2, A, 12), File1 holds "10,11" and
                        // File2 holds "12".
                        if (SiteID != LastSiteID || HandDate.Date != LastDate.Date)
                        {
                            if (FileNumber > 0)
                            {
                                this.BuildFileFromHandHistories(HandIDs.Remove(HandIDs.Length - 1, 1).ToString(), ExportPath + @"\File" + FileNumber.ToString() + ".txt", Database);
                            }

                            LastSiteID = SiteID;
                            LastDate = HandDate;
                            FileNumber++;
                            HandIDs = new System.Text.StringBuilder();
                        }

                        HandIDs.Append(reader["PokerHand_ID"].ToString() + ",");
                    }

                    // Writes the last group; with no rows, no file is created, but the empty
                    // folder is still returned.
                    if (HandIDs.Length > 0)
                    {
                        this.BuildFileFromHandHistories(HandIDs.Remove(HandIDs.Length - 1, 1).ToString(), ExportPath + @"\File" + FileNumber.ToString() + ".txt", Database);
                    }

                    return ExportPath;
                }
                catch (Exception ex)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, "An Error Occurred Reading the Hand Histories: " + ex.Message, "DB Control Panel");
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, "An Error Occurred Retrieving the Hand ID's: " + ex.Message, "DB Control Panel");
            }

            return null;
        }

        /// <summary>
        /// Recovers the database name from the label and opens the index-repair dialog modally,
        /// with a connection string for that database.
        /// </summary>
        private void butFixIndexes_Click(object sender, System.EventArgs e)
        {
            string DBName = this.liDBNames.SelectedItem.ToString();
            DBName = DBName.Substring(0, DBName.LastIndexOf("  ("));
            frmFixIndex FixIndex = new frmFixIndex();
            FixIndex.InitializeFixIndex("DATABASE=" + DBName + ";" + Configuration.ConnectionStringWithoutDB);
            FixIndex.ShowDialog();
        }
        }
}
