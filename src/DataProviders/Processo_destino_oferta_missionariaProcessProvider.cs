/*
 * Runs one predefined process for the "TB_PARAM_OFERTA_MISSAO" table of the "galvorix" database
 * inside one transaction. The constructor wires the child process provider to the main provider.
 * ExecutePreDefinedProcess opens the connection and begins a transaction. It then exposes the DAO
 * map in session under "AllDaos" and hands the same map to the child before committing. When an
 * exception occurs it clears that session entry, rolls back if the transaction was begun, and
 * throws the exception again.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace PROJETO.DataProviders
{
    /// <summary>
    /// Summary description for Processo_destino_oferta_missionariaProcessProvider
    /// </summary>
    public class Processo_destino_oferta_missionariaProcessProvider : GeneralProvider
    {

        public PrvDestino_Oferta_MissionariaProcessProvider PrvDestino_Oferta_MissionariaPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        public Processo_destino_oferta_missionariaProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            PrvDestino_Oferta_MissionariaPreDefProvider = new PrvDestino_Oferta_MissionariaProcessProvider(MainProvider, "TB_PARAM_OFERTA_MISSAO", "galvorix");
        }
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }
        public COMPONENTS.Data.DataAccessObject Daogalvorix
        {
            get
            {
                // The DAO is obtained on first use and kept, so opening, committing and rolling
                // back all target one connection.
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
                // Raised only after BeginTrans succeeds; the catch block checks it so that no
                // rollback is tried on a transaction that never started.
                lInTransaction = true;
                AllDaos.Add("galvorix", Daogalvorix);
                // Removed again after the commit and in the catch block, so the entry does not
                // outlive this call.
                HttpContext.Current.Session["AllDaos"] = AllDaos;

                PrvDestino_Oferta_MissionariaPreDefProvider.ExecutePreDefinedProcess(null,this.AliasVariables, AllDaos);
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
