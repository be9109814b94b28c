/*
 * Wraps one worker call in a single galvorix transaction. The constructor points the worker at the
 * distrito table. ExecutePreDefinedProcess opens the connection, begins the transaction, and hands
 * the worker this object's AliasVariables with a one-entry DAO dictionary. It then commits, or
 * rolls back and rethrows.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>Orchestrator of the pre-defined process 34971 AtualizarDistrito (rename district 1 to ParamNome): runs PrvAtualizarDistritoProcessProvider on galvorix in one transaction.</summary>
    public class Processo_Atualizar_DistritoProcessProvider : GeneralProvider
    {
        private DataAccessObject _Daogalvorix;
        public PrvAtualizarDistritoProcessProvider PrvAtualizarDistritoPreDefProvider;

        public Processo_Atualizar_DistritoProcessProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            // The worker shares this object's MainProvider.
            this.PrvAtualizarDistritoPreDefProvider = new PrvAtualizarDistritoProcessProvider(this.MainProvider, "distrito", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess()
        {
            // Set only after BeginTrans succeeds, so a failure while opening the connection or
            // starting the transaction skips RollBack.
            bool flag = false;
            try
            {
                Dictionary<string, DataAccessObject> allDaos = new Dictionary<string, DataAccessObject>();
                this.Daogalvorix.OpenConnection();
                this.Daogalvorix.BeginTrans();
                flag = true;
                allDaos.Add("galvorix", this.Daogalvorix);
                // Requires a current HTTP request with session state. The entry lives only for the
                // call and is removed on both the success and the failure path.
                HttpContext.Current.Session["AllDaos"] = allDaos;
                // AliasVariables must already hold the parameters the worker reads; the same
                // dictionary reference is handed over.
                this.PrvAtualizarDistritoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, allDaos);
                this.Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception exception)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                // Also true when CommitTrans itself throws, so a failed commit is followed by
                // RollBack.
                if (flag)
                {
                    this.Daogalvorix.RollBack();
                }
                throw exception;
            }
        }

        public override void FillAuxiliarTables()
        {
        }

        public DataAccessObject Daogalvorix
        {
            get
            {
                // The first read fetches the DAO by database name and caches it. Later reads reuse
                // it until the setter replaces it; setting null makes the next read fetch again.
                if (this._Daogalvorix == null)
                {
                    this._Daogalvorix = Utility.GetDAO("galvorix");
                }
                return this._Daogalvorix;
            }
            set
            {
                this._Daogalvorix = value;
            }
        }
    }
}
