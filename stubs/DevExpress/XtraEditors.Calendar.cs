// Stand-in for DevExpress (DevExpress.XtraEditors.Calendar), which is not available here: only the members the project calls.
// A MonthCalendar with an optional time editor and Clear/OK/Cancel buttons; DateTime.MinValue stands for "no date".
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Calendar
{
    public class PopupCalendarControl : Panel
    {
        readonly MonthCalendar month = new MonthCalendar { MaxSelectionCount = 1 };
        readonly DateTimePicker time = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Visible = false };
        readonly Button clear = new Button { Text = "Clear", Visible = false };
        readonly Button ok = new Button { Text = "OK" };
        readonly Button cancel = new Button { Text = "Cancel" };
        DateTime dateTime;
        bool showing;
        bool timeEditing;
        bool showClear;

        public PopupCalendarControl()
        {
            Controls.AddRange(new Control[] { month, time, clear, ok, cancel });
            month.DateChanged += (sender, e) => SetFromCalendar(e.Start);
            month.DateSelected += (sender, e) =>
            {
                SetFromCalendar(e.Start);
                DateTimeCommit?.Invoke(this, EventArgs.Empty);
            };
            month.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            time.ValueChanged += (sender, e) =>
            {
                if (!showing && dateTime != DateTime.MinValue)
                    DateTime = dateTime.Date + time.Value.TimeOfDay;
            };
            clear.Click += (sender, e) =>
            {
                DateTime = DateTime.MinValue;
                DateTimeCommit?.Invoke(this, EventArgs.Empty);
            };
            ok.Click += (sender, e) => OkClick?.Invoke(this, EventArgs.Empty);
            cancel.Click += (sender, e) => CancelClick?.Invoke(this, EventArgs.Empty);
            ArrangeControls();
        }

        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                if (dateTime == value)
                    return;
                dateTime = value;
                showing = true;
                try
                {
                    if (value >= month.MinDate && value <= month.MaxDate)
                    {
                        month.SetDate(value.Date);
                        time.Value = value;
                    }
                }
                finally
                {
                    showing = false;
                }
                DateTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public DefaultBoolean CalendarTimeEditing
        {
            set
            {
                timeEditing = value == DefaultBoolean.True;
                time.Visible = timeEditing;
                ArrangeControls();
            }
        }

        public bool ShowClearButton
        {
            set
            {
                showClear = value;
                clear.Visible = value;
                ArrangeControls();
            }
        }

        public event EventHandler DateTimeChanged;
        public event EventHandler DateTimeCommit;
        public event EventHandler OkClick;
        public event EventHandler CancelClick;

        // Keys reach the calendar itself once it has the focus.
        public void ProcessKeyDown(KeyEventArgs e)
        {
            if (!month.Focused)
                month.Focus();
        }

        void SetFromCalendar(DateTime date)
        {
            if (!showing)
                DateTime = date.Date + (timeEditing ? time.Value.TimeOfDay : TimeSpan.Zero);
        }

        void ArrangeControls()
        {
            int y = month.Bottom + 2;
            if (timeEditing)
            {
                time.SetBounds(0, y, month.Width, time.Height);
                y = time.Bottom + 2;
            }
            int x = month.Width;
            foreach (Button button in showClear ? new[] { cancel, ok, clear } : new[] { cancel, ok })
            {
                x -= 62;
                button.SetBounds(x, y, 60, 23);
            }
            Size = new Size(month.Width, y + 25);
        }
    }
}
