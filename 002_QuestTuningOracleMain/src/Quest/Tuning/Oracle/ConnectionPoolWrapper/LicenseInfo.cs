// Stand-in for the licence layer, which is not part of this code: it finds no licence key on
// this machine, beta or other, and refuses every key it is given.
namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  public class LicenseInfo
  {
    /// <summary>
    /// The key in force; null while none is found.
    /// </summary>
    public string LicenseKey { get; private set; }

    /// <summary>
    /// Not empty for a beta licence key. Only a test's own call sets it.
    /// </summary>
    public string BetaMessage { get; internal set; } = string.Empty;

    public bool IsValid
    {
      get { return LicenseKey != null; }
    }

    public string LicenseType
    {
      get { return IsValid ? "Licensed" : "Unlicensed"; }
    }

    public string Description
    {
      get { return IsValid ? "Licensed" : "No licence key found"; }
    }

    /// <summary>
    /// Looks for the licence key of this machine; there is none here.
    /// </summary>
    public static LicenseInfo Find()
    {
      return new LicenseInfo();
    }

    /// <summary>
    /// Checks a key typed by the user; every key is refused.
    /// </summary>
    public bool ApplyKey(string aKey)
    {
      return false;
    }
  }
}
