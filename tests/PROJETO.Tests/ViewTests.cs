/*
 * Checks what two database views compute, reading them through their generated data providers
 * rather than raw SQL. Each test writes its own rows first, then selects the first item that a
 * filter or the view itself yields.
 */
using System;
using PROJETO.DataProviders;
using Xunit;

/// <summary>The views' rules that jobs rest on, read through the generated providers of those views.</summary>
public class ViewTests
{
	[Fact]
	public void AccountBalanceCountsPaidReceiptsLessPaidExpensesOfTheMonth()
	{
		var Dao = Site.Dao();
		Dao.Execute("DELETE FROM TB_LANCAMENTO");
		Dao.Execute("DELETE FROM TB_TRANSFERENCIA");
		Dao.Execute("DELETE FROM TB_CONTA");
		Dao.Execute("INSERT INTO TB_CONTA (CT_NOME, Status) VALUES ('Caixa', 1)");
		string Conta = Dao.GetIdentity("TB_CONTA", "CT_ID");
		// Receipt 100 paid, expense 30 paid and expense 500 unpaid, all on one account in March
		// 2026.
		foreach (string Values in new[] { "'Receita', 100, 1", "'Despesa', 30, 1", "'Despesa', 500, 0" })
			Dao.Execute("INSERT INTO TB_LANCAMENTO (LANC_TIPO, LANC_VALOR, LANC_PAGO, CT_ID, LANC_DATA, mesReferencia, anoReferencia) VALUES (" + Values + ", " + Conta + ", '2026-03-10', 3, 2026)");
		var Saldo = new galvorix_CONS_SALDODataProvider(null, "CONS_SALDO", "galvorix", "", "CONS_SALDO");
		Saldo.FiltroAtual = "CT_NOME = 'Caixa' AND anoReferencia = 2026 AND mesReferencia = 3";
		var Item = Saldo.SelectItem(1, FormPositioningEnum.First);
		// SALDO is 100 − 30 = 70; the unpaid 500 is left out and shows up as PENDENTE.
		Assert.Equal(70.0, Convert.ToDouble(Item["SALDO"].GetValue()));
		Assert.Equal(500.0, Convert.ToDouble(Item["PENDENTE"].GetValue()));
	}

	[Fact]
	public void OpenMonthIsTheReferenceMonthWithItsName()
	{
		// This sets every row of the reference table to March 2027.
		Site.Dao().Execute("UPDATE TB_MES_REFERENCIA SET mesReferencia = 3, anoReferencia = 2027");
		var Aberto = new galvorix_VV_MESABERTODataProvider(null, "VV_MESABERTO", "galvorix", "", "VV_MESABERTO");
		var Item = Aberto.SelectItem(1, FormPositioningEnum.First);
		// The view gives month 3 its name.
		Assert.Equal("Março", Item["Mes"].GetValue());
		Assert.Equal(2027L, Convert.ToInt64(Item["anoReferencia"].GetValue()));
	}
}
