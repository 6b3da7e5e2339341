/*
 * Exposes one configured language to the UI: its id, a display name, the project title in that
 * language and whether it is current. The display name is looked up in the controller's
 * abbreviation dictionary, keyed by the id's string form.
 */
using System;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIProjectConfigLanguage
    {
        private ProjectController controller;
        private ProjectConfigLanguage projectConfigLanguage;

        public UIProjectConfigLanguage(ProjectController controller, ProjectConfigLanguage projectConfigLanguage)
        {
            this.controller = controller;
            this.projectConfigLanguage = projectConfigLanguage;
        }

        internal tLanguage LanguageId { get { return this.projectConfigLanguage.Id; } }

        public string LanguageName { get { return this.controller.LangAbbrevDic[this.projectConfigLanguage.Id.ToString()]; } }
        public string ProjectTitle
        {
            get { return this.projectConfigLanguage.ProjectTitle; }
            // A null title is stored as an empty string, so this setter never writes null.
            set { if (value == null) { value = string.Empty; } if (this.ProjectTitle != value) {this.projectConfigLanguage.ProjectTitle = value; this.controller.SetDirty(true);}}
        }

        public bool IsCurrent
        {
            get { return this.projectConfigLanguage.IsCurrent; }
            // As with profiles, unchecking passes the current flag to the first other language. If
            // this is the only language, it throws.
            set { if (IsCurrent != value) { if (value) { this.controller.ProjectConfig.SetCurrentLanguageFlag(this.LanguageId); } else { var other = ((IUIGeneral)this.controller).ProjectConfigLanguages.FirstOrDefault(lang => lang != this); if (other == null) { throw new ApplicationException(this.controller.messages.MsgCannotUncheckIsCurrentOfLastRow); } else { this.controller.ProjectConfig.SetCurrentLanguageFlag(other.LanguageId); } } } }
        }
    }
}
