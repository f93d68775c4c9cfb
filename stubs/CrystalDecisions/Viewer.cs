// Stand-in for the Crystal Reports viewer: a plain replacement written for this project, not the
// vendor's control. It lists the report's shown sections: their text objects, and for each
// sub-report its text objects and the rows its record selection formula selects. Clicking a
// sub-report raises SubreportClicked with the sub-report object's name.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class SubreportClickEventArgs : EventArgs
    {
        public SubreportClickEventArgs(string objectName, ReportDocument subreport)
        {
            ObjectName = objectName;
            Subreport = subreport;
        }

        public string ObjectName { get; private set; }
        public ReportDocument Subreport { get; private set; }
    }

    public class CrystalReportViewer : UserControl
    {
        readonly FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        ReportDocument reportSource;

        public event EventHandler<SubreportClickEventArgs> SubreportClicked;

        public CrystalReportViewer()
        {
            Controls.Add(page);
        }

        public ReportDocument ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; RefreshReport(); }
        }

        /// <summary>
        /// This stub lays the report out as plain labels and data grids, one control for each text,
        /// field and sub-report object of each shown section, unlike the Crystal Reports viewer,
        /// which renders the report's formatted pages.
        /// </summary>
        public void RefreshReport()
        {
            page.SuspendLayout();
            page.Controls.Clear();
            if (reportSource != null)
            {
                foreach (Section section in reportSource.ReportDefinition.Sections)
                {
                    if (section.ShowParameter != null && false.Equals(reportSource.DataDefinition.ParameterFields[section.ShowParameter].CurrentValue))
                        continue;
                    foreach (ReportObject reportObject in section.ReportObjects)
                    {
                        if (reportObject is TextObject text)
                            page.Controls.Add(new Label { Text = text.Text, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                        else if (reportObject is FieldObject field)
                            page.Controls.Add(new Label { Text = field.Label + " " + reportSource.DataDefinition.ParameterFields[field.ParameterName].CurrentValue, AutoSize = true });
                        else if (reportObject is SubreportObject subreport)
                            page.Controls.Add(CreateSubreportView(subreport));
                    }
                }
            }
            page.ResumeLayout();
        }

        Control CreateSubreportView(SubreportObject subreport)
        {
            var rows = subreport.Subreport.SelectedRows.ToList();
            var box = new GroupBox { Text = subreport.SubreportName, Width = Math.Max(600, page.ClientSize.Width - 30), Height = 120 + Math.Min(rows.Count, 8) * 24 };
            var labels = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (TextObject text in subreport.Subreport.ReportDefinition.ReportObjects.OfType<TextObject>())
                if (!text.OnlyWhenNoData || rows.Count == 0)
                    labels.Controls.Add(new Label { Text = text.Text, AutoSize = true, Margin = new Padding(3, 3, 12, 3) });
            if (rows.Count > 0)
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                var fields = rows[0].GetType().GetProperties();
                foreach (var field in fields)
                    grid.Columns[grid.Columns.Add(field.Name, field.Name)].DefaultCellStyle.Format = field.PropertyType == typeof(double) ? "0.######" : "";
                foreach (object row in rows)
                    grid.Rows.Add(fields.Select(f => f.GetValue(row, null)).ToArray());
                box.Controls.Add(grid);
            }
            box.Controls.Add(labels);
            EventHandler clicked = (s, e) => SubreportClicked?.Invoke(this, new SubreportClickEventArgs(subreport.Name, subreport.Subreport));
            box.Click += clicked;
            foreach (Control child in box.Controls)
                child.Click += clicked;
            foreach (Control label in labels.Controls)
                label.Click += clicked;
            return box;
        }
    }
}
