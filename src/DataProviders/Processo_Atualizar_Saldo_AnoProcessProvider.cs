/*
 * Runs the predefined process held by PrvAtualizarSaldoAnoPreDefProvider over
 * VV_ACUMULADO_MES_TOTAL in the galvorix database inside one transaction. The constructor takes
 * the caller's provider as MainProvider and builds that process provider. ExecutePreDefinedProcess
 * opens the galvorix connection, begins a transaction and publishes the DAO under the session key
 * AllDaos. It then runs the process with this provider's AliasVariables and commits. The session
 * key is removed on success and on failure.
 */
namespace PROJETO.DataProviders
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using COMPONENTS;
    using COMPONENTS.Data;

    #region Processo_Atualizar_Saldo_AnoProcessProvider

    public class Processo_Atualizar_Saldo_AnoProcessProvider : GeneralProvider
    {
        public PrvAtualizarSaldoAnoProcessProvider PrvAtualizarSaldoAnoPreDefProvider;
        public Processo_Atualizar_Saldo_AnoProcessProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            PrvAtualizarSaldoAnoPreDefProvider = new PrvAtualizarSaldoAnoProcessProvider(this.MainProvider, "VV_ACUMULADO_MES_TOTAL", "galvorix");
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // No item type belongs to this provider, so every provider yields null.
            return null;
        }
        
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
        get {
					// Fetched once on first read and cached. Assigning null through the setter
					// makes the next read fetch a new DAO.
					if (this._Daogalvorix == null)
                    this._Daogalvorix = Utility.GetDAO("galvorix");
                    return _Daogalvorix;
				}
        set { this._Daogalvorix = value; }
        }
        
        public void ExecutePreDefinedProcess()
        {
            bool TransAllDaos = false;
            try
            {
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>();
                this.Daogalvorix.OpenConnection();
                this.Daogalvorix.BeginTrans();
                // Set only after the transaction has begun, so a failure while opening the
                // connection or beginning the transaction skips the rollback in the catch block.
                TransAllDaos = true;
            
                AllDaos.Add("galvorix", this.Daogalvorix);
                
                // The DAO map stays in the session only while the process runs; both the success
                // path and the catch block remove it.
                HttpContext.Current.Session["AllDaos"] = AllDaos;

                PrvAtualizarSaldoAnoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, AllDaos);

                this.Daogalvorix.CommitTrans();
									    
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                
                if(TransAllDaos)
                {
                    this.Daogalvorix.RollBack();
                }
            // Rethrown after cleanup, so callers still see the failure.
            throw ex;
            }
        }
        
        
        public override void FillAuxiliarTables()
        {
}
    }
    #endregion //Processo_Atualizar_Saldo_AnoProcessProvider
}
