/*
 * A fixed, non-resizable dialog shows a continuous progress bar that callers read and set through
 * CompletedPercentage; its button closes the dialog with a Cancel result. Layout and text come
 * from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorleFen.Spotlight.Reporting
{
    public class ReportGenerationProgressDialogue : Form
    {
        private IContainer components;
        private ProgressBar pbComplete;
        private Label label1;
        private Button button1;
        public Int32 CompletedPercentage
        {
            get
            {
                return pbComplete.Value;
            }
            set
            {
                // ProgressBar throws ArgumentOutOfRangeException for values outside its Minimum to
                // Maximum range.
                pbComplete.Value = value;
            }
        }

        public ReportGenerationProgressDialogue()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportGenerationProgressDialogue));
            this.pbComplete = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbComplete
            // 
            resources.ApplyResources(this.pbComplete, "pbComplete");
            this.pbComplete.Name = "pbComplete";
            this.pbComplete.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ReportGenerationProgressDialogue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbComplete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportGenerationProgressDialogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
