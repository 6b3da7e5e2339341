// Stand-in for DevExpress (DevExpress.XtraEditors.Controls), which is not available here: only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Helper types for the editors: button, combo, checked-list and lookup column items kept in
    /// CollectionBase lists, plus the event argument and delegate types the editors raise.
    /// CheckedListBoxItemCollection raises Changed after each insert, remove or clear.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum ButtonPredefines { Glyph, Ellipsis, Close, Combo, DropDown, Delete, OK, Clear, Search }

    public enum CheckStyles { Standard, Radio, UserDefined }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// Only kind, caption, width, enabled, visible, image and toolTip are kept in this stub.
        /// DevExpress also stores the side, image location, shortcut, appearance, tag and super
        /// tip, which are dropped here.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            Image = image;
            ToolTip = toolTip;
        }

        internal ButtonPredefines Kind { get; }
        internal string Caption { get; }
        internal int Width { get; } = -1;
        internal bool Enabled { get; } = true;
        internal bool Visible { get; } = true;
        internal Image Image { get; }
        internal string ToolTip { get; }

        public event EventHandler Click;

        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public int Add(EditorButton button)
        {
            return List.Add(button);
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                List.Add(button);
        }
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        public object this[int index] => List[index];

        public int Add(object item)
        {
            return List.Add(item);
        }

        public void AddRange(ICollection items)
        {
            foreach (object item in items)
                List.Add(item);
        }

        public void AddRange(object[] items)
        {
            AddRange((ICollection)items);
        }

        internal int IndexOf(object item)
        {
            return List.IndexOf(item);
        }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// imageIndex is dropped in this stub, so no image appears beside the item. DevExpress
        /// keeps it as the item's ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
        }

        internal string Description { get; }
        internal object Value { get; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items)
        {
            base.AddRange(items);
        }
    }

    public class CheckedListBoxItem
    {
        internal CheckedListBoxItem(object value, bool isChecked)
        {
            Value = value;
            CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        public object Value { get; }
        public CheckState CheckState { get; internal set; }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public void Add(object value, bool isChecked)
        {
            List.Add(new CheckedListBoxItem(value, isChecked));
        }

        internal string GetCheckedText()
        {
            return string.Join(", ", List.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked));
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// Both arguments are dropped in this stub. DevExpress keeps them as the column's FieldName
        /// and Caption.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
                List.Add(column);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue)
        {
            Value = value;
            AcceptValue = acceptValue;
        }

        public object Value { get; }
        public bool AcceptValue { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
