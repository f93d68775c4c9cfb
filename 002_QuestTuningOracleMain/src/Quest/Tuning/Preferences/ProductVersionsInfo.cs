using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;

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
    /// Reads the installs recorded under the shared key: one subkey per product ID, with the values
    /// InstallPath (ending in a separator), Version (major.minor.patch), Edition and
    /// UpgradedFromVersion (the version with its build number that an in-place upgrade replaced).
    /// The record of this program's version and edition is the current install; the others are
    /// listed, only older versions when aOlderOnly, only this edition when aCurrentTier. Returns
    /// the number listed.
    /// </summary>
    public int ReadOldProductRegistry(bool aOlderOnly, bool aCurrentTier)
    {
      string shared = TParaComm.Instance.RegHKCUQuestShared;
      TProductEdition edition = TParaComm.GetProductEditionEnum(TCommon.GetApplicationType());
      ProductVersionInfo.Clear();
      using (RegistryKey key = Registry.CurrentUser.OpenSubKey(shared))
        foreach (string productID in key == null ? new string[0] : key.GetSubKeyNames())
        {
          string record = shared + @"\" + productID;
          ProductInfoRec product = new ProductInfoRec
          {
            strProductID = productID,
            strInstallPath = TParaBase.GetKeyStringValue(record, "InstallPath", string.Empty),
            strVersion = TParaBase.GetKeyStringValue(record, "Version", string.Empty),
            strUpgradedFromVersion = TParaBase.GetKeyStringValue(record, "UpgradedFromVersion", string.Empty)
          };
          if (!Enum.TryParse(TParaBase.GetKeyStringValue(record, "Edition", string.Empty), out product.peEdition))
            continue;
          if (product.strVersion == CurrentProductInfo.strVersion && product.peEdition == edition)
            CurrentProductInfo = product;
          else if ((!aOlderOnly || ParseVersion(product.strVersion) < ParseVersion(CurrentProductInfo.strVersion))
            && (!aCurrentTier || product.peEdition == edition))
            ProductVersionInfo.Add(product);
        }
      return ProductVersionInfo.Count;
    }

    /// <summary>
    /// The version a string names; 0.0 when it names none.
    /// </summary>
    public static Version ParseVersion(string aVersion)
    {
      Version version;
      return Version.TryParse(aVersion, out version) ? version : new Version();
    }

    public static TMigrationSupportedVersion ConvertVersionStringToTMigrationSupportedVersion(string aVersion)
    {
      return ParseVersion(aVersion) >= new Version(11, 1) ? TMigrationSupportedVersion.mspv111 : TMigrationSupportedVersion.mspvUnknown;
    }
  }
}
