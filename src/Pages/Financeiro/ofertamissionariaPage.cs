using System;
using System.Collections.Generic;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35695 ofertamissionariaPage: a missionary offering (value, date, account, cost centre, member or payer,
	/// payment form): Lancar_Oferta_Missionaria enters its state and national shares (TB_PARAMETRO percentages), Destino_Oferta_Missionaria pays it out to the
	/// destinations of TB_PARAM_OFERTA_MISSAO; the grid shows the entry (VV_LANCAMENTO_MEMBROS); Deletear_Lancamento deletes an entry.</summary>
	public class ofertamissionariaPage : FinanceiroPage
	{
		public override string TableName { get { return "TB_LANCAMENTO"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35695"; } }
		protected override GeneralProvider CreatePageProvider() { return new prvofertamissionariaPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> {
			{ "ComboBox2", "CC_ID" }, { "ComboBox3", "CT_ID" }, { "ComboBox5", "id_membro" }, { "CBCorrentista", "COR_ID" }, { "ComboBox4", "forma_pagamento" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> {
			{ "Lançar oferta missionária", Launch }, { "Destinar oferta missionária", Destine }, { "Excluir lançamento", DeleteEntry } }; } }

		/// <summary>Lancar_Oferta_Missionaria with the offering on the form.</summary>
		private void Launch()
		{
			// A refused form throws before the offering's shares are entered.
			CheckForm();
			// Each parameter name must match what the process reads, including case ("Paramforma"
			// here, "ParamForma" in Destine).
			RunPreDefinedProcess(new Processo_Lancar_Oferta_MissionariaProcessProvider(this), new Dictionary<string, object> {
				{ "ParamDesc", Value("LANC_DESCRICAO") }, { "ParamData", Date("LANC_DATA") }, { "ParamValor", Value("LANC_VALOR") },
				{ "ParamCOR_ID", Value("COR_ID") }, { "ParamConta", Value("CT_ID") }, { "ParamCentroCusto", Value("CC_ID") },
				{ "ParamRolMembro", Value("id_membro") }, { "Paramforma", Value("forma_pagamento") } });
		}

		/// <summary>Destino_Oferta_Missionaria with the offering on the form.</summary>
		private void Destine()
		{
			// Destine also stops on a refused form, before any payout.
			CheckForm();
			// Only date, value, cost centre, member and payment form are passed. Description,
			// account and payer are not used by this process.
			RunPreDefinedProcess(new Processo_destino_oferta_missionariaProcessProvider(this), new Dictionary<string, object> {
				{ "Paramdata", Date("LANC_DATA") }, { "Paramvalor", Value("LANC_VALOR") }, { "ParamCentroCusto", Value("CC_ID") },
				{ "ParamRolMembro", Value("id_membro") }, { "ParamForma", Value("forma_pagamento") } });
		}
	}
}
