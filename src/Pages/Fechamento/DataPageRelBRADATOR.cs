using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>36407 DataPageRelBRADATOR: the churches' closing months at the state body (bradaTor TB_MESES_FECHAMENTO_IGREJA) and
	/// the monthly closing processes, all with the shown record's month, year and church: open the month at the state body
	///, the local month and its report and their deletion, send the report to the
	/// state body and delete it there, and update the amount to pay.</summary>
	public class DataPageRelBRADATOR : GeneralDataPage
	{
		/// <summary>
		/// Only the rows of TB_MESES_FECHAMENTO_IGREJA in the bradaTor database; every process
		/// below acts on that row's month, year and church.
		/// </summary>
		public override string TableName { get { return "TB_MESES_FECHAMENTO_IGREJA"; } }
		public override string DatabaseName { get { return "bradaTor"; } }
		public override string FormID { get { return "36407"; } }
		protected override GeneralProvider CreatePageProvider() { return new TB_MESES_FECHAMENTO_IGREJAPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "anoReferencia" } }; } }

		/// <summary>The parameters the workers read: the record's month and year and its church (ParamCodIgreja; ParamIgreja for the amount to pay).</summary>
		private Dictionary<string, object> Params()
		{
			// ParamCodIgreja and ParamIgreja carry the same codigoIgreja, so each worker finds the
			// church under the name it reads. A new dictionary is built per call, so no process
			// shares its parameter set with another.
			return new Dictionary<string, object> { { "ParamMes", Value("mesReferencia") }, { "ParamAno", Value("anoReferencia") },
				{ "ParamCodIgreja", Value("codigoIgreja") }, { "ParamIgreja", Value("codigoIgreja") } };
		}

		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// Params() runs inside each lambda, so month, year and church are read when the
				// button runs, not when this list is built. The keys are the button captions.
				return new Dictionary<string, Action> {
					{ "Abrir mês na BRIRIVIK AM", () => RunPreDefinedProcess(new Processo_Abri_Mes_BRADATORProcessProvider(this), Params()) },
					{ "Lançar valores do mês (local)", () => RunPreDefinedProcess(new Processo_Lancar_Valores_MesFech_LocalProcessProvider(this), Params()) },
					{ "Excluir mês (local)", () => RunPreDefinedProcess(new Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider(this), Params()) },
					{ "Lançar relatório de fechamento (local)", () => RunPreDefinedProcess(new Processo_Local_Rel_FechamentoProcessProvider(this), Params()) },
					{ "Excluir relatório de fechamento (local)", () => RunPreDefinedProcess(new Processo_Excluir_Rel_Fech_LocalProcessProvider(this), Params()) },
					{ "Enviar relatório à BRIRIVIK AM", () => RunPreDefinedProcess(new Processo_Enviar_Rel_BRIRIVIKProcessProvider(this), Params()) },
					{ "Excluir relatório estadual", () => RunPreDefinedProcess(new Processo_Excluir_Rel_Fechamento_EstadualProcessProvider(this), Params()) },
					{ "Excluir lançamento da igreja", () => RunPreDefinedProcess(new PrvDeleLancIgrejaProcessProvider(this), Params()) },
					{ "Atualizar valor a pagar à sede", () => RunPreDefinedProcess(new Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_SedeProcessProvider(this), Params()) } };
			}
		}
	}
}
