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
      Text = "Import settings";
      StartPosition = FormStartPosition.CenterScreen;
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
      Button cancel = new Button { Text = "Don't import", AutoSize = true, DialogResult = DialogResult.Cancel };
      Button ok = new Button { Text = "Import", DialogResult = DialogResult.OK };
      ok.Click += (s, e) => { if (lstVersions.SelectedIndex >= 0) Import(FProducts[lstVersions.SelectedIndex].strVersion); };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      Controls.Add(lstVersions);
      Controls.Add(new Label { Text = "Import the settings of an older version:", Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) });
      Controls.Add(buttons);
      AcceptButton = ok;
      CancelButton = cancel;
    }

    /// <summary>
    /// The newest of the listed versions, or null when none is listed.
    /// </summary>
    public ProductInfoRec LastLatestProductVersionInfo
    {
      get { return FProducts.OrderBy(p => ProductVersionsInfo.ParseVersion(p.strVersion)).LastOrDefault(); }
    }

    /// <summary>
    /// Lists the versions, the newest selected.
    /// </summary>
    public void AddProductToList(List<ProductInfoRec> aProducts)
    {
      FProducts = aProducts;
      lstVersions.Items.AddRange(aProducts.Select(p => (object)(p.strVersion + " " + p.peEdition)).ToArray());
      lstVersions.SelectedIndex = FProducts.IndexOf(LastLatestProductVersionInfo);
    }

    public void AutoMigrateFromUpgradedVersion(string aVersion, TProductEdition aEdition)
    {
      Import(aVersion);
    }

    /// <summary>
    /// Brings a version's settings over to this one.
    /// </summary>
    private static void Import(string aVersion)
    {
      TParaBase.CopyKey(TParaBase.VersionKey(aVersion) + @"\Parameter", TParaBase.regHKCUParameter);
    }
  }
}
