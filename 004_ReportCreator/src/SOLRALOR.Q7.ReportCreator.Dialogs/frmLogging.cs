/*
 * Shows trace messages from one ProviderBase in a list. The ProviderBaseLoggingEnabled setter
 * moves the Trace subscription to the new provider and starts a fresh log. Each trace event is
 * marshalled to the UI thread, filtered by the nesting-level spinner, optionally extended with
 * details, and appended, with the oldest entries trimmed past a size cap. DrawItem shades odd
 * rows, MeasureItem makes rows taller when they hold line breaks, and the context menu clears or
 * copies the log.
 */
namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
    using SOLRALOR.Q7.Base;
    using SOLRALOR.Q7.ReportWinformsBase;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmLogging : frmBase
    {
        private ProviderBase providerBaseLoggingEnabled;
        /// <summary>
        /// Once the list passes MAX_LOG_LINES, the REDUCE_LOG_LINES oldest entries are dropped
        /// together, so trimming runs once per 200 additions instead of on every line.
        /// </summary>
        private const int MAX_LOG_LINES = 10000;
        private const int REDUCE_LOG_LINES = 200;
        private Size initialSize;
        private Color oddLinesBackColor;
        private Color oddLinesForeColor;
        private PanelControl pnlTop;
        private LabelControl labelControl1;
        private SpinEdit edMaxNestingLevel;
        private CheckEdit cbxIncludeDetails;
        private SimpleButton btnClose;
        private ListBoxControl lbLog;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;

        public frmLogging()
        {
            this.InitializeComponent();
            // Captured right after layout so that ShowCentered can restore the designed size.
            this.initialSize = base.Size;
            this.oddLinesBackColor = Color.FromArgb(0xf5, 0xff, 0xf5);
            this.oddLinesForeColor = Color.Black;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lbLog.Items.Clear();
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < this.lbLog.Items.Count; i++)
            {
                builder.AppendLine(this.lbLog.Items[i].ToString());
            }
            // An empty log leaves the clipboard unchanged.
            if (builder.Length > 0)
            {
                Clipboard.SetText(builder.ToString());
            }
        }

        private void lbLog_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Selected rows keep their selection colors, and only unselected odd rows (index 1, 3,
            // ...) get the alternate colors, which gives striped lines.
            if (((e.State & DrawItemState.Selected) != DrawItemState.Selected) && ((e.Index % 2) == 1))
            {
                e.Appearance.BackColor = this.oddLinesBackColor;
                e.Appearance.ForeColor = this.oddLinesForeColor;
            }
        }

        private void lbLog_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < this.lbLog.Items.Count)
            {
                // The cast assumes every item is a string, which holds for the items this class
                // adds.
                string text = (string) this.lbLog.Items[e.Index];
                int lineBreaks = 0;
                int index = 0;
                while (index < text.Length)
                {
                    // Counts '\n' characters, resuming the search two characters after each one.
                    // Example: "Read\r\ndetails" has one break, so the row height is doubled.
                    int lineBreakIndex = text.IndexOf('\n', index);
                    if (lineBreakIndex < 0)
                    {
                        break;
                    }
                    lineBreaks++;
                    index = lineBreakIndex + 2;
                }
                if (lineBreaks > 0)
                {
                    e.ItemHeight *= lineBreaks + 1;
                }
            }
        }

        private void providerBaseLoggingEnabled_Trace(ProviderBase sender, TraceArgs args)
        {
            // Trace can be raised off the UI thread. BeginInvoke re-posts the same call
            // asynchronously to the form's thread, where the else branch runs.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new TraceDelegate(this.providerBaseLoggingEnabled_Trace), new object[] { sender, args });
            }
            else
            {
                int nestingLevel = args.NestingLevel;
                // Messages nested deeper than the spinner value are discarded.
                if (nestingLevel <= this.edMaxNestingLevel.Value)
                {
                    // Nested messages get a level prefix, for example level 2 gives "2> text",
                    // while level 0 messages are shown as they are.
                    string item = (nestingLevel > 0) ? (nestingLevel.ToString() + "> " + args.Message) : args.Message;
                    if (!string.IsNullOrEmpty(args.MessageDetails) && this.cbxIncludeDetails.Checked)
                    {
                        // Details go on a second line of the same item, which MeasureItem then
                        // sizes as two lines.
                        item = item + "\r\n" + args.MessageDetails;
                    }
                    this.lbLog.Items.Add(item);
                    // Example: adding item 10001 removes items 0 to 199, leaving 9801 items.
                    if (this.lbLog.Items.Count > MAX_LOG_LINES)
                    {
                        // BeginUpdate and EndUpdate turn the 200 removals into one repaint, and
                        // finally keeps the list from staying frozen if a removal throws.
                        this.lbLog.BeginUpdate();
                        try
                        {
                            for (int i = 0; i < REDUCE_LOG_LINES; i++)
                            {
                                this.lbLog.Items.RemoveAt(0);
                            }
                        }
                        finally
                        {
                            this.lbLog.EndUpdate();
                        }
                    }
                }
            }
        }

        public void ShowCentered()
        {
            // Each axis is centered only if the form is smaller than the working area; otherwise
            // its position is kept. Example: an area 1000 high starting at 40 with a form 600 high
            // gives Top = 40 + 200 = 240.
            base.Size = this.initialSize;
            Rectangle workingArea = Screen.GetWorkingArea(this);
            if (workingArea.Height > base.Size.Height)
            {
                base.Top = workingArea.Top + (workingArea.Height - base.Size.Height) / 2;
            }
            if (workingArea.Width > base.Size.Width)
            {
                base.Left = workingArea.Left + (workingArea.Width - base.Size.Width) / 2;
            }
        }

        public ProviderBase ProviderBaseLoggingEnabled
        {
            get
            {
                return this.providerBaseLoggingEnabled;
            }
            set
            {
                // Assigning the same provider does nothing, so the log isn't cleared and the
                // handler isn't attached twice.
                if (!ReferenceEquals(this.providerBaseLoggingEnabled, value))
                {
                    ProviderBase previousProvider = this.providerBaseLoggingEnabled;
                    if (previousProvider != null)
                    {
                        // Detaching first keeps the old provider from writing into this form.
                        previousProvider.Trace -= new TraceDelegate(this.providerBaseLoggingEnabled_Trace);
                    }
                    this.providerBaseLoggingEnabled = value;
                    // Setting null only detaches the handler, and the existing log stays.
                    if (this.providerBaseLoggingEnabled != null)
                    {
                        this.providerBaseLoggingEnabled.Trace += new TraceDelegate(this.providerBaseLoggingEnabled_Trace);
                        // A new provider starts a fresh log headed by "Start tracing", plus the
                        // provider info comment when one exists.
                        this.lbLog.Items.Clear();
                        string item = "Start tracing";
                        ProviderInfoAttribute providerInfoAttribute = this.providerBaseLoggingEnabled.GetProviderInfoAttribute();
                        if ((providerInfoAttribute != null) && !string.IsNullOrEmpty(providerInfoAttribute.Comment))
                        {
                            item = item + ": " + providerInfoAttribute.Comment;
                        }
                        this.lbLog.Items.Add(item);
                    }
                }
            }
        }
    }
}
