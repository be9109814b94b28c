/*
 * Holds typed column values. On every SetValue, each subclass converts what it is given (database
 * values, form text, booleans) into one CLR type. GetFormattedValue turns the value back into text
 * for SQL building. ToDecimal and ToDateTime are shared by the subclasses and by DataAccessObject,
 * and accept both invariant and Brazilian forms. The constructor stores its value through
 * SetValue, so a bad value throws while the field is being built.
 */
using System;
using System.Globalization;

namespace COMPONENTS.Data
{
	/// <summary>Typed value of one column. The 2-argument form is also used as a plain formatter
	/// (new DateField(format, value).GetFormattedValue(format)).</summary>
	public abstract class FieldBase
	{
		private object _Value;
		public string Name { get; set; }
		public bool AllowNull { get; set; }
		public abstract FieldType FieldType { get; }

		protected FieldBase(string Name, object Value, object Arg3, bool AllowNull)
		{
			this.Name = Name;
			this.AllowNull = AllowNull;
			// This virtual call runs the subclass's Convert before the subclass constructor body;
			// those bodies are empty.
			SetValue(Value);
		}

		public object Value { get { return GetValue(); } set { SetValue(value); } }

		public object GetValue() { return _Value; }

		/// <summary>Stores the value converted to the field's type; null, DBNull and "" store null.</summary>
		public void SetValue(object value)
		{
			// Blank text becomes null for non-text fields, while TextField and MemoField keep "
			// " as it is.
			if (value == null || value is DBNull || (value is string && ((string)value).Trim() == "" && !(this is TextField)))
				_Value = null;
			else
				_Value = Convert(value);
		}

		protected abstract object Convert(object value);

		public string GetFormattedValue() { return GetFormattedValue(""); }

		/// <summary>The value as text: numbers and dates in invariant form ("yyyy-MM-dd HH:mm:ss" or the given date format),
		/// booleans as the first/second part of a "true;false" format ("1"/"0" by default).</summary>
		public virtual string GetFormattedValue(string Format)
		{
			if (_Value == null) return "";
			// Examples: IntegerField 7 gives "7" and DecimalField 1.5 gives "1.5"; text is
			// returned as stored.
			return System.Convert.ToString(_Value, CultureInfo.InvariantCulture);
		}

		internal static decimal ToDecimal(object value)
		{
			if (value is string)
			{
				string s = ((string)value).Trim();
				decimal d;
				// Invariant parsing would read "1,5" as 15 by its thousands rule. The extra test
				// rejects a comma with no dot, so "1,5" falls to pt-BR and gives 1.5, while
				// "1,234.5" stays invariant and gives 1234.5.
				if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && !(s.Contains(",") && !s.Contains(".")))
					return d;
				if (decimal.TryParse(s, NumberStyles.Any, new CultureInfo("pt-BR"), out d))
					return d;
				// The words true and false, in any case, give 1 and 0; any other text throws
				// FormatException, which GeneralDataProvider.Value catches.
				if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
				if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
				throw new FormatException("Valor numérico inválido: " + s);
			}
			return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
		}

		internal static DateTime ToDateTime(object value)
		{
			if (value is DateTime) return (DateTime)value;
			string s = System.Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
			DateTime d;
			// The formats are tried in order, and slashed forms are read day first. Anything else
			// goes to invariant DateTime.Parse, which reads month first and throws FormatException
			// on failure.
			if (DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				return d;
			return DateTime.Parse(s, CultureInfo.InvariantCulture);
		}
	}

	public class TextField : FieldBase
	{
		public TextField(string Name, object Value) : this(Name, Value, null, true) { }
		public TextField(string Name, object Value, object Arg3) : this(Name, Value, Arg3, true) { }
		public TextField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Text; } }
		/// <summary>
		/// A DateTime is stored as text in the same pattern the SQL literals use.
		/// </summary>
		protected override object Convert(object value) { return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : System.Convert.ToString(value, CultureInfo.InvariantCulture); }
	}

	public class MemoField : TextField
	{
		public MemoField(string Name, object Value) : base(Name, Value, null, true) { }
		public MemoField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Memo; } }
	}

	public class LongField : FieldBase
	{
		public LongField(string Name, object Value) : this(Name, Value, null, true) { }
		public LongField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Long; } }
		/// <summary>
		/// decimal.Round rounds to even, so 2.5 gives 2 and 3.5 gives 4. A value outside the long
		/// range throws OverflowException.
		/// </summary>
		protected override object Convert(object value) { return value is bool ? ((bool)value ? 1L : 0L) : (long)decimal.Round(ToDecimal(value)); }
	}

	public class IntegerField : FieldBase
	{
		public IntegerField(string Name, object Value) : this(Name, Value, null, true) { }
		public IntegerField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Integer; } }
		protected override object Convert(object value) { return value is bool ? ((bool)value ? 1 : 0) : (int)decimal.Round(ToDecimal(value)); }
	}

	public class DecimalField : FieldBase
	{
		public DecimalField(string Name, object Value) : this(Name, Value, null, true) { }
		public DecimalField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Decimal; } }
		/// <summary>
		/// The value is stored as a double, not a decimal, so formatting goes through double's
		/// invariant text.
		/// </summary>
		protected override object Convert(object value) { return (double)ToDecimal(value); }
	}

	public class DateField : FieldBase
	{
		public DateField(string Name, object Value) : this(Name, Value, null, true) { }
		public DateField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Date; } }
		protected override object Convert(object value) { return ToDateTime(value); }
		public override string GetFormattedValue(string Format)
		{
			if (GetValue() == null) return "";
			// With no format, the date uses the pattern of SQL literals.
			return ((DateTime)GetValue()).ToString(string.IsNullOrEmpty(Format) ? "yyyy-MM-dd HH:mm:ss" : Format, CultureInfo.InvariantCulture);
		}
	}

	public class BooleanField : FieldBase
	{
		public BooleanField(string Name, object Value) : this(Name, Value, null, true) { }
		public BooleanField(string Name, object Value, object Arg3) : this(Name, Value, Arg3, true) { }
		public BooleanField(string Name, object Value, object Arg3, bool AllowNull) : base(Name, Value, Arg3, AllowNull) { }
		public override FieldType FieldType { get { return FieldType.Boolean; } }
		protected override object Convert(object value)
		{
			if (value is bool) return value;
			string s = System.Convert.ToString(value, CultureInfo.InvariantCulture).Trim().ToLowerInvariant();
			// Any other text, such as "0" or "nao", is false; blank text never reaches here,
			// because SetValue stores null for it.
			return s == "1" || s == "true" || s == "s" || s == "sim" || s == "on";
		}
		public override string GetFormattedValue(string Format)
		{
			if (GetValue() == null) return "";
			// A format without ";" falls back to "1;0". With "S;N", true gives "S".
			string[] Parts = (string.IsNullOrEmpty(Format) || !Format.Contains(";") ? "1;0" : Format).Split(';');
			return (bool)GetValue() ? Parts[0] : Parts[1];
		}
	}
}
