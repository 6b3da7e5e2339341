/*
 * Declares the contract between a main form and the user controls it hosts. The controls call back
 * into the form to show information and errors, to close or enlarge themselves and to confirm
 * actions. The form offers UserControlClosing through the delegate declared here.
 */
using System;
using System.Windows.Forms;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    public delegate void UserControlClosingEventHandler(object sender, UserControlClosingEventArgs e);

    /// <summary>
    /// The services the main form of a program offers to the user controls it shows
    /// </summary>
    public interface IMainFormFunctions
    {
        void BeginShowContextInfo(Control contextControl, string contextInfo);

        void EndShowContextInfo(Control contextControl);

        void ShowException(Exception exception);

        void CloseUserControl(ucBase userControl);

        /// <summary>
        /// The answer comes back through the out parameter, so the caller has it as soon as the
        /// call returns.
        /// </summary>
        void ConfirmActionCallback(string message, out bool accept);

        void UpdateMenu();

        void ProviderBaseCreated(ProviderBase providerBase);

        void ShowUserControlFullSized(ucBase userControl, string caption);

        void CloseFullSizedUserControl();

        void CloseCurrentLoggingWindow();

        void CurrentLanguageWasChanged();

        event UserControlClosingEventHandler UserControlClosing;
    }
}
