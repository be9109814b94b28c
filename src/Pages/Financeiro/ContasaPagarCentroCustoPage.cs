/*
 * Shows form 36494's TB_LANCAMENTO entries, limited to the logged user's cost centre and to unpaid
 * expenses.
 */
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36494 ContasaPagarCentroCustoPage: the unpaid expenses (TB_LANCAMENTO) of the logged user's cost centre.</summary>
	public class ContasaPagarCentroCustoPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "36494"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new PrvContasaPagarCentroCustoPageProvider(this);
			// Adds two conditions to the CC_ID cost-centre condition: LANC_TIPO must be 'Despesa',
			// and LANC_PAGO must be 0. COALESCE turns a null LANC_PAGO into 0, so an entry with no
			// paid flag counts as unpaid.
			DataProvider.StartFilter = CostCentre(DataProvider, "CC_ID") + " AND `LANC_TIPO` = 'Despesa' AND COALESCE(`LANC_PAGO`, 0) = 0";
			return Provider;
		}
	}
}
