/*
 * Binds the church page to the igreja table in galvorix and offers two named process buttons.
 * "Inserir distrito" runs a fixed process provider with no parameters; "Atualizar distrito" finds
 * its provider by type name at run time and passes the record's nome as ParamNome.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>34948 IgrejaPage: the church record (igreja) with audit fields; its buttons create district 1 from the church
	/// (InserirDistrito) and rename district 1 to the church's name (AtualizarDistrito).</summary>
	public class IgrejaPage : GeneralDataPage
	{
		public override string TableName { get { return "igreja"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "34948"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvIgrejaPagePageProvider(this); }
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// The dictionary is rebuilt on each read, and the lambdas call Value("nome") only
				// when invoked, so ParamNome carries the value on the page at click time.
				return new Dictionary<string, Action> {
					{ "Inserir distrito", () => RunPreDefinedProcess(new Processo_Inserir_DistritoProcessProvider(this), new Dictionary<string, object>()) },
					{ "Atualizar distrito", () => RunPreDefinedProcess(AtualizarDistrito(), new Dictionary<string, object> { { "ParamNome", Value("nome") } }) } };
			}
		}

		/// <summary>The AtualizarDistrito orchestrator.</summary>
		private GeneralProvider AtualizarDistrito()
		{
			// The lookup is by full type name in GeneralProvider's assembly, so a renamed or moved
			// class makes it return null and the button throw only when pressed, not at build
			// time.
			Type Orchestrator = typeof(GeneralProvider).Assembly.GetType("PROJETO.DataProviders.Processo_Atualizar_DistritoProcessProvider");
			if (Orchestrator == null) throw new NotSupportedException("Processo AtualizarDistrito indisponível");
			// Needs a constructor that accepts the page as its single argument.
			return (GeneralProvider)Activator.CreateInstance(Orchestrator, (IGeneralDataProvider)this);
		}
	}
}
