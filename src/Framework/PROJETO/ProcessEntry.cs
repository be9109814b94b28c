/*
 * Turns queued column changes into SQL run on the caller's DataAccessObject. Each Process becomes
 * part of an UPDATE and each EntryItem part of an INSERT; Entry only bundles EntryItems with a
 * table and provider. ExecuteProcess sorts by Position and merges processes sharing table and
 * relation into one UPDATE, while ExecuteInsertEntry merges a table's items into one row. Values
 * enter the SQL text as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>"Processo": after a save, set a column of a table (value already a SQL literal) where the relation holds.</summary>
	public class Process
	{
		public string TabelaAlvo;
		public string CampoAlvo;
		public object Valor;
		/// <summary>
		/// Used verbatim as the UPDATE's WHERE condition and as part of the grouping key, so
		/// processes merge only when this text matches exactly.
		/// </summary>
		public string CampoRelacao;
		public int Position;
		public bool BeforeUpdate;

		public Process(string vgTabelAlvo, string vgCampoAlvo, object vgValor, string vgCampoRelacao, int Position, bool BeforeUpdate)
		{
			TabelaAlvo = vgTabelAlvo;
			CampoAlvo = vgCampoAlvo;
			Valor = vgValor;
			CampoRelacao = vgCampoRelacao;
			this.Position = Position;
			this.BeforeUpdate = BeforeUpdate;
		}

		/// <summary>
		/// Position becomes 0 here, so these sort ahead of processes with a positive Position.
		/// </summary>
		public Process(string vgTabelAlvo, string vgCampoAlvo, object vgValor, string vgCampoRelacao, ProcessType Type, bool BeforeUpdate)
			: this(vgTabelAlvo, vgCampoAlvo, vgValor, vgCampoRelacao, 0, BeforeUpdate) { }
	}

	/// <summary>"Lançamento": rows inserted into another table after a save, NumberEntries times.</summary>
	public class Entry
	{
		public string Title { get; private set; }
		public string Table;
		public int NumberEntries { get; private set; }
		public string CodLanField;
		public GeneralDataProvider Provider { get; set; }
		public int Position;
		public int EntryId;
		public bool ExcludeEntry;
		public List<EntryItem> EntryItems { get; set; } = new List<EntryItem>();

		public Entry(string Title, string Table, int NumberEntries, string CodLanField, GeneralDataProvider Provider, int Position, int EntryId)
			: this(Title, Table, NumberEntries, CodLanField, Provider, Position, EntryId, false) { }

		public Entry(string Title, string Table, int NumberEntries, string CodLanField, GeneralDataProvider Provider, int Position, int EntryId, bool ExcludeEntry)
		{
			this.Title = Title;
			this.Table = Table;
			this.NumberEntries = NumberEntries;
			this.CodLanField = CodLanField;
			this.Provider = Provider;
			this.Position = Position;
			this.EntryId = EntryId;
			this.ExcludeEntry = ExcludeEntry;
		}
	}

	/// <summary>One column of an entry: target table, target column and the value as a SQL literal.</summary>
	public class EntryItem
	{
		public string TabelaAlvo;
		public string CampoAlvo { get; set; }
		public object Valor;

		public EntryItem(string vgTabelaAlvo, string vgCampoAlvo, object vgValor)
		{
			TabelaAlvo = vgTabelaAlvo;
			CampoAlvo = vgCampoAlvo;
			Valor = vgValor;
		}

		/// <summary>The value itself (a quoted SQL text literal is unquoted), as FindRecord takes it.</summary>
		public string GetFormattedValue()
		{
			string Text = Convert.ToString(Valor);
			// Unquotes only text of two or more characters with a quote at each end, then undoes
			// doubled quotes and backslashes: "'d''água'" gives "d'água", while "12" comes back
			// unchanged.
			return Text.Length >= 2 && Text[0] == '\'' && Text[Text.Length - 1] == '\'' ? Text.Substring(1, Text.Length - 2).Replace("''", "'").Replace("\\\\", "\\") : Text;
		}
	}

	/// <summary>Runs processes (UPDATE) and entries (INSERT) on the caller's DataAccessObject, inside its transaction.</summary>
	public static class DataProcessEntry
	{
		public static void ExecuteProcess(List<Process> vgProcesss, DataAccessObject Dao)
		{
			// GroupBy keeps the order keys first appear in the sorted list, so groups run by their
			// lowest Position and each SET list stays in Position order.
			foreach (var Group in vgProcesss.OrderBy(P => P.Position).GroupBy(P => new { P.TabelaAlvo, P.CampoRelacao }))
			{
				string Sets = string.Join(", ", Group.Select(P => Dao.PoeColAspas(P.CampoAlvo) + " = " + Literal(P.Valor)));
				// A blank relation drops the WHERE, so that UPDATE changes every row of the table.
				string Where = string.IsNullOrWhiteSpace(Group.Key.CampoRelacao) ? "" : " WHERE " + Group.Key.CampoRelacao;
				Dao.Execute("UPDATE " + Dao.PoeColAspas(Group.Key.TabelaAlvo) + " SET " + Sets + Where);
			}
		}

		public static void ExecuteInsertEntry(List<EntryItem> vgEntryItems, DataAccessObject Dao)
		{
			// One single-row INSERT per table, with tables in the order of their first item.
			foreach (var Group in vgEntryItems.GroupBy(I => I.TabelaAlvo))
				Dao.Execute("INSERT INTO " + Dao.PoeColAspas(Group.Key) + " (" + string.Join(", ", Group.Select(I => Dao.PoeColAspas(I.CampoAlvo))) + ") VALUES (" + string.Join(", ", Group.Select(I => Literal(I.Valor))) + ")");
		}

		private static string Literal(object Value)
		{
			string Text = Convert.ToString(Value);
			// Only null or empty text becomes NULL; anything else is written unchanged, so text
			// must arrive as a quoted literal.
			return string.IsNullOrEmpty(Text) ? "NULL" : Text;
		}
	}
}
