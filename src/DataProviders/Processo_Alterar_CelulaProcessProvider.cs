/*
 * Runs the membros predefined process for the galvorix database inside one transaction.
 * ExecutePreDefinedProcess opens the lazily created DAO, begins a transaction and places the
 * connection map in Session["AllDaos"] while membrosPreDefProvider runs with this provider's
 * AliasVariables. It then commits and removes the session entry. On any exception it removes the
 * entry, rolls back if the transaction had begun, and rethrows.
 */
using COMPONENTS.Data;
using System;
using System.Collections.Generic;
using System.Web;

namespace PROJETO.DataProviders
{
    public class Processo_Alterar_CelulaProcessProvider : GeneralProvider
    {
        public membrosProcessProvider membrosPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        public Processo_Alterar_CelulaProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            membrosPreDefProvider = new membrosProcessProvider(MainProvider, "membros", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        /// <summary>
        /// Created on first read with Utility.GetDAO("galvorix"); a DAO assigned through the setter
        /// is the one whose transaction is used.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                if ((this._Daogalvorix == null))
                    this._Daogalvorix = Utility.GetDAO("galvorix");
                return _Daogalvorix;
            }
            set
            {
                _Daogalvorix = value;
            }
        }
        public void ExecutePreDefinedProcess()
        {
            // Becomes true only after BeginTrans returns, so a failure while opening the
            // connection skips RollBack.
            bool IsOpen = false;
            try
            {
                Dictionary<string, DataAccessObject> TransactionalConnections = new Dictionary<string, DataAccessObject>();

                Daogalvorix.OpenConnection();
                Daogalvorix.BeginTrans();
                IsOpen = true;
                TransactionalConnections.Add("galvorix", Daogalvorix);

                HttpContext.Current.Session["AllDaos"] = (Object)TransactionalConnections;
                membrosPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, TransactionalConnections);

                Daogalvorix.CommitTrans();

                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch(Exception ex)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                if (IsOpen)
                {
                    Daogalvorix.RollBack();
                }
                throw (ex);
            }
        }
        public override void FillAuxiliarTables()
        {
        }
    }
}
