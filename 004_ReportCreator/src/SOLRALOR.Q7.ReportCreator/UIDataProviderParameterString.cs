/*
 * String parameter wrapper: a null Default means no default. Assigned defaults are cut to
 * MaxInputLen and, when TurnEmptyOrWhitespaceToNull is set, blank values become null. Changing
 * either setting applies the rule again to the stored default.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace SOLRALOR.Q7.ReportCreator
{
    class UIDataProviderParameterString : UIDataProviderParameterBase
    {
        internal UIDataProviderParameterString(UIDataProviderGen uiDataProviderGen, tParameterString tParameterString)
            : base(uiDataProviderGen, tParameterString)
        {
        }

        private tParameterString tParameterString
        {
            get
            {
                return (tParameterString)tParameterBase;
            }
        }

        internal override bool HasDefaultValue
        {
            get
            {
                return tParameterString.Default != null;
            }
        }

        internal override void ClearDefaultValue()
        {
            if (this.HasDefaultValue)
            {
                tParameterString.Default = null;
                uiAssemblyGen.SetDirty();
            }
        }

        internal override object GetDefaultValueAsObject()
        {
            return Default;
        }

        internal string Default
        {
            get
            {
                return tParameterString.Default;
            }
            set
            {
                // Truncation happens before the blank test. For example, with MaxInputLen 3 and
                // the flag set, "   x" is cut to "   " and is then stored as null.
                if (value != null)
                {
                    if (value.Length > MaxInputLen)
                    {
                        value = value.Remove(MaxInputLen);
                    }
                    if (TurnEmptyOrWhitespaceToNull && string.IsNullOrWhiteSpace(value))
                    {
                        value = null;
                    }
                }
                if (Default != value)
                {
                    this.tParameterString.Default = value;
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        internal int MaxInputLen
        {
            get
            {
                return tParameterString.MaxInputLen;
            }
            set
            {
                if (MaxInputLen != value)
                {
                    // A length below 1 is rejected, so the default is never truncated to nothing
                    // by this setting.
                    if (value < 1)
                    {
                        throw new ArgumentException(uiAssemblyGen.controller.messages.MsgMaxInputLenMustBeGreaterThanZero);
                    }
                    tParameterString.MaxInputLen = value;
                    // Assigning Default to itself runs its setter, which cuts the stored default
                    // to the new length, for example "abcdefg" to "abcde" for a length of 5.
                    Default = Default; // truncate Default if neccessary
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        internal bool TurnEmptyOrWhitespaceToNull
        {
            get
            {
                return tParameterString.TurnEmptyOrWhitespaceToNull;
            }
            set
            {
                if (TurnEmptyOrWhitespaceToNull != value)
                {
                    this.tParameterString.TurnEmptyOrWhitespaceToNull = value;
                    // Enabling the flag drops a blank default at once; when Default is already
                    // null, ClearDefaultValue does nothing.
                    if (value && string.IsNullOrWhiteSpace(Default))
                    {
                        ClearDefaultValue();
                    }
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        public override DataProviderParameterType ParameterType
        {
            get
            {
                return DataProviderParameterType.String;
            }
        }
    }
}
