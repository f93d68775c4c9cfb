// Stand-in for the usage-statistics service: it sends nothing over the network. It keeps the
// events in memory, and only while AllowCollectUserStatistics is on.
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.CollectUserStatistics
{
  public class UserStatisticsCollector
  {
    /// <summary>
    /// Starts with an empty product; Initialize replaces the instance, so a reference kept from
    /// before keeps the old object, with its own flags and events.
    /// </summary>
    public static UserStatisticsCollector Instance { get; private set; } = new UserStatisticsCollector(null);

    private readonly Dictionary<string, string> FProduct;
    private bool FReactiveTelemetry;

    /// <summary>
    /// Off by default, so nothing is recorded until it is set to true.
    /// </summary>
    public bool AllowCollectUserStatistics { get; set; }

    /// <summary>
    /// The events recorded, as "name: details".
    /// </summary>
    public List<string> Events { get; } = new List<string>();

    private UserStatisticsCollector(Dictionary<string, string> aProduct)
    {
      FProduct = aProduct ?? new Dictionary<string, string>();
    }

    public static void Initialize(string productID, string subProductID, string version, string licenseTier, Dictionary<string, string> detailedVersion)
    {
      // The detailed version entries are copied first, and the four product keys then overwrite
      // any entries with the same names.
      Dictionary<string, string> product = new Dictionary<string, string>(detailedVersion)
      {
        ["productID"] = productID,
        ["subProductID"] = subProductID,
        ["productVersion"] = version,
        ["licenseTier"] = licenseTier
      };
      Instance = new UserStatisticsCollector(product);
    }

    public void TurnOnReactiveTelemetry() { FReactiveTelemetry = true; }
    public void TurnOffReactiveTelemetry() { FReactiveTelemetry = false; }

    public void SendAppStartEvent() { Record("AppStart", FProduct); }
    /// <summary>
    /// With no data the event is recorded as "AppStop: ".
    /// </summary>
    public void SendAppStopEvent() { Record("AppStop", null); }

    public void SendSystemProfileEvent()
    {
      Record("SystemProfile", new Dictionary<string, string> { ["os"] = Environment.OSVersion.ToString(), ["clr"] = Environment.Version.ToString() });
    }

    public void SendExceptionEvent(Exception ex)
    {
      // An exception is recorded only when reactive telemetry is on and collection is allowed.
      if (FReactiveTelemetry)
        Record("Exception", new Dictionary<string, string> { ["type"] = ex.GetType().FullName, ["message"] = ex.Message });
    }

    public void SendFeatureEvent(string featureArea, string featureName, Dictionary<string, string> data)
    {
      Record(featureArea + "/" + featureName, data);
    }

    private void Record(string aName, Dictionary<string, string> aData)
    {
      if (!AllowCollectUserStatistics)
        return;
      // The lock keeps Record calls from different threads from adding to the list at the same
      // time. Joining a dictionary writes each pair as "[key, value]", so an os entry of X is
      // stored as "SystemProfile: [os, X]".
      lock (Events)
        Events.Add(aName + ": " + (aData == null ? string.Empty : string.Join(", ", aData)));
    }
  }
}
