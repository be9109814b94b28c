/*
 * Exercises the framework layer against the "galvorix" MariaDB database through the generated
 * funcao provider and a DAO from Utility.GetDAO. Each provider test empties and reseeds the funcao
 * table with Funcoes. It then checks insert with identity read-back, refusal of key-less writes,
 * record positioning, filter and paging parameters, and a shared transaction that commits or rolls
 * back as one. LiteralAndCryptTests checks how ToSql renders each field type and that Crypt
 * round-trips. It also checks that a TOP 1 query runs on MariaDB. The assembly-wide attribute
 * turns off parallel runs because every test deletes and rewrites the same shared tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataProviders;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The framework layer's rules, through the generated galvorix_funcao provider, against MariaDB.</summary>
public class DataProviderTests
{
	/// <summary>
	/// Empties funcao, then inserts each name in the given order as a ToSql-quoted literal. It
	/// returns a fresh provider for the funcao table keyed by PK_funcao. With no names the table is
	/// left empty.
	/// </summary>
	private static galvorix_funcaoDataProvider Funcoes(params string[] Names)
	{
		var Dao = Utility.GetDAO("galvorix");
		Dao.Execute("DELETE FROM funcao");
		foreach (string Name in Names) Dao.Execute("INSERT INTO funcao (Funcao) VALUES (" + Dao.ToSql(Name) + ")");
		return new galvorix_funcaoDataProvider(null, "funcao", "galvorix", "PK_funcao", "funcao");
	}

	[Fact]
	public void InsertReadsIdentityThenUpdateAndDeleteTheSameRecord()
	{
		var Provider = Funcoes("Outra");
		var Item = new galvorix_funcaoItem("galvorix");
		Item["Funcao"].SetValue("Pastor");
		Provider.InsertItem(Item);
		// The identity of the row just inserted is the key FindRecord needs to load it back.
		string Id = Provider.Dao.GetIdentity("funcao", "id");
		Provider.FindRecord("PK_funcao", false, Id);
		Assert.Equal("Pastor", Provider.Item["Funcao"].GetValue());
		// "Pastor" is the second of the two rows, after the seeded "Outra", so the provider
		// reports page 2.
		Assert.Equal(2, Provider.PageNumber);

		Provider.Item["Funcao"].SetValue("Pastor Auxiliar");
		Provider.UpdateItem(Provider.Item);
		// Rows sorts by name, so the comparison does not depend on physical row order.
		Assert.Equal(new[] { "Outra", "Pastor Auxiliar" }, DataProviderTests.Rows(Provider.Dao));
		Provider.DeleteItem(Provider.Item, true);
		Assert.Equal(new[] { "Outra" }, DataProviderTests.Rows(Provider.Dao));
	}

	[Fact]
	public void DeleteAndUpdateWithoutKeyValueAreRefused()
	{
		var Provider = Funcoes("Pastor");
		var Item = new galvorix_funcaoItem("galvorix");
		// The item has no key value, so the provider throws instead of running an unkeyed delete
		// or update. The count check below shows the seeded row survived both attempts.
		Assert.Throws<InvalidOperationException>(() => Provider.DeleteItem(Item, true));
		Item["Funcao"].SetValue("X");
		Assert.Throws<InvalidOperationException>(() => Provider.UpdateItem(Item));
		Assert.Equal(1, Provider.Dao.RunSql("SELECT * FROM funcao").Tables[0].Rows.Count);
	}

	[Fact]
	public void PositioningWalksTheOrderedRows()
	{
		var Provider = Funcoes("A", "B", "C");
		// Starts on row 1 (A). Next steps to B, and Last jumps to C. Next on the last row stays on
		// C, and Previous goes back to B.
		Assert.Equal("A", Provider.SelectItem(1, FormPositioningEnum.First)["Funcao"].GetValue());
		Assert.Equal("B", Provider.SelectItem(Provider.PageNumber, FormPositioningEnum.Next)["Funcao"].GetValue());
		Assert.Equal("C", Provider.SelectItem(Provider.PageNumber, FormPositioningEnum.Last)["Funcao"].GetValue());
		Assert.Equal("C", Provider.SelectItem(Provider.PageNumber, FormPositioningEnum.Next)["Funcao"].GetValue());
		Assert.Equal("B", Provider.SelectItem(Provider.PageNumber, FormPositioningEnum.Previous)["Funcao"].GetValue());
	}

	[Fact]
	public void ParametersTextFilterStartFilterAndPagingNarrowTheRows()
	{
		var Provider = Funcoes("Pastor", "Pastora", "Diácono", "Past_x");
		// "Past" matches Pastor, Pastora and Past_x but not Diácono. Total counts all three
		// matches, not just the rows on the requested page.
		Provider.FiltroAtual = "Past";
		Provider.FilterFields = "Funcao";
		Provider.OrderBy = "Funcao";
		int Total;
		var Page = Provider.SelectItems(1, 2, out Total);
		Assert.Equal(3, Total);
		Assert.Equal("Past_x", Page.Rows[0]["Funcao"]);

		Provider.ResetParameters();
		// StartFilter is raw SQL with the column quoted by PoeColAspas and is combined with the
		// text filter. Pastor is excluded, and if "_" acted as a LIKE wildcard, "t_" would still
		// match Pastora. Total being 1 shows the underscore is matched literally.
		Provider.StartFilter = Provider.Dao.PoeColAspas("Funcao") + " <> 'Pastor'";
		Provider.FiltroAtual = "t_";
		Provider.FilterFields = "Funcao";
		Assert.Equal("Past_x", Provider.SelectItems(0, 10, out Total).Rows[0]["Funcao"]);
		Assert.Equal(1, Total);

		Provider.ResetParameters();
		string Id = Provider.Dao.RunSql("SELECT id FROM funcao WHERE Funcao = 'Diácono'").Tables[0].Rows[0][0].ToString();
		// Setting the id parameter restricts the selection to Diácono's row, so "First" returns
		// it.
		Provider.Parameters["id"].Parameter.SetValue(Id);
		Assert.Equal("Diácono", Provider.SelectItem(1, FormPositioningEnum.First)["Funcao"].GetValue());
		Provider.ResetParameters();
		Assert.Null(Provider.SelectItem(1, FormPositioningEnum.First, true));
		Assert.Equal(0, Provider.PageNumber);
	}

	[Fact]
	public void ProcessAndEntryRunInOneTransactionAndRollBackTogether()
	{
		var Provider = Funcoes("Pastor");
		var Dao = Provider.Dao;
		// The connection is opened before BeginTrans so the insert entry and the process run on
		// the same transaction.
		Dao.OpenConnection();
		Dao.BeginTrans();
		DataProcessEntry.ExecuteInsertEntry(new List<EntryItem> { new EntryItem("funcao", "Funcao", Dao.ToSql("Diácono")) }, Dao);
		// The process sets Funcao to Presbítero where Funcao is 'Pastor'. After the commit the
		// rows are Diácono and Presbítero.
		DataProcessEntry.ExecuteProcess(new List<Process> { new Process("funcao", "Funcao", Dao.ToSql("Presbítero"), "`Funcao` = 'Pastor'", 0, false) }, Dao);
		Dao.CommitTrans();
		Assert.Equal(new[] { "Diácono", "Presbítero" }, Rows(Dao));

		Dao.BeginTrans();
		try
		{
			DataProcessEntry.ExecuteInsertEntry(new List<EntryItem> { new EntryItem("funcao", "Funcao", Dao.ToSql("Evangelista")) }, Dao);
			// A process on the nonexistent column NaoExiste fails, and the catch rolls back. The
			// Evangelista insert is discarded with it, and the rows stay unchanged.
			DataProcessEntry.ExecuteProcess(new List<Process> { new Process("funcao", "NaoExiste", "1", "", 0, false) }, Dao);
			Dao.CommitTrans();
		}
		catch { Dao.RollBack(); }
		Assert.Equal(new[] { "Diácono", "Presbítero" }, Rows(Dao));
	}

	internal static string[] Rows(DataAccessObject Dao)
	{
		// Returns the Funcao values sorted by name, so tests can compare them as an array.
		return Dao.RunSql("SELECT Funcao FROM funcao ORDER BY Funcao").Tables[0].Rows.Cast<System.Data.DataRow>().Select(R => R[0].ToString()).ToArray();
	}
}

public class LiteralAndCryptTests
{
	/// <summary>
	/// xUnit builds a new class instance for each test, so each test gets its own DAO.
	/// </summary>
	private readonly DataAccessObject Dao = Utility.GetDAO("galvorix");

	[Fact]
	public void ToSqlWritesEachKindOfLiteral()
	{
		// The single quote is doubled and the backslash is escaped: O'Brien \ x becomes 'O''Brien
		// \\ x'.
		Assert.Equal("'O''Brien \\\\ x'", Dao.ToSql("O'Brien \\ x", FieldType.Char));
		// Empty text becomes NULL unless the third argument is true, which yields ''. A Long stays
		// NULL even with true.
		Assert.Equal("NULL", Dao.ToSql("", FieldType.Text));
		Assert.Equal("''", Dao.ToSql("", FieldType.Text, true));
		Assert.Equal("NULL", Dao.ToSql("", FieldType.Long, true));
		// Money input uses Brazilian format. "1.234,5" drops the thousands dot and turns the comma
		// into a decimal point, giving 1234.5.
		Assert.Equal("1234.5", Dao.ToSql("1.234,5", FieldType.Money));
		Assert.Equal("12.75", Dao.ToSql(new DecimalField("", 12.75).GetFormattedValue(), FieldType.Decimal));
		Assert.Equal("'2026-12-10 08:30:00'", Dao.ToSql(new DateField("", new DateTime(2026, 12, 10, 8, 30, 0)).GetFormattedValue(), FieldType.DateTime));
		Assert.Equal("1", Dao.ToSql(new BooleanField("", true).GetFormattedValue("1;0"), FieldType.BIT));
		Assert.Equal("0", Dao.ToSql("False", FieldType.Logic));
		// Non-numeric input for a Number field throws FormatException rather than being written
		// into the SQL.
		Assert.Throws<FormatException>(() => Dao.ToSql("1; DROP TABLE funcao", FieldType.Number));
	}

	[Fact]
	public void CryptRoundTripsAndTopOneRunsOnMariaDb()
	{
		string Secret = Crypt.Encripta("ADMINISTRAÇÃO");
		Assert.NotEqual("ADMINISTRAÇÃO", Secret);
		Assert.Equal("ADMINISTRAÇÃO", Crypt.Decripta(Secret));
		// The query uses TOP 1 syntax, and the test expects it to run on MariaDB and return the
		// same single value as LIMIT 1.
		var Top = Dao.RunSql("SELECT TOP 1 " + Dao.PoeColAspas("mesReferencia") + " FROM " + Dao.PoeColAspas("TB_MES_REFERENCIA")).Tables[0];
		Assert.Equal(1, Top.Rows.Count);
		Assert.Equal(Dao.GetScalar("SELECT mesReferencia FROM TB_MES_REFERENCIA LIMIT 1"), Top.Rows[0][0]);
	}
}
