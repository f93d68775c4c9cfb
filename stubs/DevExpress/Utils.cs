// Stand-in for DevExpress (appearance, look-and-feel and skin holders): written from part 002's
// callers in this project, not from the vendor's code. Built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum Trimming { Default, None }
    public enum WordWrap { Default, Wrap }

    public class TextOptions
    {
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font set for a control or a part of it; the owner applies them.</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;

        /// <summary>The font every stand-in form and user control starts with, when set.</summary>
        public static Font DefaultFont { get; set; }

        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(); } }
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal event Action Changed;

        /// <summary>Applies what is set now, and again whenever it changes, to the control.</summary>
        internal void Attach(Control control)
        {
            Changed += () => ApplyTo(control);
            if (DefaultFont != null && (control is Form || control is UserControl))
                control.Font = DefaultFont;
        }

        internal void ApplyTo(Control control)
        {
            if (!backColor.IsEmpty) control.BackColor = backColor;
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (font != null) control.Font = font;
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>The serialized images of an ImageCollection.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer stream;

        public List<Image> Images { get; } = new List<Image>();

        public ImageCollectionStreamer ImageStream
        {
            get => stream;
            set { stream = value; Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The rows a grid or tree shows for a data source: a DataView, DataTable, or a DataSet's first table.</summary>
    internal static class DataSources
    {
        internal static DataView ViewOf(object source) =>
            source is DataView view ? view
            : source is DataTable table ? table.DefaultView
            : source is DataSet set && set.Tables.Count > 0 ? set.Tables[0].DefaultView
            : null;
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, UltraFlat }

    public class UserLookAndFeel
    {
        /// <summary>The look and feel that DefaultLookAndFeel components set for the whole program.</summary>
        internal static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public LookAndFeelStyle Style { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public class SkinManager
    {
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public static SkinManager Default { get; } = new SkinManager();

        /// <summary>Records an assembly that holds skins (once).</summary>
        public void RegisterAssembly(Assembly assembly)
        {
            if (!assemblies.Contains(assembly))
                assemblies.Add(assembly);
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The bonus skins ("Money Twins" among them).</summary>
    public class BonusSkins
    {
        public static void Register() => Skins.SkinManager.Default.RegisterAssembly(typeof(BonusSkins).Assembly);
    }

    /// <summary>The product's own skins ("SO_SevenClassic").</summary>
    public class SQLOptimizerSkins { }
}

namespace DevExpress.XtraBars
{
    // Part 002 imports this namespace (frmPreference.cs) but uses none of its types.
    internal static class Namespace { }
}
