/*
 * Empty DataTable subclass; the DesignerCategory("code") attribute makes Visual Studio open the
 * file as code rather than in a designer.
 */
using System.ComponentModel;
using System.Data;

namespace SOLRALOR.Q7.ReportCreator {
    [DesignerCategory("code")]
    class ReportFileReferences : DataTable {
        public ReportFileReferences() { }
    }
}
