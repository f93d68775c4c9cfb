/*
 * Builds a fixed, centred dialog with the product name as caption and the beta message as body,
 * plus an OK button. When aEnableLaunchApp is true, it also shows a Launch button.
 */
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Main
{
  /// <summary>
  /// Shows a beta licence's message; where allowed, it offers to launch another installed edition.
  /// </summary>
  public class frmBetaMessage : Form
  {
    public delegate DialogResult delegate_ProductSelector();

    public event delegate_ProductSelector FProductSelector;

    public frmBetaMessage(string aBetaMessage, string aProductName, bool aEnableLaunchApp)
    {
      Text = aProductName;
      StartPosition = FormStartPosition.CenterScreen;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = false;
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
      buttons.Controls.Add(ok);
      if (aEnableLaunchApp)
      {
        Button launch = new Button { Text = "Launch...", AutoSize = true };
        // Launch does nothing without a handler and closes the dialog only when the handler
        // returns OK. With several handlers, only the last one's result counts.
        launch.Click += (s, e) => { if (FProductSelector != null && FProductSelector() == DialogResult.OK) Close(); };
        buttons.Controls.Add(launch);
      }
      // Added before the bottom button row, so the row is docked first and the label fills the
      // rest.
      Controls.Add(new Label { Text = aBetaMessage, Dock = DockStyle.Fill, Padding = new Padding(12) });
      Controls.Add(buttons);
      AcceptButton = ok;
    }
  }
}
