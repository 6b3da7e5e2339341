using System;
using System.Data;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// The bool nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterBooleanNullable
		: Parameter<bool?>
	{

		public ParameterBooleanNullable(string name, IFormatProvider formatProvider)
			: base(name, 5, formatProvider)
		{
			Nullable = true;
		}

		protected override string GetValueAsSqlLiteral(bool? value)
		{
			if (value.HasValue)
			{
				return value.Value ? "1" : "0";
			}
			else
			{
				return base.GetValueAsSqlLiteral(value);
			}
		}
		public override DbType DbType
		{
			get { return DbType.Boolean; }
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		public override bool? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				return null;
			if (fromObject is bool)
				return (bool)fromObject;
			if (fromObject is bool?)
				return (bool?)fromObject;
			if (fromObject is Int32)
				return ((int)fromObject) != 0;
			if (fromObject is Int32?)
			{
				var t = (int?)fromObject;
				return t.HasValue ? t.Value != 0 : (bool?)null;
			}
			var s = fromObject.ToString();
			if (String.IsNullOrEmpty(s))
				return null;
			return Boolean.Parse(s);
		}
	}

	/// <summary>
	/// The decimal non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterDecimal
		: Parameter<decimal>
	{
		public ParameterDecimal(string name, IFormatProvider formatProvider)
			: base(name, 50, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Decimal; }
		}

		public override decimal ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");

			if (fromObject is Decimal)
				return (decimal)fromObject;

			return Decimal.Parse(fromObject.ToString(), formatProvider);
		}
	}

	/// <summary>
	/// The decimal nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterDecimalNullable
		: Parameter<decimal?>
	{

		public ParameterDecimalNullable(string name, IFormatProvider formatProvider)
			: base(name, 50, formatProvider)
		{
			Nullable = true;
		}

		public override DbType DbType
		{
			get { return DbType.Decimal; }
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		public override decimal? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				return null;
			if (fromObject is Decimal)
				return (decimal)fromObject;
			if (fromObject is decimal?)
				return (decimal?)fromObject;
			var s = fromObject.ToString();
			if (string.IsNullOrEmpty(s))
				return null;
			return Decimal.Parse(s, formatProvider);
		}
	}

	/// <summary>
	/// The common base of the date and time variants of <see cref="ParameterBase"/>
	/// </summary>
	public abstract class ParameterDateBase<T>
		: Parameter<T>
	{
		internal ParameterDateBase(string name, int maxInputLen, IFormatProvider formatProvider)
			: base(name, maxInputLen, formatProvider, true)
		{
		}

		public override DbType DbType
		{
			get { return DbType.DateTime2; }
		}

		public override bool HasTimePortion
		{
			get { return true; }
		}
	}

	/// <summary>
	/// The DateTime non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterDateTime
		: ParameterDateBase<DateTime>
	{
		public ParameterDateTime(string name, IFormatProvider formatProvider)
			: base(name, 50, formatProvider)
		{
		}

		public override DateTime ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");

			if (fromObject is DateTime)
				return (DateTime)fromObject;

			return DateTime.Parse(fromObject.ToString(), formatProvider);
		}
	}

	/// <summary>
	/// The DateTime nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterDateTimeNullable
		: ParameterDateBase<DateTime?>
	{

		public ParameterDateTimeNullable(string name, IFormatProvider formatProvider)
			: base(name, 50, formatProvider)
		{
			Nullable = true;
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		public override DateTime? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				return null;
			if (fromObject is DateTime)
				return (DateTime)fromObject;
			if (fromObject is DateTime?)
				return (DateTime?)fromObject;
			var s = fromObject.ToString();
			if (string.IsNullOrEmpty(s))
				return null;
			return DateTime.Parse(s, formatProvider);
		}
	}

	public class ParameterDate
		: ParameterDateTime
	{
		public ParameterDate(string name, IFormatProvider formatProvider)
			: base(name, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Date; }
		}

		public override bool HasTimePortion
		{
			get { return false; }
		}

		public override DateTime ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			return base.ConvertToValue(fromObject, formatProvider).Date;
		}

		public override DateTime Value
		{
			set
			{
				base.Value = value.Date;
			}
		}
	}

	public class ParameterDateNullable
		: ParameterDateTimeNullable
	{
		public ParameterDateNullable(string name, IFormatProvider formatProvider)
			: base(name, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Date; }
		}

		public override bool HasTimePortion
		{
			get { return false; }
		}

		public override DateTime? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			var res = base.ConvertToValue(fromObject, formatProvider);
			if (res.HasValue)
			{
				res = res.Value.Date;
			}
			return res;
		}

		public override DateTime? Value
		{
			set
			{
				if (value.HasValue)
				{
					base.Value = value.Value.Date;
				}
				else
				{
					base.Value = null;
				}
			}
		}
	}

}
