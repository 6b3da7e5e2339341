using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// A report parameter as offered to the parameter entry UI, with its optional value proposals
	/// (display name/value pairs, single or multiple selection).
	/// </summary>
	public abstract class ParameterBase
	{
		private DualList<string, object> valueProposals;
		private SortedSet<int> proposalMultiSelection = new SortedSet<int>();

		protected ParameterBase(string name, int maxInputLen, IFormatProvider formatProvider)
		{
			Name = name;
			MaxInputLen = maxInputLen;
			FormatProvider = formatProvider;
			ListBoxHeightFactor = 1;
			AllowEnterOtherValue = true;
		}

		public string Name { get; private set; }
		public string Title { get; set; }
		public string Hint { get; set; }
		public bool Nullable { get; set; }
		public bool Hidden { get; set; }
		public int MaxInputLen { get; set; }
		public double ListBoxHeightFactor { get; set; }

		/// <summary>
		/// The format the user enters values in (ValueObject reads text in the invariant culture, as stored in the configuration).
		/// </summary>
		public IFormatProvider FormatProvider { get; private set; }

		/// <summary>
		/// True for date and time values (edited with a date editor)
		/// </summary>
		public bool IsDateTime { get; protected set; }

		/// <summary>
		/// Set whenever the value changes; reset by the provider after providing or validating the parameters.
		/// </summary>
		public bool ValueChangeTracked { get; set; }

		public abstract DbType DbType { get; }

		public virtual bool HasTimePortion
		{
			get { return false; }
		}

		public virtual bool IsNull
		{
			get { return false; }
		}

		public virtual void SetNull()
		{
			throw new InvalidOperationException("Parameter '" + Name + "' is not nullable");
		}

		/// <summary>
		/// The value; text is converted to the parameter's type.
		/// </summary>
		public abstract object ValueObject { get; set; }

		public abstract object ConvertToValueObject(object fromObject, IFormatProvider formatProvider);

		/// <summary>
		/// The value as SQL literal for {$value ...}; for a multiple selection the comma separated list of the selected values.
		/// </summary>
		public abstract string GetCurrentValueAsSqlLiteral(bool realCommand);

		#region proposals

		public bool AllowEnterOtherValue { get; private set; }
		public bool AllowMultiselectFromProposals { get; private set; }

		public bool HasProposals
		{
			get { return valueProposals != null; }
		}

		public object[] ValueProposalValues
		{
			get { return valueProposals == null ? new object[0] : valueProposals.Values.ToArray(); }
		}

		public string[] ValueProposalDisplayNames
		{
			get { return valueProposals == null ? new string[0] : valueProposals.Keys.ToArray(); }
		}

		/// <summary>
		/// Indexes of the selected proposals. Setting it sets the value to the first selected proposal value (or null if none).
		/// </summary>
		public IEnumerable<int> ProposalMultiSelection
		{
			get { return proposalMultiSelection; }
			set
			{
				proposalMultiSelection = new SortedSet<int>(value);
				if (proposalMultiSelection.Count > 0)
					ValueObject = valueProposals.Values[proposalMultiSelection.Min];
				else if (Nullable)
					SetNull();
				ValueChangeTracked = true;
			}
		}

		public void SetProposalModeProperties(bool allowEnterOtherValue, bool allowMultiSelect)
		{
			AllowEnterOtherValue = allowEnterOtherValue;
			AllowMultiselectFromProposals = allowMultiSelect;
		}

		public DualListBase CreateValueProposalsList()
		{
			return new DualList<string, object>();
		}

		/// <summary>
		/// Replaces the proposals; a multiple selection keeps the values still proposed (initially the current value).
		/// </summary>
		public void UpdateValueProposalsList(DualListBase proposals)
		{
			object[] selected = valueProposals != null && proposalMultiSelection.Count > 0 ? proposalMultiSelection.Select(i => valueProposals.Values[i]).ToArray() : (IsNull ? new object[0] : new object[] { ValueObject });
			valueProposals = (DualList<string, object>)proposals;
			if (AllowMultiselectFromProposals)
				ProposalMultiSelection = Enumerable.Range(0, valueProposals.Count).Where(i => selected.Contains(valueProposals.Values[i]));
		}

		#endregion

		protected static string GetSqlLiteral(object value, bool withTimePortion)
		{
			if (value == null || value is DBNull)
				return "NULL";
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString(withTimePortion ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
			if (value is string || value is Guid)
				return "'" + value.ToString().Replace("'", "''") + "'";
			if (value is bool)
				return (bool)value ? "1" : "0";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// The typed base of the parameter variants
	/// </summary>
	public abstract class Parameter<T>
		: ParameterBase
	{
		private T value;

		protected Parameter(string name, int maxInputLen, IFormatProvider formatProvider)
			: base(name, maxInputLen, formatProvider)
		{
		}

		protected Parameter(string name, int maxInputLen, IFormatProvider formatProvider, bool isDateTime)
			: base(name, maxInputLen, formatProvider)
		{
			IsDateTime = isDateTime;
		}

		public abstract T ConvertToValue(object fromObject, IFormatProvider formatProvider);

		public virtual T Value
		{
			get { return value; }
			set
			{
				if (!EqualityComparer<T>.Default.Equals(this.value, value))
					ValueChangeTracked = true;
				this.value = value;
			}
		}

		public override object ValueObject
		{
			get { return Value; }
			set { Value = ConvertToValue(value, CultureInfo.InvariantCulture); }
		}

		public override object ConvertToValueObject(object fromObject, IFormatProvider formatProvider)
		{
			return ConvertToValue(fromObject, formatProvider);
		}

		protected virtual string GetValueAsSqlLiteral(T value)
		{
			return GetSqlLiteral(value, HasTimePortion);
		}

		public override string GetCurrentValueAsSqlLiteral(bool realCommand)
		{
			if (AllowMultiselectFromProposals && !IsNull && ProposalMultiSelection.Any())
			{
				object[] values = ValueProposalValues;
				return string.Join(",", ProposalMultiSelection.Select(i => GetValueAsSqlLiteral((T)values[i])));
			}
			return GetValueAsSqlLiteral(Value);
		}
	}
}
