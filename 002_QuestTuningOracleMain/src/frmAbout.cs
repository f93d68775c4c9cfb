/*
 * Shows an About dialog with the product name, icon, web and support links, version and license
 * status. On Load it sets the title and links, then displayLicenseInfo fills the version and
 * license labels. Pressing Escape closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Main.Properties;

namespace Quest.Tuning.Oracle.Main
{
	public class frmAbout : BaseXtraForm
	{
		private System.ComponentModel.IContainer components;
		private Quest.Tuning.Common.DevExpressHyperLinkEdit hlSupport;
		private Label labVersion;
		private Label labExpDate;
		private Label label12;
		private Quest.Tuning.Common.DevExpressHyperLinkEdit hlWeb;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblPatent;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;

		public frmAbout()
		{
			InitializeComponent();
		}

		private void pictureEdit1_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Because InitializeComponent sets KeyPreview, this handler gets key presses even when a
		/// child control has focus.
		/// </summary>
		private void frmAbout_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)	//ESC
				Close();
		}

		private void frmAbout_Load(object sender, EventArgs e)
		{
			Text = String.Format(rcMain.About0, TOracleCommon.GetApplicationNameForDisplay(false));
			this.Icon = TCommon.GetProductIcon();

			this.hlWeb.Properties.Caption = "www.vendor.example";
            this.hlWeb.Text = "https://www.vendor.example";

			this.hlSupport.Properties.Caption = rcCommonBusiness.OnlineSupport;
            this.hlSupport.Text = "https://support.vendor.example/sql-optimizer-for-oracle/";

			labExpDate.Text = "";
			displayLicenseInfo();
		}

		/// <summary>
		/// Starts from defaults of empty text, red and visible, and passes them by ref to
		/// TOracleCommon.OracleLicenseInfo, which may overwrite any of them. Whatever comes back is
		/// copied onto labExpDate and labVersion, so red and visible stay in effect for any value
		/// the call leaves unchanged.
		/// </summary>
		private void displayLicenseInfo()
		{
			string licenseString = "";
			string productVersion = "";
			Color textColor = Color.Red;
			bool visible = true;
			TOracleCommon.OracleLicenseInfo(false, ref licenseString, ref textColor, ref productVersion, ref visible);
			labExpDate.Visible = visible;
			labExpDate.Text = licenseString;
			labExpDate.ForeColor = textColor;
			labVersion.Text = productVersion;
		}

		private void hyperLinkEdit4_Click(object sender, EventArgs e)
		{
		}

		private void hyperLinkEdit5_Properties_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{

		}

		/// <summary>
		/// Opening this link shows the license prompt through TConnectionManager instead of
		/// navigating to an address.
		/// </summary>
		private void hyperLinkEdit4_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			TConnectionManager.PromptLicense();
		}

		/// <summary>
		/// Designer components are released only on explicit disposal, not from a finalizer. The
		/// base form then releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.hlSupport = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
			this.labVersion = new System.Windows.Forms.Label();
			this.labExpDate = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.hlWeb = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.lblPatent = new DevExpress.XtraEditors.LabelControl();
			this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
			this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.hlSupport.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hlWeb.Properties)).BeginInit();
			this.vsFlowLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// hlSupport
			// 
			resources.ApplyResources(this.hlSupport, "hlSupport");
			this.hlSupport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlSupport.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
			this.hlSupport.Name = "hlSupport";
			this.hlSupport.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlSupport.Properties.Appearance.BackColor")));
			this.hlSupport.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hlSupport.Properties.Appearance.Font")));
			this.hlSupport.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hlSupport.Properties.Appearance.ForeColor")));
			this.hlSupport.Properties.Appearance.Options.UseBackColor = true;
			this.hlSupport.Properties.Appearance.Options.UseFont = true;
			this.hlSupport.Properties.Appearance.Options.UseForeColor = true;
			this.hlSupport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hlSupport.Properties.Caption = resources.GetString("hlSupport.Properties.Caption");
			this.hlSupport.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
			this.hlSupport.UseParentColorIfTransparent = true;
			// 
			// labVersion
			// 
			resources.ApplyResources(this.labVersion, "labVersion");
			this.labVersion.BackColor = System.Drawing.Color.Transparent;
			this.labVersion.ForeColor = System.Drawing.Color.White;
			this.labVersion.Name = "labVersion";
			// 
			// labExpDate
			// 
			resources.ApplyResources(this.labExpDate, "labExpDate");
			this.labExpDate.BackColor = System.Drawing.Color.Transparent;
			this.labExpDate.ForeColor = System.Drawing.Color.Blue;
			this.labExpDate.Name = "labExpDate";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Name = "label12";
			// 
			// hlWeb
			// 
			resources.ApplyResources(this.hlWeb, "hlWeb");
			this.hlWeb.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hlWeb.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
			this.hlWeb.Name = "hlWeb";
			this.hlWeb.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlWeb.Properties.Appearance.BackColor")));
			this.hlWeb.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hlWeb.Properties.Appearance.Font")));
			this.hlWeb.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hlWeb.Properties.Appearance.ForeColor")));
			this.hlWeb.Properties.Appearance.Options.UseBackColor = true;
			this.hlWeb.Properties.Appearance.Options.UseFont = true;
			this.hlWeb.Properties.Appearance.Options.UseForeColor = true;
			this.hlWeb.Properties.Appearance.Options.UseTextOptions = true;
			this.hlWeb.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.hlWeb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hlWeb.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
			this.hlWeb.Properties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit5_Properties_OpenLink);
			this.hlWeb.UseParentColorIfTransparent = true;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
			this.labelControl2.Name = "labelControl2";
			// 
			// lblPatent
			// 
			this.lblPatent.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblPatent.Appearance.ForeColor")));
			resources.ApplyResources(this.lblPatent, "lblPatent");
			this.lblPatent.Name = "lblPatent";
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.vsFlowLayoutPanel1.Controls.Add(this.label12);
			this.vsFlowLayoutPanel1.Controls.Add(this.hlWeb);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			// 
			// vsFlowLayoutPanel2
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
			this.vsFlowLayoutPanel2.Controls.Add(this.labelControl2);
			this.vsFlowLayoutPanel2.Controls.Add(this.hlSupport);
			this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
			// 
			// frmAbout
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmAbout.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Stretch;
			this.BackgroundImageStore = global::Quest.Tuning.Oracle.Main.Properties.Resources.qso_about_o;
			this.Controls.Add(this.vsFlowLayoutPanel2);
			this.Controls.Add(this.vsFlowLayoutPanel1);
			this.Controls.Add(this.lblPatent);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.labExpDate);
			this.Controls.Add(this.labVersion);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAbout_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.hlSupport.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hlWeb.Properties)).EndInit();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel2.ResumeLayout(false);
			this.vsFlowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
