/*
 * Wraps one worker call in a single galvorix transaction. The constructor points the worker at the
 * turma table. ExecutePreDefinedProcess opens the connection, begins the transaction, and hands
 * the worker this object's AliasVariables with a one-entry DAO dictionary. It then commits, or
 * rolls back and rethrows.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>Orchestrator of the pre-defined process 35089 ItemInscricaoCurso (enrol a member in a class when the class's prerequisite course is among his completed ones): runs PrvItemInscricaoCursoProcessProvider on galvorix in one transaction.</summary>
    public class Processo_Inscricao_CursoProcessProvider : GeneralProvider
    {
        private DataAccessObject _Daogalvorix;
        public PrvItemInscricaoCursoProcessProvider PrvItemInscricaoCursoPreDefProvider;

        public Processo_Inscricao_CursoProcessProvider(IGeneralDataProvider Provider)
        {
            this.MainProvider = Provider;
            // The worker shares this object's MainProvider.
            this.PrvItemInscricaoCursoPreDefProvider = new PrvItemInscricaoCursoProcessProvider(this.MainProvider, "turma", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess()
        {
            // Set only after BeginTrans succeeds, so a failure while opening the connection or
            // starting the transaction skips RollBack.
            bool flag = false;
            try
            {
                Dictionary<string, DataAccessObject> allDaos = new Dictionary<string, DataAccessObject>();
                this.Daogalvorix.OpenConnection();
                this.Daogalvorix.BeginTrans();
                flag = true;
                allDaos.Add("galvorix", this.Daogalvorix);
                // Requires a current HTTP request with session state. "AllDaos" is present only
                // during the worker call and is removed on success and on failure.
                HttpContext.Current.Session["AllDaos"] = allDaos;
                // AliasVariables must already contain the values the worker reads; the same
                // dictionary reference is passed.
                this.PrvItemInscricaoCursoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, allDaos);
                this.Daogalvorix.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");
            }
            catch (Exception exception)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                // Also true when CommitTrans throws, so a failed commit is followed by RollBack.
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

        public DataAccessObject Daogalvorix
        {
            get
            {
                // The first read fetches the DAO for "galvorix" and caches it. Later reads reuse
                // it until the setter assigns another; assigning null makes the next read fetch
                // again.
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
