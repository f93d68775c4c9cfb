/*
 * Typed wrapper over an embedded Crystal Reports definition. The ReportClass base is given the
 * report's resource name through the overridden name properties. Every other property reaches into
 * the loaded definition by fixed position: fifteen sections at indexes 0 to 14 and seven parameter
 * fields at indexes 0 to 6. Nothing here checks those positions. If the .rpt is edited and a
 * section or parameter is added, removed or reordered, these properties point at the wrong item or
 * fail on an index past the end.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace LorleFen.Spotlight.Reporting
{
    /// <summary>
    /// The report carries no state of its own. Each section and parameter property reads straight
    /// through to ReportDefinition or DataDefinition on every call.
    /// </summary>
    public class SpotlightMasterReport : ReportClass
    {

        /// <summary>
        /// Does no setup itself. The report's content comes from the resource named by
        /// FullResourceName.
        /// </summary>
        public SpotlightMasterReport() {}

        /// <summary>
        /// Short name of the embedded .rpt. It holds the same file name as the tail of
        /// FullResourceName, so renaming the file means changing both.
        /// </summary>
        public override string ResourceName
        {
            get { return "SpotlightMasterReport.rpt"; }
            // The empty setter discards any assignment, so the getter's fixed value always wins.
            // The same holds for NewGenerator and FullResourceName.
            set {}
        }

        /// <summary>
        /// Always reports true to the base class, and assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set {}
        }

        public override string FullResourceName
        {
            // This must equal the embedded resource name. It uses the LorleFen.Spotlight.Reporting
            // namespace, not Quest.SoX.Reporting.
            get { return "LorleFen.Spotlight.Reporting.SpotlightMasterReport.rpt"; }
            // As with ResourceName, assignments are discarded, so this name cannot be redirected
            // at runtime.
            set {}
        }


        /// <summary>
        /// Hidden and Browsable(false) keep these pass-through properties out of designer
        /// serialization and the property grid. Section1 is simply the first section in the
        /// definition.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1 { get {return ReportDefinition.Sections[0]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2 { get {return ReportDefinition.Sections[1]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3 { get {return ReportDefinition.Sections[2]; }}

        /// <summary>
        /// From here on, the number in each name does not follow the position; ReportFooterSection2
        /// is index 3 and ReportFooterSection4 is index 4. The index, not the name, decides which
        /// section is returned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection2 { get {return ReportDefinition.Sections[3]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection4 { get {return ReportDefinition.Sections[4]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection1 { get {return ReportDefinition.Sections[5]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection5 { get {return ReportDefinition.Sections[6]; }}

        /// <summary>
        /// ReportFooterSection3 sits at index 7, after sections numbered 4, 1 and 5, so do not
        /// reorder these properties expecting the numbers to line up.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection3 { get {return ReportDefinition.Sections[7]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection6 { get {return ReportDefinition.Sections[8]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection7 { get {return ReportDefinition.Sections[9]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection9 { get {return ReportDefinition.Sections[10]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection10 { get {return ReportDefinition.Sections[11]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection13 { get {return ReportDefinition.Sections[12]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection14 { get {return ReportDefinition.Sections[13]; }}

        /// <summary>
        /// Last of the fifteen sections, at index 14. A definition with fewer sections makes this
        /// and any other out-of-range getter fail.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5 { get {return ReportDefinition.Sections[14]; }}

        /// <summary>
        /// Parameter fields are also taken by position, not by name. Index 0 must be the alarms
        /// flag in the .rpt's parameter list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Show_Spotlight_Alarms { get {return DataDefinition.ParameterFields[0]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Show_Activity_Waits { get {return DataDefinition.ParameterFields[1]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Connection_Name { get {return DataDefinition.ParameterFields[2]; }}

        /// <summary>
        /// The end date comes before the start date in the parameter order: end is index 3 and
        /// start is index 4. Swapping them in the report would silently swap the two values read
        /// here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Alarm_End_Date { get {return DataDefinition.ParameterFields[3]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Alarm_Start_Date { get {return DataDefinition.ParameterFields[4]; }}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Show_Top_SQL { get {return DataDefinition.ParameterFields[5]; }}

        /// <summary>
        /// Seventh and last parameter, at index 6. Each parameter property's name matches, word for
        /// word, a Param_ constant in ReportingConstants.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Show_IO { get {return DataDefinition.ParameterFields[6]; }}
    }
}
