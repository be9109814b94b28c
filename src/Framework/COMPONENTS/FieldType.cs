namespace COMPONENTS.Data
{
	/// <summary>Column type of a field or SQL value. The generated code names the same kinds in many ways;
	/// every name it uses is declared here and mapped to one of four literal rules by DataAccessObject.ToSql.</summary>
	public enum FieldType
	{
		Text, Memo, Char, String, Varchar, CARACTERE, TextField, StringField, Texto, TextType, tpString, CHAR, AnsiString, STRING, CharacterLarge, LongChar, LongVarChar, cChar,
		Integer, Long, Decimal, Int, LongField, Number, IntegerField, LongInteger, Numeric, Double, IntegerType, DigitsOnly, LongInt, INTEIRO, TInteger, LongType, AnalyzedType, cInteger, DecimalField, Money, Int64, Int32, tpForeignKey, NUMERIC, LONG, Numero, Inteiro, tpDecimal, Float,
		Date, DateTime, DateField, DateType, DateTimeField, Datetime, DATA, cSmallDateTime, tpDate, DATE,
		Boolean, Bool, Logic, BoolField, BooleanField, BIT, BoolType, tpBoolean
	}

	/// <summary>The four literal rules of FieldType.</summary>
	public enum FieldKind { Text, Number, Date, Boolean }

	/// <summary>WHERE comparison of TableCommand.AddParameter.</summary>
	public enum Condition { Equal, EQ, None, Undefined, And }

	public enum ProcessType { Update }

	public static class FieldTypes
	{
		public static FieldKind KindOf(FieldType Type)
		{
			if (Type >= FieldType.Boolean) return FieldKind.Boolean;
			if (Type >= FieldType.Date) return FieldKind.Date;
			if (Type >= FieldType.Integer) return FieldKind.Number;
			return FieldKind.Text;
		}
	}
}
