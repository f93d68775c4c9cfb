using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Asks which module optimizes SQL sent by an integrating tool.
  /// </summary>
  public class frmQAITOptimizeSQLOption : Form
  {
  }
}
