/*
 * Runs one predefined process for the "membros" table of the "galvorix" database inside a single
 * transaction. The constructor builds the child process provider around the main provider.
 * ExecutePreDefinedProcess opens the connection, begins a transaction, publishes the open DAO in
 * session under "AllDaos", passes the same map to the child and then commits. On an exception it
 * drops the session entry, rolls back only if the transaction had begun, and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for Processo_Cadastrar_LiderancaProcessProvider
    /// </summary>
    public class Processo_Cadastrar_LiderancaProcessProvider : GeneralProvider
    {

        public Item_Cadastrar_LiderProcessProvider Item_Cadastrar_LiderPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        public Processo_Cadastrar_LiderancaProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            Item_Cadastrar_LiderPreDefProvider = new Item_Cadastrar_LiderProcessProvider(MainProvider, "membros", "galvorix");
        }
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }
        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // Created on first access and reused after that, so every step of one run shares
                // one connection and one transaction.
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
                // Set only after BeginTrans returns; if OpenConnection or BeginTrans throws, the
                // catch block skips RollBack.
                lInTransaction = true;
                AllDaos.Add("galvorix", Daogalvorix);
                HttpContext.Current.Session["AllDaos"] = AllDaos;

                Item_Cadastrar_LiderPreDefProvider.ExecutePreDefinedProcess(null,this.AliasVariables, AllDaos);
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
