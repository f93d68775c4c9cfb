using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorleFen.Spotlight.Reporting
{
    public partial class frmAlarmReportingFilter : Form
    {
        /// <summary>
        /// btnOK_Click sets this false to stop one close. FormClosing cancels that close and sets
        /// it back to true, so the next close goes ahead.
        /// </summary>
        private bool CloseFilterDlg = true;

        /// <summary>
        /// Public constructor to create instance of the filter dialog
        /// </summary>
        /// <param name="reportTitle">Name of report</param>
        public frmAlarmReportingFilter(string reportTitle)
        {
            InitializeComponent();

            // Name report in group title
            this.Text = this.Text.Replace("[Name]", reportTitle);
        }

        /// <summary>
        /// Filter items shown in list allowing selective filtering
        /// </summary>
        public IEnumerable<string> FilterList
        {
            get
            {
                return clbSelectedItems.Items.Cast<object>().Select(items => items.ToString());
            }
            // The new list replaces the old one, and its previous checks are lost. Every new item
            // starts checked. value is enumerated three times, so a lazy sequence must yield the
            // same items each time.
            set
            {
                clbSelectedItems.Items.Clear();
                if (value != null)
                {
                    foreach (string item in value)
                        clbSelectedItems.Items.Add(item);

                    // Setting a Maximum below the current Value pulls Value down to it. For
                    // example, with 3 items the designer default of 5 becomes 3.
                    updTopNSeriesByHighestSeverity.Maximum = value.Count();
                    updTopNSeriesByLongestDuration.Maximum = value.Count();
                    ChangeAllItemChecks(true);
                }
            }
        }

        /// <summary>
        /// Currently selected filter
        /// </summary>
        public Quest.SoX.Reporting.FilterStyle Filter
        {
            // Throws when no radio button is checked.
            get
            {
                if (radShowAllAlarms.Checked)
                    return Quest.SoX.Reporting.FilterStyle.None;
                else if (radShowTopNByHighestSeverity.Checked)
                    return Quest.SoX.Reporting.FilterStyle.TopNValues;
                else if (radShowTopNByLongestTotalDuration.Checked)
                    return Quest.SoX.Reporting.FilterStyle.TopNCustom;
                else if (radShowSelected.Checked)
                    return Quest.SoX.Reporting.FilterStyle.Selected;
                
                throw new Quest.SoX.Reporting.ReportingException("Unknown filter style selected");
            }
            set
            {
                switch (value)
                {
                    case Quest.SoX.Reporting.FilterStyle.None:
                        radShowAllAlarms.Checked = true;
                        break;

                    case Quest.SoX.Reporting.FilterStyle.TopNValues:
                        radShowTopNByHighestSeverity.Checked = true;
                        break;

                    case Quest.SoX.Reporting.FilterStyle.TopNCustom:
                        radShowTopNByLongestTotalDuration.Checked = true;
                        break;

                    case Quest.SoX.Reporting.FilterStyle.Selected:
                        radShowSelected.Checked = true;
                        break;

                    default:
                        radShowSelected.Checked = true;  // unknown value
                        break;
                }
            }
        }

        /// <summary>
        /// Filter settings all in one
        /// </summary>
        public Quest.SoX.Reporting.FilterSettings CurrentFilterSettings
        {
            get
            {
                var settings = new Quest.SoX.Reporting.FilterSettings();
                // Details is lazy, so it shows the check states at the time the settings are
                // enumerated, not at the time of this get.
                settings.Details = this.CheckedItems;
                settings.Type = this.Filter;
                settings.TopNCount = this.FilterValueCount;
                return settings;
            }
            // Filter must be set before FilterValueCount, because the count goes to whichever
            // spinner matches the checked radio button.
            set
            {
                this.Filter = value.Type;
                this.CheckedItems = value.Details;
                this.FilterValueCount = value.TopNCount;
            }
        }

        /// <summary>
        /// Get/set filter item count for top N reports
        /// </summary>
        public decimal FilterValueCount
        {
            // In every mode except top N by severity, including None and Selected, the duration
            // spinner's value is returned.
            get
            {
                // Just using a generic value - only one value numeric value is shown at a time
                if (radShowTopNByHighestSeverity.Checked)
                    return updTopNSeriesByHighestSeverity.Value;
                else 
                    return updTopNSeriesByLongestDuration.Value;
            }
            set
            {
                // A value outside the spinner's Minimum..Maximum is ignored, and the spinner keeps
                // its current value. For example, 10 is dropped when only 4 items are listed.
                if (radShowTopNByHighestSeverity.Checked)
                {
                    if (value >= updTopNSeriesByHighestSeverity.Minimum && value <= updTopNSeriesByHighestSeverity.Maximum)
                        updTopNSeriesByHighestSeverity.Value = value;
                }
                else
                {
                    if (value >= updTopNSeriesByLongestDuration.Minimum && value <= updTopNSeriesByLongestDuration.Maximum)
                        updTopNSeriesByLongestDuration.Value = value;
                }
            }
        }

        /// <summary>
        /// Items currently checked off from the filter list
        /// </summary>
        public IEnumerable<string> CheckedItems
        {
            get
            {
                return GetCheckedItems();
            }
            set
            {
                SetCheckedItems(value);
            }
        }

        /// <summary>
        /// Enumerate checked items from currently populated list
        /// </summary>
        private IEnumerable<string> GetCheckedItems()
        {
            // Get only those items that are selected
            for (int i = 0; i < clbSelectedItems.CheckedItems.Count; i++)
                yield return clbSelectedItems.CheckedItems[i].ToString();
        }

        /// <summary>
        /// Set specified items to be checked in the control
        /// </summary>
        /// <param name="value">Values to check off</param>
        private void SetCheckedItems(IEnumerable<string> value)
        {
            // Clear all items - faster to loop through no many times than linq query to loop to find selected
            ChangeAllItemChecks(false);
            
            // A null value leaves every item unchecked. Names not present in the list are skipped.
            if (value != null)
            {
                foreach (string item in value)
                {
                    // IndexOf finds the first equal item, so duplicates in value do no harm.
                    int index = clbSelectedItems.Items.IndexOf(item);
                    if (index >= 0 && index < clbSelectedItems.Items.Count)
                        clbSelectedItems.SetItemChecked(index, true);
                }
            }
        }

        private void radShowSelected_CheckedChanged(object sender, EventArgs e)
        {
            // The list and its select buttons can be used only in the Selected mode.
            bool isSelected = radShowSelected.Checked;

            clbSelectedItems.Enabled = isSelected;
            btnSelectAll.Enabled = isSelected;
            btnSelectNone.Enabled = isSelected;
        }

        private void radShowTopN_CheckedChanged(object sender, EventArgs e)
        {
            this.updTopNSeriesByLongestDuration.Enabled = this.radShowTopNByLongestTotalDuration.Checked;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            clbSelectedItems.BeginUpdate();

            try
            {
                foreach (ListViewItem item in clbSelectedItems.Items)
                    item.Selected = true;
            }
            finally
            {
                clbSelectedItems.EndUpdate();
            }
        }

        /// <summary>
        /// Sets all items in the control to the given checked state
        /// </summary>
        private void ChangeAllItemChecks(bool newCheckedValue)
        {
            clbSelectedItems.BeginUpdate();

            // Set all items
            try
            {
                for (int i = 0; i < clbSelectedItems.Items.Count; i++)
                    clbSelectedItems.SetItemChecked(i, newCheckedValue);
            }
            finally
            {
                clbSelectedItems.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the DialogResult that closes the dialog, after the check (under Mono a button's own
        /// DialogResult closes it before this handler runs). Clearing the flag first makes
        /// FormClosing cancel that close, so the user can fix the selection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If custom series filter at least one item must be checked
            if (Filter == Quest.SoX.Reporting.FilterStyle.Selected && CheckedItems.Count() == 0)
            {
                MessageBox.Show("Please select an item to filter the chart information on.", "No Filter items selected.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CloseFilterDlg = false;
            }
            DialogResult = DialogResult.OK;
        }

        private void radShowTopNByHighestSeverity_CheckedChanged(object sender, EventArgs e)
        {
            updTopNSeriesByHighestSeverity.Enabled = radShowTopNByHighestSeverity.Checked;
        }

        private void radShowTopNByLongestTotalDuration_CheckedChanged(object sender, EventArgs e)
        {
            updTopNSeriesByLongestDuration.Enabled = radShowTopNByLongestTotalDuration.Checked;
        }

        private void btnSelectAll_Click_1(object sender, EventArgs e)
        {
            ChangeAllItemChecks(true);
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            ChangeAllItemChecks(false);
        }

        private void frmAlarmReportingFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseFilterDlg)
            {
                CloseFilterDlg = true; // reset back to the default
                e.Cancel = true;
            }
        }
    }
}
