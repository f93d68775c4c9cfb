// Stand-in for the Crystal Reports engine: a plain replacement written for this project, not the
// vendor's library. A report definition is plain XML (Report, Parameter, Section, Text, Field
// and Subreport elements); a report keeps the rows bound to it and applies the one record selection
// formula form {Table.Field} in ["a","b"], where Table is the bound type's full name with dots as
// underscores.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        static readonly Regex formulaPattern = new Regex(@"^\s*\{(\w+)\.(\w+)\}\s+in\s+\[(.*)\]\s*$", RegexOptions.Singleline);
        static readonly Regex itemPattern = new Regex("\"((?:[^\"]|\"\")*)\"");

        IEnumerable rows;

        public string Name { get; private set; }
        public string RecordSelectionFormula { get; set; } = "";
        public ReportDefinition ReportDefinition { get; private set; }
        public DataDefinition DataDefinition { get; private set; }

        public ReportDocument() { }

        internal ReportDocument(XElement definition)
        {
            Load(definition);
        }

        protected void Load(XElement definition)
        {
            Name = (string)definition.Attribute("Name");
            ReportDefinition = new ReportDefinition(definition.Elements("Section").Select(s => new Section(s)).ToList());
            DataDefinition = new DataDefinition(definition.Elements("Parameter").Select(p => new ParameterFieldDefinition((string)p.Attribute("Name"))).ToList());
        }

        /// <summary>
        /// Binds the rows; the report keeps the collection itself, so later changes to it show.
        /// </summary>
        public void SetDataSource(IEnumerable rows)
        {
            this.rows = rows;
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            return ReportDefinition.ReportObjects.OfType<SubreportObject>().Select(o => o.Subreport).First(r => r.Name == subreportName);
        }

        /// <summary>
        /// The bound rows that the record selection formula selects; an empty formula selects all.
        /// </summary>
        public IEnumerable<object> SelectedRows
        {
            get
            {
                IEnumerable<object> all = rows == null ? Enumerable.Empty<object>() : rows.Cast<object>();
                if (string.IsNullOrEmpty(RecordSelectionFormula))
                    return all;
                Match formula = formulaPattern.Match(RecordSelectionFormula);
                if (!formula.Success)
                    throw new InvalidDataException("Unsupported record selection formula: " + RecordSelectionFormula);
                HashSet<string> values = new HashSet<string>(itemPattern.Matches(formula.Groups[3].Value).Cast<Match>().Select(m => m.Groups[1].Value.Replace("\"\"", "\"")));
                return all.Where(row =>
                {
                    if (row.GetType().FullName.Replace('.', '_') != formula.Groups[1].Value)
                        throw new InvalidDataException("Unknown table in record selection formula: " + formula.Groups[1].Value);
                    var property = row.GetType().GetProperty(formula.Groups[2].Value);
                    if (property == null)
                        throw new InvalidDataException("Unknown property in record selection formula: " + formula.Groups[2].Value);
                    return values.Contains(Convert.ToString(property.GetValue(row, null)));
                }).ToList();
            }
        }
    }

    /// <summary>
    /// A report compiled into an assembly: its definition is the embedded resource FullResourceName
    /// names, in the assembly of the derived class.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public ReportClass()
        {
            using (Stream definition = GetType().Assembly.GetManifestResourceStream(FullResourceName ?? ""))
            {
                if (definition == null)
                    throw new InvalidDataException("Report definition not found: " + FullResourceName);
                Load(XElement.Load(definition));
            }
        }

        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        internal ReportDefinition(List<Section> sections)
        {
            Sections = new Sections(sections);
            ReportObjects = new ReportObjects(sections.SelectMany(s => s.ReportObjects));
        }

        public Sections Sections { get; private set; }
        public ReportObjects ReportObjects { get; private set; }
    }

    public class Sections : IEnumerable<Section>
    {
        readonly List<Section> sections;

        internal Sections(List<Section> sections)
        {
            this.sections = sections;
        }

        public Section this[int index] { get { return sections[index]; } }
        public IEnumerator<Section> GetEnumerator() { return sections.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// A band of the report. It is shown unless its ShowParameter names a parameter whose value
    /// is false.
    /// </summary>
    public class Section
    {
        internal Section(XElement definition)
        {
            Name = (string)definition.Attribute("Name");
            ShowParameter = (string)definition.Attribute("ShowParameter");
            ReportObjects = new ReportObjects(definition.Elements().Select(ReportObject.Create).Where(o => o != null));
        }

        public string Name { get; private set; }
        public string ShowParameter { get; private set; }
        public ReportObjects ReportObjects { get; private set; }
    }

    public class ReportObjects : IEnumerable<ReportObject>
    {
        readonly List<ReportObject> objects;

        internal ReportObjects(IEnumerable<ReportObject> objects)
        {
            this.objects = objects.ToList();
        }

        /// <summary>
        /// The object of that name, or null when the report has none.
        /// </summary>
        public ReportObject this[string name] { get { return objects.FirstOrDefault(o => o.Name == name); } }
        public IEnumerator<ReportObject> GetEnumerator() { return objects.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class ReportObject
    {
        public string Name { get; protected set; }

        internal static ReportObject Create(XElement definition)
        {
            switch (definition.Name.LocalName)
            {
                case "Text": return new TextObject(definition);
                case "Subreport": return new SubreportObject(definition);
                case "Field": return new FieldObject(definition);
                default: return null;
            }
        }
    }

    /// <summary>
    /// A text label. One marked OnlyWhenNoData="True" is shown only when its report has no rows.
    /// </summary>
    public class TextObject : ReportObject
    {
        internal TextObject(XElement definition)
        {
            Name = (string)definition.Attribute("Name");
            Text = definition.Value;
            OnlyWhenNoData = (bool?)definition.Attribute("OnlyWhenNoData") ?? false;
        }

        public string Text { get; set; }
        public bool OnlyWhenNoData { get; private set; }
    }

    /// <summary>
    /// Shows the value of the report parameter it names, after its label.
    /// </summary>
    public class FieldObject : ReportObject
    {
        internal FieldObject(XElement definition)
        {
            Name = (string)definition.Attribute("Name");
            ParameterName = (string)definition.Attribute("Parameter");
            Label = definition.Value;
        }

        public string ParameterName { get; private set; }
        public string Label { get; private set; }
    }

    public class SubreportObject : ReportObject
    {
        internal SubreportObject(XElement definition)
        {
            Name = (string)definition.Attribute("Name");
            Subreport = new ReportDocument(definition.Element("Report"));
        }

        public string SubreportName { get { return Subreport.Name; } }
        public ReportDocument Subreport { get; private set; }
    }

    public class DataDefinition
    {
        internal DataDefinition(List<ParameterFieldDefinition> parameters)
        {
            ParameterFields = new ParameterFieldDefinitions(parameters);
        }

        public ParameterFieldDefinitions ParameterFields { get; private set; }
    }

    public class ParameterFieldDefinitions : IEnumerable<ParameterFieldDefinition>
    {
        readonly List<ParameterFieldDefinition> parameters;

        internal ParameterFieldDefinitions(List<ParameterFieldDefinition> parameters)
        {
            this.parameters = parameters;
        }

        public ParameterFieldDefinition this[int index] { get { return parameters[index]; } }
        public ParameterFieldDefinition this[string name] { get { return parameters.FirstOrDefault(p => p.Name == name); } }
        public IEnumerator<ParameterFieldDefinition> GetEnumerator() { return parameters.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public object CurrentValue { get; set; }
    }
}
