/*
 * Dialog that shows two download links, one fixed and one picked by the bitness of the running
 * process; clicking either passes that link's stored target to xdg-open. The constructor sets each
 * label's text and registers one link over it that carries the target as LinkData, which the click
 * handlers read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorleFen.Spotlight.Reporting
{
    public partial class frmReportRuntime : Form
    {
        private const string CR32bitlink = @"http://downloads.businessobjects.com/akdlm/cr4vs2010/CRforVS_redist_install_32bit_13_0_3.zip";
        private const string CR64bitlink = @"http://downloads.businessobjects.com/akdlm/cr4vs2010/CRforVS_redist_install_64bit_13_0_3.zip";
        private const string CRGenericlink = @"http://support.example/SoO/CRInstaller.htm";

        public frmReportRuntime()
        {
            InitializeComponent();
            lnkGenericlink.Text = CRGenericlink;
            // The link spans the whole text, so any click on it yields this target.
            lnkGenericlink.Links.Add(0, CRGenericlink.Length, CRGenericlink);

            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so the choice follows
            // the process, not the operating system.
            if (IntPtr.Size == 8)
            {
                lnkZip.Text = CR64bitlink;
                lnkZip.Links.Add(0, CR64bitlink.Length, CR64bitlink);
            }
            else
            {
                lnkZip.Text = CR32bitlink;
                lnkZip.Links.Add(0, CR32bitlink.Length, CR32bitlink);
            }

            btnClose.Focus();
        }

        private void lnkZip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With UseShellExecute false, xdg-open is started directly with the target as its
            // single argument.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", e.Link.LinkData.ToString()) { UseShellExecute = false });
        }

        private void lnkMSI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", e.Link.LinkData.ToString()) { UseShellExecute = false });
        }
    }
}
