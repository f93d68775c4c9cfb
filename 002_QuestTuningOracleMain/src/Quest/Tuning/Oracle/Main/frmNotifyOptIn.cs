/*
 * Shows a fixed-size question dialog with Yes and No buttons and, whenever the form closes, stores
 * whether the answer was Yes as the usage-statistics choice.
 */
using System.Windows.Forms;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Asks whether anonymous usage statistics may be collected and records the answer.
  /// </summary>
  public class frmNotifyOptIn : Form
  {
    public frmNotifyOptIn()
    {
      Text = "Usage statistics";
      StartPosition = FormStartPosition.CenterParent;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = false;
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
      Button no = new Button { Text = "No", DialogResult = DialogResult.No };
      Button yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes };
      buttons.Controls.Add(no);
      buttons.Controls.Add(yes);
      Controls.Add(new Label { Text = "May the program collect anonymous usage statistics to help improve it?", Dock = DockStyle.Fill, Padding = new Padding(12) });
      Controls.Add(buttons);
      CancelButton = no;
      // Runs on every close, not only on a button click, so any result other than Yes, such as No,
      // Esc or the title bar's close box, is saved as false.
      FormClosed += (s, e) => TParaBase.SaveCollectUserExperience(DialogResult == DialogResult.Yes);
    }
  }
}
