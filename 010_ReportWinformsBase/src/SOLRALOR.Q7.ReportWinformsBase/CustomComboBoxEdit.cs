/*
 * Combo box editors whose items pair a stored value with display text, plus a variant that can
 * swap its dropdown list for a calendar. CustomComboBoxEdit stores the item's Value as EditValue
 * and finds the selected item again by matching that value, so the shown text comes from the
 * matching item. ComboBoxEditWithCalendar sets a showCalendar flag when its ellipsis button is
 * clicked. Its popup form reads that flag to choose the calendar or the list for layout, size,
 * keys and result, and clears it on hide, so a later normal dropdown shows the list again.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Popup;

namespace SOLRALOR.Q7.ReportWinformsBase {
    public class CustomComboBoxItem {
        public object Value { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() {
            return DisplayText;
        }
    }
    public class CustomComboBoxEdit : ComboBoxEdit {
        public CustomComboBoxEdit()
            : base() {
            Properties.CustomDisplayText += 
                new CustomDisplayTextEventHandler(properties_CustomDisplayText);
        }
        protected virtual void properties_CustomDisplayText(
                object sender, CustomDisplayTextEventArgs e) {
            // The selected item's DisplayText replaces the text only when the editor is not in
            // Standard style; with a standard editor, typed text is left alone.
            if(Properties.TextEditStyle != TextEditStyles.Standard) {
                CustomComboBoxItem item = SelectedItem as CustomComboBoxItem;
                if(item != null) {
                    e.DisplayText = item.DisplayText;
                }
            }
        }
        protected override void OnPopupClosing(CloseUpEventArgs e) {
            base.OnPopupClosing(e);
            // Runs after the base closing logic, so the display text handler sees the newly chosen
            // EditValue.
            UpdateDisplayText();
        }
        public override object EditValue {
            get {
                return base.EditValue;
            }
            set {
                // Unwraps an item to its Value so EditValue holds the raw value; any other value
                // passes through unchanged.
                CustomComboBoxItem item = value as CustomComboBoxItem;
                if(item != null) {
                    value = item.Value;
                }
                base.EditValue = value;
            }
        }
        public override object SelectedItem {
            get {
                // Derived from EditValue rather than stored: the first CustomComboBoxItem whose
                // Value equals EditValue, or null if none matches. With items (1,"One") and
                // (2,"Two") and EditValue 2, this yields the "Two" item.
                return Properties.Items.OfType<CustomComboBoxItem>().
                    FirstOrDefault(item2 => item2.Value.Equals(this.EditValue));
            }
            set {
                base.SelectedItem = value;
            }
        }
    }
    public class ComboBoxEditWithCalendar : CustomComboBoxEdit {
        /// <summary>
        /// Set by the ellipsis button and read and cleared by the popup form; true means the next
        /// popup shows the calendar.
        /// </summary>
        internal bool showCalendar;
        public ComboBoxEditWithCalendar()
            : base() {
            // Typing is disabled, so values come only from the list or the calendar.
            this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            EditorButton button = new EditorButton(ButtonPredefines.Ellipsis);
            button.Click += new EventHandler(button_Click);
            this.Properties.Buttons.Add(button);
        }
        void button_Click(object sender, EventArgs e) {
            // A second click while the popup is open cancels it, so the button toggles.
            if(IsPopupOpen) {
                CancelPopup();
                return;
            }
            this.showCalendar = true;
            ShowPopup();
        }
        protected override void properties_CustomDisplayText(object sender,
                CustomDisplayTextEventArgs e) {
            // Replaces the base item lookup. Without a time portion, any DateTime other than
            // MinValue shows as a short date; other values keep their default text.
            if(!DateWithTimePortion &&(e.Value is DateTime) 
                && (DateTime)e.Value != DateTime.MinValue) {
                e.DisplayText = ((DateTime)e.Value).ToShortDateString();
            }
        }
        protected override PopupBaseForm CreatePopupForm() {
            return new ComboBoxEditWithCalendarPopupForm(this);
        }
        protected override bool CanShowPopup
        {
            get
            {
                // Lets the calendar popup open even when the base check would return false.
                if (showCalendar)
                    return true;
                return base.CanShowPopup;
            }
        }
        public bool Nullable { get; set; }
        public bool DateWithTimePortion { get; set; }
    }
    public class ComboBoxEditWithCalendarPopupForm : ComboBoxPopupListBoxForm {
        /// <summary>
        /// Reset each time the popup shows, so a double click closes the popup only after the
        /// calendar has committed in this session.
        /// </summary>
        bool dateTimeCommitted;
        PopupCalendarControl calendar;
        public ComboBoxEditWithCalendarPopupForm(ComboBoxEditWithCalendar ownerEdit )
            : base(ownerEdit) {
            // The clear button appears only when the owner allows null.
            calendar = new PopupCalendarControl() { ShowClearButton = ownerEdit.Nullable };
            if(ownerEdit.DateWithTimePortion) {
                calendar.CalendarTimeEditing = DefaultBoolean.True;
            }
            calendar.DateTimeChanged += new EventHandler(calendar_DateTimeChanged);
            calendar.DateTimeCommit += new EventHandler(calendar_DateTimeCommit);
            calendar.MouseDoubleClick += new MouseEventHandler(calendar_MouseDoubleClick);
            calendar.OkClick += new EventHandler(calendar_OkClick);
            calendar.CancelClick += new EventHandler(calendar_CancelClick);
        }
        ComboBoxEditWithCalendar ComboBoxEditWithCalendar {
            get {
                return (ComboBoxEditWithCalendar)OwnerEdit;
            }
        }
        bool ShowCalendar {
            get {
                return ComboBoxEditWithCalendar.showCalendar;
            }
            set {
                ComboBoxEditWithCalendar.showCalendar = value;
            }
        }
        void calendar_DateTimeChanged(object sender, EventArgs e) {
            DateTime value = calendar.DateTime;
            // A time chosen with no real date is moved onto today and keeps its time: MinValue
            // plus 14:30 becomes today at 14:30.
            if (value > DateTime.MinValue && value.Date == DateTime.MinValue) {
                calendar.DateTime = DateTime.Today + (value - DateTime.MinValue);
            }
        }
        void calendar_DateTimeCommit(object sender, EventArgs e) {
            dateTimeCommitted = true;
            // A commit that leaves MinValue, a cleared date, closes the popup at once; other
            // commits wait for a double click, OK or Enter.
            if(calendar.DateTime == DateTime.MinValue)
                ClosePopup();
        }
        void calendar_MouseDoubleClick(object sender, MouseEventArgs e) {
            if(dateTimeCommitted)
                ClosePopup();
        }
        void calendar_OkClick(object sender, EventArgs e) {
            // OK with no date chosen commits today rather than null.
            if (calendar.DateTime == DateTime.MinValue)
                calendar.DateTime = DateTime.Today;
            ClosePopup();
        }
        void calendar_CancelClick(object sender, EventArgs e) {
            CancelPopup();
        }
        protected override Size CalcFormSizeCore() {
            if(ShowCalendar) {
                return calendar.Size;
            }
            return base.CalcFormSizeCore();
        }
        public override void ShowPopupForm() {
            dateTimeCommitted = false;
            if(ShowCalendar) {
                // Only one of the list and the calendar is parented to the form at a time. A
                // non-DateTime EditValue seeds the calendar with MinValue, which stands for no
                // date.
                this.ListBox.Parent = null;
                if(ComboBoxEditWithCalendar.EditValue is DateTime) {
                    calendar.DateTime = (DateTime)ComboBoxEditWithCalendar.EditValue;
                }
                else {
                    calendar.DateTime = DateTime.MinValue;
                }
                calendar.Parent = this;
            }
            else {
                this.ListBox.Parent = this;
                calendar.Parent = null;
            }
            base.ShowPopupForm();
        }
        public override void HidePopupForm() {
            base.HidePopupForm();
            // Clearing the flag after hiding makes the next dropdown-arrow popup show the list.
            ShowCalendar = false;
        }
        public override object ResultValue {
            get {
                if(ShowCalendar) {
                    DateTime value = calendar.DateTime;
                    // MinValue maps to null, so clearing the calendar empties the editor.
                    if(value == DateTime.MinValue)
                        return null;
                    return value;
                }
                return base.ResultValue;
            }
        }
        public override void ProcessKeyDown(KeyEventArgs e) {
            if(ShowCalendar) {
                // Enter accepts and Escape cancels, but the key still reaches the calendar
                // afterwards.
                if(e.KeyCode == Keys.Return) {
                    ClosePopup();
                    e.Handled = true;
                }
                else if(e.KeyCode == Keys.Escape) {
                    CancelPopup();
                    e.Handled = true;
                }
                calendar.ProcessKeyDown(e);
            }
            else {
                base.ProcessKeyDown(e);
            }
        }
        public override void ProcessKeyPress(KeyPressEventArgs e) {
            // Key presses are ignored while the calendar shows.
            if(!ShowCalendar) {
                base.ProcessKeyPress(e);
            }
        }
    }
}
