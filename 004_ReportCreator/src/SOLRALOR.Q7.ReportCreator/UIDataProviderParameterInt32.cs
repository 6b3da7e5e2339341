/*
 * Integer parameter wrapper: the default is stored as an int plus a DefaultSpecified flag, and
 * that flag alone decides whether a default exists. Clearing the default resets it to 0 and lowers
 * the flag. Assigning Default always raises the flag.
 */
using DevExpress.XtraEditors;
using System;

namespace SOLRALOR.Q7.ReportCreator
{
    class UIDataProviderParameterInt32 : UIDataProviderParameterBase
    {
        internal UIDataProviderParameterInt32(UIDataProviderGen uiDataProviderGen, tParameterInt32 tParameterInt32)
            : base(uiDataProviderGen, tParameterInt32)
        {
        }

        private tParameterInt32 tParameterInt32
        {
            get
            {
                return (tParameterInt32)tParameterBase;
            }
        }

        internal override bool HasDefaultValue
        {
            get
            {
                return tParameterInt32.DefaultSpecified;
            }
        }

        internal override void ClearDefaultValue()
        {
            if (this.HasDefaultValue)
            {
                tParameterInt32.Default = 0;
                tParameterInt32.DefaultSpecified = false;
                uiAssemblyGen.SetDirty();
            }
        }

        internal override object GetDefaultValueAsObject()
        {
            return Default;
        }

        internal int Default
        {
            get
            {
                return tParameterInt32.Default;
            }
            set
            {
                // The flag test makes assigning 0 to a parameter without a default still record 0
                // as its default, although the value itself does not change.
                if (Default != value || !HasDefaultValue)
                {
                    tParameterInt32.Default = value;
                    tParameterInt32.DefaultSpecified = true;
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        public override DataProviderParameterType ParameterType
        {
            get
            {
                return DataProviderParameterType.Int32;
            }
        }
    }
}
