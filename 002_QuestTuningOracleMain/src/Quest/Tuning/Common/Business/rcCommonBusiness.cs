namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// Texts shared by the modules.
  /// </summary>
  public static class rcCommonBusiness
  {
    public static string OnlineSupport
    {
      get { return "Online Support"; }
    }
  }
}
