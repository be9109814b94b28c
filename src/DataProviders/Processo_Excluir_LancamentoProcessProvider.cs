/*
 * Runs one predefined process for the "TB_LANCAMENTO" table of the "galvorix" database as a single
 * unit of work. The constructor creates the child process provider from the main provider.
 * ExecutePreDefinedProcess opens the connection, starts a transaction, stores the DAO map in
 * session as "AllDaos" while the child runs with that same map, and commits afterwards. If
 * anything throws, the session entry is removed, the transaction is rolled back when it was
 * started, and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for Processo_Excluir_LancamentoProcessProvider
    /// </summary>
    public class Processo_Excluir_LancamentoProcessProvider : GeneralProvider
    {

        public PrvProc_Deletear_LancamentoProcessProvider PrvProc_Deletear_LancamentoPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        public Processo_Excluir_LancamentoProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            PrvProc_Deletear_LancamentoPreDefProvider = new PrvProc_Deletear_LancamentoProcessProvider(MainProvider, "TB_LANCAMENTO", "galvorix");
        }
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }
        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // Lazily fetched once and then reused, so the commit or rollback acts on the same
                // connection the child process used.
                if (_Daogalvorix == null)
                    _Daogalvorix = Utility.GetDAO("galvorix");
                return _Daogalvorix;
            }
            set
            {
                _Daogalvorix = value;
            }
        }

        public void ExecutePreDefinedProcess()
        {
            bool lInTransaction = false;
            try
            {
                Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();

                Daogalvorix.OpenConnection();
                Daogalvorix.BeginTrans();
                // Becomes true only once the transaction really exists, which keeps RollBack from
                // running after a failed OpenConnection or BeginTrans.
                lInTransaction = true;
                AllDaos.Add("galvorix", Daogalvorix);
                // The session entry lives only while the child runs; both the success path and the
                // catch block remove it.
                HttpContext.Current.Session["AllDaos"] = AllDaos;

                PrvProc_Deletear_LancamentoPreDefProvider.ExecutePreDefinedProcess(null,this.AliasVariables, AllDaos);
                Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");


            }
            catch (Exception e)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                if (lInTransaction)
                {
                    Daogalvorix.RollBack();
                }
                throw e;
            }
        }
        public override void FillAuxiliarTables()
        {
            
        }

    }
}
