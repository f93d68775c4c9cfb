/*
 * Fills a list with one "version edition" line per product, preselects the entry whose product ID
 * equals strRegValue, and on OK copies the list's selected index into intSelectedIndex for the
 * caller to read once the dialog has closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Lists the installed editions; intSelectedIndex is the one chosen, or -1.
  /// </summary>
  public class frmProductSelector : Form
  {
    private readonly ListBox lstProducts = new ListBox { Dock = DockStyle.Fill };

    /// <summary>
    /// The product ID to preselect.
    /// </summary>
    public string strRegValue;
    /// <summary>
    /// Stays -1 unless OK is clicked, so closing the window any other way reports no choice.
    /// </summary>
    public int intSelectedIndex = -1;

    public frmProductSelector()
    {
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      ok.Click += (s, e) => intSelectedIndex = lstProducts.SelectedIndex;
      Controls.Add(lstProducts);
      Controls.Add(ok);
      AcceptButton = ok;
    }

    public void AddProductToList(List<ProductInfoRec> aProducts, bool aOlderOnly)
    {
      foreach (ProductInfoRec product in aProducts)
      {
        lstProducts.Items.Add(product.strVersion + " " + product.peEdition);
        // strRegValue must be set before this call; when several products match, the last one
        // stays selected.
        if (product.strProductID == strRegValue)
          lstProducts.SelectedIndex = lstProducts.Items.Count - 1;
      }
    }
  }
}
