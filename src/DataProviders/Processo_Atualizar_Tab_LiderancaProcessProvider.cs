/*
 * Wraps one worker call in a single galvorix transaction. The constructor points the worker at the
 * lideranca table. ExecutePreDefinedProcess opens the connection, begins the transaction, and
 * hands the worker this object's AliasVariables with a one-entry DAO dictionary keyed "galvorix".
 * It then commits, or rolls back and rethrows.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>Orchestrator of the pre-defined process 36447 AtualizarTabLiderancao (move a cell's leaders from ParamDis/Coo/Sup/CelOld to ParamDis/Coo/Sup/CelNew): runs PrvAtualizarTabLiderancaoProcessProvider on galvorix in one transaction.</summary>
    public class Processo_Atualizar_Tab_LiderancaProcessProvider : GeneralProvider
    {
        private DataAccessObject _Daogalvorix;
        public PrvAtualizarTabLiderancaoProcessProvider PrvAtualizarTabLiderancaoPreDefProvider;

        public Processo_Atualizar_Tab_LiderancaProcessProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            // The worker shares this object's MainProvider.
            this.PrvAtualizarTabLiderancaoPreDefProvider = new PrvAtualizarTabLiderancaoProcessProvider(this.MainProvider, "lideranca", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess()
        {
            // Set only after BeginTrans succeeds, so if opening the connection or starting the
            // transaction throws, RollBack is skipped.
            bool flag = false;
            try
            {
                Dictionary<string, DataAccessObject> allDaos = new Dictionary<string, DataAccessObject>();
                this.Daogalvorix.OpenConnection();
                this.Daogalvorix.BeginTrans();
                flag = true;
                allDaos.Add("galvorix", this.Daogalvorix);
                // Requires a current HTTP request with session state. "AllDaos" is present only
                // while the worker runs and is removed on success and on failure alike.
                HttpContext.Current.Session["AllDaos"] = allDaos;
                // AliasVariables must already hold the parameters the worker reads; the same
                // dictionary reference is passed.
                this.PrvAtualizarTabLiderancaoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, allDaos);
                this.Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception exception)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                // Also true when CommitTrans throws, so a failed commit is followed by RollBack
                // before the exception is rethrown.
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
                // Lazily fetches the DAO on first read and caches it. A value set through the
                // setter replaces it; setting null makes the next read fetch again.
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
