/*
 * Edits an assembly's comment, internal name and connection string choice. On Load the editors are
 * filled from the assembly object and the project's connection string list, and the control
 * subscribes to the main form's closing signal. The Validating handler shared by all three editors
 * writes changes back into that same object, refreshing the main menu after a name or comment
 * change. When the main form says this control is closing, it validates once more so a pending
 * edit is kept, then unsubscribes.
 */
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraEditors;
using System.Linq;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucAssemblySettingsGen : ucBase
    {
        IUIGeneral uiGeneral;
        UIAssemblyBase uiAssemblyBase;

        internal ucAssemblySettingsGen(IUIGeneral uiGeneral, UIAssemblyBase uiAssemblyBase)
        {
            InitializeComponent();
            // The caption is built from the internal name as it stands at construction.
            ArrangeInCaptionGroupBox(uiGeneral.Messages.MsgAssemblySettings(uiAssemblyBase.InternalName), pnlFill);

            this.uiGeneral = uiGeneral;
            this.uiAssemblyBase = uiAssemblyBase;
        }

        /// <summary>
        /// Evenhandler for signalizing from main-form by raising MessagingEvents.UserControlClosing
        /// so that the user control can perform validations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Parameter e must have Property ucBase. This will be compared to the current
        /// user control.</param>
        private void MainFormFunctions_UserControlClosing(object sender, UserControlClosingEventArgs e)
        {
            // Every subscribed control receives this event, so only the control named in the
            // arguments reacts.
            if (e.ucBase == this)
            {
                Validate();
                // Unsubscribing stops later closings of any control from calling into this one.
                MainFormFunctions.UserControlClosing -= MainFormFunctions_UserControlClosing;
            }
        }

        private void ucAssemblySettings_Load(object sender, System.EventArgs e)
        {
            RegisterContextInfo(groupControlGeneral, uiGeneral.Messages.InfotextDataProviderAssemblyGenSettingsGeneral);
            RegisterContextInfo(groupControlConnectionStringSelection, uiGeneral.Messages.InfotextDataProviderAssemblyGenSettingsConnString);

            // The data source is set before EditValue so the lookup can find the assigned item and
            // show its Name.
            luConnectionString.Properties.DataSource = uiGeneral.ProjectConfigConnectionStrings;
            edComment.Text = uiAssemblyBase.Comment;
            edInternalName.Text = uiAssemblyBase.InternalName;
            // Single throws unless exactly one project connection string has the referenced name,
            // and First throws if the assembly has no references.
            luConnectionString.EditValue = uiGeneral.ProjectConfigConnectionStrings.Single(
                pccss => pccss.Name == uiAssemblyBase.UIConnectionStringReferences.First().ConnectionStringName);

            edComment.Focus(); // hält den Cursor im Kommentarfeld beim Programmstart

            MainFormFunctions.UserControlClosing += MainFormFunctions_UserControlClosing;
        }

        private void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Comparing against the stored value means an unchanged field neither writes nor
            // refreshes the menu.
            if (sender == edComment && edComment.Text != uiAssemblyBase.Comment)
            {
                uiAssemblyBase.Comment = edComment.Text;
                MainFormFunctions.UpdateMenu();
            }
            else if (sender == edInternalName && edInternalName.Text != uiAssemblyBase.InternalName)
            {
                uiAssemblyBase.InternalName = edInternalName.Text; 
                MainFormFunctions.UpdateMenu();
            }
            else if (sender == luConnectionString)
            {
                foreach(UIConnectionStringReference ucsr in uiAssemblyBase.UIConnectionStringReferences)
                {
                    // No ValueMember is set, so EditValue is the whole connection string object
                    // from the data source, and only its Name is stored.
                    ucsr.ConnectionStringName = ((UIProjectConfigConnectionString)luConnectionString.EditValue).Name;
                    break; // only one connection string is supported at the moment
                }
            }
        }

        /// <summary>
        /// Callers read the values written back during validation through this object.
        /// </summary>
        internal UIAssemblyBase UIAssemblyBase
        {
            get { return uiAssemblyBase; }
        }
    }
}
