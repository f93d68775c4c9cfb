using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Main
{
  public partial class frmMain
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
      this.ucMainAllModules1 = new Quest.Tuning.Oracle.Main.ucMainAllModules();
      this.timerGC = new System.Windows.Forms.Timer();
      this.wflFormLayout = new Quest.Tuning.Common.PersistWindowFormLayout();
      ((System.ComponentModel.ISupportInitialize)(this.wflFormLayout)).BeginInit();
      this.SuspendLayout();
      // 
      // defaultLookAndFeel1
      // 
      this.defaultLookAndFeel1.LookAndFeel.SetSkinStyle("SO_SevenClassic");
      // 
      // ucMainAllModules1
      // 
      this.ucMainAllModules1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucMainAllModules1.ExecuteInController = null;
      this.ucMainAllModules1.ExecuteInController_Dispatcher = null;
      this.ucMainAllModules1.ExecuteInController_DispatcherLinkup = null;
      this.ucMainAllModules1.Location = new System.Drawing.Point(0, 0);
      this.ucMainAllModules1.Name = "ucMainAllModules1";
      this.ucMainAllModules1.Size = new System.Drawing.Size(934, 615);
      this.ucMainAllModules1.TabIndex = 0;
      // 
      // timerGC
      // 
      this.timerGC.Enabled = true;
      this.timerGC.Interval = 300000;
      this.timerGC.Tick += new System.EventHandler(this.timerGC_Tick);
      // 
      // wflFormLayout
      // 
      this.wflFormLayout.ParentForm = this;
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(934, 615);
      this.Controls.Add(this.ucMainAllModules1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "frmMain";
      this.Text = "Quest SQL Optimizer 8.0.0 for Oracle";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Activated += new System.EventHandler(this.frmMain_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.Shown += new System.EventHandler(this.frmMain_Shown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
      ((System.ComponentModel.ISupportInitialize)(this.wflFormLayout)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    private ucMainAllModules ucMainAllModules1;
    private System.Windows.Forms.Timer timerGC;
    private PersistWindowFormLayout wflFormLayout;
  }
}
