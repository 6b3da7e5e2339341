/*
 * Wraps one profile-specific value of a connection string for the UI. Edits are written straight
 * into the stored value, and the controller is marked dirty only when something changes. The
 * profile must name an existing connection profile. The language is kept as an id plus a Specified
 * flag, and the wrapper shows it as a language name or null. The parent wrapper calls IsUIObjectOf
 * to find this value's stored object when removing it.
 */
using System;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIProjectConfigConnectionStringValue
    {
        private ProjectController controller;
        private UIProjectConfigConnectionString parent;
        private ProjectConfigConnectionStringValue projectConfigConnectionStringValue;

        public UIProjectConfigConnectionStringValue(ProjectController controller, UIProjectConfigConnectionString parent, ProjectConfigConnectionStringValue projectConfigConnectionStringValue)
        {
            this.controller = controller;
            this.parent = parent;
            this.projectConfigConnectionStringValue = projectConfigConnectionStringValue;
        }
        /// <summary>
        /// The cast to object makes this a reference comparison, so only the exact stored instance
        /// matches.
        /// </summary>
        public bool IsUIObjectOf(ProjectConfigConnectionStringValue csv) { return (object)this.projectConfigConnectionStringValue == csv; }

        public string Profile
        {
            get { return this.projectConfigConnectionStringValue.Profile; }
            set
            {
                if (this.Profile != value)
                {
                    // A profile name that isn't among the project's profiles throws and leaves the
                    // value unchanged.
                    if (!this.controller.ProjectConfig.ConnectionProfiles.Any(p => p.Name == value)) { throw new ArgumentException("Object not contained in list"); };
                    this.projectConfigConnectionStringValue.Profile = value;
                    this.controller.SetDirty(true);
                }
            }
        }

        /// <summary>
        /// Null when no language is set, otherwise the stored id.
        /// </summary>
        internal tLanguage? LanguageSpecificId { get { return this.projectConfigConnectionStringValue.LanguageSpecificSpecified ? new tLanguage?(this.projectConfigConnectionStringValue.LanguageSpecific) : null; } }

        public string LanguageSpecificName
        {
            get { return this.projectConfigConnectionStringValue.LanguageSpecificSpecified ? ((IUIGeneral)this.controller).GetLanguageNameById(this.projectConfigConnectionStringValue.LanguageSpecific) : null; }
            set
            {
                if (this.LanguageSpecificName != value)
                {
                    // A null or empty name clears the language: the id goes back to its default
                    // and the flag to false, so the name reads as null again. Any other name is
                    // turned into an id through the controller.
                    if (!string.IsNullOrEmpty(value))
                    {
                        this.projectConfigConnectionStringValue.LanguageSpecific = ((IUIGeneral)this.controller).GetLanguageIdByName(value);
                        this.projectConfigConnectionStringValue.LanguageSpecificSpecified = true;
                    }
                    else
                    {
                        this.projectConfigConnectionStringValue.LanguageSpecific = default(tLanguage);
                        this.projectConfigConnectionStringValue.LanguageSpecificSpecified = false;
                    }
                    this.controller.SetDirty(true);
                }
            }
        }

        public string Value
        {
            get { return this.projectConfigConnectionStringValue.ValueEx; }
            set { if (this.Value != value) { this.projectConfigConnectionStringValue.ValueEx = value; this.controller.SetDirty(true); } }
        }
    }
}
