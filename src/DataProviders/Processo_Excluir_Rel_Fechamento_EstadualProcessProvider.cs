using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
    /// <summary>Provides a strong-named instance of the <see cref="Processo_Excluir_Rel_Fechamento_EstadualProcessProvider" />. </summary>
    public class Processo_Excluir_Rel_Fechamento_EstadualProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Process provider for TB_REL_FECHAMENTO. Unlike the other process classes here, it runs
        /// on bradaTor rather than galvorix.
        /// </summary>
        public PROJETO.DataProviders.TB_REL_FECHAMENTOProcessProvider TB_REL_FECHAMENTOPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _DaobradaTor;

        /// <summary>Constructor of Processo_Excluir_Rel_Fechamento_EstadualProcessProvider</summary>
        public Processo_Excluir_Rel_Fechamento_EstadualProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider =  Provider;
            TB_REL_FECHAMENTOPreDefProvider = new PROJETO.DataProviders.TB_REL_FECHAMENTOProcessProvider(MainProvider, "TB_REL_FECHAMENTO",  "bradaTor");
        }

        /// <summary>DataProvider-based Constructor. This Constructor should be used when doing a complex search on the form</summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        /// <summary> Provides a reference to the DataAccessObject used for the database operations in this table</summary>
        public COMPONENTS.Data.DataAccessObject DaobradaTor
        {
            get
            {
                // Created on first read and reused afterwards. A value set through the setter
                // takes precedence.
                if (_DaobradaTor == null) _DaobradaTor = Utility.GetDAO("bradaTor");
                return _DaobradaTor;
            }
            set
            {
                _DaobradaTor = value;
            }
        }

        /// <summary>Method to be called by form in order to execute the Process</summary>
        public void ExecutePreDefinedProcess()
        {

            // Despite its name, this flag records that BeginTrans succeeded. RollBack runs only
            // when it is true.
            bool IsSessionStart = false;
            try
            {
                Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();

                DaobradaTor.OpenConnection();
                DaobradaTor.BeginTrans();
                IsSessionStart = true;

                // The key must be bradaTor so it matches the database name given to
                // TB_REL_FECHAMENTOPreDefProvider.
                AllDaos.Add("bradaTor", DaobradaTor);
                // Published in Session only for the duration of the run. Both exits remove it,
                // including when CommitTrans itself fails.
                HttpContext.Current.Session["AllDaos"] =  AllDaos;

                TB_REL_FECHAMENTOPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
                DaobradaTor.CommitTrans();
                HttpContext.Current.Session.Remove("AllDaos");

            }
            catch (Exception e)
            {
                HttpContext.Current.Session.Remove("AllDaos");
                if (IsSessionStart)
                {
                    DaobradaTor.RollBack();
                }
                throw (e);
            }

        }
        /// <summary> This method populates all Auxiliar tables needed for entries</summary>
        public override void FillAuxiliarTables()
        {
        }
    }
}
