/*
 * Runs one predefined process inside a single database transaction on the "galvorix" connection.
 * ExecutePreDefinedProcess opens the connection and begins a transaction. It then publishes the
 * DAO in a dictionary, also stored in the session under "AllDaos", hands that dictionary to the
 * nested PrvInserirDistritoPreDefProvider, and commits. On any exception it removes the session
 * entry, rolls back if the transaction had started, and rethrows.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Web;

    public class Processo_Inserir_DistritoProcessProvider : GeneralProvider
    {
        private DataAccessObject _Daogalvorix;
        public PrvInserirDistritoProcessProvider PrvInserirDistritoPreDefProvider;

        public Processo_Inserir_DistritoProcessProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            this.PrvInserirDistritoPreDefProvider = new PrvInserirDistritoProcessProvider(this.MainProvider, "igreja", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess()
        {
            // Set only after BeginTrans returns, so a failure while opening the connection or
            // beginning the transaction never attempts a rollback.
            bool flag = false;
            try
            {
                Dictionary<string, DataAccessObject> allDaos = new Dictionary<string, DataAccessObject>();
                this.Daogalvorix.OpenConnection();
                this.Daogalvorix.BeginTrans();
                flag = true;
                // Keyed by the same database name given to the nested provider's constructor, so
                // the nested step can find this shared DAO by that name.
                allDaos.Add("galvorix", this.Daogalvorix);
                HttpContext.Current.Session["AllDaos"] = allDaos;
                this.PrvInserirDistritoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, allDaos);
                this.Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception exception)
            {
                HttpContext.Current.Session.Remove("AllDaos");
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

        /// <summary>
        /// Created on first read through Utility.GetDAO; the setter lets a caller supply a DAO
        /// before ExecutePreDefinedProcess uses it.
        /// </summary>
        public DataAccessObject Daogalvorix
        {
            get
            {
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
