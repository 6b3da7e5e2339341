/*
 * Wraps the stored configuration of a data-provider assembly, its data providers and its
 * connection string references in editable objects for the user interface. Each wrapper keeps a
 * reference to its configuration node. Each setter writes an accepted change straight into that
 * node and then marks the project dirty, so the configuration remains the single source of truth.
 * Setters normalise or validate input first, and they touch the configuration only when the value
 * really changes. The generic subclass builds one wrapper per configured data provider during
 * construction, and it can tell whether any report still refers to one of those providers by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;

namespace SOLRALOR.Q7.ReportCreator
{
    abstract class UIAssemblyBase
    {
        /// <summary>
        /// Shared with the wrappers below: connection string reference setters reach the project
        /// through this field of their owning assembly.
        /// </summary>
        protected internal ProjectController controller;
        protected internal ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly;
        /// <summary>
        /// Built once in the constructor, with one wrapper per configured reference in the same
        /// order. Later replacement of the configuration's reference array is not seen here.
        /// </summary>
        protected List<UIConnectionStringReference> uiConnectionStringReferences;

        /// <summary>
        /// Raised with this instance as the argument; subclasses raise it through
        /// FireAssemblyStatusChangedEvent when the derived AssemblyStatus changes.
        /// </summary>
        public event AssemblyStatusChangedDelegate AssemblyStatusChanged;
        public abstract IEnumerable<UIDataProviderBase> EnumUIDataProviderBase();
        internal UIAssemblyBase(ProjectController controller, ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly)
        {
            this.controller = controller;
            this.projectConfigDataProviderAssembly = projectConfigDataProviderAssembly;
            this.uiConnectionStringReferences = projectConfigDataProviderAssembly.
                ConnectionStringReferences.Select(
                csr => new UIConnectionStringReference(this, csr)).
                ToList();
        }
        /// <summary>
        /// Virtual so subclasses can add work. Data provider and connection string reference
        /// setters call this rather than the controller, so an override also sees their edits.
        /// </summary>
        internal virtual void SetDirty()
        {
            this.controller.SetDirty(true);
        }
        
        protected void FireAssemblyStatusChangedEvent()
        {
            if (AssemblyStatusChanged != null)
                AssemblyStatusChanged(this);
        }

        public virtual string InternalName
        {
            get { return this.projectConfigDataProviderAssembly.InternalName; }
            set
            {
                // The comparison here is exact, but the uniqueness check below ignores case. The
                // name pattern is verified first, and nothing is stored if either check throws.
                if (this.InternalName != value)
                {
                    this.controller.VerifyNamingPattern(value, true);
                    if (this.controller.ProjectConfig.DataProviders.Any(dp => dp.InternalName.Equals(value, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        throw new ArgumentException(this.controller.messages.MsgNameMustBeUnique);
                    }
                    this.projectConfigDataProviderAssembly.InternalName = value;
                    this.controller.SetDirty(true);
                }
            }
        }
        public string AssemblyName
        {
            get { return this.projectConfigDataProviderAssembly.AssemblyName; }
        }
        public string Comment
        {
            get { return this.projectConfigDataProviderAssembly.Comment; }
            set
            {
                // Blank or whitespace-only text is stored as null, so setting "  " on an assembly
                // that has no comment changes nothing and does not mark the project dirty.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }
                if (this.Comment != value)
                {
                    this.projectConfigDataProviderAssembly.Comment = value;
                    this.controller.SetDirty(true);
                }
            }
        }
        public AssemblyStatus AssemblyStatus
        {
            // Derived on every read. NotLoaded takes precedence over the recompile flag, so an
            // unloaded assembly reports NotLoaded even when NeedRecompile is set.
            get
            {
                if (!controller.GetAssemblyInformation(projectConfigDataProviderAssembly).IsLoaded)
                {
                    return AssemblyStatus.NotLoaded;
                }
                if (projectConfigDataProviderAssembly.NeedRecompile)
                {
                    return AssemblyStatus.LoadedNeedRecompile;
                }
                return AssemblyStatus.Loaded;
            }
        }
        public IEnumerable<UIConnectionStringReference> UIConnectionStringReferences
        {
            get
            {
                return this.uiConnectionStringReferences;
            }
        }
        public IUIGeneral GetIUIGeneral()
        {
            return controller;
        }
    }
    /// <summary>
    /// Adds a typed list of data provider wrappers, which subclasses fill in
    /// BuildUIDataProvidersList.
    /// </summary>
    abstract class UIAssemblyBase<T> : UIAssemblyBase
        where T : UIDataProviderBase
    {
        protected List<T> uiDataProviders;

        internal UIAssemblyBase(ProjectController controller, ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly)
            : base(controller, projectConfigDataProviderAssembly)
        {
            // This runs during base construction, before the subclass constructor body, so an
            // override can rely only on fields the base constructor has already set, such as
            // projectConfigDataProviderAssembly.
            this.BuildUIDataProvidersList();
        }
        protected abstract void BuildUIDataProvidersList();
        public override IEnumerable<UIDataProviderBase> EnumUIDataProviderBase()
        {
            return this.uiDataProviders;
        }

        public IEnumerable<T> UIDataProviders
        {
            get
            {
                return this.uiDataProviders;
            }
        }
        /// <summary>
        /// Returns true as soon as one of this assembly's data providers is used by a report; an
        /// assembly with no data providers returns false.
        /// </summary>
        public bool IsInUse()
        {
            foreach (T dp in this.UIDataProviders)
            {
                if (IsInUse(dp))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scans every item of every report group and compares its DataProviderId, parsed as a
        /// Guid, with the provider's Id. Differences in letter case or formatting of the stored
        /// strings therefore do not matter, but an item id that is not a valid Guid makes
        /// Guid.Parse throw.
        /// </summary>
        public bool IsInUse(UIDataProviderBase uiDataProviderBase)
        {
            foreach (var rg in this.controller.ProjectConfig.Reports)
            {
                foreach (var rb in rg.Items)
                {
                    if (Guid.Parse(rb.DataProviderId).Equals(uiDataProviderBase.Id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Base wrapper for one configured data provider. Edits are reported through the owning
    /// assembly's SetDirty, so an override there, such as the recompile flag of generated
    /// assemblies, applies to them too.
    /// </summary>
    abstract class UIDataProviderBase
    {
        protected internal UIAssemblyBase uiAssemblyBase;
        protected internal ProjectConfigDataProviderAssemblyDataProvider projectConfigDataProviderAssemblyDataProvider;

        internal UIDataProviderBase(UIAssemblyBase uiAssemblyBase, ProjectConfigDataProviderAssemblyDataProvider projectConfigDataProviderAssemblyDataProvider)
        {
            this.uiAssemblyBase = uiAssemblyBase;
            this.projectConfigDataProviderAssemblyDataProvider = projectConfigDataProviderAssemblyDataProvider;
        }
        public Guid Id
        {
            // Parsed from the stored string on every read, so a stored id that is not a Guid
            // throws here.
            get { return Guid.Parse(this.projectConfigDataProviderAssemblyDataProvider.Id); }
        }
        public string Comment
        {
            get { return this.projectConfigDataProviderAssemblyDataProvider.Comment; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }
                if (this.Comment != value)
                {
                    this.projectConfigDataProviderAssemblyDataProvider.Comment = value;
                    this.uiAssemblyBase.SetDirty();
                }
            }
        }
        public string Notes
        {
            get { return this.projectConfigDataProviderAssemblyDataProvider.Notes; }
            set
            {
                // Notes use the same rule as Comment: whitespace becomes null, and only a real
                // change marks the assembly dirty.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = null;
                }
                if (this.Notes != value)
                {
                    this.projectConfigDataProviderAssemblyDataProvider.Notes = value;
                    this.uiAssemblyBase.SetDirty();
                }
            }
        }
        public Dictionary<string, string> GetExtraSettingsDictionary()
        {
            return this.projectConfigDataProviderAssemblyDataProvider.GetExtraSettingsDictionary();
        }
    }

    /// <summary>
    /// Lets the user pick which named project connection string an assembly reference points to.
    /// </summary>
    class UIConnectionStringReference
    {
        private UIAssemblyBase uiAssemblyBase;
        private ProjectConfigDataProviderAssemblyConnectionStringReference projectConfigDataProviderAssemblyConnectionStringReference;
        public UIConnectionStringReference(UIAssemblyBase uiAssemblyBase, ProjectConfigDataProviderAssemblyConnectionStringReference projectConfigDataProviderAssemblyConnectionStringReference)
        {
            this.uiAssemblyBase = uiAssemblyBase;
            this.projectConfigDataProviderAssemblyConnectionStringReference = projectConfigDataProviderAssemblyConnectionStringReference;
        }
        public string ConnectionStringName
        {
            get
            {
                return this.projectConfigDataProviderAssemblyConnectionStringReference.ConnectionStringName;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new ArgumentException("Cannot set to null or empty");
                }
                // Blank values are refused first. The new name must then match an existing project
                // connection string exactly with case-sensitive ==, unlike the case-insensitive
                // name checks elsewhere.
                if (this.ConnectionStringName != value)
                {
                    if (!this.uiAssemblyBase.controller.ProjectConfig.ConnectionStrings.Any(cs => cs.Name == value))
                    {
                        throw new ArgumentException("Connection string does not exist");
                    }
                    this.projectConfigDataProviderAssemblyConnectionStringReference.ConnectionStringName = value;
                    this.uiAssemblyBase.SetDirty();
                }
            }
        }
    }
}
