namespace Pelrenor.Setup
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupBoxInstalledSoftware = new System.Windows.Forms.GroupBox();
            this.dataGridViewInstalledSoftware = new System.Windows.Forms.DataGridView();
            this.columnInstalledName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInstalledVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInstalledStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInstalledAction = new Pelrenor.Setup.DataGridViewDisableLinkColumn();
            this.columnInstalledRemove = new Pelrenor.Setup.DataGridViewDisableLinkColumn();
            this.dataGridViewApplications = new System.Windows.Forms.DataGridView();
            this.columnApplicationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnApplicationStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnApplicationConfigure = new Pelrenor.Setup.DataGridViewDisableButtonColumn();
            this.groupBoxNewSoftware = new System.Windows.Forms.GroupBox();
            this.dataGridViewNewSoftware = new System.Windows.Forms.DataGridView();
            this.columnNewName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNewVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNewStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNewAction = new Pelrenor.Setup.DataGridViewDisableLinkColumn();
            this.groupBoxInstalledSoftware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInstalledSoftware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewApplications)).BeginInit();
            this.groupBoxNewSoftware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNewSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxInstalledSoftware
            // 
            this.groupBoxInstalledSoftware.Controls.Add(this.dataGridViewInstalledSoftware);
            this.groupBoxInstalledSoftware.Controls.Add(this.dataGridViewApplications);
            this.groupBoxInstalledSoftware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInstalledSoftware.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInstalledSoftware.Name = "groupBoxInstalledSoftware";
            this.groupBoxInstalledSoftware.Size = new System.Drawing.Size(640, 300);
            this.groupBoxInstalledSoftware.TabIndex = 0;
            this.groupBoxInstalledSoftware.TabStop = false;
            this.groupBoxInstalledSoftware.Text = global::Pelrenor.Setup.Properties.Resources.InstalledSoftware;
            // 
            // dataGridViewInstalledSoftware
            // 
            this.dataGridViewInstalledSoftware.AllowUserToAddRows = false;
            this.dataGridViewInstalledSoftware.AllowUserToDeleteRows = false;
            this.dataGridViewInstalledSoftware.AllowUserToResizeRows = false;
            this.dataGridViewInstalledSoftware.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewInstalledSoftware.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewInstalledSoftware.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnInstalledName,
            this.columnInstalledVersion,
            this.columnInstalledStatus,
            this.columnInstalledAction,
            this.columnInstalledRemove});
            this.dataGridViewInstalledSoftware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInstalledSoftware.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewInstalledSoftware.MultiSelect = false;
            this.dataGridViewInstalledSoftware.Name = "dataGridViewInstalledSoftware";
            this.dataGridViewInstalledSoftware.ReadOnly = true;
            this.dataGridViewInstalledSoftware.RowHeadersVisible = false;
            this.dataGridViewInstalledSoftware.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewInstalledSoftware.Size = new System.Drawing.Size(634, 151);
            this.dataGridViewInstalledSoftware.TabIndex = 0;
            this.dataGridViewInstalledSoftware.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoftware_CellContentClick);
            // 
            // columnInstalledName
            // 
            this.columnInstalledName.FillWeight = 200F;
            this.columnInstalledName.HeaderText = global::Pelrenor.Setup.Properties.Resources.Name;
            this.columnInstalledName.Name = "columnInstalledName";
            this.columnInstalledName.ReadOnly = true;
            // 
            // columnInstalledVersion
            // 
            this.columnInstalledVersion.HeaderText = global::Pelrenor.Setup.Properties.Resources.Version;
            this.columnInstalledVersion.Name = "columnInstalledVersion";
            this.columnInstalledVersion.ReadOnly = true;
            // 
            // columnInstalledStatus
            // 
            this.columnInstalledStatus.HeaderText = global::Pelrenor.Setup.Properties.Resources.Status;
            this.columnInstalledStatus.Name = "columnInstalledStatus";
            this.columnInstalledStatus.ReadOnly = true;
            // 
            // columnInstalledAction
            // 
            this.columnInstalledAction.HeaderText = global::Pelrenor.Setup.Properties.Resources.Action;
            this.columnInstalledAction.Name = "columnInstalledAction";
            this.columnInstalledAction.ReadOnly = true;
            this.columnInstalledAction.TrackVisitedState = false;
            // 
            // columnInstalledRemove
            // 
            this.columnInstalledRemove.HeaderText = global::Pelrenor.Setup.Properties.Resources.Remove;
            this.columnInstalledRemove.Name = "columnInstalledRemove";
            this.columnInstalledRemove.ReadOnly = true;
            this.columnInstalledRemove.TrackVisitedState = false;
            // 
            // dataGridViewApplications
            // 
            this.dataGridViewApplications.AllowUserToAddRows = false;
            this.dataGridViewApplications.AllowUserToDeleteRows = false;
            this.dataGridViewApplications.AllowUserToResizeRows = false;
            this.dataGridViewApplications.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewApplications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewApplications.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnApplicationName,
            this.columnApplicationStatus,
            this.columnApplicationConfigure});
            this.dataGridViewApplications.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewApplications.Location = new System.Drawing.Point(3, 167);
            this.dataGridViewApplications.MultiSelect = false;
            this.dataGridViewApplications.Name = "dataGridViewApplications";
            this.dataGridViewApplications.ReadOnly = true;
            this.dataGridViewApplications.RowHeadersVisible = false;
            this.dataGridViewApplications.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewApplications.Size = new System.Drawing.Size(634, 130);
            this.dataGridViewApplications.TabIndex = 1;
            this.dataGridViewApplications.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewApplications_CellContentClick);
            // 
            // columnApplicationName
            // 
            this.columnApplicationName.FillWeight = 200F;
            this.columnApplicationName.HeaderText = global::Pelrenor.Setup.Properties.Resources.Application;
            this.columnApplicationName.Name = "columnApplicationName";
            this.columnApplicationName.ReadOnly = true;
            // 
            // columnApplicationStatus
            // 
            this.columnApplicationStatus.HeaderText = global::Pelrenor.Setup.Properties.Resources.Status;
            this.columnApplicationStatus.Name = "columnApplicationStatus";
            this.columnApplicationStatus.ReadOnly = true;
            // 
            // columnApplicationConfigure
            // 
            this.columnApplicationConfigure.HeaderText = global::Pelrenor.Setup.Properties.Resources.Configure;
            this.columnApplicationConfigure.Name = "columnApplicationConfigure";
            this.columnApplicationConfigure.ReadOnly = true;
            this.columnApplicationConfigure.Text = global::Pelrenor.Setup.Properties.Resources.Configure;
            this.columnApplicationConfigure.UseColumnTextForButtonValue = true;
            // 
            // groupBoxNewSoftware
            // 
            this.groupBoxNewSoftware.Controls.Add(this.dataGridViewNewSoftware);
            this.groupBoxNewSoftware.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxNewSoftware.Location = new System.Drawing.Point(0, 300);
            this.groupBoxNewSoftware.Name = "groupBoxNewSoftware";
            this.groupBoxNewSoftware.Size = new System.Drawing.Size(640, 180);
            this.groupBoxNewSoftware.TabIndex = 1;
            this.groupBoxNewSoftware.TabStop = false;
            this.groupBoxNewSoftware.Text = global::Pelrenor.Setup.Properties.Resources.NewSoftware;
            // 
            // dataGridViewNewSoftware
            // 
            this.dataGridViewNewSoftware.AllowUserToAddRows = false;
            this.dataGridViewNewSoftware.AllowUserToDeleteRows = false;
            this.dataGridViewNewSoftware.AllowUserToResizeRows = false;
            this.dataGridViewNewSoftware.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNewSoftware.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNewSoftware.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNewName,
            this.columnNewVersion,
            this.columnNewStatus,
            this.columnNewAction});
            this.dataGridViewNewSoftware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNewSoftware.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewNewSoftware.MultiSelect = false;
            this.dataGridViewNewSoftware.Name = "dataGridViewNewSoftware";
            this.dataGridViewNewSoftware.ReadOnly = true;
            this.dataGridViewNewSoftware.RowHeadersVisible = false;
            this.dataGridViewNewSoftware.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNewSoftware.Size = new System.Drawing.Size(634, 161);
            this.dataGridViewNewSoftware.TabIndex = 0;
            this.dataGridViewNewSoftware.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSoftware_CellContentClick);
            // 
            // columnNewName
            // 
            this.columnNewName.FillWeight = 200F;
            this.columnNewName.HeaderText = global::Pelrenor.Setup.Properties.Resources.Name;
            this.columnNewName.Name = "columnNewName";
            this.columnNewName.ReadOnly = true;
            // 
            // columnNewVersion
            // 
            this.columnNewVersion.HeaderText = global::Pelrenor.Setup.Properties.Resources.Version;
            this.columnNewVersion.Name = "columnNewVersion";
            this.columnNewVersion.ReadOnly = true;
            // 
            // columnNewStatus
            // 
            this.columnNewStatus.HeaderText = global::Pelrenor.Setup.Properties.Resources.Status;
            this.columnNewStatus.Name = "columnNewStatus";
            this.columnNewStatus.ReadOnly = true;
            // 
            // columnNewAction
            // 
            this.columnNewAction.HeaderText = global::Pelrenor.Setup.Properties.Resources.Action;
            this.columnNewAction.Name = "columnNewAction";
            this.columnNewAction.ReadOnly = true;
            this.columnNewAction.TrackVisitedState = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.groupBoxInstalledSoftware);
            this.Controls.Add(this.groupBoxNewSoftware);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupBoxInstalledSoftware.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInstalledSoftware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewApplications)).EndInit();
            this.groupBoxNewSoftware.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNewSoftware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxInstalledSoftware;
        private System.Windows.Forms.DataGridView dataGridViewInstalledSoftware;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInstalledName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInstalledVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInstalledStatus;
        private Pelrenor.Setup.DataGridViewDisableLinkColumn columnInstalledAction;
        private Pelrenor.Setup.DataGridViewDisableLinkColumn columnInstalledRemove;
        private System.Windows.Forms.DataGridView dataGridViewApplications;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnApplicationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnApplicationStatus;
        private Pelrenor.Setup.DataGridViewDisableButtonColumn columnApplicationConfigure;
        private System.Windows.Forms.GroupBox groupBoxNewSoftware;
        private System.Windows.Forms.DataGridView dataGridViewNewSoftware;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNewName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNewVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNewStatus;
        private Pelrenor.Setup.DataGridViewDisableLinkColumn columnNewAction;
    }
}
