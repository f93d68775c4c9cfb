// Stand-in for the Crystal Reports engine (shared types): a plain replacement written for this
// project, not the vendor's library.
namespace CrystalDecisions.Shared
{
    /// <summary>
    /// A report parameter: its name and the value the report is run with.
    /// </summary>
    public interface IParameterField
    {
        string Name { get; }
        object CurrentValue { get; set; }
    }
}

namespace CrystalDecisions.ReportSource
{
    // The project imports this namespace but uses nothing from it; a type makes it exist.
    internal static class NamespaceMarker { }
}
