using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// Shows exceptions no one caught on the UI thread (Application.ThreadException)
    /// </summary>
    public static class GlobalExceptionHandler
    {
        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(FormatExceptionText(e.Exception), new MessageContainer().WordError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Type, message and stack trace of the exception and of all its inner exceptions
        /// </summary>
        public static string FormatExceptionText(Exception exception)
        {
            StringBuilder sb = new StringBuilder();

            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                if (ex != exception)
                {
                    sb.AppendLine().AppendLine("---- Inner Exception ----");
                }
                sb.AppendLine(ex.GetType().FullName + ": " + ex.Message);
                sb.AppendLine(ex.StackTrace);
            }

            return sb.ToString();
        }
    }
}
