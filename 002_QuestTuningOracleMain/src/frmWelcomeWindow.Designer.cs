namespace Quest.Tuning.Oracle.Main
{
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.DevExpressCtrls;
    using System.Data;

    public partial class frmWelcomeWindow
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bereinigen, was immer verwendet wird
        /// </summary>
        /// <param name="disposing">true, wenn verwalteter Ressource verwendet werden soll</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
      
        private DevExpress.Utils.ImageCollection imgWelcomeWindow;

        /// <summary>
        /// Auszuführende Methode für die Design Unterstützung
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Oracle.Main.frmWelcomeWindow));
            this.imgWelcomeWindow = new DevExpress.Utils.ImageCollection();
            this.dsWelcomeWindow = new System.Data.DataSet();
            this.tblWelcomeWindow = new System.Data.DataTable();
            this.colTaskCaption = new System.Data.DataColumn();
            this.colTaskID = new System.Data.DataColumn();
            this.colBatchOptimizerSeq = new System.Data.DataColumn();
            this.colSGAInspectorSeq = new System.Data.DataColumn();
            this.colSQLScannerSeq = new System.Data.DataColumn();
            this.colGlobalIndexingSeq = new System.Data.DataColumn();
            this.colImpactAnalyzerSeq = new System.Data.DataColumn();
            this.colOutlineManagerSeq = new System.Data.DataColumn();
            this.colTuningLabSeq = new System.Data.DataColumn();
            this.chkShowWelcome = new DevExpress.XtraEditors.CheckEdit();
            this.lnkBatchOptimizer = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.imgBatchOptimizer = new System.Windows.Forms.PictureBox();
            this.imgTuningLab = new System.Windows.Forms.PictureBox();
            this.lnkTuningLab = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.imgIndexing = new System.Windows.Forms.PictureBox();
            this.lnkIndexing = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.lnkImpactAnalyzer = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.imgAnalyzer = new System.Windows.Forms.PictureBox();
            this.imgScanner = new System.Windows.Forms.PictureBox();
            this.lnkScanner = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.lnkSGAInspector = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.imgInspector = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.imgArrow1 = new System.Windows.Forms.PictureBox();
            this.imgArrow2 = new System.Windows.Forms.PictureBox();
            this.imgAssistant = new System.Windows.Forms.PictureBox();
            this.imgArrow4 = new System.Windows.Forms.PictureBox();
            this.imgStep_BatchOptimizer = new System.Windows.Forms.PictureBox();
            this.imgStep_Inspector = new System.Windows.Forms.PictureBox();
            this.imgStep_Scanner = new System.Windows.Forms.PictureBox();
            this.imgStep_Indexing = new System.Windows.Forms.PictureBox();
            this.imgStep_TuningLab = new System.Windows.Forms.PictureBox();
            this.imgStep_Analyzer = new System.Windows.Forms.PictureBox();
            this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panTaskList = new System.Windows.Forms.Panel();
            this.grdTaskList = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewTaskList = new Quest.Tuning.Common.DevExpressGridView();
            this.grdcolTaskCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit_TaskCaption = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.grdcolTaskID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnShowAllWorkflows = new DevExpressSimpleButton();
            this.cmbShowMeMore = new DevExpressComboBoxEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.tlpAI = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlAIM = new DevExpress.XtraEditors.PanelControl();
            this.tlpAIM = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.tlpOpt = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pnlLab = new DevExpress.XtraEditors.PanelControl();
            this.tlpLab = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.pnlUIA = new DevExpress.XtraEditors.PanelControl();
            this.tlpUIA = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.tlpIdAndOpt = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlBatch = new DevExpress.XtraEditors.PanelControl();
            this.tlpBatch = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tlpId = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlScan = new DevExpress.XtraEditors.PanelControl();
            this.tlpScan = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pnlInspect = new DevExpress.XtraEditors.PanelControl();
            this.tlpInspect = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel6 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imgWelcomeWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWelcomeWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblWelcomeWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWelcome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkBatchOptimizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBatchOptimizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTuningLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkTuningLab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndexing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkIndexing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkImpactAnalyzer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnalyzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSGAInspector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgInspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAssistant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_BatchOptimizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Inspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Scanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Indexing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_TuningLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Analyzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewTaskList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_TaskCaption)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShowMeMore.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            this.tlpAI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAIM)).BeginInit();
            this.pnlAIM.SuspendLayout();
            this.tlpAIM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.tlpOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLab)).BeginInit();
            this.pnlLab.SuspendLayout();
            this.tlpLab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUIA)).BeginInit();
            this.pnlUIA.SuspendLayout();
            this.tlpUIA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.tlpIdAndOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBatch)).BeginInit();
            this.pnlBatch.SuspendLayout();
            this.tlpBatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.tlpId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScan)).BeginInit();
            this.pnlScan.SuspendLayout();
            this.tlpScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInspect)).BeginInit();
            this.pnlInspect.SuspendLayout();
            this.tlpInspect.SuspendLayout();
            this.baseTableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgWelcomeWindow
            // 
            this.imgWelcomeWindow.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgWelcomeWindow.ImageStream")));
            // 
            // dsWelcomeWindow
            // 
            this.dsWelcomeWindow.DataSetName = "NewDataSet";
            this.dsWelcomeWindow.Tables.AddRange(new System.Data.DataTable[] {
            this.tblWelcomeWindow});
            // 
            // tblWelcomeWindow
            // 
            this.tblWelcomeWindow.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTaskCaption,
            this.colTaskID,
            this.colBatchOptimizerSeq,
            this.colSGAInspectorSeq,
            this.colSQLScannerSeq,
            this.colGlobalIndexingSeq,
            this.colImpactAnalyzerSeq,
            this.colOutlineManagerSeq,
            this.colTuningLabSeq});
            this.tblWelcomeWindow.TableName = "tblWelcomeWindow";
            // 
            // colTaskCaption
            // 
            this.colTaskCaption.Caption = "colTaskCaption";
            this.colTaskCaption.ColumnName = "colTaskCaption";
            // 
            // colTaskID
            // 
            this.colTaskID.Caption = "colTaskID";
            this.colTaskID.ColumnName = "colTaskID";
            this.colTaskID.DataType = typeof(int);
            // 
            // colBatchOptimizerSeq
            // 
            this.colBatchOptimizerSeq.ColumnName = "colBatchOptimizerSeq";
            // 
            // colSGAInspectorSeq
            // 
            this.colSGAInspectorSeq.ColumnName = "colSGAInspectorSeq";
            // 
            // colSQLScannerSeq
            // 
            this.colSQLScannerSeq.ColumnName = "colSQLScannerSeq";
            // 
            // colGlobalIndexingSeq
            // 
            this.colGlobalIndexingSeq.ColumnName = "colGlobalIndexingSeq";
            // 
            // colImpactAnalyzerSeq
            // 
            this.colImpactAnalyzerSeq.ColumnName = "colImpactAnalyzerSeq";
            // 
            // colOutlineManagerSeq
            // 
            this.colOutlineManagerSeq.ColumnName = "colOutlineManagerSeq";
            // 
            // colTuningLabSeq
            // 
            this.colTuningLabSeq.ColumnName = "colTuningLabSeq";
            // 
            // chkShowWelcome
            // 
            resources.ApplyResources(this.chkShowWelcome, "chkShowWelcome");
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkShowWelcome, 3);
            this.chkShowWelcome.Name = "chkShowWelcome";
            this.chkShowWelcome.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("chkShowWelcome.Properties.Appearance.ForeColor")));
            this.chkShowWelcome.Properties.Appearance.Options.UseForeColor = true;
            this.chkShowWelcome.Properties.Appearance.Options.UseTextOptions = true;
            this.chkShowWelcome.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkShowWelcome.Properties.Caption = resources.GetString("chkShowWelcome.Properties.Caption");
            this.chkShowWelcome.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShowWelcome.CheckedChanged += new System.EventHandler(this.chkShowWelcome_CheckedChanged);
            // 
            // lnkBatchOptimizer
            // 
            resources.ApplyResources(this.lnkBatchOptimizer, "lnkBatchOptimizer");
            this.tlpBatch.SetColumnSpan(this.lnkBatchOptimizer, 2);
            this.lnkBatchOptimizer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkBatchOptimizer.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkBatchOptimizer.Name = "lnkBatchOptimizer";
            this.lnkBatchOptimizer.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkBatchOptimizer.Properties.Appearance.BackColor")));
            this.lnkBatchOptimizer.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkBatchOptimizer.Properties.Appearance.Font")));
            this.lnkBatchOptimizer.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkBatchOptimizer.Properties.Appearance.ForeColor")));
            this.lnkBatchOptimizer.Properties.Appearance.Options.UseBackColor = true;
            this.lnkBatchOptimizer.Properties.Appearance.Options.UseFont = true;
            this.lnkBatchOptimizer.Properties.Appearance.Options.UseForeColor = true;
            this.lnkBatchOptimizer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkBatchOptimizer.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkBatchOptimizer.UseParentColorIfTransparent = true;
            this.lnkBatchOptimizer.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkBatchOptimizer_OpenLink);
            this.lnkBatchOptimizer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkBatchOptimizer_KeyDown);
            // 
            // imgBatchOptimizer
            // 
            this.imgBatchOptimizer.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.batchOptimizer;
            resources.ApplyResources(this.imgBatchOptimizer, "imgBatchOptimizer");
            this.imgBatchOptimizer.Name = "imgBatchOptimizer";
            this.imgBatchOptimizer.TabStop = false;
            // 
            // imgTuningLab
            // 
            this.imgTuningLab.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.TuningLab;
            resources.ApplyResources(this.imgTuningLab, "imgTuningLab");
            this.imgTuningLab.Name = "imgTuningLab";
            this.imgTuningLab.TabStop = false;
            // 
            // lnkTuningLab
            // 
            resources.ApplyResources(this.lnkTuningLab, "lnkTuningLab");
            this.tlpLab.SetColumnSpan(this.lnkTuningLab, 2);
            this.lnkTuningLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTuningLab.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkTuningLab.Name = "lnkTuningLab";
            this.lnkTuningLab.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkTuningLab.Properties.Appearance.BackColor")));
            this.lnkTuningLab.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkTuningLab.Properties.Appearance.Font")));
            this.lnkTuningLab.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkTuningLab.Properties.Appearance.ForeColor")));
            this.lnkTuningLab.Properties.Appearance.Options.UseBackColor = true;
            this.lnkTuningLab.Properties.Appearance.Options.UseFont = true;
            this.lnkTuningLab.Properties.Appearance.Options.UseForeColor = true;
            this.lnkTuningLab.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkTuningLab.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkTuningLab.UseParentColorIfTransparent = true;
            this.lnkTuningLab.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkTuningLab_OpenLink);
            this.lnkTuningLab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkTuningLab_KeyDown);
            // 
            // imgIndexing
            // 
            this.imgIndexing.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.GlobalIndexing;
            resources.ApplyResources(this.imgIndexing, "imgIndexing");
            this.imgIndexing.Name = "imgIndexing";
            this.imgIndexing.TabStop = false;
            // 
            // lnkIndexing
            // 
            resources.ApplyResources(this.lnkIndexing, "lnkIndexing");
            this.tlpUIA.SetColumnSpan(this.lnkIndexing, 2);
            this.lnkIndexing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkIndexing.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkIndexing.Name = "lnkIndexing";
            this.lnkIndexing.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkIndexing.Properties.Appearance.BackColor")));
            this.lnkIndexing.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkIndexing.Properties.Appearance.Font")));
            this.lnkIndexing.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkIndexing.Properties.Appearance.ForeColor")));
            this.lnkIndexing.Properties.Appearance.Options.UseBackColor = true;
            this.lnkIndexing.Properties.Appearance.Options.UseFont = true;
            this.lnkIndexing.Properties.Appearance.Options.UseForeColor = true;
            this.lnkIndexing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkIndexing.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkIndexing.UseParentColorIfTransparent = true;
            this.lnkIndexing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkIndexing_OpenLink);
            this.lnkIndexing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkIndexing_KeyDown);
            // 
            // lnkImpactAnalyzer
            // 
            resources.ApplyResources(this.lnkImpactAnalyzer, "lnkImpactAnalyzer");
            this.tlpAIM.SetColumnSpan(this.lnkImpactAnalyzer, 2);
            this.lnkImpactAnalyzer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkImpactAnalyzer.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkImpactAnalyzer.Name = "lnkImpactAnalyzer";
            this.lnkImpactAnalyzer.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkImpactAnalyzer.Properties.Appearance.BackColor")));
            this.lnkImpactAnalyzer.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkImpactAnalyzer.Properties.Appearance.Font")));
            this.lnkImpactAnalyzer.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkImpactAnalyzer.Properties.Appearance.ForeColor")));
            this.lnkImpactAnalyzer.Properties.Appearance.Options.UseBackColor = true;
            this.lnkImpactAnalyzer.Properties.Appearance.Options.UseFont = true;
            this.lnkImpactAnalyzer.Properties.Appearance.Options.UseForeColor = true;
            this.lnkImpactAnalyzer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkImpactAnalyzer.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkImpactAnalyzer.UseParentColorIfTransparent = true;
            this.lnkImpactAnalyzer.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkImpactAnalyzer_OpenLink);
            this.lnkImpactAnalyzer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkImpactAnalyzer_KeyDown);
            // 
            // imgAnalyzer
            // 
            this.imgAnalyzer.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.ImpactAnalyzer;
            resources.ApplyResources(this.imgAnalyzer, "imgAnalyzer");
            this.imgAnalyzer.Name = "imgAnalyzer";
            this.imgAnalyzer.TabStop = false;
            // 
            // imgScanner
            // 
            this.imgScanner.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.SQLScanner;
            resources.ApplyResources(this.imgScanner, "imgScanner");
            this.imgScanner.Name = "imgScanner";
            this.imgScanner.TabStop = false;
            // 
            // lnkScanner
            // 
            resources.ApplyResources(this.lnkScanner, "lnkScanner");
            this.tlpScan.SetColumnSpan(this.lnkScanner, 2);
            this.lnkScanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkScanner.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkScanner.Name = "lnkScanner";
            this.lnkScanner.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkScanner.Properties.Appearance.BackColor")));
            this.lnkScanner.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkScanner.Properties.Appearance.Font")));
            this.lnkScanner.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkScanner.Properties.Appearance.ForeColor")));
            this.lnkScanner.Properties.Appearance.Options.UseBackColor = true;
            this.lnkScanner.Properties.Appearance.Options.UseFont = true;
            this.lnkScanner.Properties.Appearance.Options.UseForeColor = true;
            this.lnkScanner.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkScanner.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkScanner.UseParentColorIfTransparent = true;
            this.lnkScanner.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkScanner_OpenLink);
            this.lnkScanner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkScanner_KeyDown);
            // 
            // lnkSGAInspector
            // 
            resources.ApplyResources(this.lnkSGAInspector, "lnkSGAInspector");
            this.tlpInspect.SetColumnSpan(this.lnkSGAInspector, 2);
            this.lnkSGAInspector.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkSGAInspector.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkSGAInspector.Name = "lnkSGAInspector";
            this.lnkSGAInspector.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkSGAInspector.Properties.Appearance.BackColor")));
            this.lnkSGAInspector.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkSGAInspector.Properties.Appearance.Font")));
            this.lnkSGAInspector.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkSGAInspector.Properties.Appearance.ForeColor")));
            this.lnkSGAInspector.Properties.Appearance.Options.UseBackColor = true;
            this.lnkSGAInspector.Properties.Appearance.Options.UseFont = true;
            this.lnkSGAInspector.Properties.Appearance.Options.UseForeColor = true;
            this.lnkSGAInspector.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkSGAInspector.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkSGAInspector.UseParentColorIfTransparent = true;
            this.lnkSGAInspector.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkSGAInspector_OpenLink);
            this.lnkSGAInspector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkSGAInspector_KeyDown);
            // 
            // imgInspector
            // 
            this.imgInspector.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.SGAInspector;
            resources.ApplyResources(this.imgInspector, "imgInspector");
            this.imgInspector.Name = "imgInspector";
            this.imgInspector.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imgArrow1
            // 
            this.imgArrow1.BackColor = System.Drawing.Color.Transparent;
            this.imgArrow1.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_arrowright;
            resources.ApplyResources(this.imgArrow1, "imgArrow1");
            this.imgArrow1.Name = "imgArrow1";
            this.imgArrow1.TabStop = false;
            // 
            // imgArrow2
            // 
            this.imgArrow2.BackColor = System.Drawing.Color.Transparent;
            this.imgArrow2.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_arrowright;
            resources.ApplyResources(this.imgArrow2, "imgArrow2");
            this.imgArrow2.Name = "imgArrow2";
            this.imgArrow2.TabStop = false;
            // 
            // imgAssistant
            // 
            resources.ApplyResources(this.imgAssistant, "imgAssistant");
            this.imgAssistant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(240)))), ((int)(((byte)(205)))));
            this.imgAssistant.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_Assistant2;
            this.imgAssistant.Name = "imgAssistant";
            this.imgAssistant.TabStop = false;
            this.imgAssistant.Click += new System.EventHandler(this.imgAssistant_Click);
            this.imgAssistant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imgAssistant_MouseClick);
            // 
            // imgArrow4
            // 
            resources.ApplyResources(this.imgArrow4, "imgArrow4");
            this.imgArrow4.BackColor = System.Drawing.Color.Transparent;
            this.imgArrow4.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_arrowdown;
            this.imgArrow4.Name = "imgArrow4";
            this.imgArrow4.TabStop = false;
            // 
            // imgStep_BatchOptimizer
            // 
            resources.ApplyResources(this.imgStep_BatchOptimizer, "imgStep_BatchOptimizer");
            this.imgStep_BatchOptimizer.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_BatchOptimizer.Name = "imgStep_BatchOptimizer";
            this.imgStep_BatchOptimizer.TabStop = false;
            // 
            // imgStep_Inspector
            // 
            resources.ApplyResources(this.imgStep_Inspector, "imgStep_Inspector");
            this.imgStep_Inspector.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_Inspector.Name = "imgStep_Inspector";
            this.imgStep_Inspector.TabStop = false;
            // 
            // imgStep_Scanner
            // 
            resources.ApplyResources(this.imgStep_Scanner, "imgStep_Scanner");
            this.imgStep_Scanner.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_Scanner.Name = "imgStep_Scanner";
            this.imgStep_Scanner.TabStop = false;
            // 
            // imgStep_Indexing
            // 
            resources.ApplyResources(this.imgStep_Indexing, "imgStep_Indexing");
            this.imgStep_Indexing.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_Indexing.Name = "imgStep_Indexing";
            this.imgStep_Indexing.TabStop = false;
            // 
            // imgStep_TuningLab
            // 
            resources.ApplyResources(this.imgStep_TuningLab, "imgStep_TuningLab");
            this.imgStep_TuningLab.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_TuningLab.Name = "imgStep_TuningLab";
            this.imgStep_TuningLab.TabStop = false;
            // 
            // imgStep_Analyzer
            // 
            resources.ApplyResources(this.imgStep_Analyzer, "imgStep_Analyzer");
            this.imgStep_Analyzer.BackColor = System.Drawing.Color.Transparent;
            this.imgStep_Analyzer.Name = "imgStep_Analyzer";
            this.imgStep_Analyzer.TabStop = false;
            // 
            // vGridControl1
            // 
            resources.ApplyResources(this.vGridControl1, "vGridControl1");
            this.vGridControl1.Name = "vGridControl1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.header;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panTaskList
            // 
            this.panTaskList.Controls.Add(this.grdTaskList);
            this.panTaskList.Controls.Add(this.baseTableLayoutPanel2);
            resources.ApplyResources(this.panTaskList, "panTaskList");
            this.panTaskList.Name = "panTaskList";
            this.baseTableLayoutPanel1.SetRowSpan(this.panTaskList, 8);
            // 
            // grdTaskList
            // 
            resources.ApplyResources(this.grdTaskList, "grdTaskList");
            this.grdTaskList.DataSource = this.dsWelcomeWindow;
            // 
            // 
            // 
            this.grdTaskList.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdTaskList.EmbeddedNavigator.MaximumSize")));
            this.grdTaskList.MainView = this.grdViewTaskList;
            this.grdTaskList.Name = "grdTaskList";
            this.grdTaskList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit_TaskCaption});
            this.grdTaskList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewTaskList});
            this.grdTaskList.Load += new System.EventHandler(this.grdTaskList_Load);
            this.grdTaskList.LocationChanged += new System.EventHandler(this.grdTaskList_LocationChanged);
            this.grdTaskList.MouseEnter += new System.EventHandler(this.grdTaskList_MouseEnter);
            this.grdTaskList.MouseLeave += new System.EventHandler(this.grdTaskList_MouseLeave);
            // 
            // grdViewTaskList
            // 
            this.grdViewTaskList.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButton.BackColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButton.BackColor2")));
            this.grdViewTaskList.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButton.BorderColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButton.ForeColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButton.GradientMode")));
            this.grdViewTaskList.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButtonActive.BackColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewTaskList.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.Empty.BackColor")));
            this.grdViewTaskList.Appearance.Empty.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.EvenRow.BackColor")));
            this.grdViewTaskList.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.EvenRow.ForeColor")));
            this.grdViewTaskList.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.EvenRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterCloseButton.BackColor")));
            this.grdViewTaskList.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterCloseButton.BackColor2")));
            this.grdViewTaskList.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterCloseButton.BorderColor")));
            this.grdViewTaskList.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterCloseButton.ForeColor")));
            this.grdViewTaskList.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewTaskList.Appearance.FilterCloseButton.GradientMode")));
            this.grdViewTaskList.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterPanel.BackColor")));
            this.grdViewTaskList.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FilterPanel.ForeColor")));
            this.grdViewTaskList.Appearance.FilterPanel.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FilterPanel.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FixedLine.BackColor")));
            this.grdViewTaskList.Appearance.FixedLine.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FocusedCell.BackColor")));
            this.grdViewTaskList.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FocusedCell.ForeColor")));
            this.grdViewTaskList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FocusedRow.BackColor")));
            this.grdViewTaskList.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FocusedRow.ForeColor")));
            this.grdViewTaskList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FooterPanel.BackColor")));
            this.grdViewTaskList.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FooterPanel.BackColor2")));
            this.grdViewTaskList.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FooterPanel.BorderColor")));
            this.grdViewTaskList.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.FooterPanel.ForeColor")));
            this.grdViewTaskList.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewTaskList.Appearance.FooterPanel.GradientMode")));
            this.grdViewTaskList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupButton.BackColor")));
            this.grdViewTaskList.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupButton.BorderColor")));
            this.grdViewTaskList.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupButton.ForeColor")));
            this.grdViewTaskList.Appearance.GroupButton.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.GroupButton.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupFooter.BackColor")));
            this.grdViewTaskList.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupFooter.BorderColor")));
            this.grdViewTaskList.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupFooter.ForeColor")));
            this.grdViewTaskList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupPanel.BackColor")));
            this.grdViewTaskList.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupPanel.ForeColor")));
            this.grdViewTaskList.Appearance.GroupPanel.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.GroupPanel.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupRow.BackColor")));
            this.grdViewTaskList.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupRow.BorderColor")));
            this.grdViewTaskList.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("grdViewTaskList.Appearance.GroupRow.Font")));
            this.grdViewTaskList.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.GroupRow.ForeColor")));
            this.grdViewTaskList.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.GroupRow.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.GroupRow.Options.UseFont = true;
            this.grdViewTaskList.Appearance.GroupRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HeaderPanel.BackColor")));
            this.grdViewTaskList.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HeaderPanel.BackColor2")));
            this.grdViewTaskList.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HeaderPanel.BorderColor")));
            this.grdViewTaskList.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HeaderPanel.ForeColor")));
            this.grdViewTaskList.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewTaskList.Appearance.HeaderPanel.GradientMode")));
            this.grdViewTaskList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.grdViewTaskList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HideSelectionRow.BackColor")));
            this.grdViewTaskList.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HideSelectionRow.ForeColor")));
            this.grdViewTaskList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.HorzLine.BackColor")));
            this.grdViewTaskList.Appearance.HorzLine.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.OddRow.BackColor")));
            this.grdViewTaskList.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.OddRow.ForeColor")));
            this.grdViewTaskList.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.OddRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.Preview.BackColor")));
            this.grdViewTaskList.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.Preview.ForeColor")));
            this.grdViewTaskList.Appearance.Preview.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.Preview.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.Row.BackColor")));
            this.grdViewTaskList.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.Row.ForeColor")));
            this.grdViewTaskList.Appearance.Row.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.Row.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.RowSeparator.BackColor")));
            this.grdViewTaskList.Appearance.RowSeparator.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.SelectedRow.BackColor")));
            this.grdViewTaskList.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.SelectedRow.ForeColor")));
            this.grdViewTaskList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdViewTaskList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.grdViewTaskList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewTaskList.Appearance.VertLine.BackColor")));
            this.grdViewTaskList.Appearance.VertLine.Options.UseBackColor = true;
            this.grdViewTaskList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolTaskCaption,
            this.grdcolTaskID});
            this.grdViewTaskList.GridControl = this.grdTaskList;
            this.grdViewTaskList.Name = "grdViewTaskList";
            this.grdViewTaskList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewTaskList.OptionsView.ColumnAutoWidth = true;
            this.grdViewTaskList.OptionsView.EnableAppearanceEvenRow = true;
            this.grdViewTaskList.OptionsView.EnableAppearanceOddRow = true;
            this.grdViewTaskList.OptionsView.RowAutoHeight = true;
            this.grdViewTaskList.OptionsView.ShowColumnHeaders = false;
            this.grdViewTaskList.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewTaskList.OptionsView.ShowIndicator = false;
            this.grdViewTaskList.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewTaskList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewTaskList_FocusedRowChanged);
            this.grdViewTaskList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewTaskList_MouseDown);
            // 
            // grdcolTaskCaption
            // 
            this.grdcolTaskCaption.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolTaskCaption.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grdcolTaskCaption.ColumnEdit = this.repositoryItemMemoEdit_TaskCaption;
            this.grdcolTaskCaption.FieldName = "colTaskCaption";
            this.grdcolTaskCaption.Name = "grdcolTaskCaption";
            this.grdcolTaskCaption.OptionsColumn.AllowEdit = false;
            this.grdcolTaskCaption.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.grdcolTaskCaption, "grdcolTaskCaption");
            // 
            // repositoryItemMemoEdit_TaskCaption
            // 
            this.repositoryItemMemoEdit_TaskCaption.Name = "repositoryItemMemoEdit_TaskCaption";
            // 
            // grdcolTaskID
            // 
            this.grdcolTaskID.FieldName = "colTaskID";
            this.grdcolTaskID.Name = "grdcolTaskID";
            this.grdcolTaskID.OptionsColumn.AllowEdit = false;
            this.grdcolTaskID.OptionsColumn.ReadOnly = true;
            // 
            // baseTableLayoutPanel2
            // 
            this.baseTableLayoutPanel2.BackgroundImage = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_TaskListCaptionBackground;
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(207)))), ((int)(((byte)(244)))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(64)))), ((int)(((byte)(146)))));
            this.label1.Name = "label1";
            // 
            // btnShowAllWorkflows
            // 
            resources.ApplyResources(this.btnShowAllWorkflows, "btnShowAllWorkflows");
            this.btnShowAllWorkflows.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnShowAllWorkflows.Appearance.BackColor")));
            this.btnShowAllWorkflows.Appearance.Options.UseBackColor = true;
            this.baseTableLayoutPanel1.SetColumnSpan(this.btnShowAllWorkflows, 3);
            this.btnShowAllWorkflows.Image = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.qso_Stop;
            this.btnShowAllWorkflows.LookAndFeel.SkinName = "Money Twins";
            this.btnShowAllWorkflows.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnShowAllWorkflows.Name = "btnShowAllWorkflows";
            this.btnShowAllWorkflows.Click += new System.EventHandler(this.btnShowAllWorkflows_Click);
            // 
            // cmbShowMeMore
            // 
            resources.ApplyResources(this.cmbShowMeMore, "cmbShowMeMore");
            this.cmbShowMeMore.Name = "cmbShowMeMore";
            this.cmbShowMeMore.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmbShowMeMore.Properties.Appearance.BackColor")));
            this.cmbShowMeMore.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmbShowMeMore.Properties.Appearance.ForeColor")));
            this.cmbShowMeMore.Properties.Appearance.Options.UseBackColor = true;
            this.cmbShowMeMore.Properties.Appearance.Options.UseForeColor = true;
            this.cmbShowMeMore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbShowMeMore.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.cmbShowMeMore.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbShowMeMore.Properties.Items"),
            resources.GetString("cmbShowMeMore.Properties.Items1"),
            resources.GetString("cmbShowMeMore.Properties.Items2")});
            this.cmbShowMeMore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbShowMeMore.SelectedIndexChanged += new System.EventHandler(this.cmbShowMeMore_SelectedIndexChanged);
            this.cmbShowMeMore.MouseEnter += new System.EventHandler(this.cmbShowMeMore_MouseEnter);
            this.cmbShowMeMore.MouseLeave += new System.EventHandler(this.cmbShowMeMore_MouseLeave);
            // 
            // baseTableLayoutPanel1
            // 
            this.baseTableLayoutPanel1.BackgroundImage = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.bg;
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl8, 6, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.btnShowAllWorkflows, 0, 9);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl7, 4, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl5, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl6, 2, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_BatchOptimizer, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_Inspector, 1, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_Scanner, 1, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.panTaskList, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_Indexing, 3, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.imgArrow1, 3, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.chkShowWelcome, 0, 10);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_TuningLab, 3, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.imgArrow4, 2, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.imgArrow2, 5, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.imgStep_Analyzer, 5, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.baseTableLayoutPanel6, 4, 9);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.header;
            this.baseTableLayoutPanel1.SetColumnSpan(this.panel1, 8);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl8.Appearance.BackColor")));
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.tlpAI);
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.Name = "panelControl8";
            this.baseTableLayoutPanel1.SetRowSpan(this.panelControl8, 4);
            // 
            // tlpAI
            // 
            this.tlpAI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpAI, "tlpAI");
            this.tlpAI.Controls.Add(this.pnlAIM, 0, 1);
            this.tlpAI.Controls.Add(this.panelControl1, 0, 0);
            this.tlpAI.Name = "tlpAI";
            // 
            // pnlAIM
            // 
            this.pnlAIM.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlAIM.Appearance.BackColor")));
            this.pnlAIM.Appearance.Options.UseBackColor = true;
            this.pnlAIM.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAIM.Controls.Add(this.tlpAIM);
            resources.ApplyResources(this.pnlAIM, "pnlAIM");
            this.pnlAIM.Name = "pnlAIM";
            // 
            // tlpAIM
            // 
            this.tlpAIM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpAIM, "tlpAIM");
            this.tlpAIM.Controls.Add(this.lnkImpactAnalyzer, 0, 0);
            this.tlpAIM.Controls.Add(this.labelControl10, 1, 1);
            this.tlpAIM.Controls.Add(this.imgAnalyzer, 0, 1);
            this.tlpAIM.Name = "tlpAIM";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // panelControl7
            // 
            this.panelControl7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl7.Appearance.BackColor")));
            this.panelControl7.Appearance.Options.UseBackColor = true;
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.tlpOpt);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            this.baseTableLayoutPanel1.SetRowSpan(this.panelControl7, 4);
            // 
            // tlpOpt
            // 
            this.tlpOpt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpOpt, "tlpOpt");
            this.tlpOpt.Controls.Add(this.panelControl4, 0, 0);
            this.tlpOpt.Controls.Add(this.pnlLab, 0, 2);
            this.tlpOpt.Controls.Add(this.pnlUIA, 0, 1);
            this.tlpOpt.Name = "tlpOpt";
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl4.Appearance.BackColor")));
            this.panelControl4.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Name = "panelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // pnlLab
            // 
            this.pnlLab.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlLab.Appearance.BackColor")));
            this.pnlLab.Appearance.Options.UseBackColor = true;
            this.pnlLab.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLab.Controls.Add(this.tlpLab);
            resources.ApplyResources(this.pnlLab, "pnlLab");
            this.pnlLab.Name = "pnlLab";
            // 
            // tlpLab
            // 
            this.tlpLab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpLab, "tlpLab");
            this.tlpLab.Controls.Add(this.lnkTuningLab, 0, 0);
            this.tlpLab.Controls.Add(this.labelControl9, 1, 1);
            this.tlpLab.Controls.Add(this.imgTuningLab, 0, 1);
            this.tlpLab.Name = "tlpLab";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // pnlUIA
            // 
            this.pnlUIA.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlUIA.Appearance.BackColor")));
            this.pnlUIA.Appearance.Options.UseBackColor = true;
            this.pnlUIA.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlUIA.Controls.Add(this.tlpUIA);
            resources.ApplyResources(this.pnlUIA, "pnlUIA");
            this.pnlUIA.Name = "pnlUIA";
            // 
            // tlpUIA
            // 
            this.tlpUIA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpUIA, "tlpUIA");
            this.tlpUIA.Controls.Add(this.lnkIndexing, 0, 0);
            this.tlpUIA.Controls.Add(this.labelControl8, 1, 1);
            this.tlpUIA.Controls.Add(this.imgIndexing, 0, 1);
            this.tlpUIA.Name = "tlpUIA";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl5.Appearance.BackColor")));
            this.panelControl5.Appearance.Options.UseBackColor = true;
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel1.SetColumnSpan(this.panelControl5, 3);
            this.panelControl5.Controls.Add(this.tlpIdAndOpt);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            this.baseTableLayoutPanel1.SetRowSpan(this.panelControl5, 3);
            // 
            // tlpIdAndOpt
            // 
            this.tlpIdAndOpt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpIdAndOpt, "tlpIdAndOpt");
            this.tlpIdAndOpt.Controls.Add(this.panelControl2, 0, 0);
            this.tlpIdAndOpt.Controls.Add(this.pnlBatch, 0, 1);
            this.tlpIdAndOpt.Name = "tlpIdAndOpt";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // pnlBatch
            // 
            this.pnlBatch.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlBatch.Appearance.BackColor")));
            this.pnlBatch.Appearance.Options.UseBackColor = true;
            this.pnlBatch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBatch.Controls.Add(this.tlpBatch);
            resources.ApplyResources(this.pnlBatch, "pnlBatch");
            this.pnlBatch.Name = "pnlBatch";
            // 
            // tlpBatch
            // 
            this.tlpBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpBatch, "tlpBatch");
            this.tlpBatch.Controls.Add(this.imgBatchOptimizer, 0, 1);
            this.tlpBatch.Controls.Add(this.labelControl5, 1, 1);
            this.tlpBatch.Controls.Add(this.lnkBatchOptimizer, 0, 0);
            this.tlpBatch.Name = "tlpBatch";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl6.Appearance.BackColor")));
            this.panelControl6.Appearance.Options.UseBackColor = true;
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.tlpId);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            this.baseTableLayoutPanel1.SetRowSpan(this.panelControl6, 4);
            // 
            // tlpId
            // 
            this.tlpId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpId, "tlpId");
            this.tlpId.Controls.Add(this.panelControl3, 0, 0);
            this.tlpId.Controls.Add(this.pnlScan, 0, 2);
            this.tlpId.Controls.Add(this.pnlInspect, 0, 1);
            this.tlpId.Name = "tlpId";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // pnlScan
            // 
            this.pnlScan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlScan.Appearance.BackColor")));
            this.pnlScan.Appearance.Options.UseBackColor = true;
            this.pnlScan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScan.Controls.Add(this.tlpScan);
            resources.ApplyResources(this.pnlScan, "pnlScan");
            this.pnlScan.Name = "pnlScan";
            // 
            // tlpScan
            // 
            this.tlpScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpScan, "tlpScan");
            this.tlpScan.Controls.Add(this.lnkScanner, 0, 0);
            this.tlpScan.Controls.Add(this.labelControl7, 1, 1);
            this.tlpScan.Controls.Add(this.imgScanner, 0, 1);
            this.tlpScan.Name = "tlpScan";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // pnlInspect
            // 
            this.pnlInspect.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlInspect.Appearance.BackColor")));
            this.pnlInspect.Appearance.Options.UseBackColor = true;
            this.pnlInspect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlInspect.Controls.Add(this.tlpInspect);
            resources.ApplyResources(this.pnlInspect, "pnlInspect");
            this.pnlInspect.Name = "pnlInspect";
            // 
            // tlpInspect
            // 
            this.tlpInspect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(253)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.tlpInspect, "tlpInspect");
            this.tlpInspect.Controls.Add(this.imgInspector, 0, 1);
            this.tlpInspect.Controls.Add(this.labelControl6, 1, 1);
            this.tlpInspect.Controls.Add(this.lnkSGAInspector, 0, 0);
            this.tlpInspect.Name = "tlpInspect";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // baseTableLayoutPanel6
            // 
            resources.ApplyResources(this.baseTableLayoutPanel6, "baseTableLayoutPanel6");
            this.baseTableLayoutPanel6.BackgroundImage = global::Quest.Tuning.Oracle.Main.rsWelcomeWindow.showMoreArrow;
            this.baseTableLayoutPanel1.SetColumnSpan(this.baseTableLayoutPanel6, 3);
            this.baseTableLayoutPanel6.Controls.Add(this.imgAssistant, 0, 0);
            this.baseTableLayoutPanel6.Controls.Add(this.cmbShowMeMore, 1, 0);
            this.baseTableLayoutPanel6.Name = "baseTableLayoutPanel6";
            this.baseTableLayoutPanel1.SetRowSpan(this.baseTableLayoutPanel6, 2);
            // 
            // frmWelcomeWindow
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmWelcomeWindow.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.LookAndFeel.SkinName = "SO_SevenClassic";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "frmWelcomeWindow";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWelcomeWindow_FormClosing);
            this.Load += new System.EventHandler(this.frmWelcomeWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmWelcomeWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgWelcomeWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWelcomeWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblWelcomeWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowWelcome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkBatchOptimizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgBatchOptimizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgTuningLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkTuningLab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndexing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkIndexing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkImpactAnalyzer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAnalyzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkSGAInspector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgInspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAssistant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgArrow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_BatchOptimizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Inspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Scanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Indexing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_TuningLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep_Analyzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewTaskList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_TaskCaption)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShowMeMore.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.tlpAI.ResumeLayout(false);
            this.tlpAI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAIM)).EndInit();
            this.pnlAIM.ResumeLayout(false);
            this.tlpAIM.ResumeLayout(false);
            this.tlpAIM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.tlpOpt.ResumeLayout(false);
            this.tlpOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLab)).EndInit();
            this.pnlLab.ResumeLayout(false);
            this.tlpLab.ResumeLayout(false);
            this.tlpLab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUIA)).EndInit();
            this.pnlUIA.ResumeLayout(false);
            this.tlpUIA.ResumeLayout(false);
            this.tlpUIA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.tlpIdAndOpt.ResumeLayout(false);
            this.tlpIdAndOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBatch)).EndInit();
            this.pnlBatch.ResumeLayout(false);
            this.tlpBatch.ResumeLayout(false);
            this.tlpBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.tlpId.ResumeLayout(false);
            this.tlpId.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScan)).EndInit();
            this.pnlScan.ResumeLayout(false);
            this.tlpScan.ResumeLayout(false);
            this.tlpScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInspect)).EndInit();
            this.pnlInspect.ResumeLayout(false);
            this.tlpInspect.ResumeLayout(false);
            this.tlpInspect.PerformLayout();
            this.baseTableLayoutPanel6.ResumeLayout(false);
            this.baseTableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region designer fields
        private Quest.Tuning.Common.DevExpressGridControl grdTaskList;
        private Quest.Tuning.Common.DevExpressGridView grdViewTaskList;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkBatchOptimizer;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkSGAInspector;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkScanner;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkTuningLab;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkIndexing;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkImpactAnalyzer;
        private DataSet dsWelcomeWindow;
        private DataTable tblWelcomeWindow;
        private DataColumn colTaskCaption;
        private DataColumn colTaskID;
        private System.Windows.Forms.PictureBox imgBatchOptimizer;
        private System.Windows.Forms.PictureBox imgScanner;
        private System.Windows.Forms.PictureBox imgInspector;
        private System.Windows.Forms.PictureBox imgTuningLab;
        private System.Windows.Forms.PictureBox imgIndexing;
        private System.Windows.Forms.PictureBox imgAnalyzer;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.CheckEdit chkShowWelcome;
        private System.Windows.Forms.PictureBox imgArrow1;
        private System.Windows.Forms.PictureBox imgArrow2;
        private System.Windows.Forms.PictureBox imgAssistant;
        private System.Windows.Forms.PictureBox imgArrow4;
        private System.Windows.Forms.PictureBox imgStep_BatchOptimizer;
        private System.Windows.Forms.PictureBox imgStep_Inspector;
        private System.Windows.Forms.PictureBox imgStep_Scanner;
        private System.Windows.Forms.PictureBox imgStep_Indexing;
        private System.Windows.Forms.PictureBox imgStep_TuningLab;
        private System.Windows.Forms.PictureBox imgStep_Analyzer;
        private DataColumn colBatchOptimizerSeq;
        private DataColumn colSGAInspectorSeq;
        private DataColumn colSQLScannerSeq;
        private DataColumn colGlobalIndexingSeq;
        private DataColumn colImpactAnalyzerSeq;
        private DataColumn colOutlineManagerSeq;
        private DataColumn colTuningLabSeq;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panTaskList;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolTaskCaption;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolTaskID;
        private DevExpressSimpleButton btnShowAllWorkflows;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit_TaskCaption;
        private DevExpressComboBoxEdit cmbShowMeMore;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpId;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpIdAndOpt;
        private DevExpress.XtraEditors.PanelControl pnlBatch;
        private DevExpress.XtraEditors.PanelControl pnlInspect;
        private DevExpress.XtraEditors.PanelControl pnlScan;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl pnlUIA;
        private DevExpress.XtraEditors.PanelControl pnlLab;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpLab;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpOpt;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpUIA;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpScan;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpBatch;
        private DevExpress.XtraEditors.PanelControl pnlAIM;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpAIM;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpAI;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpInspect;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel6;

        #endregion

        private System.Windows.Forms.Panel panel1;
    }
}
