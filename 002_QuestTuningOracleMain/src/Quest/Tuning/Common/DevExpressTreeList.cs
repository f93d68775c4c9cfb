using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The tree list of the product's forms.
  /// </summary>
  public class DevExpressTreeList : TreeList
  {
  }

  public static class TDevExpressTreeList
  {
    /// <summary>
    /// Paints a node's cell with the selection colour behind its text only, not across the whole
    /// row. Returns true, as the cell is then painted.
    /// </summary>
    public static bool SetCellBgAsTextWidth(object sender, CustomDrawNodeCellEventArgs e)
    {
      Font font = e.Appearance.Font ?? ((Control)sender).Font;
      Size size = TextRenderer.MeasureText(e.Graphics, e.CellText, font);
      var textBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, size.Width, e.Bounds.Height);
      e.Graphics.FillRectangle(e.Focused ? SystemBrushes.Highlight : SystemBrushes.Window, textBounds);
      TextRenderer.DrawText(e.Graphics, e.CellText, font, textBounds, e.Focused ? SystemColors.HighlightText : SystemColors.WindowText,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
      return true;
    }
  }
}
