/*
 * Deletes a transfer by running a predefined process inside one transaction on the galvorix DAO.
 * The DAO map is stored in the session as "AllDaos" while the inner provider runs, and is removed
 * on both success and failure. A failure rolls back only if BeginTrans had completed, then
 * rethrows.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataProviders;
using COMPONENTS;

namespace PROJETO.DataProviders
{

    public partial class Processo_Excluir_TransferenciaProcessProvider : GeneralProvider
    {

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {

            return null;

        }

        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // Created on first read, unless a DAO was already assigned through the setter.
                if (_Daogalvorix == null)
                    _Daogalvorix = Utility.GetDAO("galvorix");
                return _Daogalvorix;
            }
            set { _Daogalvorix = value; }
        }

        public void ExecutePreDefinedProcess()
        {

            bool bIniciouTrans = false;

            try
            {

                var Daos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();

                Daogalvorix.OpenConnection();

                Daogalvorix.BeginTrans();

                // Set only after BeginTrans returns, so a failed open or begin skips the rollback.
                bIniciouTrans = true;
                Daos.Add("galvorix", Daogalvorix);

                System.Web.HttpContext.Current.Session["AllDaos"] = Daos;

                ExcluirTransferenciaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, Daos);

                Daogalvorix.CommitTrans();

                System.Web.HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception ex)
            {
                System.Web.HttpContext.Current.Session.Remove("AllDaos");
                if (bIniciouTrans)
                {
                    Daogalvorix.RollBack();
                }
                throw ex;
            }
        }

        public override void FillAuxiliarTables()
        {

        }
    }
}
