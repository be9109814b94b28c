/*
 * Runs the prvAtualizarPagarSedeProcessProvider step against TB_MESES_FECHAMENTO_IGREJA inside one
 * transaction on the galvorix DAO. ExecutePreDefinedProcess opens the connection and starts the
 * transaction. For the length of the call it publishes the DAO in session under AllDaos, then
 * commits, or rolls back and rethrows.
 */
namespace PROJETO.DataProviders {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using COMPONENTS.Data;
    using Telerik.Web.UI;
    using Newtonsoft.Json;
    
    
    public class Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_SedeProcessProvider : GeneralProvider {
        
        public prvAtualizarPagarSedeProcessProvider prvAtualizarPagarSedePreDefProvider;
        
        private DataAccessObject _Daogalvorix;
        
        public Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_SedeProcessProvider(IGeneralDataProvider Provider) {
            this.MainProvider = Provider;
            this.prvAtualizarPagarSedePreDefProvider = new prvAtualizarPagarSedeProcessProvider(this.MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "galvorix");
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
            return null;
        }
        
        /// <summary>
        /// Created on first read with Utility.GetDAO("galvorix") and reused after that; the setter
        /// can replace the cached instance.
        /// </summary>
        public DataAccessObject Daogalvorix {
            get {
                if ((this._Daogalvorix == null)) {
                    this._Daogalvorix = Utility.GetDAO("galvorix");
                }
                return this._Daogalvorix;
            }
            set {
                this._Daogalvorix = value;
            }
        }
        
        public void ExecutePreDefinedProcess() {
            bool InicioTransacao = false;
            try {
                Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
                // Criando a conexão com banco de dados. 
                this.Daogalvorix.OpenConnection();
                // Iniciando a transação 
                this.Daogalvorix.BeginTrans();
                // Set only after BeginTrans succeeds, so a failure while opening the connection or
                // starting the transaction is rethrown without a RollBack call.
                InicioTransacao = true;
                AllDaos.Add("galvorix", this.Daogalvorix);
                // The session entry is removed after the commit and also in the catch block, so it
                // does not outlast the call on either path.
                HttpContext.Current.Session["AllDaos"] = AllDaos;
                // The first argument is null; the process receives this object's AliasVariables
                // and the same DAO dictionary that is stored in session.
                this.prvAtualizarPagarSedePreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, AllDaos);
                // Fechando a transação de banco de dados. 
                this.Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception e) {
                HttpContext.Current.Session.Remove("AllDaos");
                // Desfazendo operações pendentes 
                if (InicioTransacao) {
                    this.Daogalvorix.RollBack();
                }
                // Retornando a exessão para a camada de apresentação. 
                throw e;
            }
        }
        
        public override void FillAuxiliarTables() {
        }
    }
}
