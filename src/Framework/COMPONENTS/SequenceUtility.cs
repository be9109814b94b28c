using System;
using System.Collections.Generic;

namespace COMPONENTS.Data
{
	/// <summary>Next key of a table that has no identity column: the highest key (or the last one handed out) plus the step.</summary>
	public static class SequenceUtility
	{
		private static readonly Dictionary<string, long> Reserved = new Dictionary<string, long>();

		public static string PegaSequencia(string DataBaseName, string TableName, string FieldName, object Arg4, int Step)
		{
			var Dao = PROJETO.Utility.GetDAO(DataBaseName);
			object Max = Dao.GetScalar("SELECT MAX(" + Dao.PoeColAspas(FieldName) + ") FROM " + Dao.PoeColAspas(TableName));
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved)
			{
				long Next = Math.Max(Max is DBNull || Max == null ? 0 : Convert.ToInt64(Max), Reserved.ContainsKey(Key) ? Reserved[Key] : 0) + Step;
				Reserved[Key] = Next;
				return Next.ToString();
			}
		}

		public static void ConfirmaSequencia(string DataBaseName, string TableName, string FieldName)
		{
			var Dao = PROJETO.Utility.GetDAO(DataBaseName);
			object Max = Dao.GetScalar("SELECT MAX(" + Dao.PoeColAspas(FieldName) + ") FROM " + Dao.PoeColAspas(TableName));
			long Top = Max is DBNull || Max == null ? 0 : Convert.ToInt64(Max);
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved) if (Reserved.ContainsKey(Key) && Reserved[Key] <= Top) Reserved.Remove(Key);
		}

		public static void VoltaSequencia(string DataBaseName, string TableName, string FieldName)
		{
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved) if (Reserved.ContainsKey(Key)) Reserved[Key]--;
		}
	}
}
