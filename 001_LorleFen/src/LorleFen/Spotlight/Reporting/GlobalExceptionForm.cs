using System;
using System.Linq;
using System.Windows.Forms;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// Global exception form for displaying information about an unhandled exception
    /// </summary>
    public partial class GlobalExceptionForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pixels left between the lowest visible button and the bottom edge of the form.
        /// </summary>
        private static int EdgeGap = 6;
        // Static strings used for show details link label
        private static string ShowDetailsTxt = "Show details...";
        private static string HideDetailsTxt = "Hide details";

        public GlobalExceptionForm()
        {
            InitializeComponent();
            // Taken when the form is built, which is when the error is reported. It is copied
            // along with the details.
            lblTime.Text = DateTime.Now.ToString();
            btnClose.Focus();
        }

        /// <summary>
        /// Dialog subtitle string
        /// </summary>
        public string DialogSubTitle
        {
            get
            {
                return lblSubTitle.Text;
            }
            set
            {
                lblSubTitle.Text = value;
            }
        }

        /// <summary>
        /// Get or set message displayed in error dialog
        /// </summary>
        public string Message
        {
            get
            {
                return lblErrorMessage.Text;
            }
            set
            {
                lblErrorMessage.Text = value;
            }
        }

        /// <summary>
        /// Get or sets details in dialog used to get more information about exception
        /// </summary>
        public string Details
        {
            get
            {
                return tbDetails.Text;
            }
            set
            {
                tbDetails.Text = value;
            }
        }

        /// <summary>
        /// Get or sets if the "Show Details" area is shown
        /// </summary>
        public bool ShowDetails
        {
            get
            {
                // Visible reads false while the form is not on screen, so this matches the setter
                // only once the dialog is shown.
                return tbDetails.Visible;
            }
            set
            {
                // Toggle visibility
                tbDetails.Visible = value;
                btnCopy.Visible = value;
                lblTime.Visible = value;

                if (value)
                {
                    lblShowDetails.Text = HideDetailsTxt;
                    // Caption, the bottom of the lowest visible button, EdgeGap and two default
                    // margins. With the designer layout: expanded is caption + 339 + 23 + 6 + 12;
                    // collapsed uses btnClose instead, caption + 128 + 23 + 6 + 12.
                    Height = SystemInformation.CaptionHeight + btnCopy.Top + btnCopy.Height + EdgeGap + DefaultMargin.Vertical * 2;
                }
                else
                {
                    lblShowDetails.Text = ShowDetailsTxt;
                    Height = SystemInformation.CaptionHeight + btnClose.Top + btnClose.Height + EdgeGap + DefaultMargin.Vertical * 2;
                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Get data from dialog and place on clipboard
            string sErrorData = Message + "\n\n" + Details + "\n\n" + lblTime.Text;
            // The text always contains the separators, so it is never empty, which
            // Clipboard.SetText rejects.
            Clipboard.SetText(sErrorData);
        }

        private void lblShowDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDetails = !ShowDetails;
        }
    }
}
