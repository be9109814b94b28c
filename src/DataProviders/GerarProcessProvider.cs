/*
 * Runs the parameter table's predefined process inside one database transaction.
 * ExecutePreDefinedProcess opens the lazily created DAO, begins a transaction and publishes the
 * DAO in Session["AllDaos"]. Code that reads that key during the process, such as the
 * EnvironmentVariable table getters, therefore uses the same connection. It then commits, or rolls
 * back and rethrows.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Web;

    public class GerarProcessProvider : GeneralProvider
    {
        public TB_PARAMETROProcessProvider TB_PARAMETROPreDefProvider;

        private DataAccessObject _Daogalvorix;

        public GerarProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            TB_PARAMETROPreDefProvider = new TB_PARAMETROProcessProvider(MainProvider, "TB_PARAMETRO", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        /// <summary>
        /// The DAO is created on first read through Utility.GetDAO and reused afterwards. The
        /// setter lets a caller supply its own.
        /// </summary>
        public DataAccessObject Daogalvorix
        {
            get
            {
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
            bool SebolenTrans = false;
            try
            {
                Dictionary<string, DataAccessObject> allDaos = new Dictionary<string, DataAccessObject>();
                Daogalvorix.OpenConnection();
                Daogalvorix.BeginTrans();
                // The flag is set only after BeginTrans succeeds, so a failure in OpenConnection
                // or BeginTrans skips the rollback. A failure in CommitTrans is rolled back,
                // because the flag is already true by then.
                SebolenTrans = true;
                allDaos.Add("galvorix", Daogalvorix);
                HttpContext.Current.Session["AllDaos"] = allDaos;
                
                TB_PARAMETROPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, allDaos);
                    
                Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception ex)
            {
                // The session entry is removed on both paths, so later reads don't reuse a DAO
                // whose transaction has ended.
                HttpContext.Current.Session.Remove("AllDaos");
                if (SebolenTrans)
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
