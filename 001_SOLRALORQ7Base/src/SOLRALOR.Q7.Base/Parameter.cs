/*
 * Typed query parameters, one class per value type and nullability, each fixing a DbType, a length
 * figure passed to its base, and a ConvertToValue that turns an arbitrary object (a boxed value or
 * text) into the typed value using the given IFormatProvider. The nullable variants set Nullable
 * in their constructor and report IsNull from the typed value, while the non-nullable value
 * variants reject null input with ArgumentNullException. Date variants share ParameterDateBase,
 * and the date-only ones strip the time both on conversion and on assignment.
 * ParameterFromActualValue instead keeps an untyped object and picks its DbType from its CLR type
 * at run time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace SOLRALOR.Q7.Base
{
	/// <summary>
	/// The bool nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterBooleanNullable
		: Parameter<bool?>
	{

		/// <summary>
		/// Nullable is set in the constructor body, so a new instance reports Nullable true from
		/// the start.
		/// </summary>
		public ParameterBooleanNullable(string name, IFormatProvider formatProvider)
			: base(name, 5, formatProvider)
		{
			Nullable = true;
		}

		/// <summary>
		/// Emits a boolean as the digit 1 or 0; only a null value is left to the base
		/// implementation to render.
		/// </summary>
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

		/// <summary>
		/// Conversion order: null and empty text give null, boxed booleans pass through, and boxed
		/// Int32 maps any non-zero value to true (2 gives true, 0 gives false). Any other object is
		/// rendered with ToString and handed to Boolean.Parse, which accepts only "true" or "false"
		/// in any letter case and throws FormatException otherwise, so the text "1" fails.
		/// </summary>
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

		/// <summary>
		/// A boxed decimal passes through unchanged; anything else is turned to text and parsed
		/// with the given provider, so "1,5" becomes 1.5 under a culture whose decimal separator is
		/// a comma. Null throws rather than mapping to a default.
		/// </summary>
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

		/// <summary>
		/// Unlike ParameterDecimal, null and empty text yield null instead of throwing; other text
		/// is parsed with the given provider.
		/// </summary>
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
		/// <summary>
		/// Internal, so date parameter types can only be derived inside this assembly; the extra
		/// true argument is passed to the base unchanged for every date variant.
		/// </summary>
		internal ParameterDateBase(string name, int maxInputLen, IFormatProvider formatProvider)
			: base(name, maxInputLen, formatProvider, true)
		{
		}

		/// <summary>
		/// Full date-time variants map to DateTime2; the date-only subclasses override this with
		/// DbType.Date and clear HasTimePortion.
		/// </summary>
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

		/// <summary>
		/// DateTime values pass through with their time intact; other objects are parsed from their
		/// text using the provider's date format, and null throws.
		/// </summary>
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

		/// <summary>
		/// Null or empty text gives null instead of throwing, as in the other nullable variants.
		/// </summary>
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

	/// <summary>
	/// A date-only ParameterDateTime: DbType.Date, no time portion, and every converted or assigned
	/// value is truncated to midnight, so 14:30 on some day is stored as 00:00 of that day.
	/// </summary>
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

		/// <summary>
		/// Only the setter is overridden, so reads come from the base value, which this setter has
		/// already truncated.
		/// </summary>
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

		/// <summary>
		/// The base conversion runs first (null and empty text still give null), and only a present
		/// value is truncated to its date.
		/// </summary>
		public override DateTime? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			var res = base.ConvertToValue(fromObject, formatProvider);
			if (res.HasValue)
			{
				res = res.Value.Date;
			}
			return res;
		}

		/// <summary>
		/// Null is passed through unchanged; a present value loses its time of day before it
		/// reaches the base property.
		/// </summary>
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

	/// <summary>
	/// The string variant of <see cref="ParameterBase"/>; nullable if Nullable is set
	/// </summary>
	public class ParameterString
		: Parameter<string>
	{
		/// <summary>
		/// Not nullable unless a caller sets Nullable afterwards, since this constructor leaves it
		/// untouched.
		/// </summary>
		public ParameterString(string name, IFormatProvider formatProvider)
			: base(name, 0, formatProvider)
		{
		}

		/// <summary>
		/// When true, the Value setter stores null for null, empty or whitespace-only text, so "
		/// " is kept as null.
		/// </summary>
		public bool TurnEmptyOrWhitespaceToNull { get; set; }

		public override DbType DbType
		{
			get { return DbType.String; }
		}

		/// <summary>
		/// Reads through the Value getter, so a non-nullable string with no stored value reports
		/// the empty string and IsNull is false.
		/// </summary>
		public override bool IsNull
		{
			get { return Value == null; }
		}

		/// <summary>
		/// For a non-nullable string the base SetNull runs first; if it returns, the stored value
		/// becomes null and the getter then yields the empty string.
		/// </summary>
		public override void SetNull()
		{
			if (!Nullable)
				base.SetNull();
			Value = null;
		}

		/// <summary>
		/// Null stays null; anything else is formatted with Convert.ToString and the given
		/// provider, so the decimal 1.5 becomes "1,5" under a comma-decimal culture.
		/// </summary>
		public override string ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				return null;
			return Convert.ToString(fromObject, formatProvider);
		}

		public override string Value
		{
			// A stored null is shown as the empty string unless the parameter is nullable.
			get { return base.Value ?? (Nullable ? null : String.Empty); }
			set
			{
				base.Value = TurnEmptyOrWhitespaceToNull && String.IsNullOrWhiteSpace(value) ? null : value;
			}
		}
	}

	/// <summary>
	/// The int non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterInt32
		: Parameter<int>
	{
		public ParameterInt32(string name, IFormatProvider formatProvider)
			: base(name, 11, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Int32; }
		}

		/// <summary>
		/// Convert.ToInt32 parses text with the provider, rounds fractional numbers to the nearest
		/// even integer (2.5 gives 2, 3.5 gives 4) and throws OverflowException outside the Int32
		/// range.
		/// </summary>
		public override int ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");
			return Convert.ToInt32(fromObject, formatProvider);
		}
	}

	/// <summary>
	/// The int nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterInt32Nullable
		: Parameter<int?>
	{
		public ParameterInt32Nullable(string name, IFormatProvider formatProvider)
			: base(name, 11, formatProvider)
		{
			Nullable = true;
		}

		public override DbType DbType
		{
			get { return DbType.Int32; }
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		/// <summary>
		/// Only null and the exact empty string give null; whitespace text such as " " still
		/// reaches Convert.ToInt32 and throws FormatException.
		/// </summary>
		public override int? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null || "".Equals(fromObject))
				return null;
			return Convert.ToInt32(fromObject, formatProvider);
		}
	}

	/// <summary>
	/// The long non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterInt64
		: Parameter<long>
	{
		public ParameterInt64(string name, IFormatProvider formatProvider)
			: base(name, 20, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Int64; }
		}

		/// <summary>
		/// Same rules as ParameterInt32, but over the Int64 range.
		/// </summary>
		public override long ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");
			return Convert.ToInt64(fromObject, formatProvider);
		}
	}

	/// <summary>
	/// The long nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterInt64Nullable
		: Parameter<long?>
	{
		public ParameterInt64Nullable(string name, IFormatProvider formatProvider)
			: base(name, 20, formatProvider)
		{
			Nullable = true;
		}

		public override DbType DbType
		{
			get { return DbType.Int64; }
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		/// <summary>
		/// As in ParameterInt32Nullable, only null and the exact empty string map to null.
		/// </summary>
		public override long? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null || "".Equals(fromObject))
				return null;
			return Convert.ToInt64(fromObject, formatProvider);
		}
	}

	/// <summary>
	/// The Guid non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterGuid
		: Parameter<Guid>
	{
		public ParameterGuid(string name, IFormatProvider formatProvider)
			: base(name, 38, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Guid; }
		}

		/// <summary>
		/// Boxed Guids pass through; other objects are parsed from their text by the Guid string
		/// constructor, which throws FormatException on an unrecognised layout.
		/// </summary>
		public override Guid ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");
			if (fromObject is Guid)
				return (Guid)fromObject;
			return new Guid(fromObject.ToString());
		}
	}

	/// <summary>
	/// The Guid nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterGuidNullable
		: Parameter<Guid?>
	{
		public ParameterGuidNullable(string name, IFormatProvider formatProvider)
			: base(name, 38, formatProvider)
		{
			Nullable = true;
		}

		public override DbType DbType
		{
			get { return DbType.Guid; }
		}

		public override bool IsNull
		{
			get { return !Value.HasValue; }
		}

		public override void SetNull()
		{
			Value = null;
		}

		/// <summary>
		/// Null and empty text give null; other text is parsed as in ParameterGuid.
		/// </summary>
		public override Guid? ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				return null;
			if (fromObject is Guid)
				return (Guid)fromObject;
			var s = fromObject.ToString();
			if (string.IsNullOrEmpty(s))
				return null;
			return new Guid(s);
		}
	}

	/// <summary>
	/// The bool non-nullable value variant of <see cref="ParameterBase"/>
	/// </summary>
	public class ParameterBoolean
		: Parameter<bool>
	{
		public ParameterBoolean(string name, IFormatProvider formatProvider)
			: base(name, 5, formatProvider)
		{
		}

		public override DbType DbType
		{
			get { return DbType.Boolean; }
		}

		/// <summary>
		/// Strings go to Boolean.Parse, so "1" throws; other objects go to Convert.ToBoolean, where
		/// any non-zero number gives true.
		/// </summary>
		public override bool ConvertToValue(object fromObject, IFormatProvider formatProvider)
		{
			if (fromObject == null)
				throw new ArgumentNullException("fromObject");
			if (fromObject is string)
				return Boolean.Parse((string)fromObject);
			return Convert.ToBoolean(fromObject, formatProvider);
		}
	}

	/// <summary>
	/// A parameter holding a value read from a parent data row (mapped to a query parameter of a sub data class)
	/// </summary>
	public class ParameterFromActualValue
		: ParameterBase
	{
		/// <summary>
		/// The raw stored value, as given to the constructor or as converted by the ValueObject
		/// setter; it may be null or DBNull.
		/// </summary>
		private object value;
		/// <summary>
		/// Holds the non-nullable form of the declared type, which drives the DbType lookup,
		/// conversion and the DateTime check.
		/// </summary>
		private Type clrType;

		/// <summary>
		/// Stores value as given, without conversion, and uses the invariant culture as its format
		/// provider.
		/// </summary>
		public ParameterFromActualValue(string name, object value, Type clrType, bool nullable)
			: base(name, 0, CultureInfo.InvariantCulture)
		{
			// Unwraps Nullable<T>, so a declared int? is stored as int and is found in the DbType
			// table.
			this.clrType = System.Nullable.GetUnderlyingType(clrType) ?? clrType;
			this.value = value;
			Nullable = nullable;
			// Only DateTime, or DateTime? after unwrapping, counts as a date-time; that also makes
			// HasTimePortion true.
			IsDateTime = this.clrType == typeof(DateTime);
		}

		public override DbType DbType
		{
			get
			{
				DbType dbType;
				// Types missing from the table, such as char or TimeSpan, fall back to
				// DbType.Object; DateTime maps to DbType.DateTime here, not DateTime2 as in
				// ParameterDateBase.
				return dbTypes.TryGetValue(clrType, out dbType) ? dbType : DbType.Object;
			}
		}

		public override bool HasTimePortion
		{
			get { return IsDateTime; }
		}

		public override bool IsNull
		{
			get { return value == null || value is DBNull; }
		}

		/// <summary>
		/// Goes through the ValueObject setter, so clearing a value also marks the change.
		/// </summary>
		public override void SetNull()
		{
			ValueObject = null;
		}

		public override object ValueObject
		{
			get { return value; }
			set
			{
				// The incoming value is converted with the invariant culture before the
				// comparison, so the text "42" for an int parameter is compared and stored as the
				// integer 42.
				value = ConvertToValueObject(value, CultureInfo.InvariantCulture);
				// The flag is only raised here, never cleared; ProviderBase resets
				// ValueChangeTracked to false in ProvideParameters and ValidateParameters. The
				// static Equals also handles a null on either side.
				ValueChangeTracked |= !Equals(this.value, value);
				this.value = value;
			}
		}

		public override object ConvertToValueObject(object fromObject, IFormatProvider formatProvider)
		{
			// Empty text counts as null for every type except string, so a string parameter keeps
			// "" while an int parameter gets null.
			if (fromObject == null || fromObject is DBNull || (clrType != typeof(string) && "".Equals(fromObject)))
				return null;
			// Guid gets its own branch because Convert.ChangeType cannot turn text into a Guid.
			if (clrType == typeof(Guid) && !(fromObject is Guid))
				return new Guid(fromObject.ToString());
			// Other values are converted with the given provider, so "3.5" becomes the double 3.5
			// under the invariant culture; an incompatible value throws InvalidCastException or
			// FormatException.
			return Convert.ChangeType(fromObject, clrType, formatProvider);
		}

		/// <summary>
		/// The literal is built from the raw stored value, passing HasTimePortion, which is true
		/// only for a DateTime declared type.
		/// </summary>
		public override string GetCurrentValueAsSqlLiteral(bool realCommand)
		{
			return GetSqlLiteral(value, HasTimePortion);
		}

		/// <summary>
		/// Maps the unwrapped CLR type to the DbType reported by DbType; it is shared by all
		/// instances and only read after construction.
		/// </summary>
		private static readonly Dictionary<Type, DbType> dbTypes = new Dictionary<Type, DbType>
		{
			{ typeof(string), DbType.String }, { typeof(int), DbType.Int32 }, { typeof(long), DbType.Int64 }, { typeof(short), DbType.Int16 },
			{ typeof(byte), DbType.Byte }, { typeof(decimal), DbType.Decimal }, { typeof(double), DbType.Double }, { typeof(float), DbType.Single },
			{ typeof(bool), DbType.Boolean }, { typeof(DateTime), DbType.DateTime }, { typeof(Guid), DbType.Guid }, { typeof(byte[]), DbType.Binary }
		};
	}
}
