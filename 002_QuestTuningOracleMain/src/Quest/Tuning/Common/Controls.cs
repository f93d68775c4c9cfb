/*
 * Thin subclasses of WinForms and DevExpress controls for the product's forms, a few of which
 * change behaviour. BaseTableLayoutPanel rebuilds its column and row styles from assigned layout
 * settings. VSFlowLayoutPanel and DevExpressHyperLinkEdit add themselves to a designer container
 * when given one. The hyperlink edit also forces an underline, opens links through
 * TOracleCommon.ShowWebPage and can paint its parent's colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
  public enum TFontLineStyle
  {
    None,
    Underline
  }

  public class BaseXtraForm : XtraForm
  {
  }

  public class BaseTableLayoutPanel : TableLayoutPanel
  {
    /// <summary>
    /// Takes the column and row styles of settings read from a form's resources, which Mono
    /// refuses as the panel's own settings.
    /// </summary>
    public new TableLayoutSettings LayoutSettings
    {
      get { return base.LayoutSettings; }
      set
      {
        // Clearing first means a second assignment replaces the styles rather than adding to them.
        // Only size type and size are copied, and the getter returns the panel's own settings, not
        // the object assigned.
        ColumnStyles.Clear();
        RowStyles.Clear();
        foreach (ColumnStyle style in value.ColumnStyles)
          ColumnStyles.Add(new ColumnStyle(style.SizeType, style.Width));
        foreach (RowStyle style in value.RowStyles)
          RowStyles.Add(new RowStyle(style.SizeType, style.Height));
      }
    }
  }

  public class VSFlowLayoutPanel : FlowLayoutPanel
  {
    public VSFlowLayoutPanel()
    {
    }

    public VSFlowLayoutPanel(IContainer aContainer) : this()
    {
      aContainer.Add(this);
    }
  }

  public class DevExpressGridControl : GridControl
  {
  }

  public class DevExpressGridView : GridView
  {
  }

  /// <summary>
  /// A link whose font carries FontLineStyle, and which shows its parent's colour where its own
  /// is transparent when UseParentColorIfTransparent is set. Its address opens through
  /// TOracleCommon.ShowWebPage.
  /// </summary>
  public class DevExpressHyperLinkEdit : HyperLinkEdit
  {
    private TFontLineStyle FFontLineStyle;

    public DevExpressHyperLinkEdit()
    {
    }

    public DevExpressHyperLinkEdit(IContainer aContainer) : this()
    {
      aContainer.Add(this);
    }

    public bool UseParentColorIfTransparent { get; set; }

    public TFontLineStyle FontLineStyle
    {
      get { return FFontLineStyle; }
      set
      {
        FFontLineStyle = value;
        OnFontChanged(System.EventArgs.Empty);
      }
    }

    protected override void OnFontChanged(System.EventArgs e)
    {
      // Assigning the underlined copy raises this method again. That time the font is already
      // underlined, so the call reaches the base. Switching back to None does not remove an
      // existing underline.
      if (FFontLineStyle == TFontLineStyle.Underline && !Font.Underline)
        Font = new Font(Font, Font.Style | FontStyle.Underline);
      else
        base.OnFontChanged(e);
    }

    protected override void OpenLinkTarget(string aLink)
    {
      Quest.Tuning.Oracle.Common.TOracleCommon.ShowWebPage(aLink);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      // The parent's colour is used only when that colour is itself solid; in every other case the
      // default background is painted.
      if (UseParentColorIfTransparent && BackColor == Color.Transparent && Parent != null && Parent.BackColor != Color.Transparent)
      {
        using (var brush = new SolidBrush(Parent.BackColor))
          e.Graphics.FillRectangle(brush, ClientRectangle);
      }
      else
        base.OnPaintBackground(e);
    }
  }
}
