using System.Collections.Generic;
using System.IO;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Read access to the layouts (grid, pivot grid, chart) a project keeps per report
    /// </summary>
    public interface ILayoutRepositoryRead
    {
        /// <summary>
        /// Returns the layout stored under keyValue/usageHint (current language first, then language-neutral), or null
        /// </summary>
        Stream GetLayoutByKey(string keyValue, string usageHint, out string language, out string title, out string extraInfo);

        /// <summary>
        /// Returns the titles of all layouts of usageHint by their key
        /// </summary>
        Dictionary<string, string> GetLayoutTitlesByKeys(string usageHint);
    }

    /// <summary>
    /// Write access to the layouts of a report
    /// </summary>
    public interface ILayoutRepository
    {
        string CurrentLanguage { get; }

        bool IsLayoutPresent(string keyValue, string usageHint, string language);

        /// <summary>
        /// Stores layoutData under keyValue/usageHint/language (null language = language-neutral); null layoutData removes it
        /// </summary>
        void SetLayoutByKey(string keyValue, string usageHint, string language, string title, string extraInfo, Stream layoutData);
    }
}
