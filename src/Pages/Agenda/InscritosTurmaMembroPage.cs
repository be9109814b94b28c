using System;
using System.Collections.Generic;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO.Pages
{
	/// <summary>35072 InscritosTurmaMembroPage: a member's registration in a class (inscritosCursos, participante "Membro"), the member's and class's data copied on save;
	/// its button runs ItemInscricaoCurso, which registers the member only when the class's prerequisite course is among his completed courses.</summary>
	public class InscritosTurmaMembroPage : GeneralDataPage
	{
		public override string TableName { get { return "inscritosCursos"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35072"; } }
		protected override GeneralProvider CreatePageProvider() { return new PrvInscritosTurmaMembroPageProvider(this); }
		/// <summary>
		/// Each control maps to the column it fills; RolMembro and idTurma are the columns the
		/// process also receives as parameters.
		/// </summary>
		protected override Dictionary<string, string> ComboFields { get { return new Dictionary<string, string> { { "ComboBox1", "idTurma" }, { "CBRolMembro", "RolMembro" }, { "ComboBox4", "Status" }, { "ComboBox2", "forma_pagamento" } }; } }
		protected override Dictionary<string, Action> Processes
		{
			get
			{
				// All six parameters are read from the form's current field values when the button
				// is pressed, so unsaved edits to class, member, status or payment go to the
				// process.
				return new Dictionary<string, Action> {
					{ "Inscrever com pré-requisito", () => RunPreDefinedProcess(new Processo_Inscricao_CursoProcessProvider(this), new Dictionary<string, object> {
						{ "ParamIDTurma", Value("idTurma") }, { "ParamRolMembro", Value("RolMembro") }, { "ParamStatus", Value("Status") },
						{ "ParamValorPagamento", Value("valor_pago") }, { "ParamDataPagamento", Value("data_pagamento") }, { "ParamFormaPagamento", Value("forma_pagamento") } }) } };
			}
		}
	}
}
