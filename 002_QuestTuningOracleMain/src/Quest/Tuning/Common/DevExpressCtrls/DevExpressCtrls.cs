using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  public class DevExpressComboBoxEdit : ComboBoxEdit
  {
  }

  /// <summary>
  /// A button that takes the width of the widest button of its form that shares its AutosizeGroupID,
  /// so a row of buttons looks even whatever the language of their texts.
  /// </summary>
  public class DevExpressSimpleButton : SimpleButton
  {
    public string AutosizeGroupID { get; set; }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      Form form = FindForm();
      if (form == null || string.IsNullOrEmpty(AutosizeGroupID))
        return;
      var group = Members(form).Where(b => b.AutosizeGroupID == AutosizeGroupID).ToList();
      int width = group.Max(b => Math.Max(b.Width, b.GetPreferredSize(System.Drawing.Size.Empty).Width));
      foreach (var button in group)
        button.Width = width;
    }

    private static System.Collections.Generic.IEnumerable<DevExpressSimpleButton> Members(Control aParent)
    {
      foreach (Control control in aParent.Controls)
      {
        if (control is DevExpressSimpleButton button)
          yield return button;
        foreach (var inner in Members(control))
          yield return inner;
      }
    }
  }
}
