/*
 * Describes the WHERE parameters of a provider's SELECT. Each CommandParameter ties a column to a
 * typed Parameter whose subclass picks the SQL literal rule. TableCommand collects them, and
 * GetWhere turns only those holding a value into equality tests through DataAccessObject.
 */
using System.Collections.Generic;

namespace COMPONENTS.Data
{
	/// <summary>Value of a WHERE parameter; its kind decides the SQL literal.</summary>
	public abstract class Parameter
	{
		public object Value { get; private set; }
		public abstract FieldType FieldType { get; }
		/// <summary>
		/// The value is stored as given; it becomes a literal only in GetWhere, by the FieldType of
		/// the subclass.
		/// </summary>
		public void SetValue(object value) { Value = value; }
	}

	public class TextParameter : Parameter { public override FieldType FieldType { get { return FieldType.Text; } } }
	public class NumberParameter : Parameter { public override FieldType FieldType { get { return FieldType.Number; } } }
	public class DateParameter : Parameter { public override FieldType FieldType { get { return FieldType.Date; } } }
	public class BooleanParameter : Parameter { public override FieldType FieldType { get { return FieldType.Boolean; } } }

	public class CommandParameter
	{
		public string Name;
		public Parameter Parameter;
		public string Format;
		public string ColumnName;
		public Condition Condition;
	}

	public class ParameterCollection : List<CommandParameter> { }

	/// <summary>SELECT settings of a provider: literal formats, ORDER BY and the WHERE parameters.</summary>
	public class DataCommand
	{
		public string DateFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }
		/// <summary>
		/// The first part is written for true and the second for false, as
		/// BooleanField.GetFormattedValue splits it.
		/// </summary>
		public string BoolFormat { get { return "1;0"; } }
		public string OrderBy { get; set; }
		public ParameterCollection Parameters { get; private set; }

		public DataCommand()
		{
			OrderBy = "";
			Parameters = new ParameterCollection();
		}
	}

	public class TableCommand : DataCommand
	{
		public void AddParameter(string Name, Parameter Param, string Format, string ColumnName)
		{
			// The short form asks for an Equal comparison.
			AddParameter(Name, Param, Format, ColumnName, Condition.Equal, false);
		}

		public void AddParameter(string Name, Parameter Param, string Format, string ColumnName, Condition Condition, bool Arg6)
		{
			// Condition is stored, but GetWhere writes "=" whatever it holds.
			Parameters.Add(new CommandParameter { Name = Name, Parameter = Param, Format = Format, ColumnName = ColumnName, Condition = Condition });
		}

		/// <summary>"col = literal AND ..." for the parameters that hold a value.</summary>
		public string GetWhere(DataAccessObject Dao)
		{
			var Parts = new List<string>();
			// A parameter whose Parameter or Value is null adds nothing, so an unset key does not
			// narrow the query.
			foreach (CommandParameter P in Parameters)
				if (P.Parameter != null && P.Parameter.Value != null)
					Parts.Add(Dao.PoeColAspas(P.ColumnName) + " = " + Dao.ValueToSql(P.Parameter.Value, P.Parameter.FieldType));
			// Example: `A` = 5 (number) and `B` = 'x' (text) give "`A` = 5 AND `B` = 'x'"; with no
			// valued parameter the result is "".
			return string.Join(" AND ", Parts);
		}
	}
}
