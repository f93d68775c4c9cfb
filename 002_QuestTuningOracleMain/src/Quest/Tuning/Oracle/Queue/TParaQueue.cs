using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
  /// <summary>
  /// The batch optimizer's settings, kept in the registry as they are set.
  /// </summary>
  public class TParaQueue
  {
    public static readonly TParaQueue Instance = new TParaQueue();

    private static string Key
    {
      get { return TParaBase.regHKCUParameter + @"\Queue"; }
    }

    public bool ShowBindAutoCaptureIntro
    {
      get { return TParaBase.GetKeyBoolValue(Key, "ShowBindAutoCaptureIntro", false); }
      set { TParaBase.SetKeyValue(Key, "ShowBindAutoCaptureIntro", value ? "T" : "F"); }
    }
  }
}
