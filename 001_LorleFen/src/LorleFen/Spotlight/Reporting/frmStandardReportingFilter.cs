/*
 * Dialog that lets the user filter a chart's series to all, the top N, or a checked subset.
 * Callers set FilterList first, which lists the names, caps the spinner at their count and checks
 * them all, and may then set CurrentFilterSettings; its getter packs the radio choice, checked
 * names and spinner value into a new FilterSettings. The radio handlers enable only the controls
 * of the chosen mode. OK with Selected and nothing checked shows a warning and, through
 * CloseFilterDlg, cancels the one close that follows, so the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Quest.SoX.Reporting;

namespace LorleFen.Spotlight.Reporting
{
    public partial class frmStandardReportingFilter : Form
    {
        /// <summary>
        /// True by default; btnOK_Click clears it to block one close, and FormClosing sets it back.
        /// </summary>
        private bool CloseFilterDlg = true;
        public frmStandardReportingFilter(String reportTitle)
        {
            InitializeComponent();
            // The resource title holds a [Name] placeholder that takes the report title.
            this.Text = this.Text.Replace("[Name]", reportTitle);
        }

        public IEnumerable<string> FilterList
        {
            get
            {
                return (from items in clbSelectedItems.Items.Cast<object>() select items.ToString());
            }
            set
            {
                // A null value leaves the list empty and the spinner maximum and checks untouched.
                clbSelectedItems.Items.Clear();
                if (value != null)
                {
                    foreach (string selectedItem in value)
                    {
                        clbSelectedItems.Items.Add(selectedItem);
                    }
                    updTopNSeries.Maximum = value.Count();
                    // Every name starts checked, so Selected shows all series until the user
                    // unchecks some.
                    ChangeAllItemChecks(true);
                }
            }
        }

        public FilterStyle Filter
        {
            get
            {
                if (radShowAll.Checked)
                    return FilterStyle.None;
                else if (radShowTopN.Checked)
                    return FilterStyle.TopNValues;
                else if (radShowSelected.Checked)
                    return FilterStyle.Selected;
                // Reached only when none of the three radio buttons is checked.
                throw new ReportingException("Unknown filter style selected");
            }
            set
            {
                switch (value)
                {
                    case FilterStyle.None:
                        radShowAll.Checked = true;
                        break;
                    case FilterStyle.TopNValues:
                        radShowTopN.Checked = true;
                        break;
                    // Any style other than None and TopNValues checks Selected.
                    default:
                        radShowSelected.Checked = true;
                        break;

                }
            }
        }

        public FilterSettings CurrentFilterSettings
        {
            get
            {
                FilterSettings newSettings = new FilterSettings();
                // GetCheckedItems is a lazy iterator, so Details reads the list box each time it
                // is enumerated rather than holding a copy of the names.
                newSettings.Details = this.CheckedItems;
                newSettings.Type = this.Filter;
                newSettings.TopNCount = this.FilterValueCount;
                return newSettings;
            }
            set
            {
                this.Filter = value.Type;
                this.CheckedItems = value.Details;
                this.FilterValueCount = value.TopNCount;
            }
        }

        public decimal FilterValueCount
        {
            get
            {
                return updTopNSeries.Value;
            }
            set
            {
                // Values outside the spinner's range are ignored, e.g. with three names a stored
                // count of 5 leaves the spinner as it is.
                if (value >= updTopNSeries.Minimum && value <= updTopNSeries.Maximum)
                {
                    updTopNSeries.Value = value;
                }
            }
        }

        public IEnumerable<string> CheckedItems
        {
            get
            {
                return this.GetCheckedItems();
            }
            set
            {
                this.SetCheckedItems(value);
            }
        }
        private IEnumerable<string> GetCheckedItems()
        {
            for (int index = 0; index < this.clbSelectedItems.CheckedItems.Count; index++)
                yield return this.clbSelectedItems.CheckedItems[index].ToString();
        }
        private void SetCheckedItems(IEnumerable<string> value)
        {
            // Unchecks everything first so only the given names end checked; names not in the list
            // give index -1 and are skipped.
            ChangeAllItemChecks(false);
            if (value != null)
            {
                int itemId;
                foreach (string selectedItem in value)
                {
                    itemId = this.clbSelectedItems.Items.IndexOf(selectedItem);
                    if (itemId >= 0 && itemId < this.clbSelectedItems.Items.Count)
                        this.clbSelectedItems.SetItemChecked(itemId, true);
                }
            }
        }

        private void radShowSelected_CheckedChanged(object sender, EventArgs e)
        {
            bool newState = radShowSelected.Checked;
            this.clbSelectedItems.Enabled = newState;
            this.btnSelectAll.Enabled = newState;
            this.btnSelectNone.Enabled = newState;
        }

        private void radShowTopN_CheckedChanged(object sender, EventArgs e)
        {
            updTopNSeries.Enabled = this.radShowTopN.Checked;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            ChangeAllItemChecks(true);
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            ChangeAllItemChecks(false);
        }

        private void ChangeAllItemChecks(bool newCheckedValue)
        {
            clbSelectedItems.BeginUpdate();
            try
            {
                for (int index = 0; index < clbSelectedItems.Items.Count; index++)
                    clbSelectedItems.SetItemChecked(index, newCheckedValue);
            }
            finally
            {
                // In finally so the list box resumes drawing even if a check throws.
                clbSelectedItems.EndUpdate();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Selected with nothing checked keeps the dialog open, so OK never closes it in that
            // state. The close starts here, after the check, as under Mono a button's own
            // DialogResult closes the dialog before its Click handler runs.
            if (this.Filter == FilterStyle.Selected && this.CheckedItems.Count() == 0)
            {
                MessageBox.Show("Please select an item to filter the chart information on.",
                            "No Filter items selected.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.CloseFilterDlg = false;
            }
            // Raises FormClosing, which honours the flag set above.
            this.DialogResult = DialogResult.OK;
        }

        private void frmStandardReportingFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.CloseFilterDlg)
            {
                this.CloseFilterDlg = true;
                // Cancels just this close and re-arms the flag, so the next close from Cancel, OK
                // or the window proceeds.
                e.Cancel = true;
            }
        }
    }
}
