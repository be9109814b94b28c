/*
 * Collects an instalment plan on a form hosted on TB_PARAMETRO and, from either of two buttons,
 * runs one of two generator processes with the same values. Generate validates the form first,
 * then takes the category name from the auxiliary category provider. It also derives a member flag
 * from id_membro before passing everything on.
 */
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>33287 GerarParcelasPage: a form (hosted on TB_PARAMETRO) that generates N monthly instalments of an entry
	/// (GerarParcela, reference month 0; GerarParcelaLancamento, current reference month).</summary>
	public class GerarParcelasPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_PARAMETRO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "33287"; } }
		protected override GeneralProvider CreatePageProvider() { return new ProvGerarParcelasPageProvider(this); }
		protected override string[] FormFields { get { return new[] { "GER_DESC", "LANC_TIPO", "VALOR_PARC", "QT_Parcelas", "DATA_INICIO_VENC", "CC_ID", "GC_ID", "CAT_ID", "CT_ID", "COR_ID", "id_membro" }; } }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "CBTipo", "LANC_TIPO" }, { "CBCentroCusto", "CC_ID" }, { "ComboBox2", "GC_ID" }, { "CBCategoria", "CAT_ID" },
			{ "CBConta", "CT_ID" }, { "CBCorrentista", "COR_ID" }, { "ComboBox1", "id_membro" } }; } }
		/// <summary>
		/// Both buttons share Generate; only the flag differs, and it chooses which process runs.
		/// </summary>
		protected override Dictionary<string, System.Action> Processes { get { return new Dictionary<string, System.Action> {
			{ "Gerar parcelas", () => Generate(false) }, { "Gerar parcelas no mês vigente", () => Generate(true) } }; } }

		/// <summary>Checks the form (which reads the chosen category), takes the category's name and runs the generator with its parameters.</summary>
		private void Generate(bool CurrentMonth)
		{
			// Throws on a refused form with the provider's messages, so neither process runs with
			// invalid input.
			CheckForm();
			var Provider = (ProvGerarParcelasPageProvider)PageProvider;
			// PageNumber > 0 is taken to mean the auxiliary provider holds a category row;
			// otherwise the name is passed as null.
			object CatNome = Provider.AUX_TB_CATEGORIAProvider.PageNumber > 0 ? Provider.AUX_TB_CATEGORIAProvider.Item["CAT_NOME"].GetValue() : null;
			// Any id above zero marks the offerer as a member: id 15 gives true, 0 gives false.
			bool Membro = Utility.FixValue<long>(Value("id_membro")) > 0;
			// Both calls pass the same values under each process's own key names, which differ
			// (ParamCatNome versus ParaCatNome, ParamCG_ID versus ParamGC_ID). A change to one set
			// therefore does not carry over to the other. Date turns an empty first due date into
			// null.
			if (CurrentMonth)
				RunPreDefinedProcess(new Processo_GerarProcessProvider(this), new Dictionary<string, object> {
					{ "ParamDescrica", Value("GER_DESC") }, { "ParamTipo", Value("LANC_TIPO") }, { "ParamValor", Value("VALOR_PARC") },
					{ "ParamQuantidade", Value("QT_Parcelas") }, { "ParamDataPrimeiroVenc", Date("DATA_INICIO_VENC") }, { "ParamCorrentista", Value("COR_ID") },
					{ "ParamCategoria", Value("CAT_ID") }, { "ParamConta", Value("CT_ID") }, { "ParamCC", Value("CC_ID") }, { "ParamRolMembro", Value("id_membro") },
					{ "ParamTipoOFertante", Membro }, { "ParamCatNome", CatNome }, { "ParamCG_ID", Value("GC_ID") } });
			else
				RunPreDefinedProcess(new GerarProcessProvider(this), new Dictionary<string, object> {
					{ "ParDescricao", Value("GER_DESC") }, { "ParTipo", Value("LANC_TIPO") }, { "ParValor", Value("VALOR_PARC") },
					{ "ParQuantidade", Value("QT_Parcelas") }, { "ParDataPrimeiroVenc", Date("DATA_INICIO_VENC") }, { "ParCorrentista", Value("COR_ID") },
					{ "ParCategoria", Value("CAT_ID") }, { "ParConta", Value("CT_ID") }, { "ParCC", Value("CC_ID") }, { "ParRolMembro", Value("id_membro") },
					{ "ParTipoOfertante", Membro }, { "ParaCatNome", CatNome }, { "ParamGC_ID", Value("GC_ID") } });
		}
	}
}
