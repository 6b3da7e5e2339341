// Stand-in for DevExpress (DevExpress.XtraEditors), which is not available here: only the members the project calls,
// written from its callers, with plain WinForms behaviour. An editor (BaseEdit) is a control hosting the nearest WinForms
// editor (TextBox, CheckBox, NumericUpDown, DateTimePicker); its EditValue is what the user typed or picked, and its
// settings live in its Properties (a repository item, see XtraEditors.Repository.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Editor and panel controls built on WinForms. Each BaseEdit hosts one WinForms control and
    /// keeps EditValue itself, showing it through ShowEditValue. User changes come back through
    /// SetEditValueFromEditor, which first raises EditValueChanging; a handler can cancel the
    /// change there. A change to the repository item reaches OnPropertiesChanged, which reapplies
    /// the settings to the hosted control. Popup edits open a PopupBaseForm and, on accept, set
    /// EditValue from its ResultValue.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class XtraForm : Form
    {
        // Skins do nothing here.
        protected virtual bool GetAllowSkin()
        {
            return false;
        }
    }

    public class XtraUserControl : UserControl
    {
        /// <summary>
        /// Never applied to the control in this stub. In DevExpress this appearance sets the user
        /// control's colours and font.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    public class BaseControl : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        /// <summary>
        /// ToolTip, ToolTipTitle, the icon type and the controller are stored but never shown in
        /// this stub. DevExpress shows them when the pointer hovers over the control.
        /// </summary>
        public string ToolTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public abstract class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        bool fromEditor;
        Control editor;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateRepositoryItem();
            properties.Changed += Properties_Changed;
        }

        internal abstract RepositoryItem CreateRepositoryItem();

        public RepositoryItem Properties => properties;

        public bool EnterMoveNextControl { get; set; }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                if (!fromEditor)
                    ShowEditValue();
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public override string Text
        {
            get { return properties.GetDisplayText(this, EditValue); }
            set { EditValue = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (editor != null)
                    editor.BackColor = value;
            }
        }

        protected override Size DefaultSize => new Size(100, 20);

        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
                OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        // Focuses the hosted editor directly, so that Enter is raised once.
        public new bool Focus()
        {
            return editor != null ? editor.Focus() : base.Focus();
        }

        protected void UpdateDisplayText()
        {
            ShowEditValue();
        }

        internal void SetProperties(RepositoryItem item)
        {
            properties.Changed -= Properties_Changed;
            properties = item;
            properties.Changed += Properties_Changed;
            OnPropertiesChanged();
        }

        // The hosted WinForms editor fills the control and takes the focus.
        internal void AddEditor(Control control)
        {
            editor = control;
            control.Dock = DockStyle.Fill;
            control.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && EnterMoveNextControl)
                    Parent?.SelectNextControl(control, true, true, true, true);
            };
            Controls.Add(control);
        }

        // Called when the user changed the value in the hosted editor (shown: the editor shows it already, e.g. typed text).
        internal void SetEditValueFromEditor(object value, bool shown = true)
        {
            var e = new ChangingEventArgs(value);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel)
            {
                ShowEditValue();
                return;
            }
            fromEditor = shown;
            try
            {
                EditValue = value;
            }
            finally
            {
                fromEditor = false;
            }
        }

        internal virtual void ShowEditValue()
        {
        }

        internal virtual void OnPropertiesChanged()
        {
            ShowEditValue();
        }

        internal virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void Properties_Changed(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnPropertiesChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            editor?.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                properties.Changed -= Properties_Changed;
            base.Dispose(disposing);
        }
    }

    public class TextEdit : BaseEdit
    {
        internal readonly TextBox TextBox = new TextBox();
        bool showing;

        public TextEdit()
        {
            TextBox.TextChanged += (sender, e) =>
            {
                if (!showing)
                    SetEditValueFromEditor(TextBox.Text);
                OnTextChanged(e);
            };
            AddEditor(TextBox);
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string Text
        {
            get { return TextBox.Text; }
            set { EditValue = value; }
        }

        /// <summary>
        /// Write-only in this stub; DevExpress's TextEdit also returns the selected text.
        /// </summary>
        public string SelectedText
        {
            set { TextBox.SelectedText = value; }
        }

        internal override void ShowEditValue()
        {
            showing = true;
            try
            {
                TextBox.Text = Properties.GetDisplayText(this, EditValue);
            }
            finally
            {
                showing = false;
            }
        }

        internal override void OnPropertiesChanged()
        {
            TextBox.ReadOnly = Properties.ReadOnly;
            // DevExpress treats a MaxLength of 0 as no limit. In this stub, 0 falls back to the
            // TextBox default of 32767 characters.
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            TextBox.PasswordChar = Properties.PasswordChar;
            TextBox.CharacterCasing = Properties.CharacterCasing;
            base.OnPropertiesChanged();
        }
    }

    public class ButtonEdit : TextEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        internal virtual EditorButton[] GetButtons()
        {
            return Properties.Buttons.Cast<EditorButton>().ToArray();
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox.ReadOnly |= Properties.TextEditStyle != TextEditStyles.Standard;
            // a popup editor without its text editor still shows the picked value (read-only)
            TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor || this is PopupBaseEdit;
            foreach (Button old in Controls.OfType<Button>().ToArray())
                old.Dispose();
            foreach (EditorButton button in GetButtons().Where(b => b.Visible))
            {
                // Only Glyph, Combo, DropDown and Ellipsis get their own look in this stub. Any
                // other kind shows its enum name as text, e.g. Delete shows "Delete", where
                // DevExpress draws a glyph.
                string text = button.Kind == ButtonPredefines.Glyph ? button.Caption
                    : button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown ? "\u25BE"
                    : button.Kind == ButtonPredefines.Ellipsis ? "..." : button.Kind.ToString();
                var control = new Button
                {
                    Text = button.Image == null ? text : null,
                    Image = button.Image,
                    Enabled = button.Enabled,
                    Dock = DockStyle.Right,
                    Width = button.Width > 0 ? button.Width : 20,
                    Padding = new Padding(-2),   // Mono draws no text where a line does not fit within its 4-pixel margin
                    TabStop = false
                };
                control.Click += (sender, e) => OnEditorButtonClick(button);
                Controls.Add(control);
            }
            TextBox.BringToFront();
        }

        internal virtual void OnEditorButtonClick(EditorButton button)
        {
            button.RaiseClick(this);
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs());
        }
    }

    // A popup editor opens its popup form (CreatePopupForm) from its drop-down button; closing it with a value sets EditValue.
    public abstract class PopupBaseEdit : ButtonEdit
    {
        PopupBaseForm popupForm;
        bool closing;

        protected PopupBaseEdit()
        {
            TextBox.Click += (sender, e) =>
            {
                if (Properties.TextEditStyle != TextEditStyles.Standard)
                    ShowPopup();
            };
        }

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => popupForm != null && popupForm.Visible;

        protected virtual bool CanShowPopup => Enabled && !Properties.ReadOnly;

        public event ClosedEventHandler Closed;

        protected virtual PopupBaseForm CreatePopupForm()
        {
            return null;
        }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !CanShowPopup)
                return;
            var e = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, e);
            if (e.Cancel)
                return;
            if (popupForm == null)
                popupForm = CreatePopupForm();
            popupForm?.ShowPopupForm();
        }

        public virtual void CancelPopup()
        {
            ClosePopup(false);
        }

        internal void ClosePopup(bool accept)
        {
            if (closing || !IsPopupOpen)
                return;
            closing = true;
            try
            {
                object value = accept ? popupForm.ResultValue : EditValue;
                popupForm.HidePopupForm();
                OnPopupClosing(new CloseUpEventArgs(value, accept));
                Closed?.Invoke(this, new ClosedEventArgs());
            }
            finally
            {
                closing = false;
            }
            Focus();
        }

        protected virtual void OnPopupClosing(CloseUpEventArgs e)
        {
            Properties.RaiseCloseUp(this, e);
            if (e.AcceptValue)
                SetEditValueFromEditor(e.Value, false);
        }

        internal override EditorButton[] GetButtons()
        {
            EditorButton[] buttons = base.GetButtons();
            if (buttons.Any(b => b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown))
                return buttons;
            // The drop-down button is added in this stub only when the buttons are shown, and is
            // never in Properties.Buttons. DevExpress keeps it in the item's collection.
            return new[] { new EditorButton(ButtonPredefines.Combo) }.Concat(buttons).ToArray();
        }

        internal override void OnEditorButtonClick(EditorButton button)
        {
            if (button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.DropDown)
                base.OnEditorButtonClick(button);
            else if (IsPopupOpen)
                CancelPopup();
            else
                ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                popupForm?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        int selectedIndex = -1;

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(SelectedItem); }
            set { SelectedItem = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public virtual object SelectedItem
        {
            get
            {
                int index = Properties.Items.IndexOf(EditValue);
                return index >= 0 ? Properties.Items[index] : null;
            }
            set { EditValue = value; }
        }

        public event EventHandler SelectedIndexChanged;

        protected override bool CanShowPopup => base.CanShowPopup && Properties.Items.Count > 0;

        protected override PopupBaseForm CreatePopupForm()
        {
            return new ComboBoxPopupListBoxForm(this);
        }

        internal override void ShowEditValue()
        {
            base.ShowEditValue();
            TextBox.SelectAll();
        }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != selectedIndex)
            {
                selectedIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    // EditValue is the picked item's value; the item's description is shown.
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is ImageComboBoxItem ? ((ImageComboBoxItem)value).Value : value; }
        }

        public override object SelectedItem
        {
            get { return Properties.FindItem(EditValue); }
            set { base.SelectedItem = value; }
        }
    }

    // EditValue is the ValueMember of the picked DataSource row (the row itself without ValueMember); DisplayMember is shown.
    public class LookUpEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm()
        {
            return new LookUpPopupForm(this);
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm()
        {
            return new ContainerPopupForm(this);
        }
    }

    // The text (and EditValue) lists the checked items, separated by ", ".
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        public CheckedComboBoxEdit()
        {
            Properties.Items.Changed += (sender, e) =>
            {
                string text = Properties.Items.GetCheckedText();
                EditValue = text.Length > 0 ? text : null;
            };
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm()
        {
            return new CheckedListPopupForm(this);
        }
    }

    // The colour is picked in a ColorDialog.
    public class ColorEdit : PopupBaseEdit
    {
        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        /// <summary>
        /// The dialog bypasses QueryPopUp, CloseUp, Closed and EditValueChanging, which
        /// DevExpress's colour popup raises. A cancelled dialog leaves EditValue unchanged.
        /// </summary>
        public override void ShowPopup()
        {
            if (!CanShowPopup)
                return;
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    EditValue = dialog.Color;
            }
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox checkBox = new CheckBox { AutoCheck = false };

        public CheckEdit()
        {
            checkBox.Click += (sender, e) =>
            {
                if (!Properties.ReadOnly && !(Checked && Properties.RadioGroupIndex >= 0))
                    SetEditValueFromEditor(!Checked, false);
            };
            AddEditor(checkBox);
            EditValue = false;
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            get { return EditValue is bool && (bool)EditValue; }
            set { EditValue = value; }
        }

        public event EventHandler CheckedChanged;

        // The caption.
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        internal override void ShowEditValue()
        {
            checkBox.Checked = Checked;
        }

        internal override void OnPropertiesChanged()
        {
            checkBox.Text = Properties.Caption;
            base.OnPropertiesChanged();
        }

        // Checking one edit of a radio group (same parent and RadioGroupIndex) unchecks the others.
        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
            }
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }
    }

    public class SpinEdit : BaseEdit
    {
        readonly UpDown upDown = new UpDown();
        bool showing;

        public SpinEdit()
        {
            upDown.ValueChanged += (sender, e) =>
            {
                if (!showing)
                    SetEditValueFromEditor(upDown.Value);
            };
            AddEditor(upDown);
            EditValue = 0m;
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return upDown.Text; }
            set
            {
                decimal parsed;
                EditValue = decimal.TryParse(value, out parsed) ? parsed : (object)null;
            }
        }

        internal override void ShowEditValue()
        {
            showing = true;
            try
            {
                if (EditValue == null)
                    upDown.ClearText();
                else
                    upDown.ShowValue(Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, Value)));
            }
            finally
            {
                showing = false;
            }
        }

        // MinValue = MaxValue = 0 means no limits.
        internal override void OnPropertiesChanged()
        {
            bool limited = Properties.MinValue != 0m || Properties.MaxValue != 0m;
            showing = true;
            try
            {
                upDown.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
                upDown.Minimum = limited ? Properties.MinValue : decimal.MinValue;
                upDown.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
                upDown.ReadOnly = Properties.ReadOnly;
            }
            finally
            {
                showing = false;
            }
            base.OnPropertiesChanged();
        }

        // a number typed is the EditValue before the program's Validating handlers read it
        protected override void OnValidating(CancelEventArgs e)
        {
            upDown.TakeText();
            base.OnValidating(e);
        }

        // Mono's NumericUpDown takes typed text only once it lost the focus (after the edit's Validating), and turns Text = "" back into its value
        sealed class UpDown : NumericUpDown
        {
            internal void TakeText()
            {
                if (Text.Length > 0)
                    ValidateEditText();
            }

            internal void ClearText()
            {
                ChangingText = true;
                Text = string.Empty;
            }

            // the value's text, also where the value is the one shown before the text was cleared
            internal void ShowValue(decimal value)
            {
                Value = value;
                UpdateEditText();
            }
        }
    }

    // A null EditValue shows an empty picker.
    public class DateEdit : BaseEdit
    {
        /// <summary>
        /// The picker stands in for DevExpress's calendar popup. DateEdit derives from BaseEdit in
        /// this stub, not PopupBaseEdit, so it has no ShowPopup and never raises its item's
        /// QueryPopUp or CloseUp.
        /// </summary>
        readonly DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
        bool showing;

        public DateEdit()
        {
            picker.ValueChanged += (sender, e) =>
            {
                if (!showing)
                    SetEditValueFromEditor(picker.Value);
            };
            AddEditor(picker);
            ShowEditValue();
        }

        internal override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        internal override void ShowEditValue()
        {
            showing = true;
            try
            {
                if (EditValue is DateTime)
                {
                    picker.CustomFormat = GetPattern(Properties.DisplayFormat.FormatString);
                    DateTime value = (DateTime)EditValue;
                    picker.Value = value < picker.MinDate ? picker.MinDate : value > picker.MaxDate ? picker.MaxDate : value;
                }
                else
                    picker.CustomFormat = " ";
            }
            finally
            {
                showing = false;
            }
        }

        static string GetPattern(string format)
        {
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (format)
            {
                case "G": return info.ShortDatePattern + " " + info.LongTimePattern;
                case "g": return info.ShortDatePattern + " " + info.ShortTimePattern;
                case "D": return info.LongDatePattern;
                case "d":
                case "":
                case null: return info.ShortDatePattern;
                default: return format;
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.Simple ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Not read in this stub, so the button keeps the plain WinForms look. In DevExpress,
        /// LookAndFeel picks the skin or style.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SimpleButtonImageOptions ImageOptions { get; }

        // An ImageCollection; its images cannot be read here.
        public new object ImageList { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }

    public class SimpleButtonImageOptions
    {
        readonly SimpleButton owner;

        internal SimpleButtonImageOptions(SimpleButton owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return owner.Image; }
            set { owner.Image = value; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }

    public class PopupContainerControl : PanelControl
    {
    }

    // A panel with its Text painted as a caption bar (CustomDrawCaption may paint it instead).
    public class GroupControl : PanelControl
    {
        readonly GroupObjectPainter painter = new GroupObjectPainter();

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public event GroupCaptionCustomDrawEventHandler CustomDrawCaption;

        int CaptionHeight => AppearanceCaption.Font.Height + 8;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bounds = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bounds);
            var info = new GroupObjectInfoArgs(e.Graphics);
            info.AppearanceCaption.Font = AppearanceCaption.Font;
            info.AppearanceCaption.ForeColor = AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor;
            using (var cache = new GraphicsCache())
            {
                var args = new GroupCaptionCustomDrawEventArgs(e.Graphics, cache, bounds, info, painter);
                CustomDrawCaption?.Invoke(this, args);
                if (!args.Handled)
                {
                    var format = new StringFormat { LineAlignment = StringAlignment.Center };
                    HorzAlignment alignment = AppearanceCaption.TextOptions.HAlignment;
                    format.Alignment = alignment == HorzAlignment.Center ? StringAlignment.Center : alignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
                    painter.DrawCaption(info, Text, info.AppearanceCaption.Font, cache.GetSolidBrush(info.AppearanceCaption.ForeColor), bounds, format);
                }
            }
        }
    }

    public class GroupObjectInfoArgs : ObjectInfoArgs
    {
        internal GroupObjectInfoArgs(Graphics graphics)
        {
            Graphics = graphics;
        }

        internal Graphics Graphics { get; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public class GroupObjectPainter : ObjectPainter
    {
        public virtual void DrawCaption(GroupObjectInfoArgs info, string caption, Font font, Brush brush, Rectangle bounds, StringFormat format)
        {
            info.Graphics.DrawString(caption, font, brush, Rectangle.Inflate(bounds, -4, 0), format);
        }
    }

    public class GroupCaptionCustomDrawEventArgs : EventArgs
    {
        internal GroupCaptionCustomDrawEventArgs(Graphics graphics, GraphicsCache cache, Rectangle captionBounds, GroupObjectInfoArgs info, GroupObjectPainter painter)
        {
            Graphics = graphics;
            Cache = cache;
            CaptionBounds = captionBounds;
            Info = info;
            Painter = painter;
        }

        public Graphics Graphics { get; }
        public GraphicsCache Cache { get; }
        public Rectangle CaptionBounds { get; }
        public GroupObjectInfoArgs Info { get; }
        public GroupObjectPainter Painter { get; }
        public bool Handled { get; set; }
    }

    public delegate void GroupCaptionCustomDrawEventHandler(object sender, GroupCaptionCustomDrawEventArgs e);

    // Panel1 and Panel2 are its children (callers reach it as a panel's Parent), parted by a WinForms Splitter;
    // Horizontal puts them side by side, the fixed panel keeps its size (SplitterPosition) when the control is resized.
    public class SplitContainerControl : Control, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter();
        bool initializing;
        int splitterPosition = 100;
        bool horizontal = true;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.AddRange(new Control[] { Panel2, splitter, Panel1 });
            splitter.SplitterMoved += (sender, e) => splitterPosition = horizontal ? FixedOne.Width : FixedOne.Height;
            Arrange();
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; Arrange(); }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set { fixedPanel = value; Arrange(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; Arrange(); }
        }

        // The size of the fixed panel (Panel1 unless FixedPanel is Panel2).
        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; Arrange(); }
        }

        SplitGroupPanel FixedOne => fixedPanel == SplitFixedPanel.Panel2 ? Panel2 : Panel1;

        // docking goes from the back: the fixed panel at its side, then the splitter, the other panel fills the rest
        void Arrange()
        {
            SplitGroupPanel fixedOne = FixedOne, other = fixedOne == Panel1 ? Panel2 : Panel1;
            bool both = panelVisibility == SplitPanelVisibility.Both;
            Panel1.Visible = panelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = panelVisibility != SplitPanelVisibility.Panel1;
            splitter.Visible = both;
            splitter.Dock = horizontal ? (fixedOne == Panel2 ? DockStyle.Right : DockStyle.Left) : (fixedOne == Panel2 ? DockStyle.Bottom : DockStyle.Top);
            fixedOne.Dock = both ? splitter.Dock : DockStyle.Fill;
            if (horizontal)
                fixedOne.Width = splitterPosition;
            else
                fixedOne.Height = splitterPosition;
            other.Dock = DockStyle.Fill;
            Controls.SetChildIndex(other, 0);
            Controls.SetChildIndex(splitter, 1);
            Controls.SetChildIndex(fixedOne, 2);
        }

        // While the designer builds the panels' contents, their docked children keep the designed sizes (which anchored
        // controls inside measure from), until the container has its own size (its first layout).
        void ISupportInitialize.BeginInit()
        {
            initializing = true;
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initializing)
            {
                initializing = false;
                Panel1.ResumeLayout();
                Panel2.ResumeLayout();
            }
        }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel()
        {
            BorderStyle = BorderStyles.NoBorder;
        }
    }

    /// <summary>
    /// Only Count, the indexer, Add, Clear and RemoveAt are exposed in this stub. DevExpress's item
    /// collection also has Insert, Remove and AddRange.
    /// </summary>
    public class ListBoxItemCollection
    {
        readonly ListBox.ObjectCollection items;

        internal ListBoxItemCollection(ListBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count => items.Count;
        public object this[int index] => items[index];

        public int Add(object item)
        {
            return items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }
    }

    // Items are drawn by the control; DrawItem may change an item's Appearance colours first.
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            IntegralHeight = false;
            ItemHeight = Font.Height + 2;
            Items = new ListBoxItemCollection(base.Items);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new ListBoxItemCollection Items { get; }

        public new event ListBoxDrawItemEventHandler DrawItem;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
            ItemHeight = Font.Height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.Items.Count)
                return;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            var appearance = new AppearanceObject
            {
                BackColor = selected ? SystemColors.Highlight : BackColor,
                ForeColor = selected ? SystemColors.HighlightText : ForeColor
            };
            // A handler in this stub can only change the colours: the arguments carry no graphics,
            // bounds or Handled flag, unlike DevExpress's. The item text is always drawn below.
            DrawItem?.Invoke(this, new ListBoxDrawItemEventArgs(appearance, e.Index, e.State));
            using (var back = new SolidBrush(appearance.BackColor))
            using (var fore = new SolidBrush(appearance.ForeColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
                e.Graphics.DrawString(GetItemText(base.Items[e.Index]), Font, fore, e.Bounds);
            }
            e.DrawFocusRectangle();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        internal ListBoxDrawItemEventArgs(AppearanceObject appearance, int index, DrawItemState state)
        {
            Appearance = appearance;
            Index = index;
            State = state;
        }

        public AppearanceObject Appearance { get; }
        public int Index { get; }
        public DrawItemState State { get; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
