// Stand-in for DevExpress (editors, forms, panels, labels, buttons): written from part 002's
// callers in this project, not from the vendor's code. Built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        /// <summary>The link to open; a handler may change it.</summary>
        public object EditValue { get; set; }
        /// <summary>Set by a handler that has done the work itself, so the link is not opened.</summary>
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; its appearance applies to the editor that owns it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private Control owner;

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        internal Control Owner
        {
            get => owner;
            set { owner = value; Appearance.Attach(value); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemMemoEdit : RepositoryItem { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get => caption;
            set { caption = value; if (Owner != null) Owner.Text = value; }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool PercentView { get; set; } = true;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        private string caption;

        /// <summary>The text shown instead of the link itself.</summary>
        public string Caption
        {
            get => caption;
            set { caption = value; Owner?.Invalidate(); }
        }

        public KeyShortcut StartKey { get; set; }

        public event OpenLinkEventHandler OpenLink;

        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
    }

    public class ComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }

        public void AddRange(object[] items) => this.items.AddRange(items);
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        internal RepositoryItemComboBox(ComboBox owner)
        {
            Owner = owner;
            Items = new ComboBoxItemCollection(owner.Items);
        }

        /// <summary>The key that opens and closes the drop-down list.</summary>
        public KeyShortcut CloseUpKey { get; set; }
        public ComboBoxItemCollection Items { get; }
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var item in items) Add(item); }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { Appearance.Attach(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Nothing in this stub reads this look and feel, nor the ones on user controls, buttons
        /// and editor settings, so a skin or style set on them never changes the drawing, unlike
        /// DevExpress, which paints by the chosen skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public Image BackgroundImageStore { get => BackgroundImage; set => BackgroundImage = value; }
        public ImageLayout BackgroundImageLayoutStore { get => BackgroundImageLayout; set => BackgroundImageLayout = value; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Attach(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A label that sizes itself to its text and lets its parent's background show through.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        private string toolTip;
        private System.Windows.Forms.ToolTip tip;

        public SimpleButton() { Appearance.Attach(this); }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The hint shown while the mouse rests on the button.</summary>
        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                (tip ?? (tip = new System.Windows.Forms.ToolTip())).SetToolTip(this, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { Owner = this }; }

        public RepositoryItemCheckEdit Properties { get; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }

        public void ShowPopup() => DroppedDown = true;
        /// <summary>Closes the list; nothing to do once the editor is gone with its form.</summary>
        public void ClosePopup()
        {
            if (!IsDisposed) DroppedDown = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && Properties.CloseUpKey != null && e.KeyData == Properties.CloseUpKey.Key)
            {
                DroppedDown = !DroppedDown;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing is blocked here, but a click on the text does not open the list, as it does in
        /// DevExpress when the text editor is disabled.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // With the text editor disabled the box shows its text but only the list changes it.
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }

        public RepositoryItemProgressBar Properties { get; }

        /// <summary>The bar's value, kept between its minimum and maximum.</summary>
        public int Position
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    /// <summary>
    /// Shows a link (its Text), or Properties.Caption in its place. A click, or the StartKey while it
    /// has focus, raises OpenLink; unless a handler sets Handled, the link is then opened.
    /// </summary>
    public class HyperLinkEdit : Control
    {
        /// <summary>
        /// Unlike DevExpress, whose hyperlink editor is a text box the user can type a link into,
        /// this stub only draws its text and reacts to clicks and the start key.
        /// </summary>
        public HyperLinkEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            ForeColor = Color.Blue;
            Properties = new RepositoryItemHyperLinkEdit { Owner = this };
        }

        public RepositoryItemHyperLinkEdit Properties { get; }

        public event OpenLinkEventHandler OpenLink
        {
            add => Properties.OpenLink += value;
            remove => Properties.OpenLink -= value;
        }

        private string Display => string.IsNullOrEmpty(Properties.Caption) ? Text : Properties.Caption;

        public override Size GetPreferredSize(Size proposedSize) =>
            TextRenderer.MeasureText(Display ?? "", Font) + new Size(Padding.Horizontal + 4, Padding.Vertical + 4);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Display, Font, ClientRectangle, ForeColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowBrowser();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && Properties.StartKey != null && e.KeyData == Properties.StartKey.Key)
            {
                ShowBrowser();
                e.Handled = true;
            }
        }

        private void ShowBrowser()
        {
            var args = new OpenLinkEventArgs(Text);
            Properties.RaiseOpenLink(this, args);
            string link = args.EditValue?.ToString();
            if (!args.Handled && !string.IsNullOrEmpty(link))
                OpenLinkTarget(link);
        }

        /// <summary>Opens the link with the desktop's handler for it (xdg-open).</summary>
        protected virtual void OpenLinkTarget(string link) => Process.Start(new ProcessStartInfo("xdg-open", link) { UseShellExecute = false });
    }
}
