using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Lets the user pick the older version whose settings are brought over.
  /// </summary>
  public class frmMigrationVersionSelector : Form
  {
    private readonly ListBox lstVersions = new ListBox { Dock = DockStyle.Fill };
    private List<ProductInfoRec> FProducts = new List<ProductInfoRec>();

    public frmMigrationVersionSelector()
    {
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      Controls.Add(lstVersions);
      Controls.Add(ok);
      AcceptButton = ok;
    }

    /// <summary>
    /// The newest of the listed versions, or null when none is listed.
    /// </summary>
    public ProductInfoRec LastLatestProductVersionInfo
    {
      get { return FProducts.OrderBy(p => ProductVersionsInfo.ConvertVersionStringToTMigrationSupportedVersion(p.strVersion)).LastOrDefault(); }
    }

    public void AddProductToList(List<ProductInfoRec> aProducts)
    {
      FProducts = aProducts;
      lstVersions.Items.AddRange(aProducts.Select(p => (object)p.strVersion).ToArray());
    }

    public void AutoMigrateFromUpgratedVeresion(string aVersion, TProductEdition aEdition)
    {
    }
  }
}
