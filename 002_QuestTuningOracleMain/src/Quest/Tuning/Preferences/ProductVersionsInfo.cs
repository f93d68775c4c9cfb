using System.Collections.Generic;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Preferences
{
  public enum TProductEdition
  {
    Standard
  }

  /// <summary>
  /// Versions whose settings can be migrated, oldest first.
  /// </summary>
  public enum TMigrationSupportedVersion
  {
    mspvUnknown,
    mspv111
  }

  public class ProductInfoRec
  {
    public string strProductID = string.Empty;
    public string strInstallPath = string.Empty;
    public string strVersion = string.Empty;
    public string strUpgradedFromVersion = string.Empty;
    public TProductEdition peEdition;
  }

  /// <summary>
  /// The current install and the older versions recorded beside it.
  /// </summary>
  public class ProductVersionsInfo
  {
    public ProductInfoRec CurrentProductInfo = new ProductInfoRec { strVersion = TBaseCommon.GetProductVersionWithoutBuildNumber() };
    public List<ProductInfoRec> ProductVersionInfo = new List<ProductInfoRec>();

    /// <summary>
    /// Returns the number of older versions found.
    /// </summary>
    public int ReadOldProductRegistry(bool aOlderOnly, bool aCurrentTier)
    {
      return ProductVersionInfo.Count;
    }

    public static TMigrationSupportedVersion ConvertVersionStringToTMigrationSupportedVersion(string aVersion)
    {
      System.Version version;
      return System.Version.TryParse(aVersion, out version) && version >= new System.Version(11, 1)
        ? TMigrationSupportedVersion.mspv111 : TMigrationSupportedVersion.mspvUnknown;
    }
  }
}
