/*
 * Builds the pages of the preferences dialog and the helpers they share. Each page is a
 * UserControl holding a captioned group box, and a derived page stacks its controls with the Add
 * helpers into a single scrolling column inside that box. The page reads and writes its settings
 * through GetSetting and SetSetting, which work on the current version's Parameter key under HKCU
 * by way of TParaBase. The virtual load, check and save methods report success with an empty
 * message until a page overrides them. TParaHelper looks up a Level element in an intelligence XML
 * document, and PreferencesXML holds the captions that pages pass to the base constructor.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Quest.Tuning.Preferences
{
  public enum ValidateResult
  {
    Sucess,
    Failed
  }

  /// <summary>
  /// A page of the preferences dialog: a group box with the page's controls one below the other.
  /// A page loads its settings when it is created, checks them at OK and saves them after every
  /// page has passed its check. This base page has no settings.
  /// </summary>
  public class ucPrefBase : UserControl
  {
    /// <summary>
    /// Public so code outside the page can reach the box; the padding keeps the inner panel off its
    /// border.
    /// </summary>
    public readonly GroupBox grpContent = new GroupBox { Dock = DockStyle.Fill, Padding = new Padding(8) };
    /// <summary>
    /// TopDown with WrapContents off keeps every control in one column, and AutoScroll adds a
    /// scroll bar once that column is taller than the box.
    /// </summary>
    private readonly FlowLayoutPanel FPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

    /// <summary>
    /// Gives the group box an empty caption.
    /// </summary>
    public ucPrefBase() : this(string.Empty)
    {
    }

    public ucPrefBase(string aCaption)
    {
      grpContent.Text = aCaption;
      // The panel goes inside the box and the box inside the page; the Add helpers write only to
      // the panel, so nothing they add shows unless this nesting is in place.
      grpContent.Controls.Add(FPanel);
      Controls.Add(grpContent);
    }

    /// <summary>
    /// Returns the control it was given, so a caller keeps a typed reference, for example the
    /// CheckBox from AddCheck, to read or set later.
    /// </summary>
    protected T Add<T>(T aControl) where T : Control
    {
      FPanel.Controls.Add(aControl);
      return aControl;
    }

    protected CheckBox AddCheck(string aText)
    {
      return Add(new CheckBox { Text = aText, AutoSize = true });
    }

    protected Label AddLabel(string aText)
    {
      // The top margin of 8 sets the label below the control above it, so it reads as the heading
      // of what follows.
      return Add(new Label { Text = aText, AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
    }

    protected TextBox AddText(string aLabel)
    {
      // The label is added first, so the top-down flow puts it above the text box.
      AddLabel(aLabel);
      return Add(new TextBox { Width = 300 });
    }

    /// <summary>
    /// A link that runs aClick, for a page that leads to another page.
    /// </summary>
    protected LinkLabel AddLink(string aText, Action aClick)
    {
      LinkLabel link = Add(new LinkLabel { Text = aText, AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
      // The sender and event data are dropped; aClick runs once for each click.
      link.LinkClicked += (s, e) => aClick();
      return link;
    }

    protected static string GetSetting(string aName, string aDefault)
    {
      // Reads aName under the current version's Parameter key; a value that was never written
      // gives aDefault, so GetSetting("X", "T") returns "T" until X is saved.
      return TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, aName, aDefault);
    }

    protected static void SetSetting(string aName, string aValue)
    {
      // The key is created if it is missing, and the value is stored as a string.
      TParaBase.SetKeyValue(TParaBase.regHKCUParameter, aName, aValue);
    }

    /// <summary>
    /// The base page has nothing to load, so it reports success with an empty message.
    /// </summary>
    public virtual bool LoadSetting(out string aMsg)
    {
      aMsg = string.Empty;
      return true;
    }

    public virtual bool SaveSetting(out string aMsg)
    {
      aMsg = string.Empty;
      return true;
    }

    /// <summary>
    /// Without an override, every page passes the check at OK.
    /// </summary>
    public virtual ValidateResult ValidateInput(out string aMsg)
    {
      aMsg = string.Empty;
      return ValidateResult.Sucess;
    }

    /// <summary>
    /// Called each time the page is about to be shown.
    /// </summary>
    public virtual void BeforeBringToFront()
    {
    }
  }

  public static class TParaHelper
  {
    /// <summary>
    /// The Level element named aLevelName in the Set element named aSetName of an intelligence
    /// document (Intelligence/Set/Level); null if there is none.
    /// </summary>
    public static XmlElement GoToLevel(XmlDocument doc, string aSetName, string aLevelName)
    {
      // Only Set elements directly under the root are searched, in document order. If several
      // share aSetName, each one's Level children are tried in turn and the first match is
      // returned. A document with no root element has a null DocumentElement and throws here.
      foreach (XmlElement set in doc.DocumentElement.SelectNodes("Set"))
        if (set.GetAttribute("Name") == aSetName)
          foreach (XmlElement level in set.SelectNodes("Level"))
            if (level.GetAttribute("Name") == aLevelName)
              return level;
      // Reached when no Set of that name holds a Level of that name.
      return null;
    }
  }

  /// <summary>
  /// The captions of the preferences tree.
  /// </summary>
  public static class PreferencesXML
  {
    /// <summary>
    /// These are the texts that the pages pass to the ucPrefBase constructor as group box captions.
    /// </summary>
    public const string PrefNav_Caption_General = "General";
    public const string PrefNav_Caption_Options = "Options";
    public const string PrefNav_Caption_SQLClassification = "SQL Classification";
    public const string PrefNav_Caption_TraceSetup = "Trace Setup";
    public const string PrefNav_Caption_ExecutionPlan = "Execution Plan";
    public const string PrefNav_Caption_TestForScalability = "Test for Scalability";
    public const string PrefNav_Caption_DirectorySetup = "Directory Setup";
    public const string PrefNav_Caption_Licensing = "Licensing";
    public const string PrefNav_Caption_Appearance = "Appearance";
    public const string PrefNav_Caption_OptimizeSQL = "Optimize SQL";
    public const string PrefNav_Caption_Optimizer = "Optimizer";
    public const string PrefNav_Caption_Intelligence = "Intelligence";
    public const string PrefNav_Caption_Optimization = "Optimization";
    public const string PrefNav_Caption_Hints = "Hints";
    public const string PrefNav_Caption_OptimizationApproaches = "Optimization Approaches";
    public const string PrefNav_Caption_AccessPaths = "Access Paths";
    public const string PrefNav_Caption_QueryTransformations = "Query Transformations";
    public const string PrefNav_Caption_JoinOrdersOperations = "Join Orders/Operations";
    public const string PrefNav_Caption_ParallelExecution = "Parallel Execution";
    public const string PrefNav_Caption_Other = "Other";
    public const string PrefNav_Caption_Quota = "Quota";
    public const string PrefNav_Caption_IndexGeneration = "Index Generation";
    public const string PrefNav_Caption_IndexType = "Index Type";
    public const string PrefNav_Caption_PlanControl = "Plan Control";
    public const string PrefNav_Caption_TestRun = "Test Run";
    public const string PrefNav_Caption_BestPractices = "Best Practices";
    public const string PrefNav_Caption_Table = "Table";
    public const string PrefNav_Caption_Index = "Index";
    public const string PrefNav_Caption_Statistics = "Statistics";
    public const string PrefNav_Caption_Plan = "Plan";
    public const string PrefNav_Caption_BatchOptimizeSQL = "Batch Optimize SQL";
    public const string PrefNav_Caption_Execution = "Execution";
    public const string PrefNav_Caption_ExecutionMethod = "Execution Method";
    public const string PrefNav_Caption_TerminationCriteria = "Termination Criteria";
    public const string PrefNav_Caption_SQLToExecute = "SQL to Execute";
    public const string PrefNav_Caption_BestAlternativeCriteria = "Best Alternative Criteria";
    public const string PrefNav_Caption_ScanSQL = "Scan SQL";
    public const string PrefNav_Caption_ManagePlans = "Manage Plans";
  }
}
