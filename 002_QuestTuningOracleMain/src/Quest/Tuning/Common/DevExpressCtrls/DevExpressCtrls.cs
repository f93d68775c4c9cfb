using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  public class DevExpressComboBoxEdit : ComboBoxEdit
  {
  }

  public class DevExpressSimpleButton : SimpleButton
  {
  }
}
