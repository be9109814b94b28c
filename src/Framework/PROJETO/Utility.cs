using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO
{
	public static class Utility
	{
		public static DataAccessObject GetDAO(string DataBaseName)
		{
			return new DataAccessObject(DataBaseName);
		}

		/// <summary>Null-safe conversion for formulas: null is "" for text and the default for other types.</summary>
		public static T FixValue<T>(object Value)
		{
			if (Value is T) return (T)Value;
			if (typeof(T) == typeof(string)) return (T)(object)(Value == null || Value is DBNull ? "" : Value is DateTime ? ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture));
			if (Value == null || Value is DBNull || (Value is string && ((string)Value).Trim() == "")) return default(T);
			if (typeof(T) == typeof(DateTime)) return (T)new DateField("", Value).GetValue();
			if (typeof(T) == typeof(bool)) return (T)new BooleanField("", Value).GetValue();
			return (T)Convert.ChangeType(Value is bool ? ((bool)Value ? 1 : 0) : new DecimalField("", Value).GetValue(), typeof(T));
		}

		public static bool FillComboBoxItems(RadComboBox ComboBox, int MaxItems, DataTable Table, string ValueField, string TextFields)
		{
			return FillComboBoxItems(ComboBox, MaxItems, Table, ValueField, TextFields, false);
		}

		/// <summary>Fills a combo with at most MaxItems rows; the text spec lists columns, each but the first
		/// preceded by its separator (" CAT_ID#-CAT_NOME" gives "1-Dízimo").</summary>
		public static bool FillComboBoxItems(RadComboBox ComboBox, int MaxItems, DataTable Table, string ValueField, string TextFields, bool Append)
		{
			if (!Append) ComboBox.Items.Clear();
			var Parts = TextFields.Split('#').Select(P => Regex.Match(P, @"^(.*?)(\w+)\s*$")).ToList();
			foreach (DataRow Row in Table.Rows.Cast<DataRow>().Take(MaxItems))
			{
				string Text = "";
				for (int i = 0; i < Parts.Count; i++)
					Text += (i > 0 ? Parts[i].Groups[1].Value : "") + FixValue<string>(Row[Parts[i].Groups[2].Value]);
				ComboBox.Items.Add(new RadComboBoxItem(Text, FixValue<string>(Row[ValueField])));
			}
			return ComboBox.Items.Count > 0;
		}

		public static bool FillComboBoxItems(RadComboBox ComboBox, int MaxItems, List<RadComboBoxDataItem> Items)
		{
			ComboBox.Items.Clear();
			foreach (RadComboBoxDataItem Item in Items.Take(MaxItems))
				ComboBox.Items.Add(new RadComboBoxItem(Item.Text, Item.Value));
			return ComboBox.Items.Count > 0;
		}

		/// <summary>Whether the table holds a record whose columns equal the given SQL literals ("procura na tabela").</summary>
		public static bool PTab(GeneralDataProvider TableProvider, params string[] FieldAndValues)
		{
			DataAccessObject Dao = TableProvider.Dao;
			var Conditions = new List<string>();
			for (int i = 0; i + 1 < FieldAndValues.Length; i += 2)
				Conditions.Add(Dao.PoeColAspas(FieldAndValues[i]) + " = " + FieldAndValues[i + 1]);
			return Convert.ToInt64(Dao.GetScalar("SELECT COUNT(*) FROM " + Dao.PoeColAspas(TableProvider.TableName) + " WHERE " + string.Join(" AND ", Conditions))) > 0;
		}
	}

	public static class ServerValidation
	{
		public static bool CheckNotEmpty(object Value)
		{
			return Value != null && !(Value is DBNull) && Convert.ToString(Value).Trim() != "";
		}
	}
}

/// <summary>Text/value pair of a static combo list.</summary>
public class RadComboBoxDataItem
{
	public string Text { get; set; }
	public string Value { get; set; }

	public RadComboBoxDataItem(string Text, string Value)
	{
		this.Text = Text;
		this.Value = Value;
	}
}

namespace GAS
{
	/// <summary>Generator column type; the code only names it in typeof(ObservableCollection&lt;TableField&gt;).</summary>
	public class TableField { }
}
