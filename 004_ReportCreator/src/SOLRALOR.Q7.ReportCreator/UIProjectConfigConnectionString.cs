/*
 * Presents one connection string of the project config to the UI, together with wrappers for its
 * per-profile values. The constructor builds a wrapper for each stored value, and adding or
 * removing a value keeps the stored array and the wrapper list in step. A rename checks the naming
 * pattern and uniqueness, then updates every data provider's connection string reference that used
 * the old name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIProjectConfigConnectionString
    {
        private ProjectController controller;
        private ProjectConfigConnectionString projectConfigConnectionString;
        /// <summary>
        /// Wrapper list that mirrors projectConfigConnectionString.Value. Values exposes it, and
        /// removal looks up wrappers in it.
        /// </summary>
        private List<UIProjectConfigConnectionStringValue> values;

        public UIProjectConfigConnectionString(ProjectController controller, ProjectConfigConnectionString projectConfigConnectionString)
        {
            this.controller = controller;
            this.projectConfigConnectionString = projectConfigConnectionString;
            this.values = this.projectConfigConnectionString.Value.Select(v => new UIProjectConfigConnectionStringValue(this.controller, this, v)).ToList();
        }
        public UIProjectConfigConnectionStringValue ProjectConfigConnectionStringValueAddNew(UIProjectConfigConnectionProfile profile)
        {
            var newObj = new ProjectConfigConnectionStringValue() { Profile = profile.Name };
            // Value is an array, so a new entry is appended by copying the array to a list and
            // replacing it. The new entry gets the given profile's name, and its other fields keep
            // their defaults.
            var all = projectConfigConnectionString.Value.ToList(); all.Add(newObj); projectConfigConnectionString.Value = all.ToArray();
            UIProjectConfigConnectionStringValue uiObj = new UIProjectConfigConnectionStringValue(this.controller, this, newObj);
            this.values.Add(uiObj);
            return uiObj;
        }

        public bool ProjectConfigConnectionStringValueRemove(UIProjectConfigConnectionStringValue uicsv, ConfirmActionDelegate confirm)
        {
            // Only wrappers held by this object can be removed, and any other wrapper throws
            // before the user is asked.
            if (!this.values.Contains(uicsv)) { throw new ArgumentException("Object not contained in list", "uicsv"); }
            bool confirmed;
            // A null confirm delegate removes without asking. Otherwise the delegate's out value
            // decides, and a refusal changes nothing and returns false.
            if (confirm == null) { confirmed = true; }
            else { confirm(controller.messages.MsgQConfirmDelete, out confirmed); }
            if (confirmed) {
                // The stored entry is found by reference through the wrapper, not by content, so
                // entries that look equal are left in place.
                projectConfigConnectionString.Value = projectConfigConnectionString.Value.Where(csv => !uicsv.IsUIObjectOf(csv)).ToArray();
                values.Remove(uicsv);
                this.controller.SetDirty(true);
            }
            return confirmed;
        }

        public string Name
        {
            get { return this.projectConfigConnectionString.Name; }
            set {
                controller.VerifyNamingPattern(value, true);
                string old_name = this.Name;
                if (old_name != value)
                {
                    if (this.controller.ProjectConfig.ConnectionStrings.Any(cs => cs.Name == value)) { throw new ArgumentException(this.controller.messages.MsgAddingDuplicateKeyNotAllowed); }
                    this.projectConfigConnectionString.Name = value;
                    // adjust names in referencing connection string references
                    foreach (var c in
                        (from dp in this.controller.ProjectConfig.DataProviders
                         from csr in dp.ConnectionStringReferences
                         select new { dp, csr }).Where(c => c.csr.ConnectionStringName == old_name)
                         .Select(c => c.csr).ToList())
                    {
                        // References are matched on old_name, which was read before the rename,
                        // across all data providers.
                        c.ConnectionStringName = value;
                    }
                    this.controller.SetDirty(true);
                }
            }
        }
        public tConnectionStringType Type
        {
            get { return this.projectConfigConnectionString.Type; }
            set { if (this.Type != value) { this.projectConfigConnectionString.Type = value; this.controller.SetDirty(true); } }
        }
        public string Comment
        {
            get { return this.projectConfigConnectionString.Comment; }
            // As for profiles, whitespace-only comments are stored as null.
            set { if (string.IsNullOrWhiteSpace(value)) { value = null; } if (this.Comment != value) { this.projectConfigConnectionString.Comment = value; this.controller.SetDirty(true); } }
        }
        public IEnumerable<UIProjectConfigConnectionStringValue> Values { get { return this.values; } }


    }
}
