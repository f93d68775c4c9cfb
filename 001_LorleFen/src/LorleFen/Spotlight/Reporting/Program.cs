/*
 * Starts the report program and runs it on one thread. Main takes the configuration file from the
 * first argument and passes every failure to the global exception trap. Run loads the
 * configuration, sets the master report's parameters and builds the generators by reflection. It
 * then fills every sub-report under a progress dialog, where Cancel stops the work through an
 * exception thrown from the progress callback. Last, it shows the master report in a viewer
 * window, where clicking a sub-report opens the filter of the generator that owns it and refreshes
 * the view when the filter changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Quest.SoX.Reporting;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// The report program: LorleFen.exe [configuration file] [language].
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms and its dialogs need the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Exceptions that escape Run reach the catch below; ThreadException covers the ones
            // raised inside Windows Forms event handlers, such as the viewer's SubreportClicked
            // handler.
            Application.ThreadException += GlobalExceptionTrap.Application_ThreadException;
            try
            {
                // With no argument the fallback configuration file name is used.
                Run(args.Length > 0 ? args[0] : ReportingConstants.Fallback_Config_Filename);
            }
            catch (Exception ex)
            {
                GlobalExceptionTrap.HandleApplicationException(ex);
            }
        }

        /// <summary>
        /// The first use of the report engine, kept out of Main so that a missing runtime fails
        /// inside Main's try.
        /// </summary>
        static void Run(string configFileName)
        {
            ReportConfiguration config = new ReportConfiguration();
            config.Load(configFileName);
            SpotlightMasterReport master = new SpotlightMasterReport();
            // The master's parameters are set before any sub-report is filled, so the sections it
            // shows match the generators created next from the same ReportSections list.
            SetParameters(master, config);
            List<ReportGenerator> generators = CreateGenerators(config);

            using (ReportGenerationProgressDialogue progress = new ReportGenerationProgressDialogue())
            {
                // Generation runs on the UI thread, so DoEvents is what lets the dialog repaint
                // and its Cancel button respond; a closed or cancelled dialog turns the next
                // progress report into OperationCanceledException, which unwinds out of
                // FillReport.
                Action<int> showProgress = percentage =>
                {
                    Application.DoEvents();
                    if (progress.IsDisposed || progress.DialogResult == DialogResult.Cancel)
                        throw new OperationCanceledException();
                    progress.CompletedPercentage = percentage;
                };
                // Every generator reports through the same delegate, so each one moves the same
                // bar; the percentage restarts at each generator's own count.
                generators.ForEach(g => g.ProgressChanged += showProgress);
                progress.Show();
                try
                {
                    FillReport(master, generators);
                }
                catch (OperationCanceledException)
                {
                    // A cancelled run returns before the viewer is built, and the using block
                    // still disposes the dialog.
                    return;
                }
                finally
                {
                    // Removing the handler keeps any later UpdateProgress call from reaching the
                    // disposed dialog.
                    generators.ForEach(g => g.ProgressChanged -= showProgress);
                }
            }

            Form window = new Form { Text = config.ReportTitle, Width = 1000, Height = 800, StartPosition = FormStartPosition.CenterScreen };
            CrystalReportViewer viewer = new CrystalReportViewer { Dock = DockStyle.Fill };
            // The clicked object's name picks the generator; the view is refreshed only when
            // ApplyFilter returns true, and a click on a sub-report that no generator claims does
            // nothing.
            viewer.SubreportClicked += (sender, e) =>
            {
                IFilterProvider filter = FindFilterProvider(generators, e.ObjectName);
                if (filter != null && filter.ApplyFilter(e.Subreport, e.ObjectName))
                    viewer.RefreshReport();
            };
            window.Controls.Add(viewer);
            viewer.ReportSource = master;
            // Blocks until the user closes the window.
            Application.Run(window);
        }

        internal static void SetParameters(SpotlightMasterReport master, ReportConfiguration config)
        {
            List<string> ids = config.ReportSections;
            master.Parameter_Show_Spotlight_Alarms.CurrentValue = ids.Contains(ReportingConstants.Drilldown_Alarms);
            master.Parameter_Show_Activity_Waits.CurrentValue = ids.Contains(ReportingConstants.Drilldown_Activity_Waits);
            master.Parameter_Connection_Name.CurrentValue = config.ConnectionName;
            // The configuration holds its dates as OLE Automation numbers, which FromOADate turns
            // into DateTime values for the report.
            master.Parameter_Alarm_End_Date.CurrentValue = DateTime.FromOADate(config.ReportEndDate);
            master.Parameter_Alarm_Start_Date.CurrentValue = DateTime.FromOADate(config.ReportStartDate);
            master.Parameter_Show_Top_SQL.CurrentValue = ids.Contains(ReportingConstants.Drilldown_Top_SQL);
            // Drilldown_IO holds several ids separated by commas, and the IO section is shown when
            // any one of them is configured.
            master.Parameter_Show_IO.CurrentValue = ReportingConstants.Drilldown_IO.Split(',').Intersect(ids).Any();
        }

        /// <summary>
        /// One generator per class whose [Generator] ids (each may list several, comma-separated)
        /// hold a configured drilldown id, in the order the configuration names them.
        /// </summary>
        internal static List<ReportGenerator> CreateGenerators(ReportConfiguration config)
        {
            // Yields one pair per id for each concrete subclass of ReportGenerator in its
            // assembly, with the ids trimmed; for example, an Identifier of "A, B" gives ids "A"
            // and "B" for the same type.
            var classes = from type in typeof(ReportGenerator).Assembly.GetTypes()
                          where type.IsSubclassOf(typeof(ReportGenerator)) && !type.IsAbstract
                          from GeneratorAttribute generator in type.GetCustomAttributes(typeof(GeneratorAttribute), false)
                          from id in generator.Identifier.Split(',')
                          select new { Id = id.Trim(), Type = type };
            // The join keeps the order of ReportSections, and Distinct gives a class serving two
            // configured ids only one instance; each instance is built through the constructor
            // that takes a ReportConfiguration.
            return (from section in config.ReportSections
                    join c in classes on section equals c.Id
                    select c.Type).Distinct().Select(type => (ReportGenerator)Activator.CreateInstance(type, config)).ToList();
        }

        internal static void FillReport(ReportDocument master, List<ReportGenerator> generators)
        {
            foreach (ReportGenerator generator in generators)
            {
                // GenerateReports loads a generator's data before any DoReport call reads it;
                // sub-reports are opened on the master by the names the generator gives.
                generator.GenerateReports();
                for (int i = 0; i < generator.GetReportCount(); i++)
                    generator.DoReport(master.OpenSubreport(generator.GetReportName(i)), i);
            }
        }

        /// <summary>
        /// The generator that filters the sub-report object of that name: the one whose
        /// [ReportMatch] carries it.
        /// </summary>
        internal static IFilterProvider FindFilterProvider(List<ReportGenerator> generators, string objectName)
        {
            // Identifiers must match the object name exactly; null comes back when no
            // filter-capable generator carries it.
            return generators.OfType<IFilterProvider>().FirstOrDefault(provider => provider.GetType()
                .GetCustomAttributes(typeof(ReportMatchAttribute), false).Cast<ReportMatchAttribute>().Any(match => match.Identifier == objectName));
        }
    }
}
