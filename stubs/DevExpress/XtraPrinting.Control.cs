// Stand-in for DevExpress.XtraPrinting.Control, which is not available here: the preview shows the document as text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : System.Windows.Forms.Control
    {
        private readonly TextBox textBox = new TextBox
        {
            Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false,
            ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        private PrintingSystem printingSystem;

        public PrintControl() { Controls.Add(textBox); }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null)
                    printingSystem.DocumentCreated -= PrintingSystem_DocumentCreated;
                printingSystem = value;
                if (printingSystem != null)
                    printingSystem.DocumentCreated += PrintingSystem_DocumentCreated;
                PrintingSystem_DocumentCreated(this, EventArgs.Empty);
            }
        }

        // Mono leaves a text box docked in a plain Control one line high until the control lays out again: it does once all is created
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        private void PrintingSystem_DocumentCreated(object sender, EventArgs e)
        {
            textBox.Text = printingSystem == null ? "" : printingSystem.GetText("\t");
        }
    }
}
