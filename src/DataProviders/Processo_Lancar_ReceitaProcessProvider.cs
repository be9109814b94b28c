/*
 * Runs a predefined process inside one database transaction. It opens the "galvorix" connection
 * and begins a transaction. It then hands the DAO to a Prv_Lancar_EntradaProcessProvider built
 * over TB_CATEGORIA. If that call returns it commits; on any exception it rolls back and rethrows.
 * The DAO reaches the child both as an argument and through the session key "AllDaos", which is
 * present only while the child runs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

/// <summary>
/// Summary description for Processo_Lancar_ReceitaProcessProvider_Process
/// </summary>
/// 
namespace PROJETO.DataProviders
{
    public class Processo_Lancar_ReceitaProcessProvider : GeneralProvider
   {

        //<CLASSVARIABLES>
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;

        /// <summary>
        /// Child provider that does the actual work; it shares this provider's MainProvider and is
        /// bound to the TB_CATEGORIA table of the "galvorix" database.
        /// </summary>
        public Prv_Lancar_EntradaProcessProvider Prv_Lancar_EntradaPreDefProvider;

        //</CLASSVARIABLES>

        //<CLASSCONSTRUCTOR>
        public Processo_Lancar_ReceitaProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            Prv_Lancar_EntradaPreDefProvider = new Prv_Lancar_EntradaProcessProvider(MainProvider, "TB_CATEGORIA", "galvorix");
            //<PROVIDERCREATE> 
            //~PROVIDERCREATE~//

            //</PROVIDERCREATE>  
        }
        //</CLASSCONSTRUCTOR>

        #region GetDataProviderItem

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // Returns null for every provider passed in; this class only drives the child process.
            return null;
        }
        #endregion




        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // Fetched on first read and then reused, so every step of ExecutePreDefinedProcess
                // works on the same connection and transaction.
                if (_Daogalvorix == null)
                    _Daogalvorix = Utility.GetDAO("galvorix");
                return _Daogalvorix;
            }
            set
            {
                _Daogalvorix = value;
            }
        }


        //~LOADPROCESSNODEFINEDPUBLIC~//
        //~PREDEFINEDPROCESSFUNCTIONS~//



        public void ExecutePreDefinedProcess()
        {
            // Set only after BeginTrans succeeds, so a failure in OpenConnection or BeginTrans
            // skips the rollback.
            bool BeginTransEx01 = false;

            try
            {
                Dictionary<string, COMPONENTS.Data.DataAccessObject> vl_AllDaos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();

                Daogalvorix.OpenConnection();
                Daogalvorix.BeginTrans();BeginTransEx01 = true;

                vl_AllDaos.Add("galvorix", Daogalvorix);

                // The same dictionary passed to the child is published in the session for the
                // duration of the call and removed on both the success and the failure path.
                System.Web.HttpContext.Current.Session["AllDaos"] = vl_AllDaos;

                Prv_Lancar_EntradaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, vl_AllDaos);

                // Commit happens only if the child process returned without throwing.
                Daogalvorix.CommitTrans();
                System.Web.HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception ex)
            {
                // The session entry is removed before rolling back, so it is gone even if RollBack
                // itself throws.
                System.Web.HttpContext.Current.Session.Remove("AllDaos");
                if (BeginTransEx01)
                {
                    Daogalvorix.RollBack();
                }
                throw ex;
            }
        }

        //<PREDEFINEDPROCESS>
        public override void FillAuxiliarTables()
        {
            //<FILLAUXFUNCTIONS>
            //</FILLAUXFUNCTIONS>    
        }
        //</PREDEFINEDPROCESS>
   }
}
