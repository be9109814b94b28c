/*
 * Runs a predefined delete process for "lideranca" inside one transaction on the "galvorix"
 * database. The constructor builds the nested process provider. ExecutePreDefinedProcess opens the
 * connection, begins the transaction and stores the DAO map in session under "AllDaos" for the
 * nested call, then commits. On any exception it removes the session entry, rolls back if the
 * transaction was begun, and rethrows.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;
using COMPONENTS;

namespace PROJETO.DataProviders {
	public class Processo_Deletar_LiderancaProcessProvider : GeneralProvider {
		public PrvDeletarLiderancaProcessProvider PrvDeletarLiderancaPreDefProvider;

		public Processo_Deletar_LiderancaProcessProvider(IGeneralDataProvider Provider) {
			MainProvider = Provider;

			PrvDeletarLiderancaPreDefProvider = new PrvDeletarLiderancaProcessProvider(MainProvider, "lideranca", "galvorix");
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return null;
		}
		private DataAccessObject _Daogalvorix;
		public DataAccessObject Daogalvorix { get {
				if (_Daogalvorix == null) _Daogalvorix = Utility.GetDAO("galvorix"); return _Daogalvorix; }
			set { _Daogalvorix = value; } }

		public void ExecutePreDefinedProcess() {
			bool OpenedTrans = false;
			try {
				Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans returns, so a failure while opening the connection or
				// starting the transaction skips RollBack.
				OpenedTrans = true;
				AllDaos.Add("galvorix", Daogalvorix);
				HttpContext.Current.Session["AllDaos"] = AllDaos;
				PrvDeletarLiderancaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
				Daogalvorix.CommitTrans();
				HttpContext.Current.Session.Remove("AllDaos");
			} catch (Exception e) {
				HttpContext.Current.Session.Remove("AllDaos");
				if (OpenedTrans) {
					Daogalvorix.RollBack();
				}
				throw e;
			}
		}

		public override void FillAuxiliarTables() {
		}
	}
}
