/*
 * Defines the assembly variant whose data providers are plain wrappers with no behaviour beyond
 * the base classes. On construction it wraps each configured data provider in a UIDataProviderCust
 * and keeps the configuration order.
 */
using System.Collections.Generic;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIAssemblyCust : UIAssemblyBase<UIDataProviderCust>
    {
        internal UIAssemblyCust(ProjectController controller, ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly) :
            base(controller, projectConfigDataProviderAssembly)
        { }
        protected override void BuildUIDataProvidersList()
        {
            this.uiDataProviders = new List<UIDataProviderCust>();
            uiDataProviders = projectConfigDataProviderAssembly.DataProvider.Select(dp => new UIDataProviderCust(this, dp)).ToList();
        }
    }
    /// <summary>
    /// Adds nothing to the base wrapper; the constructor only narrows the owner type to
    /// UIAssemblyCust.
    /// </summary>
    internal class UIDataProviderCust : UIDataProviderBase
    {
        internal UIDataProviderCust(UIAssemblyCust uiAssemblyCust, ProjectConfigDataProviderAssemblyDataProvider projectConfigDataProviderAssemblyDataProvider) :
            base(uiAssemblyCust, projectConfigDataProviderAssemblyDataProvider)
        { }
    }
}
