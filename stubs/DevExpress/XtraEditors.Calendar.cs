// Stand-in for DevExpress (DevExpress.XtraEditors.Calendar), which is not available here: only the members the project calls.
// A month view with an optional time editor and Clear/OK/Cancel buttons; DateTime.MinValue stands for "no date".
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Calendar
{
    public class PopupCalendarControl : Panel
    {
        readonly MonthView month = new MonthView();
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
            month.DateChanged += (sender, e) => SetFromCalendar(month.SelectionStart);
            month.DateSelected += (sender, e) =>
            {
                SetFromCalendar(month.SelectionStart);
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
                    if (value >= DateTimePicker.MinimumDateTime && value <= DateTimePicker.MaximumDateTime)
                    {
                        month.SelectionStart = value.Date;
                        time.Value = value;
                    }
                    else
                        month.SelectionStart = DateTime.Today;   // no date: today is marked, as OK takes it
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
            // This stub ignores e and only moves the focus to the month, so the key that led to
            // the call is not acted on; DevExpress's calendar handles the key passed to it.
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

        // Mono's MonthCalendar draws no day names and no day numbers: the month is drawn here. A click on a day selects it, the arrows
        // in the header show the month before or after, the arrow keys move the selected day.
        sealed class MonthView : Control
        {
            const int CellWidth = 26, CellHeight = 20;
            DateTime shown = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime selected = DateTime.Today;

            public MonthView()
            {
                SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
                BackColor = SystemColors.Window;
                Size = new Size(7 * CellWidth, 8 * CellHeight);
            }

            public event EventHandler DateChanged;
            public event EventHandler DateSelected;

            public DateTime SelectionStart
            {
                get { return selected; }
                set
                {
                    selected = value.Date;
                    shown = new DateTime(selected.Year, selected.Month, 1);
                    Invalidate();
                }
            }

            // the first day of the six weeks shown
            DateTime FirstDay => shown.AddDays(-(((int)shown.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));

            void SelectDay(DateTime day)
            {
                SelectionStart = day;
                DateChanged?.Invoke(this, EventArgs.Empty);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, CellHeight);
                e.Graphics.DrawString("\u25C0", Font, SystemBrushes.ActiveCaptionText, new Rectangle(0, 0, CellWidth, CellHeight), center);
                e.Graphics.DrawString(shown.ToString("Y", format), Font, SystemBrushes.ActiveCaptionText, new Rectangle(CellWidth, 0, 5 * CellWidth, CellHeight), center);
                e.Graphics.DrawString("\u25B6", Font, SystemBrushes.ActiveCaptionText, new Rectangle(6 * CellWidth, 0, CellWidth, CellHeight), center);
                for (int i = 0; i < 7; i++)
                    e.Graphics.DrawString(format.ShortestDayNames[((int)format.FirstDayOfWeek + i) % 7], Font, SystemBrushes.GrayText, new Rectangle(i * CellWidth, CellHeight, CellWidth, CellHeight), center);
                for (int i = 0; i < 42; i++)
                {
                    DateTime day = FirstDay.AddDays(i);
                    var bounds = new Rectangle(i % 7 * CellWidth, (i / 7 + 2) * CellHeight, CellWidth, CellHeight);
                    if (day == selected)
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                    Brush brush = day == selected ? SystemBrushes.HighlightText : day.Month == shown.Month ? SystemBrushes.WindowText : SystemBrushes.GrayText;
                    e.Graphics.DrawString(day.Day.ToString(format), Font, brush, bounds, center);
                    if (day == DateTime.Today)
                        e.Graphics.DrawRectangle(Pens.Red, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                int column = Math.Min(e.X / CellWidth, 6), row = e.Y / CellHeight;
                if (row == 0 && (column == 0 || column == 6))
                {
                    shown = shown.AddMonths(column == 0 ? -1 : 1);
                    Invalidate();
                }
                else if (row >= 2)
                {
                    SelectDay(FirstDay.AddDays((row - 2) * 7 + column));
                    DateSelected?.Invoke(this, EventArgs.Empty);
                }
            }

            protected override bool IsInputKey(Keys keyData)
            {
                return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                int days = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
                if (days != 0)
                    SelectDay(selected.AddDays(days));
            }
        }
    }
}
