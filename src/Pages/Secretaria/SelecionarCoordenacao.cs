/*
 * Sends a supervision to another district and coordination. Send runs three predefined processes
 * in a fixed order, giving each the saved record's district and coordination as old values and the
 * page's as new ones. It then saves the page.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35054 SelecionarCoordenacao: a supervision (supervisao) and the district (ComboBox2) and coordination (ComboBox1)
	/// it is sent to; "Enviar supervisão" moves its members, leaders and cells there, then saves the supervision.</summary>
	public class SelecionarCoordenacao : GeneralDataPage
	{
		public override string TableName { get { return "supervisao"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35054"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvSelecionarCoordenacaoPageProvider(this); }
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox2", "Distrito" }, { "ComboBox1", "Coordenacao" } }; } }
		protected override Dictionary<string, Action> Processes { get { return new Dictionary<string, Action> { { "Enviar supervisão", Send } }; } }

		private void Send()
		{
			// The supervision is read once and passed as both its old and new value, so it keeps
			// its value. For example, supervision 5 of district 1, coordination 2, sent to
			// district 3, coordination 4, stays 5.
			object Sup = this.Stored("Supervisao");
			RunPreDefinedProcess(new Processo_Enviar_Supervisao_Para_CoordenacaoProcessProvider(this), new Dictionary<string, object> {
				{ "ParamDistritoOld", this.Stored("Distrito") }, { "ParamCooOld", this.Stored("Coordenacao") }, { "ParamSupOld", Sup },
				{ "ParamDistritoNew", Value("Distrito") }, { "ParamCooNew", Value("Coordenacao") }, { "ParamSupNew", Sup } });
			// A second dictionary is needed because these processes name their district parameters
			// ParamDisOld/ParamDisNew. The next two calls share it.
			var Move = new Dictionary<string, object> {
				{ "ParamDisOld", this.Stored("Distrito") }, { "ParamCooOld", this.Stored("Coordenacao") }, { "ParamSupOld", Sup },
				{ "ParamDisNew", Value("Distrito") }, { "ParamCooNew", Value("Coordenacao") }, { "ParamSupNew", Sup } };
			RunPreDefinedProcess(new Processo_Atualizar_Lideranca_Sup_CooProcessProvider(this), Move);
			RunPreDefinedProcess(new Processo_TB_Celula_Sup_x_CooProcessProvider(this), Move);
			// Save runs last, after every Stored read. If a process throws, the later processes
			// and Save do not run.
			Save();
		}
	}
}
