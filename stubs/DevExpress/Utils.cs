// Stand-in for DevExpress (DevExpress.Utils), which is not available here: only the members the project calls,
// written from its callers, with plain WinForms behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum EditorShowMode { Default, MouseDown, Click }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject : IDisposable
    {
        Font font;

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        // Unset fonts read as the default control font, as callers read Font.Bold/FontFamily without setting it.
        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; }
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor);
        }

        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);
        }

        // Used by controls whose Appearance sets their font or back colour.
        internal void ApplyTo(Control control)
        {
            if (Options.UseFont)
                control.Font = Font;
            if (Options.UseBackColor)
                control.BackColor = BackColor;
        }

        public void Dispose()
        {
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }
    }

    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush))
                brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public void Dispose()
        {
            foreach (SolidBrush brush in brushes.Values)
                brush.Dispose();
            brushes.Clear();
        }
    }

    // Designer image streams (ImageCollectionStreamer) cannot be read here; the collection stays empty.
    public class ImageCollectionStreamer
    {
    }

    public class Images : CollectionBase
    {
        /// <summary>
        /// The key name is dropped here, whereas a DevExpress ImageCollection stores it so an image
        /// can be found by its key.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is ignored here, whereas DevExpress KeyShortcut keeps it.
        /// </summary>
        public KeyShortcut(Keys key)
        {
        }
    }

    public class OptionsLayoutBase
    {
    }

    public class SuperToolTip
    {
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        internal object Object { get; }
        internal string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Point controlMousePosition)
        {
            ControlMousePosition = controlMousePosition;
        }

        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // Shows tool tips through a WinForms ToolTip; a title is shown as the tip's first line.
    public class ToolTipController : Component
    {
        readonly ToolTip toolTip = new ToolTip();
        readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        object activeObject;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text)
        {
            texts[control] = text;
            Update(control);
        }

        public void SetTitle(Control control, string title)
        {
            titles[control] = title;
            Update(control);
        }

        /// <summary>
        /// The icon type is ignored, so tips show no icon, unlike DevExpress, which draws the
        /// chosen icon.
        /// </summary>
        public void SetToolTipIconType(Control control, ToolTipIconType type)
        {
        }

        /// <summary>
        /// HTML is never applied here, so any markup in the tip text shows as plain text, unlike
        /// DevExpress when this is set to True.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
        }

        void Update(Control control)
        {
            string text, title;
            texts.TryGetValue(control, out text);
            titles.TryGetValue(control, out title);
            string tip = string.IsNullOrEmpty(title) ? text : string.IsNullOrEmpty(text) ? title : title + Environment.NewLine + text;
            toolTip.SetToolTip(control, tip);
            if (control is BaseEdit)
                foreach (Control child in control.Controls)
                    toolTip.SetToolTip(child, tip);
        }

        // Called by controls whose ToolTipController is set: asks GetActiveObjectInfo for the object under the mouse.
        internal void Attach(Control control)
        {
            control.MouseMove += (sender, e) =>
            {
                if (GetActiveObjectInfo == null)
                    return;
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(e.Location);
                GetActiveObjectInfo(this, args);
                object obj = args.Info?.Object;
                if (Equals(obj, activeObject))
                    return;
                activeObject = obj;
                if (obj == null)
                    toolTip.Hide(control);
                else
                    toolTip.Show(args.Info.Text, control, e.X + 16, e.Y + 16);
            };
            control.MouseLeave += (sender, e) =>
            {
                activeObject = null;
                toolTip.Hide(control);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
