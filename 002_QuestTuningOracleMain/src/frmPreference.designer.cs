namespace Quest.Tuning.Oracle.Main {
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.DevExpressCtrls;
    
    
    partial class frmPreference {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreference));
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pnlNav = new DevExpress.XtraEditors.PanelControl();
            this.trvNav = new Quest.Tuning.Common.DevExpressTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNav)).BeginInit();
            this.pnlNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trvNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.AutosizeGroupID = "frmPreference";
            this.btnOk.Name = "btnOk";
            this.hpOptions.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmPreference";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.hpOptions.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlNav
            // 
            resources.ApplyResources(this.pnlNav, "pnlNav");
            this.pnlNav.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNav.Controls.Add(this.trvNav);
            this.pnlNav.Name = "pnlNav";
            this.hpOptions.SetShowHelp(this.pnlNav, ((bool)(resources.GetObject("pnlNav.ShowHelp"))));
            this.pnlNav.TabStop = true;
            // 
            // trvNav
            // 
            this.trvNav.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trvNav.Appearance.Row.Font")));
            this.trvNav.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.trvNav.CustomizationFormBounds = new System.Drawing.Rectangle(625, 361, 208, 170);
            this.trvNav.DataSource = this.dataSet1;
            resources.ApplyResources(this.trvNav, "trvNav");
            this.trvNav.Name = "trvNav";
            this.trvNav.OptionsBehavior.Editable = false;
            this.trvNav.OptionsBehavior.PopulateServiceColumns = true;
            this.trvNav.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.trvNav.OptionsSelection.InvertSelection = true;
            this.trvNav.OptionsView.AutoWidth = false;
            this.trvNav.OptionsView.ShowColumns = false;
            this.trvNav.OptionsView.ShowFocusedFrame = false;
            this.trvNav.OptionsView.ShowHorzLines = false;
            this.trvNav.OptionsView.ShowIndicator = false;
            this.trvNav.OptionsView.ShowVertLines = false;
            this.hpOptions.SetShowHelp(this.trvNav, ((bool)(resources.GetObject("trvNav.ShowHelp"))));
            this.trvNav.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.trvNav_ColumnChanged);
            this.trvNav.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.trvNav.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trvNav_CustomDrawNodeCell);
            this.trvNav.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvNav_KeyDown);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContent.Name = "pnlContent";
            this.hpOptions.SetShowHelp(this.pnlContent, ((bool)(resources.GetObject("pnlContent.ShowHelp"))));
            this.pnlContent.TabStop = true;
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpOptions.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // frmPreference
            // 
            this.AcceptButton = this.btnOk;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmPreference.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.vsFlowLayoutPanel1);
            this.Controls.Add(this.pnlNav);
            this.Controls.Add(this.pnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPreference";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreference_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Preference_FormClosed);
            this.Load += new System.EventHandler(this.Preference_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmPreference_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNav)).EndInit();
            this.pnlNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trvNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpressSimpleButton btnOk;
        private DevExpressSimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlNav;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private DevExpressTreeList trvNav;
        private System.Data.DataSet dataSet1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.Windows.Forms.HelpProvider hpOptions;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
    }
}
