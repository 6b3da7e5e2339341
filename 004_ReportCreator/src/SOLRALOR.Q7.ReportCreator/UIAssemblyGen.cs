/*
 * Extends the assembly wrapper for assemblies whose code the project factory generates and
 * compiles. Any edit routed through SetDirty sets NeedRecompile and raises AssemblyStatusChanged
 * when this changes the derived status; a successful Recompile clears the flag again.
 * Database-specific choices (parameter prefix, MARS support, parameter tailoring, connection
 * class) all come from the type of the first connection string reference. Adding, removing and
 * reordering data providers update the configuration array and the wrapper list together, so both
 * keep the same order and indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

namespace SOLRALOR.Q7.ReportCreator
{
    using SOLRALOR.Q7.Factory;

    internal class UIAssemblyGen : UIAssemblyBase<UIDataProviderGen>
    {
        /// <summary>
        /// Returned by DetermineMARSSupported, where Optional is chosen for SqlClient.
        /// </summary>
        internal enum MARSSupported
        {
            Yes, 
            No, 
            Optional
        }
        internal UIAssemblyGen(ProjectController controller, ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly) :
            base(controller, projectConfigDataProviderAssembly)
        { }
        internal override void SetDirty()
        {
            // The status is read before the flag is set, so the comparison below can tell whether
            // this edit turned Loaded into LoadedNeedRecompile. An unloaded assembly stays
            // NotLoaded and raises nothing.
            AssemblyStatus assemblyStatus = this.AssemblyStatus;
            base.SetDirty();
            this.projectConfigDataProviderAssembly.NeedRecompile = true;
            if (this.AssemblyStatus != assemblyStatus)
            {
                this.FireAssemblyStatusChangedEvent();
            }
        }
        /// <returns>true if succesful compilation</returns>
        internal bool Recompile(out string errorMessages)
        {
            errorMessages = null;
            Project.AssemblyInformation ai = this.controller.GetAssemblyInformation(this.projectConfigDataProviderAssembly);
            AssemblyStatus assemblyStatus = this.AssemblyStatus;
            // The status is compared around NextGeneration so listeners hear of any change it
            // causes before the build starts. assemblyStatus is then refreshed, so the final check
            // reacts only to changes made by the build itself.
            ai.NextGeneration();
            if (assemblyStatus != this.AssemblyStatus)
            {
                FireAssemblyStatusChangedEvent();
                assemblyStatus = this.AssemblyStatus;
            }

            var results = controller.factory.GenerateProviderAssembly(controller, this.projectConfigDataProviderAssembly, ai.AssemblyDirectory);

            // Check for errors in generated code
            if (!results.Errors.HasErrors)
            {
                // Succesful generation
                ai.SetAssembly(results.CompiledAssembly);
                // Only a clean build clears the flag; after a failure NeedRecompile stays set.
                projectConfigDataProviderAssembly.NeedRecompile = false;
            }
            else
            {
                // Joins the compiler error texts one per line; errorMessages stays null on
                // success.
                var sb = new System.Text.StringBuilder();
                foreach (System.CodeDom.Compiler.CompilerError error in results.Errors)
                {
                    sb.AppendLine(error.ErrorText);
                }
                errorMessages = sb.ToString();
            }
            if (assemblyStatus != this.AssemblyStatus)
            {
                FireAssemblyStatusChangedEvent();
            }
            return !results.Errors.HasErrors;
        }
        protected override void BuildUIDataProvidersList()
        {
            uiDataProviders = new List<UIDataProviderGen>();
            uiDataProviders = projectConfigDataProviderAssembly.DataProvider.Select(dp => new UIDataProviderGen(this, dp)).ToList();
        }
        internal string GetConnectionStringValue(out ProjectConfigConnectionString projectConfigConnectionString)
        {
            // Uses only the first connection string reference; First throws if the assembly has
            // none.
            return controller.ProjectConfig.GetConnectionStringValue(this.UIConnectionStringReferences.First().ConnectionStringName,
                out projectConfigConnectionString);
        }
        internal string DetermineParameterDbPrefix()
        {
            ProjectConfigConnectionString projectConfigConnectionString;
            this.GetConnectionStringValue(out projectConfigConnectionString);
            
            // All four handled types use @ as the parameter prefix; any other type is refused with
            // an exception.
            switch (projectConfigConnectionString.Type)
            {
                case tConnectionStringType.SqlClient:
                case tConnectionStringType.Devart:
                case tConnectionStringType.MySQL:
                case tConnectionStringType.Firebird:
                    return "@";
                default:
                    throw new ArgumentException("Unexpected tConnectionStringType value");
            }
        }
        internal MARSSupported DetermineMARSSupported()
        {
            ProjectConfigConnectionString projectConfigConnectionString;
            this.GetConnectionStringValue(out projectConfigConnectionString);

            switch (projectConfigConnectionString.Type)
            {
                case tConnectionStringType.SqlClient:
                    return MARSSupported.Optional;
                case tConnectionStringType.Devart:
                case tConnectionStringType.MySQL:
                    return MARSSupported.Yes;
                case tConnectionStringType.Firebird:
                    return MARSSupported.No;
                default:
                    throw new ArgumentException("Unexpected tConnectionStringType value");
            }
        }
        internal bool DetermineNeedTailorParametersToUsedParameters()
        {
            ProjectConfigConnectionString projectConfigConnectionString;
            this.GetConnectionStringValue(out projectConfigConnectionString);

            switch (projectConfigConnectionString.Type)
            {
                case tConnectionStringType.SqlClient:
                case tConnectionStringType.Devart:
                case tConnectionStringType.Firebird:
                    return false;
                case tConnectionStringType.MySQL:
                    return true;
                default:
                    throw new ArgumentException("Unexpected tConnectionStringType value");
            }
        }
        internal DbConnection GetDbConnection()
        {
            ProjectConfigConnectionString projectConfigConnectionString;
            string cs = this.GetConnectionStringValue(out projectConfigConnectionString);

            // Creates the provider's connection class by name through reflection and sets its
            // connection string. The connection is not opened here, and the caller owns it and
            // must dispose it.
            DbConnection conn = (DbConnection) Activator.CreateInstance(
                Type.GetType(Factory.GetDbConnectionTypeName(projectConfigConnectionString.Type, true)));
            conn.ConnectionString = cs;
            return conn;
        }
        internal UIDataProviderGen AddNewDataProviderGen(string comment)
        {
            // The new entry gets a fresh Guid id and a prefix taken from the current connection
            // string type. An unsupported type therefore throws before anything is changed.
            ProjectConfigDataProviderAssemblyDataProvider newPCProvider = new ProjectConfigDataProviderAssemblyDataProvider()
            {
                Comment = comment,
                Id = Project.GuidToString4Xml(Guid.NewGuid()),
                Parameters = new ProjectConfigDataProviderAssemblyDataProviderParameters()
                {
                    ParameterDbPrefix = DetermineParameterDbPrefix()
                }
            };
            newPCProvider.AvoidNullReferences(this.projectConfigDataProviderAssembly);
            // The configuration holds a fixed-size array, so it is copied to a list, extended and
            // written back. The wrapper is appended afterwards, so both collections keep matching
            // positions.
            var newDataProviders = projectConfigDataProviderAssembly.DataProvider.ToList();
            newDataProviders.Add(newPCProvider);
            this.projectConfigDataProviderAssembly.DataProvider = newDataProviders.ToArray();
            this.SetDirty();

            UIDataProviderGen newUIProvider = new UIDataProviderGen(this, newPCProvider);
            this.uiDataProviders.Add(newUIProvider);
            return newUIProvider;
        }
        internal void RemoveDataProviderGen(UIDataProviderGen uiDataProviderGen)
        {
            // Refused while any report item still points to this provider's id.
            if (this.IsInUse(uiDataProviderGen))
            {
                throw new InvalidOperationException("Data provider class is in use");
            }
            // The provider is removed by reference from both the configuration array and the
            // wrapper list, and the assembly is flagged for recompile.
            List<ProjectConfigDataProviderAssemblyDataProvider> parts = this.projectConfigDataProviderAssembly.DataProvider.ToList();
            parts.Remove(uiDataProviderGen.projectConfigDataProviderAssemblyDataProvider);
            this.projectConfigDataProviderAssembly.DataProvider = parts.ToArray();
            this.uiDataProviders.Remove(uiDataProviderGen);
            this.SetDirty();
        }
        internal bool DataProviderGenMove(UIDataProviderGen uiDataProviderGen, int newIndex)
        {
            var projectConfigDataProviders = this.projectConfigDataProviderAssembly.DataProvider.ToList();
            int oldIndex = projectConfigDataProviders.IndexOf(uiDataProviderGen.projectConfigDataProviderAssemblyDataProvider);

            // Example: for A, B, C, D, moving A (index 0) to 2 means "before C". The index becomes
            // 1, and after A is removed from B, C, D, inserting it at 1 gives B, A, C, D. A target
            // of 4 becomes 3, which appends A at the end.
            if (oldIndex < newIndex)
            {
                // Target index is after old index; as indicated by caller by using new index values of items following
                // old item; therefore the re-ordering operation below will have to use index == newIndex - 1
                newIndex -= 1;
            }
            // Nothing moves if the provider is not found, the target resolves to its own position,
            // or the adjusted index is out of range; false tells the caller nothing changed.
            if (oldIndex < 0 || oldIndex == newIndex || newIndex < 0 || newIndex >= projectConfigDataProviders.Count)
            {
                return false;
            }
            projectConfigDataProviders.RemoveAt(oldIndex);
            projectConfigDataProviders.Insert(newIndex, uiDataProviderGen.projectConfigDataProviderAssemblyDataProvider);
            this.projectConfigDataProviderAssembly.DataProvider = projectConfigDataProviders.ToArray();
            // The wrapper list is updated with the same indexes, which relies on it being in
            // configuration order.
            this.uiDataProviders.RemoveAt(oldIndex);
            this.uiDataProviders.Insert(newIndex, uiDataProviderGen);
            this.SetDirty();
            return true;
        }
        public override string InternalName
        {
            set
            {
                // Only the setter is overridden; the getter comes from the base. The base checks
                // run first and may throw before AssemblyName changes. Because the flag is set
                // directly rather than through SetDirty, a rename raises no AssemblyStatusChanged
                // event.
                if (this.InternalName != value)
                {
                    base.InternalName = value;
                    this.projectConfigDataProviderAssembly.AssemblyName = value + ".dll";
                    this.projectConfigDataProviderAssembly.NeedRecompile = true;
                }
            }
        }

    }
}
