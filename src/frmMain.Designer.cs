using System;
using System.Windows.Forms;

namespace DBControlPanel
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel PanelConnect;
        private DevComponents.DotNetBar.Controls.TextBoxX txtServer;
        private System.Windows.Forms.LinkLabel llpostgre;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX butTestConnection;
        private DevComponents.DotNetBar.LabelX lblFilter;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLogin;
        private System.Windows.Forms.Label lblLoginName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPort;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.Label lblServerName;
        private DevComponents.DotNetBar.Controls.GroupPanel PanelSettings;
        private System.Windows.Forms.Label lblServerSettings;
        private DevComponents.DotNetBar.Controls.GroupPanel PanelDatabaseManagement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox liDBNames;
        private DevComponents.DotNetBar.ButtonX butDelete;
        private DevComponents.DotNetBar.ButtonX butCreateDB;
        private DevComponents.DotNetBar.ButtonX butMakeDefault;
        private DevComponents.DotNetBar.Controls.GroupPanel PanelLaunchHM;
        private DevComponents.DotNetBar.ButtonX butLaunchHoldemManager;
        private DevComponents.DotNetBar.ButtonX butExportHands;
        private DevComponents.DotNetBar.ButtonX butFixIndexes;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelConnect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtServer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.llpostgre = new System.Windows.Forms.LinkLabel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.butTestConnection = new DevComponents.DotNetBar.ButtonX();
            this.lblFilter = new DevComponents.DotNetBar.LabelX();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtLogin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.txtPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.PanelSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblServerSettings = new System.Windows.Forms.Label();
            this.PanelDatabaseManagement = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.butExportHands = new DevComponents.DotNetBar.ButtonX();
            this.butMakeDefault = new DevComponents.DotNetBar.ButtonX();
            this.butDelete = new DevComponents.DotNetBar.ButtonX();
            this.butCreateDB = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.liDBNames = new System.Windows.Forms.ListBox();
            this.PanelLaunchHM = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.butLaunchHoldemManager = new DevComponents.DotNetBar.ButtonX();
            this.butFixIndexes = new DevComponents.DotNetBar.ButtonX();
            this.PanelConnect.SuspendLayout();
            this.PanelSettings.SuspendLayout();
            this.PanelDatabaseManagement.SuspendLayout();
            this.PanelLaunchHM.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelConnect
            // 
            this.PanelConnect.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelConnect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PanelConnect.Controls.Add(this.txtServer);
            this.PanelConnect.Controls.Add(this.llpostgre);
            this.PanelConnect.Controls.Add(this.labelX1);
            this.PanelConnect.Controls.Add(this.butTestConnection);
            this.PanelConnect.Controls.Add(this.lblFilter);
            this.PanelConnect.Controls.Add(this.txtPassword);
            this.PanelConnect.Controls.Add(this.lblPassword);
            this.PanelConnect.Controls.Add(this.txtLogin);
            this.PanelConnect.Controls.Add(this.lblLoginName);
            this.PanelConnect.Controls.Add(this.txtPort);
            this.PanelConnect.Controls.Add(this.lblPortNumber);
            this.PanelConnect.Controls.Add(this.lblServerName);
            this.PanelConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelConnect.Location = new System.Drawing.Point(0, 0);
            this.PanelConnect.Name = "PanelConnect";
            this.PanelConnect.Size = new System.Drawing.Size(792, 146);
            this.PanelConnect.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PanelConnect.Style.BackColorGradientAngle = 90;
            this.PanelConnect.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PanelConnect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelConnect.Style.BorderBottomWidth = 1;
            this.PanelConnect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelConnect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelConnect.Style.BorderLeftWidth = 1;
            this.PanelConnect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelConnect.Style.BorderRightWidth = 1;
            this.PanelConnect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelConnect.Style.BorderTopWidth = 1;
            this.PanelConnect.Style.CornerDiameter = 4;
            this.PanelConnect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PanelConnect.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PanelConnect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelConnect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.PanelConnect.TabIndex = 144;
            this.PanelConnect.Text = "Connect to PostgreSQL";
            // 
            // txtServer
            // 
            this.txtServer.Border.Class = "TextBoxBorder";
            this.txtServer.Location = new System.Drawing.Point(109, 30);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(118, 20);
            this.txtServer.TabIndex = 145;
            // 
            // llpostgre
            // 
            this.llpostgre.AutoSize = true;
            this.llpostgre.BackColor = System.Drawing.Color.Transparent;
            this.llpostgre.Location = new System.Drawing.Point(558, 101);
            this.llpostgre.Name = "llpostgre";
            this.llpostgre.Size = new System.Drawing.Size(151, 13);
            this.llpostgre.TabIndex = 155;
            this.llpostgre.TabStop = true;
            this.llpostgre.Text = "PostgreSQL Install Instructions";
            this.llpostgre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llpostgre_LinkClicked);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.White;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.Red;
            this.labelX1.Location = new System.Drawing.Point(4, 96);
            this.labelX1.Name = "labelX1";
            this.labelX1.PaddingBottom = 2;
            this.labelX1.PaddingLeft = 2;
            this.labelX1.PaddingRight = 2;
            this.labelX1.PaddingTop = 2;
            this.labelX1.Size = new System.Drawing.Size(548, 23);
            this.labelX1.TabIndex = 154;
            this.labelX1.Text = "If you do not have PostgreSQL installed then clink on the following link for deta" +
                "iled instructions.";
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.WordWrap = true;
            // 
            // butTestConnection
            // 
            this.butTestConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butTestConnection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butTestConnection.Location = new System.Drawing.Point(434, 57);
            this.butTestConnection.Name = "butTestConnection";
            this.butTestConnection.Size = new System.Drawing.Size(96, 22);
            this.butTestConnection.TabIndex = 153;
            this.butTestConnection.Text = "Connect";
            this.butTestConnection.Click += new System.EventHandler(this.butTestConnection_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.Location = new System.Drawing.Point(0, 9);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(777, 15);
            this.lblFilter.TabIndex = 152;
            this.lblFilter.Text = "Holdem Manager needs to know where to find the database.  Please enter in the det" +
                "ails below and click on Connect";
            this.lblFilter.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblFilter.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblFilter.WordWrap = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Location = new System.Drawing.Point(329, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(88, 20);
            this.txtPassword.TabIndex = 151;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(238, 59);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(69, 13);
            this.lblPassword.TabIndex = 150;
            this.lblPassword.Text = "Password";
            // 
            // txtLogin
            // 
            this.txtLogin.Border.Class = "TextBoxBorder";
            this.txtLogin.Location = new System.Drawing.Point(109, 57);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(118, 20);
            this.txtLogin.TabIndex = 149;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginName.Location = new System.Drawing.Point(15, 59);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(83, 13);
            this.lblLoginName.TabIndex = 148;
            this.lblLoginName.Text = "Login Name";
            // 
            // txtPort
            // 
            this.txtPort.Border.Class = "TextBoxBorder";
            this.txtPort.Location = new System.Drawing.Point(329, 30);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(88, 20);
            this.txtPort.TabIndex = 147;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblPortNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortNumber.Location = new System.Drawing.Point(238, 35);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(89, 13);
            this.lblPortNumber.TabIndex = 146;
            this.lblPortNumber.Text = "Port Number";
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.BackColor = System.Drawing.Color.Transparent;
            this.lblServerName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerName.Location = new System.Drawing.Point(15, 35);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(92, 13);
            this.lblServerName.TabIndex = 144;
            this.lblServerName.Text = "Server Name";
            // 
            // PanelSettings
            // 
            this.PanelSettings.Style.BackColor = System.Drawing.Color.LightGray;
            this.PanelSettings.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.PanelSettings.Style.BackColorGradientAngle = 90;
            this.PanelSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelSettings.Style.BorderBottomWidth = 1;
            this.PanelSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelSettings.Style.BorderLeftWidth = 1;
            this.PanelSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelSettings.Style.BorderRightWidth = 1;
            this.PanelSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelSettings.Style.BorderTopWidth = 1;
            this.PanelSettings.Style.CornerDiameter = 4;
            this.PanelSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PanelSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PanelSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.PanelSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PanelSettings.Controls.Add(this.lblServerSettings);
            this.PanelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelSettings.Location = new System.Drawing.Point(0, 146);
            this.PanelSettings.Name = "PanelSettings";
            this.PanelSettings.Size = new System.Drawing.Size(792, 47);
            this.PanelSettings.TabIndex = 145;
            this.PanelSettings.Text = "PostgreSQL Settings";
            this.PanelSettings.Visible = false;
            // 
            // lblServerSettings
            // 
            this.lblServerSettings.AutoSize = true;
            this.lblServerSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblServerSettings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerSettings.Location = new System.Drawing.Point(6, 5);
            this.lblServerSettings.Name = "lblServerSettings";
            this.lblServerSettings.Size = new System.Drawing.Size(60, 13);
            this.lblServerSettings.TabIndex = 144;
            this.lblServerSettings.Text = "Settings";
            // 
            // PanelDatabaseManagement
            // 
            this.PanelDatabaseManagement.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelDatabaseManagement.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PanelDatabaseManagement.Controls.Add( this.butFixIndexes );
            this.PanelDatabaseManagement.Controls.Add(this.butExportHands);
            this.PanelDatabaseManagement.Controls.Add(this.butMakeDefault);
            this.PanelDatabaseManagement.Controls.Add(this.butDelete);
            this.PanelDatabaseManagement.Controls.Add(this.butCreateDB);
            this.PanelDatabaseManagement.Controls.Add(this.label1);
            this.PanelDatabaseManagement.Controls.Add(this.liDBNames);
            this.PanelDatabaseManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDatabaseManagement.Location = new System.Drawing.Point(0, 193);
            this.PanelDatabaseManagement.Name = "PanelDatabaseManagement";
            this.PanelDatabaseManagement.Size = new System.Drawing.Size(792, 167);
            this.PanelDatabaseManagement.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PanelDatabaseManagement.Style.BackColorGradientAngle = 90;
            this.PanelDatabaseManagement.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PanelDatabaseManagement.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelDatabaseManagement.Style.BorderBottomWidth = 1;
            this.PanelDatabaseManagement.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelDatabaseManagement.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelDatabaseManagement.Style.BorderLeftWidth = 1;
            this.PanelDatabaseManagement.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelDatabaseManagement.Style.BorderRightWidth = 1;
            this.PanelDatabaseManagement.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelDatabaseManagement.Style.BorderTopWidth = 1;
            this.PanelDatabaseManagement.Style.CornerDiameter = 4;
            this.PanelDatabaseManagement.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PanelDatabaseManagement.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PanelDatabaseManagement.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelDatabaseManagement.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.PanelDatabaseManagement.TabIndex = 146;
            this.PanelDatabaseManagement.Text = "Database Management";
            this.PanelDatabaseManagement.Visible = false;
            // 
            // butExportHands
            // 
            this.butExportHands.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butExportHands.Enabled = false;
            this.butExportHands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butExportHands.Location = new System.Drawing.Point(434, 67);
            this.butExportHands.Name = "butExportHands";
            this.butExportHands.Size = new System.Drawing.Size(96, 22);
            this.butExportHands.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.butExportHands.TabIndex = 157;
            this.butExportHands.Text = "Export Hands";
            this.butExportHands.Click += new System.EventHandler( this.butExportHands_Click );
            // 
            // butMakeDefault
            // 
            this.butMakeDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butMakeDefault.Enabled = false;
            this.butMakeDefault.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butMakeDefault.Location = new System.Drawing.Point(434, 22);
            this.butMakeDefault.Name = "butMakeDefault";
            this.butMakeDefault.Size = new System.Drawing.Size(96, 22);
            this.butMakeDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.butMakeDefault.TabIndex = 156;
            this.butMakeDefault.Text = "Set as Default";
            this.butMakeDefault.Click += new System.EventHandler( this.butMakeDefault_Click );
            // 
            // butDelete
            // 
            this.butDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butDelete.Enabled = false;
            this.butDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDelete.Location = new System.Drawing.Point(641, 47);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(96, 22);
            this.butDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.butDelete.TabIndex = 155;
            this.butDelete.Text = "Delete";
            this.butDelete.Visible = false;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butCreateDB
            // 
            this.butCreateDB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butCreateDB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butCreateDB.Location = new System.Drawing.Point(267, 121);
            this.butCreateDB.Name = "butCreateDB";
            this.butCreateDB.Size = new System.Drawing.Size(161, 22);
            this.butCreateDB.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.butCreateDB.TabIndex = 154;
            this.butCreateDB.Text = "Create New Database";
            this.butCreateDB.Click += new System.EventHandler(this.butCreateDB_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 149;
            this.label1.Text = "Databases";
            // 
            // liDBNames
            // 
            this.liDBNames.FormattingEnabled = true;
            this.liDBNames.Location = new System.Drawing.Point(4, 22);
            this.liDBNames.Name = "liDBNames";
            this.liDBNames.Size = new System.Drawing.Size(424, 95);
            this.liDBNames.TabIndex = 0;
            this.liDBNames.SelectedIndexChanged += new System.EventHandler(this.liDBNames_SelectedIndexChanged);
            // 
            // PanelLaunchHM
            // 
            this.PanelLaunchHM.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelLaunchHM.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PanelLaunchHM.Controls.Add(this.butLaunchHoldemManager);
            this.PanelLaunchHM.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLaunchHM.Location = new System.Drawing.Point(0, 360);
            this.PanelLaunchHM.Name = "PanelLaunchHM";
            this.PanelLaunchHM.Size = new System.Drawing.Size(792, 35);
            this.PanelLaunchHM.Style.BackColor = System.Drawing.Color.LightGray;
            this.PanelLaunchHM.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.PanelLaunchHM.Style.BackColorGradientAngle = 90;
            this.PanelLaunchHM.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelLaunchHM.Style.BorderBottomWidth = 1;
            this.PanelLaunchHM.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelLaunchHM.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelLaunchHM.Style.BorderLeftWidth = 1;
            this.PanelLaunchHM.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelLaunchHM.Style.BorderRightWidth = 1;
            this.PanelLaunchHM.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.PanelLaunchHM.Style.BorderTopWidth = 1;
            this.PanelLaunchHM.Style.CornerDiameter = 4;
            this.PanelLaunchHM.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PanelLaunchHM.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.PanelLaunchHM.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelLaunchHM.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.PanelLaunchHM.TabIndex = 148;
            this.PanelLaunchHM.Visible = false;
            // 
            // butLaunchHoldemManager
            // 
            this.butLaunchHoldemManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butLaunchHoldemManager.Enabled = false;
            this.butLaunchHoldemManager.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLaunchHoldemManager.Location = new System.Drawing.Point(622, 3);
            this.butLaunchHoldemManager.Name = "butLaunchHoldemManager";
            this.butLaunchHoldemManager.Size = new System.Drawing.Size(161, 22);
            this.butLaunchHoldemManager.TabIndex = 155;
            this.butLaunchHoldemManager.Text = "Start Holdem Manager";
            this.butLaunchHoldemManager.Click += new System.EventHandler(this.butLaunchHoldemManager_Click);
            // 
            // butFixIndexes
            // 
            butFixIndexes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            butFixIndexes.Enabled = false;
            butFixIndexes.Font = new System.Drawing.Font( "Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            butFixIndexes.Location = new System.Drawing.Point( 434, 95 );
            butFixIndexes.Name = "butFixIndexes";
            butFixIndexes.Size = new System.Drawing.Size( 96, 22 );
            butFixIndexes.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            butFixIndexes.TabIndex = 158;
            butFixIndexes.Text = "Fix Indexes";
            butFixIndexes.Click += new System.EventHandler( this.butFixIndexes_Click );
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 503);
            this.Controls.Add(this.PanelLaunchHM);
            this.Controls.Add(this.PanelDatabaseManagement);
            this.Controls.Add(this.PanelSettings);
            this.Controls.Add(this.PanelConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Control Panel";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.PanelConnect.ResumeLayout(false);
            this.PanelConnect.PerformLayout();
            this.PanelSettings.ResumeLayout(false);
            this.PanelSettings.PerformLayout();
            this.PanelDatabaseManagement.ResumeLayout(false);
            this.PanelDatabaseManagement.PerformLayout();
            this.PanelLaunchHM.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
