namespace PROJETO.DataProviders {
    using System;
    using System.Collections.Generic;
    using COMPONENTS;
    using COMPONENTS.Data;
    /// <summary>
    /// Generic provider class for search results.  It should be created for each new search results page that will be created.
    /// </summary>
    public class Processo_Excluir_Rel_Fech_LocalProcessProvider : GeneralProvider {
    	/// <summary>
		/// Provider class for the searchResults grid.
		/// </summary>
		public PrvExcluirRelFechLocalProcessProvider PrvExcluirRelFechLocalPreDefProvider;
		/// <summary>
		/// Stays null until Daogalvorix is first read or assigned.
		/// </summary>
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        /// <summary>
        /// Creates ExcluirRelatorioFechamentoLocal class provider.
        /// </summary>
        public Processo_Excluir_Rel_Fech_LocalProcessProvider(IGeneralDataProvider Provider) {
            MainProvider = Provider;
			PrvExcluirRelFechLocalPreDefProvider = new PrvExcluirRelFechLocalProcessProvider(MainProvider, "TB_REL_FECHAMENTO", "galvorix");
        }
        /// <summary>
        /// Gets the DataProviderItem from ExcluirRelatorioFechamentoLocal provider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            return null;		}
		public COMPONENTS.Data.DataAccessObject Daogalvorix {
			get {
				// Built on first read and kept for the life of this instance. A DAO assigned
				// through the setter replaces it.
				if (_Daogalvorix == null) _Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set {
				_Daogalvorix = value;
			}
		}
		public void ExecutePreDefinedProcess() {
		    bool bTransactionStarted = false;
		    try {
			    System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject> Daos = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Raised only after BeginTrans returns, so a failure while opening the connection
				// or starting the transaction never calls RollBack.
				bTransactionStarted = true;
				Daos.Add("galvorix", Daogalvorix);
				System.Web.HttpContext.Current.Session["AllDaos"] = Daos;
				// No provider map is passed. The only DAO shared with the process is the one
				// listed under galvorix.
				PrvExcluirRelFechLocalPreDefProvider.ExecutePreDefinedProcess((Dictionary<String, GeneralDataProvider>)null, AliasVariables, Daos);
				// If CommitTrans throws, the catch still clears the session entry and calls
				// RollBack, because the flag is already true.
				Daogalvorix.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
		    }
		    catch (System.Exception e) {
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			    if (bTransactionStarted) {
    		        Daogalvorix.RollBack();
    			}
			    throw e;
		    }
		}
        /// <summary>
        /// Override to execute select to fill the auxiliar tables.
        /// </summary>
        public override void FillAuxiliarTables() {
        }
    }
}
