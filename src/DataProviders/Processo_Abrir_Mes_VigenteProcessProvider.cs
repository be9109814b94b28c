/*
 * Runs the month-opening step as one database transaction on the "galvorix" connection. The
 * constructor builds two sub-providers, one for TB_MESES_USADOS and one for TB_MES_REFERENCIA.
 * ExecutePreDefinedProcess runs them in that order. Both share the same DAO dictionary, which is
 * also published in the session under "AllDaos" while they run. The work is committed only if both
 * succeed; otherwise it is rolled back and the exception is rethrown.
 */
namespace PROJETO.DataProviders {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using COMPONENTS;
    using COMPONENTS.Data;
    #region Processo_Abrir_Mes_VigenteProcessProvider

    public class Processo_Abrir_Mes_VigenteProcessProvider : GeneralProvider {
		#region Declaração das Variáveis Privadas

		public TB_MESES_USADOSProcessProvider TB_MESES_USADOSPreDefProvider;
		public PrvCadastrarMesAtualProcessProvider PrvCadastrarMesAtualPreDefProvider;

        private DataAccessObject _Daogalvorix;

		#endregion

        #region Construtores da Classe

        /// <summary>
        /// Both sub-providers are bound to the same MainProvider and the "galvorix" database, so
        /// they run against the DAO built by Daogalvorix.
        /// </summary>
        public Processo_Abrir_Mes_VigenteProcessProvider(IGeneralDataProvider Provider) {
			MainProvider = Provider;
			TB_MESES_USADOSPreDefProvider = new TB_MESES_USADOSProcessProvider(MainProvider, "TB_MESES_USADOS", "galvorix");
			PrvCadastrarMesAtualPreDefProvider = new PrvCadastrarMesAtualProcessProvider(MainProvider, "TB_MES_REFERENCIA", "galvorix");
        }

        #endregion
		
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			// No item is produced for any provider.
			return null;
		}

		#region Propriedades do Provedor de Dados

        public DataAccessObject Daogalvorix
		{
			// Lazily created on first read, so later reads return the same DAO instance and
			// therefore the same open transaction.
			get
			{
				if (_Daogalvorix == null)
					_Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set
			{
				_Daogalvorix = value;
			}
		}

		#endregion

		#region Métodos para Processos Pré-definidos

		public void ExecutePreDefinedProcess() {
			// Set only after BeginTrans succeeds, so a failure inside OpenConnection is rethrown
			// without calling RollBack.
			bool BeginTran = false;
			try {
				Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
	
                Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans(); BeginTran = true;
				AllDaos.Add("galvorix", Daogalvorix);
				HttpContext.Current.Session["AllDaos"] = AllDaos;

				// Must run before the second sub-provider. A failure in either one skips
				// CommitTrans and goes to the rollback path.
				TB_MESES_USADOSPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
				PrvCadastrarMesAtualPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
				
                Daogalvorix.CommitTrans();

				HttpContext.Current.Session.Remove("AllDaos");
			} catch (Exception e) {
				// The session entry is removed on both the success and the failure paths, so
				// "AllDaos" is not left in the session after this call.
				HttpContext.Current.Session.Remove("AllDaos");
				if (BeginTran) {
					Daogalvorix.RollBack();
				}
				throw e;
			}
		}

		#endregion
		
		#region Métodos de Ponto de Processos

		public override void FillAuxiliarTables() {
		}

		#endregion
	}

	#endregion
}
