// Stand-in for DevExpress.XtraPrinting, which is not available here: a document is the printed rows as text;
// text and CSV export write it to a file, the other exports are renderers this stand-in does not have.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { None, ClosePreview, ExportPdf, ExportXlsx, ExportCsv, ExportTxt }

    // a component a link prints: it writes its shown rows and columns as text
    public interface IPrintable
    {
        void ExportToText(Stream stream, TextExportOptions options);
    }

    public class TextExportOptions
    {
        public TextExportOptions(string separator, Encoding encoding)
        {
            Separator = separator;
            Encoding = encoding;
        }

        public string Separator { get; }
        public Encoding Encoding { get; }
    }

    public class LinkCollection : CollectionBase
    {
        public int Add(PrintableComponentLink link) { return InnerList.Add(link); }
    }

    public class PrintingSystem : Component
    {
        private Func<string, string> document;

        public PrintingSystem() { }

        public PrintingSystem(IContainer container) { container?.Add(this); }

        internal event EventHandler DocumentCreated;

        public LinkCollection Links { get; } = new LinkCollection();

        // the document's text with the columns parted by the given separator
        internal void SetDocument(Func<string, string> document)
        {
            this.document = document;
            DocumentCreated?.Invoke(this, EventArgs.Empty);
        }

        internal string GetText(string separator)
        {
            return document == null ? "" : document(separator);
        }

        /// <summary>
        /// Only ExportTxt and ExportCsv write anything in this stub. ClosePreview and None do
        /// nothing here, while DevExpress closes an open preview on ClosePreview.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command)
        {
            switch (command)
            {
                case PrintingSystemCommand.ExportTxt:
                    Export("Text files (*.txt)|*.txt", "\t");
                    break;
                case PrintingSystemCommand.ExportCsv:
                    Export("CSV files (*.csv)|*.csv", CultureInfo.CurrentCulture.TextInfo.ListSeparator);
                    break;
                case PrintingSystemCommand.ExportPdf:
                case PrintingSystemCommand.ExportXlsx:
                    MessageBox.Show(command + " is not available here: this build has no document renderer.", command.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        private void Export(string filter, string separator)
        {
            using (var dialog = new SaveFileDialog { Filter = filter })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, GetText(separator), Encoding.UTF8);
            }
        }
    }

    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }

        public PrintingSystem PrintingSystem { get; }
        public IPrintable Component { get; set; }

        /// <summary>
        /// DevExpress builds the document's pages here. This stub only stores a function, so the
        /// component's rows are read each time GetText runs, not at this call.
        /// </summary>
        public void CreateDocument()
        {
            var component = Component;
            PrintingSystem.SetDocument(separator =>
            {
                using (var stream = new MemoryStream())
                {
                    component.ExportToText(stream, new TextExportOptions(separator, Encoding.UTF8));
                    stream.Position = 0;
                    using (var reader = new StreamReader(stream))
                        return reader.ReadToEnd();
                }
            });
        }
    }
}
