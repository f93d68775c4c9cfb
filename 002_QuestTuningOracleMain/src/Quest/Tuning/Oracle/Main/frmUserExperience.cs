namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Lets the user change whether usage statistics are collected.
  /// </summary>
  public class frmUserExperience : frmNotifyOptIn
  {
  }
}
