using COMPONENTS.Data;
using System;
using System.Collections.Generic;
using System.Web;


namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for Processo_Local_Rel_FechamentoProcessProvider
    /// </summary>
    public class Processo_Local_Rel_FechamentoProcessProvider : GeneralProvider
    {

        //Start PreDefined Providers Instances
        public PrvLancarRelFechamentoLocalProcessProvider PrvLancarRelFechamentoLocalPreDefProvider;
        //End PreDefined Providers Instances

        //Start PreDefined Tables Daos
        private global::COMPONENTS.Data.DataAccessObject _Daogalvorix;
        //End PreDefined Tables Daos


        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Processo_Local_Rel_FechamentoProcessProvider(IGeneralDataProvider Provider)
        {
            // MainProvider must be set first, because the predefined provider is built from it.
            this.MainProvider = Provider;
            //Construir para cada processo predefinido do dataprovider do processprovider
            this.PrvLancarRelFechamentoLocalPreDefProvider = new PrvLancarRelFechamentoLocalProcessProvider(this.MainProvider, "CONS_ENVIAR_ZENVATOR", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }


        #region :: Dao's

        //Start PreDefined Daos
        public global::COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // Created on first use; a value assigned through the setter replaces it, and the
                // getter keeps returning that value.
                if (this._Daogalvorix == null)
                    this._Daogalvorix = Utility.GetDAO("galvorix");
                return this._Daogalvorix;
            }

            set
            {
                this._Daogalvorix = value;
            }



        }
        //End PreDefined Daos
        #endregion


        /// <summary>
        /// Constroi o provider e executa o processo predefinido do galvorix.
        /// </summary>
        public void ExecutePreDefinedProcess()
        {
            bool TransAlive = false;

            try
            {
                //Replace global table dao
                Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();

                //Begin TransAll
                this.Daogalvorix.OpenConnection();
                // Set only after BeginTrans returns, so a failure while opening the connection or
                // starting the transaction skips the rollback.
                this.Daogalvorix.BeginTrans();

                TransAlive = true;

                AllDaos.Add("galvorix", Daogalvorix);
                
                // The predefined process can reach this same DAO through the session, so its work
                // runs inside this transaction.
                HttpContext.Current.Session["AllDaos"] = AllDaos;

                //Now provider processes
                PrvLancarRelFechamentoLocalPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);

                // End TransAll
                this.Daogalvorix.CommitTrans();

                // Removed on success and in the catch block alike, so the session never keeps a
                // DAO after this call.
                HttpContext.Current.Session.Remove("AllDaos");

            }
            catch (Exception e)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                if (TransAlive)
                {
                    this.Daogalvorix.RollBack();
                }
                throw e;
            }
        }

        public override void FillAuxiliarTables()
        {

        }

    }
}
