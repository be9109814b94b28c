using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35698 TB_PARAM_OFERTA_MISSAO_Grid "Lista de Destino Ofertas Missao": the destinations' list (view and delete),
	/// with the provider of 35699 (35698 has none of its own).</summary>
	public class TB_PARAM_OFERTA_MISSAO_Grid : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAM_OFERTA_MISSAO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35698"; } }
		protected override GeneralProvider CreatePageProvider()
		{
			var Provider = new prvdestinoofertamissoesPageProvider(this);
			ListAll(Provider.Grid_OFERTA_MISSAOProvider, "IDFERTAMISSAO");
			return Provider;
		}
	}
}
