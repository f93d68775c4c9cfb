/*
 * Shows error, warning and information boxes captioned with TCommon.SQLOPTIMIZER, each through one
 * private Show that picks the owner and the thread.
 */
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.MessageBox
{
  /// <summary>
  /// Message boxes owned by the main form while it is up.
  /// </summary>
  public static class ShowMessage
  {
    /// <summary>
    /// While null, or without a live handle, boxes open with no owner.
    /// </summary>
    public static Form OwnerForm;

    public static DialogResult Error(string aMessage, MessageBoxButtons aButtons = MessageBoxButtons.OK)
    {
      return Show(aMessage, aButtons, MessageBoxIcon.Error);
    }

    public static DialogResult Warning(string aMessage)
    {
      return Show(aMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static DialogResult Information(string aMessage)
    {
      return Show(aMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private static DialogResult Show(string aMessage, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
    {
      Form owner = OwnerForm;
      if (owner != null && owner.IsHandleCreated && !owner.IsDisposed)
      {
        // When called from another thread, the call runs again on the owner's thread through
        // Invoke, which waits until the box closes and passes its result back.
        if (owner.InvokeRequired)
          return (DialogResult)owner.Invoke(new System.Func<DialogResult>(() => Show(aMessage, aButtons, aIcon)));
        return System.Windows.Forms.MessageBox.Show(owner, aMessage, TCommon.SQLOPTIMIZER, aButtons, aIcon);
      }
      return System.Windows.Forms.MessageBox.Show(aMessage, TCommon.SQLOPTIMIZER, aButtons, aIcon);
    }
  }
}
