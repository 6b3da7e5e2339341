// Stand-in for DevExpress.XtraReports.UI, which is not available here: a report keeps its layout as text and
// its document is the data source's rows as text.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum PromptBoolean { False }

    public enum RestrictionLevel { Unrestricted }

    public class XtraReport : Component
    {
        private PrintingSystem printingSystem;
        internal string Layout = "";

        public object DataSource { get; set; }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem ?? (printingSystem = new PrintingSystem()); }
        }

        public void LoadLayout(Stream stream)
        {
            // Only keeps the stream's text and does not read it as a report definition, as
            // DevExpress does, so any text loads without error.
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
                Layout = reader.ReadToEnd();
        }

        public void LoadLayout(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
                LoadLayout(stream);
        }

        public void SaveLayout(Stream stream)
        {
            using (var writer = new StreamWriter(stream, Encoding.UTF8, 4096, true))
                writer.Write(Layout);
        }

        public void SaveLayout(string fileName)
        {
            using (var stream = File.Create(fileName))
                SaveLayout(stream);
        }

        public void CreateDocument()
        {
            var dataSource = DataSource;
            // The layout plays no part in the document here, whereas DevExpress builds the
            // document from the report's bands.
            PrintingSystem.SetDocument(separator =>
            {
                var text = new StringBuilder();
                AppendRows(text, dataSource, separator, "");
                return text.ToString();
            });
        }

        // a header line and one line per row of the list's plain properties; each list property follows its row, indented
        private static void AppendRows(StringBuilder text, object dataSource, string separator, string indent)
        {
            var list = ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (list == null || list is string)
                return;
            var properties = ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().ToList();
            var columns = properties.Where(p => !IsList(p.PropertyType)).ToList();
            var children = properties.Where(p => IsList(p.PropertyType)).ToList();
            text.Append(indent).AppendLine(string.Join(separator, columns.Select(c => c.DisplayName)));
            foreach (var row in list)
            {
                text.Append(indent).AppendLine(string.Join(separator, columns.Select(c => Convert.ToString(c.GetValue(row)))));
                if (indent.Length < 8)
                {
                    foreach (var child in children)
                    {
                        text.Append(indent + "  ").AppendLine(child.DisplayName + ":");
                        AppendRows(text, child.GetValue(row), separator, indent + "  ");
                    }
                }
            }
        }

        private static bool IsList(Type type)
        {
            return type != typeof(string) && type != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(type);
        }
    }
}
