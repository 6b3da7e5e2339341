/*
 * Edits one connection profile of the project config for the UI, and marks the controller dirty
 * only after a real change. A rename checks the naming pattern and uniqueness, then rewrites the
 * profile name in each connection string value that pointed at the old name. The current flag is
 * set through the project config, and clearing it hands the flag to another profile.
 */
using System;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIProjectConfigConnectionProfile
    {
        private ProjectController controller;
        private ProjectConfigConnectionProfile projectConfigConnectionProfile;
        public UIProjectConfigConnectionProfile(ProjectController controller, ProjectConfigConnectionProfile projectConfigConnectionProfile)
        {
            this.controller = controller;
            this.projectConfigConnectionProfile = projectConfigConnectionProfile;
        }
        public string Name
        {
            get { return this.projectConfigConnectionProfile.Name; }
            set
            {
                this.controller.VerifyNamingPattern(value, true);
                string name_old = this.Name;
                if (name_old != value)
                {
                    // Uniqueness is checked only once the name really differs, so re-entering the
                    // same name doesn't trip over this profile's own entry.
                    if (this.controller.ProjectConfig.ConnectionProfiles.Any(cp => cp.Name == value)) { throw new ArgumentException(this.controller.messages.MsgAddingDuplicateKeyNotAllowed); }
                    this.projectConfigConnectionProfile.Name = value;
                    // adjust profile names in referencing connection string values
                    foreach (var c in
                        (from cs in this.controller.ProjectConfig.ConnectionStrings
                         from csv in cs.Value
                         select new { cs, csv }).Where(c => c.csv.Profile == name_old)
                         .Select(c => c.csv).ToList())
                    {
                        // Values are matched against name_old, which was read before the rename,
                        // because this.Name already returns the new name at this point.
                        c.Profile = value;
                    }
                    this.controller.SetDirty(true);
                }
            }

        }
        public string Comment
        {
            get { return this.projectConfigConnectionProfile.Comment; }
            // Blank or whitespace-only comments are stored as null, so clearing an unset comment
            // doesn't mark the project dirty.
            set { if (string.IsNullOrWhiteSpace(value)) { value = null; } if (this.Comment != value) {this.projectConfigConnectionProfile.Comment = value; this.controller.SetDirty(true);}}
        }
        public bool IsCurrent
        {
            get { return this.projectConfigConnectionProfile.IsCurrent; }
            set
            {
                if (this.IsCurrent != value)
                {
                    if (value) { this.controller.ProjectConfig.SetCurrentConnectionProfileFlag(this.Name); }
                    else
                    {
                        // Unchecking makes the first profile in the controller's list that isn't
                        // this wrapper the current one. If no other profile exists, the last
                        // current row can't be unchecked and an exception is thrown.
                        var other = ((IUIGeneral)this.controller).ProjectConfigConnectionProfiles.FirstOrDefault(cp => cp != this);
                        if (other == null) { throw new ApplicationException(this.controller.messages.MsgCannotUncheckIsCurrentOfLastRow); }
                        else { this.controller.ProjectConfig.SetCurrentConnectionProfileFlag(other.Name); }
                    }
                }
            }
        }
    }
}
