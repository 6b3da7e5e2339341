// Stand-in for DevExpress (DevExpress.XtraEditors.Repository), which is not available here: only the members the project calls.
// A repository item holds an editor's settings; editors (and hosts such as grid columns) read them from it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings objects for the editors. Setters that pass through Set raise the internal Changed
    /// event, which a listening editor turns into OnPropertiesChanged; plain auto-properties raise
    /// nothing. CreateEditor builds the matching editor and hands it this item. GetDisplayText
    /// formats a value and then passes the text through CustomDisplayText.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public bool AllowMouseWheel { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string Name { get; set; }
        /// <summary>
        /// NullText is not shown in this stub: a null value formats as an empty string. DevExpress
        /// displays NullText for a null value.
        /// </summary>
        public string NullText { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { Set(ref readOnly, value); }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText;

        internal event EventHandler Changed;

        internal void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // For hosts such as grid and tree list columns (ColumnEdit): a new editor control using these settings, or null where the item only shows values.
        public BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorInstance();
            edit?.SetProperties(this);
            return edit;
        }

        internal virtual BaseEdit CreateEditorInstance()
        {
            return null;
        }

        // For hosts and editors: the text shown for a value (DisplayFormat, then CustomDisplayText).
        public string GetDisplayText(object value)
        {
            return GetDisplayText(this, value);
        }

        internal string GetDisplayText(object sender, object value)
        {
            var e = new CustomDisplayTextEventArgs(value, FormatValue(value));
            CustomDisplayText?.Invoke(sender, e);
            return e.DisplayText;
        }

        internal virtual string FormatValue(object value)
        {
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(DisplayFormat.FormatString))
                return formattable.ToString(DisplayFormat.FormatString, null);
            return Convert.ToString(value);
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];

        public int Add(RepositoryItem item)
        {
            return List.Add(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                List.Add(item);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        CharacterCasing characterCasing;
        int maxLength;
        char passwordChar;

        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// Mask, NullValuePrompt and AllowNullInput are kept but not applied in this stub.
        /// DevExpress enforces the mask and shows the prompt in an empty editor.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ValidateOnEnterKey { get; set; }

        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { Set(ref characterCasing, value); }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { Set(ref maxLength, value); }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { Set(ref passwordChar, value); }
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        /// <summary>
        /// Empty at first in this stub. DevExpress puts a default button into a new button edit's
        /// collection.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { Set(ref textEditStyle, value); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new ButtonEdit();
        }
    }

    /// <summary>
    /// No time editor exists in this stub: CreateEditor for this item gives a ButtonEdit.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool isFloatValue = true;
        decimal maxValue;
        decimal minValue;

        public bool IsFloatValue
        {
            get { return isFloatValue; }
            set { Set(ref isFloatValue, value); }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set { Set(ref maxValue, value); }
        }

        public decimal MinValue
        {
            get { return minValue; }
            set { Set(ref minValue, value); }
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new SpinEdit();
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
        public bool PopupSizeable { get; set; }

        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e)
        {
            CloseUp?.Invoke(sender, e);
        }

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e)
        {
            QueryPopUp?.Invoke(sender, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
            : this(new ComboBoxItemCollection())
        {
        }

        internal RepositoryItemComboBox(ComboBoxItemCollection items)
        {
            Items = items;
        }

        public int DropDownRows { get; set; } = 7;
        public ComboBoxItemCollection Items { get; }

        internal override BaseEdit CreateEditorInstance()
        {
            return new ComboBoxEdit();
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox()
            : base(new ImageComboBoxItemCollection())
        {
        }

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        internal ImageComboBoxItem FindItem(object value)
        {
            return Items.OfType<ImageComboBoxItem>().FirstOrDefault(item => Equals(item.Value, value));
        }

        internal override string FormatValue(object value)
        {
            ImageComboBoxItem item = FindItem(value);
            return item != null ? item.Description : base.FormatValue(value);
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new ImageComboBoxEdit();
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = string.Empty;
        string valueMember = string.Empty;

        public RepositoryItemLookUpEdit()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// Columns and ShowHeader are not read in this stub: the popup lists only the DisplayMember
        /// text of each row, with no header. DevExpress shows the given columns.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int PopupWidth { get; set; }
        public bool ShowHeader { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { Set(ref dataSource, value); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { Set(ref displayMember, value ?? string.Empty); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { Set(ref valueMember, value ?? string.Empty); }
        }

        internal IEnumerable GetItems()
        {
            return ListBindingHelper.GetList(dataSource) as IEnumerable ?? new object[0];
        }

        internal static object GetMember(object item, string member)
        {
            if (item == null || member.Length == 0)
                return item;
            return TypeDescriptor.GetProperties(item).Find(member, true)?.GetValue(item);
        }

        internal object GetValue(object item)
        {
            return GetMember(item, valueMember);
        }

        internal override string FormatValue(object value)
        {
            object item = GetItems().Cast<object>().FirstOrDefault(i => Equals(GetValue(i), value));
            return item != null ? Convert.ToString(GetMember(item, displayMember)) : base.FormatValue(value);
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new LookUpEdit();
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public RepositoryItemColorEdit()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        internal override string FormatValue(object value)
        {
            return value is Color ? ((Color)value).Name : base.FormatValue(value);
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new ColorEdit();
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>
        /// Not read in this stub. Its DateEdit is a picker without a calendar popup.
        /// </summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        internal override BaseEdit CreateEditorInstance()
        {
            return new DateEdit();
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        internal override BaseEdit CreateEditorInstance()
        {
            return new PopupContainerEdit();
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        /// <summary>
        /// Not read in this stub: no select-all entry is added to the popup, unlike DevExpress.
        /// </summary>
        public bool SelectAllItemVisible { get; set; }

        internal override BaseEdit CreateEditorInstance()
        {
            return new CheckedComboBoxEdit();
        }
    }

    // Memo cells are edited in a plain text editor.
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        internal override BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }
    }

    // Picture cells only show their image; there is no editor.
    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;

        public CheckStyles CheckStyle { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int RadioGroupIndex { get; set; } = -1;

        public string Caption
        {
            get { return caption; }
            set { Set(ref caption, value); }
        }

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal override BaseEdit CreateEditorInstance()
        {
            return new CheckEdit();
        }
    }
}
