namespace LorleFen.Spotlight.Reporting
{
    partial class frmAlarmReportingFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlarmReportingFilter));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.clbSelectedItems = new System.Windows.Forms.CheckedListBox();
            this.radShowSelected = new System.Windows.Forms.RadioButton();
            this.updTopNSeriesByLongestDuration = new System.Windows.Forms.NumericUpDown();
            this.radShowTopNByLongestTotalDuration = new System.Windows.Forms.RadioButton();
            this.radShowTopNByHighestSeverity = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.updTopNSeriesByHighestSeverity = new System.Windows.Forms.NumericUpDown();
            this.radShowAllAlarms = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeriesByLongestDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeriesByHighestSeverity)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSelectNone
            // 
            resources.ApplyResources(this.btnSelectNone, "btnSelectNone");
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click_1);
            // 
            // clbSelectedItems
            // 
            this.clbSelectedItems.CheckOnClick = true;
            resources.ApplyResources(this.clbSelectedItems, "clbSelectedItems");
            this.clbSelectedItems.FormattingEnabled = true;
            this.clbSelectedItems.Name = "clbSelectedItems";
            // 
            // radShowSelected
            // 
            resources.ApplyResources(this.radShowSelected, "radShowSelected");
            this.radShowSelected.Name = "radShowSelected";
            this.radShowSelected.TabStop = true;
            this.radShowSelected.UseVisualStyleBackColor = true;
            this.radShowSelected.CheckedChanged += new System.EventHandler(this.radShowSelected_CheckedChanged);
            // 
            // updTopNSeriesByLongestDuration
            // 
            resources.ApplyResources(this.updTopNSeriesByLongestDuration, "updTopNSeriesByLongestDuration");
            this.updTopNSeriesByLongestDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updTopNSeriesByLongestDuration.Name = "updTopNSeriesByLongestDuration";
            this.updTopNSeriesByLongestDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // radShowTopNByLongestTotalDuration
            // 
            resources.ApplyResources(this.radShowTopNByLongestTotalDuration, "radShowTopNByLongestTotalDuration");
            this.radShowTopNByLongestTotalDuration.Name = "radShowTopNByLongestTotalDuration";
            this.radShowTopNByLongestTotalDuration.TabStop = true;
            this.radShowTopNByLongestTotalDuration.UseVisualStyleBackColor = true;
            this.radShowTopNByLongestTotalDuration.CheckedChanged += new System.EventHandler(this.radShowTopNByLongestTotalDuration_CheckedChanged);
            // 
            // radShowTopNByHighestSeverity
            // 
            resources.ApplyResources(this.radShowTopNByHighestSeverity, "radShowTopNByHighestSeverity");
            this.radShowTopNByHighestSeverity.Name = "radShowTopNByHighestSeverity";
            this.radShowTopNByHighestSeverity.TabStop = true;
            this.radShowTopNByHighestSeverity.UseVisualStyleBackColor = true;
            this.radShowTopNByHighestSeverity.CheckedChanged += new System.EventHandler(this.radShowTopNByHighestSeverity_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // updTopNSeriesByHighestSeverity
            // 
            resources.ApplyResources(this.updTopNSeriesByHighestSeverity, "updTopNSeriesByHighestSeverity");
            this.updTopNSeriesByHighestSeverity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updTopNSeriesByHighestSeverity.Name = "updTopNSeriesByHighestSeverity";
            this.updTopNSeriesByHighestSeverity.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // radShowAllAlarms
            // 
            resources.ApplyResources(this.radShowAllAlarms, "radShowAllAlarms");
            this.radShowAllAlarms.Name = "radShowAllAlarms";
            this.radShowAllAlarms.TabStop = true;
            this.radShowAllAlarms.UseVisualStyleBackColor = true;
            // 
            // frmAlarmReportingFilter
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.radShowAllAlarms);
            this.Controls.Add(this.updTopNSeriesByHighestSeverity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.clbSelectedItems);
            this.Controls.Add(this.radShowSelected);
            this.Controls.Add(this.updTopNSeriesByLongestDuration);
            this.Controls.Add(this.radShowTopNByLongestTotalDuration);
            this.Controls.Add(this.radShowTopNByHighestSeverity);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarmReportingFilter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlarmReportingFilter_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeriesByLongestDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeriesByHighestSeverity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.CheckedListBox clbSelectedItems;
        private System.Windows.Forms.RadioButton radShowSelected;
        private System.Windows.Forms.NumericUpDown updTopNSeriesByLongestDuration;
        private System.Windows.Forms.RadioButton radShowTopNByLongestTotalDuration;
        private System.Windows.Forms.RadioButton radShowTopNByHighestSeverity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown updTopNSeriesByHighestSeverity;
        private System.Windows.Forms.RadioButton radShowAllAlarms;
    }
}
