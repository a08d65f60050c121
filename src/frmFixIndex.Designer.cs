using System;

namespace DBControlPanel
{
    partial class frmFixIndex
    {
        private DevComponents.DotNetBar.LabelX lblDatabase;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.ButtonX butRebuild;
        private DevComponents.DotNetBar.ButtonX butClose;

        private void InitializeComponent()
        {
            this.lblDatabase = new DevComponents.DotNetBar.LabelX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.butRebuild = new DevComponents.DotNetBar.ButtonX();
            this.butClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblDatabase
            // 
            this.lblDatabase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabase.Location = new System.Drawing.Point(12, 12);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(376, 18);
            this.lblDatabase.Text = "Database:";
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(12, 36);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(376, 46);
            this.lblStatus.Text = "Rebuilding the indexes can take a long time on a large database.";
            this.lblStatus.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblStatus.WordWrap = true;
            // 
            // butRebuild
            // 
            this.butRebuild.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRebuild.Location = new System.Drawing.Point(176, 88);
            this.butRebuild.Name = "butRebuild";
            this.butRebuild.Size = new System.Drawing.Size(130, 22);
            this.butRebuild.Text = "Rebuild Indexes";
            this.butRebuild.Click += new System.EventHandler(this.butRebuild_Click);
            // 
            // butClose
            // 
            this.butClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butClose.Location = new System.Drawing.Point(312, 88);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(76, 22);
            this.butClose.Text = "Close";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmFixIndex
            // 
            this.ClientSize = new System.Drawing.Size(400, 122);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.butRebuild);
            this.Controls.Add(this.butClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFixIndex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fix Indexes";
            this.ResumeLayout(false);
        }
    }
}
