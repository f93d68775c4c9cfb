/*
 * Builds a fixed dialog of three radio buttons, each tagged with a module name, plus a default
 * check box. The button whose tag equals TParaComm.Instance.SelectedOptimizationModule starts
 * checked, otherwise the batch optimizer stays checked. OK writes the checked button's tag and the
 * check box state back to TParaComm.Instance, while Cancel writes nothing.
 */
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Asks which module optimizes SQL sent by an integrating tool. OK stores the choice as
  /// TParaComm.SelectedOptimizationModule and whether it is the default from now on.
  /// </summary>
  public class frmQAITOptimizeSQLOption : Form
  {
    /// <summary>
    /// Checked at creation so one option is set even when the stored module matches no tag; the
    /// three buttons share one FlowLayoutPanel, which makes them a single exclusive group.
    /// </summary>
    private readonly RadioButton rbBatchOptimizer = new RadioButton { Text = rcMain.BatchOptimizeSQL, Tag = "PM_BatchOptimizer", Checked = true };
    private readonly RadioButton rbSQLab = new RadioButton { Text = rcMain.OptimizeSQL, Tag = "PM_SQLab" };
    private readonly RadioButton rbBaseline = new RadioButton { Text = "Baseline SQL", Tag = "LabBaseline" };
    private readonly CheckBox chkDefault = new CheckBox { Text = "Always use this module", AutoSize = true };
    private readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };

    public frmQAITOptimizeSQLOption()
    {
      Text = Quest.Tuning.Common.TCommon.SQLOPTIMIZER;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(320, 190);
      FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
      Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
      buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
      panel.Controls.AddRange(new Control[] { rbBatchOptimizer, rbSQLab, rbBaseline, chkDefault, buttons });
      // Because the buttons share a container, checking the matching one unchecks the batch
      // optimizer; for example a stored "PM_SQLab" leaves only rbSQLab checked.
      foreach (RadioButton option in new[] { rbBatchOptimizer, rbSQLab, rbBaseline })
      {
        option.AutoSize = true;
        if ((string)option.Tag == TParaComm.Instance.SelectedOptimizationModule)
          option.Checked = true;
      }
      Controls.Add(panel);
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      // Writes both values on every OK click, the default flag included even when the box was left
      // unchanged.
      btnOK.Click += (s, e) =>
      {
        foreach (RadioButton option in new[] { rbBatchOptimizer, rbSQLab, rbBaseline })
          if (option.Checked)
            TParaComm.Instance.SelectedOptimizationModule = (string)option.Tag;
        TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault = chkDefault.Checked;
      };
    }
  }
}
