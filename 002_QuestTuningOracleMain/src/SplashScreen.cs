/*
 * Shows a borderless splash form with license and version text on a thread of its own while the
 * caller carries on, and closes it from the caller's thread. CreateSplash starts a thread that
 * builds frmSplash and runs it with ShowDialog. The form's own Load handler fills its labels
 * first, and only then does the added handler set splashLoaded. KillSplash waits on that event,
 * has the form close itself on its own thread, and joins that thread, so CreateSplash has to run
 * first.
 */
using DevExpress.UserSkins;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Main
{
    public class frmSplash : Form
    {
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.ProgressBarControl prbSplash;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labExpDate;
        private System.Windows.Forms.Label labelControl1;
        private System.Windows.Forms.Label lblPatent;
        private System.ComponentModel.IContainer components;

        public frmSplash()
        {
            InitializeComponent();

            // Registers the bonus skin assembly with the default skin manager, so skins it holds
            // can be looked up by name.
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.BonusSkins).Assembly);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.prbSplash = new DevExpress.XtraEditors.ProgressBarControl();
            this.labVersion = new System.Windows.Forms.Label();
            this.labExpDate = new System.Windows.Forms.Label();
            this.labelControl1 = new System.Windows.Forms.Label();
            this.lblPatent = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.prbSplash.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // prbSplash
            // 
            resources.ApplyResources(this.prbSplash, "prbSplash");
            this.prbSplash.Name = "prbSplash";
            this.prbSplash.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("prbSplash.Properties.Appearance.BackColor")));
            this.prbSplash.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.prbSplash.Properties.LookAndFeel.SkinName = "Money Twins";
            this.prbSplash.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.prbSplash.Properties.PercentView = false;
            // 
            // labVersion
            // 
            resources.ApplyResources(this.labVersion, "labVersion");
            this.labVersion.BackColor = System.Drawing.Color.Transparent;
            this.labVersion.ForeColor = System.Drawing.Color.Transparent;
            this.labVersion.Name = "labVersion";
            // 
            // labExpDate
            // 
            resources.ApplyResources(this.labExpDate, "labExpDate");
            this.labExpDate.BackColor = System.Drawing.Color.Transparent;
            this.labExpDate.ForeColor = System.Drawing.Color.Blue;
            this.labExpDate.Name = "labExpDate";
            // 
            // labelControl1
            // 
            this.labelControl1.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblPatent
            // 
            this.lblPatent.BackColor = System.Drawing.Color.Transparent;
            this.lblPatent.ForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPatent, "lblPatent");
            this.lblPatent.Name = "lblPatent";
            // 
            // frmSplash
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Quest.Tuning.Oracle.Main.Properties.Resources.qso_about_o;
            this.Controls.Add(this.lblPatent);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labExpDate);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.prbSplash);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.prbSplash.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Steps of 10 from 0 reach exactly 100 after ten ticks, and the check stops any
            // further growth.
            if (prbSplash.Position < 100)
                prbSplash.Position += 10;
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            this.prbSplash.Position = 0;
            displayLicenseInfo();
        }

        private void displayLicenseInfo()
        {
            string strLicenseInfo = "";
            string strVersion = "";
            System.Drawing.Color colorLicense = System.Drawing.Color.Red;
            bool blnIsExpiry = true;

            // The values are passed by ref, so the red colour and the visible label stay for
            // anything the call leaves unassigned.
            TOracleCommon.OracleLicenseInfo(true, ref strLicenseInfo, ref colorLicense, ref strVersion, ref blnIsExpiry);
            this.labExpDate.Visible = blnIsExpiry;
            this.labExpDate.Text = strLicenseInfo;
            this.labExpDate.ForeColor = colorLicense;
            this.labVersion.Text = strVersion;
        }

        private void GetBackgroundImage()
        {
            this.BackgroundImage = global::Quest.Tuning.Oracle.Main.Properties.Resources.qso_about_o;
        }

        public void SelfDispose()
        {
            // KillSplash calls this from the caller's thread, but Close must run on the thread
            // that owns the window, so Invoke hands it there and blocks until it is done.
            if (this.InvokeRequired == true)
            {
                Invoke(new delegate_General(SelfClose));
                return;
            }
            SelfClose();
        }

        private void SelfClose()
        {
            Close();
        }
    }

    public static class SplashLib
    {
        /// <summary>
        /// Written only on the splash thread: it is null before the form exists and again after
        /// ShowDialog returns.
        /// </summary>
        private static frmSplash SplashScreen;
        private static Thread threadSplash;
        // Set once the splash has its window, so KillSplash can close it on the splash thread.
        private static ManualResetEvent splashLoaded = new ManualResetEvent(false);

        private static void ShowSplash()
        {
            // ShowDialog runs this thread's message loop until the form closes, and the using
            // block then disposes the form.
            using (SplashScreen = new frmSplash())
            {
                SplashScreen.Load += delegate { splashLoaded.Set(); };
                SplashScreen.BringToFront();
                SplashScreen.ShowDialog();
            }
            SplashScreen = null;
        }

        public static void CreateSplash()
        {
            threadSplash = new Thread(new ThreadStart(SplashLib.ShowSplash));
            // Copies the caller's UI culture so the form's localized resources load in the same
            // language.
            threadSplash.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            threadSplash.Start();
        }

        public static void KillSplash()
        {
            // A splash that is still starting is waited for, so it is closed and not left open.
            splashLoaded.WaitOne();
            if (SplashScreen != null)
            {
                SplashScreen.SelfDispose();
            }
            // Returns once ShowDialog has ended and the form has been disposed.
            threadSplash.Join();
            threadSplash = null;
        }
    }  
}
