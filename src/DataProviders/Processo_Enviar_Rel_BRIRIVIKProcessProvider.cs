/*
 * Runs one predefined process inside a single transaction on the "galvorix" connection. The
 * constructor builds the inner process provider against table "TB_REL_FECHAMENTO".
 * ExecutePreDefinedProcess opens the connection and begins a transaction. It then puts the DAO in
 * the session under "AllDaos", runs the inner process with this provider's AliasVariables and
 * commits. On any error it removes the session entry, rolls back if a transaction began, and
 * rethrows.
 */
using COMPONENTS;
using COMPONENTS.Data;
using System;
using System.Collections.Generic;
using System.Web;

namespace PROJETO.DataProviders
{
    public class Processo_Enviar_Rel_BRIRIVIKProcessProvider : GeneralProvider
    {
        /// <summary>
        /// This field is used if the global process "PROCESSO_ID_lancamento_igreja.ControleNcont.PrvLancamentoIgrejaNCont" is executed.
        /// </summary>
        public DataProviders.PrvLancamentoIgrejaNContProcessProvider PrvLancamentoIgrejaNContPreDefProvider;

        /// <summary>
        /// Databases Fields
        /// </summary>
        COMPONENTS.Data.DataAccessObject _Daogalvorix;


        public Processo_Enviar_Rel_BRIRIVIKProcessProvider(IGeneralDataProvider Provider)
            : base()
        {
            MainProvider = Provider;
            PrvLancamentoIgrejaNContPreDefProvider = new DataProviders.PrvLancamentoIgrejaNContProcessProvider(MainProvider, "TB_REL_FECHAMENTO", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            // This provider has no item type of its own, so every provider gets null.
            return null;
        }

        /// <summary>
        /// Created lazily on first read; setting null makes the next read create a fresh DAO.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Daogalvorix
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
            // Set only after BeginTrans succeeds, so a failure while opening the connection or
            // starting the transaction skips the rollback.
            bool OpenTrans = false;
            try
            {
                Dictionary<string, DataAccessObject> _AllDaos = new Dictionary<string, DataAccessObject>();
                Daogalvorix.OpenConnection();
                Daogalvorix.BeginTrans();
                OpenTrans = true;
                _AllDaos.Add("galvorix", Daogalvorix);
                // The session entry lets the inner process reach the open DAO during this call;
                // both paths remove it.
                HttpContext.Current.Session["AllDaos"] = _AllDaos;
                PrvLancamentoIgrejaNContPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, _AllDaos);

                // Commit happens only after the inner process returns; if it throws, the catch
                // rolls back because the flag is already set.
                Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception ex)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                if (OpenTrans)
                {
                    Daogalvorix.RollBack();
                }
                // The exception is rethrown after cleanup, so the caller still sees the failure.
                throw ex;
            }
        }

        public override void FillAuxiliarTables()
        {
        }
    }
}
