namespace LorleFen.Spotlight.Reporting
{
    partial class frmStandardReportingFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStandardReportingFilter));
            this.label1 = new System.Windows.Forms.Label();
            this.radShowAll = new System.Windows.Forms.RadioButton();
            this.radShowTopN = new System.Windows.Forms.RadioButton();
            this.updTopNSeries = new System.Windows.Forms.NumericUpDown();
            this.radShowSelected = new System.Windows.Forms.RadioButton();
            this.clbSelectedItems = new System.Windows.Forms.CheckedListBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeries)).BeginInit();
            this.SuspendLayout();
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.helpProvider1.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.label1.Name = "label1";
            // radShowAll
            resources.ApplyResources(this.radShowAll, "radShowAll");
            this.helpProvider1.SetHelpKeyword(this.radShowAll, resources.GetString("radShowAll.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.radShowAll, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radShowAll.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.radShowAll, resources.GetString("radShowAll.HelpString"));
            this.radShowAll.Name = "radShowAll";
            this.radShowAll.TabStop = true;
            this.radShowAll.UseVisualStyleBackColor = true;
            // radShowTopN
            resources.ApplyResources(this.radShowTopN, "radShowTopN");
            this.helpProvider1.SetHelpKeyword(this.radShowTopN, resources.GetString("radShowTopN.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.radShowTopN, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radShowTopN.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.radShowTopN, resources.GetString("radShowTopN.HelpString"));
            this.radShowTopN.Name = "radShowTopN";
            this.radShowTopN.TabStop = true;
            this.radShowTopN.UseVisualStyleBackColor = true;
            this.radShowTopN.CheckedChanged += new System.EventHandler(this.radShowTopN_CheckedChanged);
            // updTopNSeries
            resources.ApplyResources(this.updTopNSeries, "updTopNSeries");
            this.helpProvider1.SetHelpKeyword(this.updTopNSeries, resources.GetString("updTopNSeries.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.updTopNSeries, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("updTopNSeries.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.updTopNSeries, resources.GetString("updTopNSeries.HelpString"));
            this.updTopNSeries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updTopNSeries.Name = "updTopNSeries";
            this.updTopNSeries.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // radShowSelected
            resources.ApplyResources(this.radShowSelected, "radShowSelected");
            this.helpProvider1.SetHelpKeyword(this.radShowSelected, resources.GetString("radShowSelected.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.radShowSelected, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("radShowSelected.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.radShowSelected, resources.GetString("radShowSelected.HelpString"));
            this.radShowSelected.Name = "radShowSelected";
            this.radShowSelected.TabStop = true;
            this.radShowSelected.UseVisualStyleBackColor = true;
            this.radShowSelected.CheckedChanged += new System.EventHandler(this.radShowSelected_CheckedChanged);
            // clbSelectedItems
            resources.ApplyResources(this.clbSelectedItems, "clbSelectedItems");
            this.clbSelectedItems.CheckOnClick = true;
            this.clbSelectedItems.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.clbSelectedItems, resources.GetString("clbSelectedItems.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.clbSelectedItems, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("clbSelectedItems.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.clbSelectedItems, resources.GetString("clbSelectedItems.HelpString"));
            this.clbSelectedItems.Name = "clbSelectedItems";
            // btnSelectAll
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.helpProvider1.SetHelpKeyword(this.btnSelectAll, resources.GetString("btnSelectAll.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSelectAll, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSelectAll.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnSelectAll, resources.GetString("btnSelectAll.HelpString"));
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // btnSelectNone
            resources.ApplyResources(this.btnSelectNone, "btnSelectNone");
            this.helpProvider1.SetHelpKeyword(this.btnSelectNone, resources.GetString("btnSelectNone.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSelectNone, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSelectNone.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnSelectNone, resources.GetString("btnSelectNone.HelpString"));
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // btnOK
            resources.ApplyResources(this.btnOK, "btnOK");
            this.helpProvider1.SetHelpKeyword(this.btnOK, resources.GetString("btnOK.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnOK, resources.GetString("btnOK.HelpString"));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // helpProvider1
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // frmStandardReportingFilter
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelectNone);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.clbSelectedItems);
            this.Controls.Add(this.radShowSelected);
            this.Controls.Add(this.updTopNSeries);
            this.Controls.Add(this.radShowTopN);
            this.Controls.Add(this.radShowAll);
            this.Controls.Add(this.label1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStandardReportingFilter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStandardReportingFilter_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.updTopNSeries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radShowAll;
        private System.Windows.Forms.RadioButton radShowTopN;
        private System.Windows.Forms.NumericUpDown updTopNSeries;
        private System.Windows.Forms.RadioButton radShowSelected;
        private System.Windows.Forms.CheckedListBox clbSelectedItems;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
