/*
 * Two repeatable class attributes each tag a class with a string identifier. FilterSettings
 * describes a filter: a FilterStyle, an optional list of detail strings and a top-N count.
 */
using System;
using System.Collections.Generic;

namespace Quest.SoX.Reporting
{
    /// <summary>
    /// AllowMultiple lets one class carry several generator identifiers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class GeneratorAttribute : Attribute
    {
	    private String id;

	    public GeneratorAttribute(String identifier)
	    {
		    id = identifier;
	    }

	    public string Identifier { get { return id; } }

    }

    /// <summary>
    /// Also repeatable, so one class can match several identifiers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ReportMatchAttribute : Attribute
    {
	    private String id;

	    public ReportMatchAttribute(String identifier)
	    {
		    id = identifier;
	    }

	    public string Identifier { get { return id; } }

    }

    public class FilterSettings
    {
        /// <summary>
        /// A new filter starts with style None and a count of 0. Details is left null until
        /// assigned.
        /// </summary>
        public FilterSettings()
        {
            Type = FilterStyle.None;
            TopNCount = 0;
        }
        public FilterStyle Type { get; set; }
        public IEnumerable<String> Details { get; set; }

        /// <summary>
        /// Held as decimal, so the int TOP_N_ constants convert into it implicitly.
        /// </summary>
        public decimal TopNCount { get; set; }
    }



}
