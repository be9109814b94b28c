/*
 * Hands out the next numeric key for a database, table and column: the larger of the table's
 * current maximum and this process's last reservation, plus the step. Reservations are kept in one
 * shared dictionary under a lock. ConfirmaSequencia drops a reservation once the table has reached
 * it, and VoltaSequencia steps one back.
 */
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
			long Top = Highest(DataBaseName, TableName, FieldName);
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved)
			{
				// With a table maximum of 7, a reservation of 9 and a step of 1, this gives 10.
				// Callers that have not inserted yet therefore still get different keys.
				long Next = Math.Max(Top, Reserved.ContainsKey(Key) ? Reserved[Key] : 0) + Step;
				Reserved[Key] = Next;
				return Next.ToString();
			}
		}

		public static void ConfirmaSequencia(string DataBaseName, string TableName, string FieldName)
		{
			long Top = Highest(DataBaseName, TableName, FieldName);
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved) if (Reserved.ContainsKey(Key) && Reserved[Key] <= Top) Reserved.Remove(Key);
		}

		/// <summary>The table's highest key (0 when it is empty).</summary>
		private static long Highest(string DataBaseName, string TableName, string FieldName)
		{
			var Dao = PROJETO.Utility.GetDAO(DataBaseName);
			object Max = Dao.GetScalar("SELECT MAX(" + Dao.PoeColAspas(FieldName) + ") FROM " + Dao.PoeColAspas(TableName));
			// MAX over an empty table is DBNull, so the first key equals Step.
			return Max is DBNull || Max == null ? 0 : Convert.ToInt64(Max);
		}

		public static void VoltaSequencia(string DataBaseName, string TableName, string FieldName)
		{
			string Key = DataBaseName + "." + TableName + "." + FieldName;
			lock (Reserved) if (Reserved.ContainsKey(Key)) Reserved[Key]--;
		}
	}
}
