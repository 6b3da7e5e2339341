/*
 * Wraps a data provider for display: its name joins the owning assembly's internal name and the
 * provider's comment with a dot, and its id is passed through.
 */
using System;

namespace SOLRALOR.Q7.ReportCreator
{
    internal class UIDataProviderClassReference
    {
        internal UIDataProviderClassReference(UIDataProviderBase uiDataProviderBase)
        {
            UIDataProviderBase = uiDataProviderBase;
        }

        internal UIDataProviderBase UIDataProviderBase { get; private set; }

        public string Name { get { return UIDataProviderBase.uiAssemblyBase.InternalName + '.' + UIDataProviderBase.Comment; } }

        public Guid Id { get { return UIDataProviderBase.Id; } }
    }
}
