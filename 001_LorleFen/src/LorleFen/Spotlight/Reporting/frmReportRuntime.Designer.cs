namespace LorleFen.Spotlight.Reporting
{
    partial class frmReportRuntime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportRuntime));
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.labRuntimeMsg1 = new System.Windows.Forms.Label();
            this.labGenericMsg = new System.Windows.Forms.Label();
            this.labSpecificMsg = new System.Windows.Forms.Label();
            this.lnkGenericlink = new System.Windows.Forms.LinkLabel();
            this.lnkZip = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblSubTitle
            // 
            resources.ApplyResources(this.lblSubTitle, "lblSubTitle");
            this.lblSubTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // labRuntimeMsg1
            // 
            resources.ApplyResources(this.labRuntimeMsg1, "labRuntimeMsg1");
            this.labRuntimeMsg1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labRuntimeMsg1.Name = "labRuntimeMsg1";
            // 
            // labGenericMsg
            // 
            resources.ApplyResources(this.labGenericMsg, "labGenericMsg");
            this.labGenericMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labGenericMsg.Name = "labGenericMsg";
            // 
            // labSpecificMsg
            // 
            resources.ApplyResources(this.labSpecificMsg, "labSpecificMsg");
            this.labSpecificMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labSpecificMsg.Name = "labSpecificMsg";
            // 
            // lnkGenericlink
            // 
            resources.ApplyResources(this.lnkGenericlink, "lnkGenericlink");
            this.lnkGenericlink.Name = "lnkGenericlink";
            this.lnkGenericlink.TabStop = true;
            this.lnkGenericlink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMSI_LinkClicked);
            // 
            // lnkZip
            // 
            resources.ApplyResources(this.lnkZip, "lnkZip");
            this.lnkZip.Name = "lnkZip";
            this.lnkZip.TabStop = true;
            this.lnkZip.Tag = "";
            this.lnkZip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkZip_LinkClicked);
            // 
            // frmReportRuntime
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labRuntimeMsg1);
            this.Controls.Add(this.labGenericMsg);
            this.Controls.Add(this.labSpecificMsg);
            this.Controls.Add(this.lnkGenericlink);
            this.Controls.Add(this.lnkZip);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSubTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportRuntime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labRuntimeMsg1;
        private System.Windows.Forms.Label labGenericMsg;
        private System.Windows.Forms.Label labSpecificMsg;
        private System.Windows.Forms.LinkLabel lnkGenericlink;
        private System.Windows.Forms.LinkLabel lnkZip;
    }
}
