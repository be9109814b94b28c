/*
 * Runs the predefined process of Prv_Excluir_Lancamento_IgrejaProcessProvider, built for
 * TB_REL_FECHAMENTO, inside one transaction on the bradaTor DAO. ExecutePreDefinedProcess opens
 * the connection, begins the transaction, exposes the DAO map in session under AllDaos during the
 * call, then commits. On failure it removes that session entry, rolls back if the transaction had
 * begun, and rethrows.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Security.Cryptography;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace  PROJETO.DataProviders
{

	public class PrvDeleLancIgrejaProcessProvider : GeneralProvider
	{


		public Prv_Excluir_Lancamento_IgrejaProcessProvider Prv_Excluir_Lancamento_IgrejaPreDefProvider;
	        private DataAccessObject _DaobradaTor;
        public PrvDeleLancIgrejaProcessProvider(IGeneralDataProvider Provider)
	{
		    MainProvider = Provider;
           	Prv_Excluir_Lancamento_IgrejaPreDefProvider = new Prv_Excluir_Lancamento_IgrejaProcessProvider(MainProvider, "TB_REL_FECHAMENTO", "bradaTor");
	}



	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		return null;
	}

        public DataAccessObject DaobradaTor
        {
            get
            {
                // Created on first access; a value assigned through the setter replaces it.
                if (_DaobradaTor == null) _DaobradaTor = Utility.GetDAO("bradaTor");

                return _DaobradaTor;
            }
            set
            {
                _DaobradaTor = value;
            }
        }
    	public void ExecutePreDefinedProcess()
	{
		    bool _TransBegun = false;
		try
		{

			Dictionary<string, DataAccessObject> _AllDaos = new Dictionary<string, DataAccessObject>();
			DaobradaTor.OpenConnection();
			DaobradaTor.BeginTrans();
			_TransBegun = true;
			_AllDaos.Add("bradaTor", DaobradaTor);
			HttpContext.Current.Session["AllDaos"] = _AllDaos;
			Prv_Excluir_Lancamento_IgrejaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables,_AllDaos);
			DaobradaTor.CommitTrans();
			HttpContext.Current.Session.Remove("AllDaos");
		}
        catch (Exception ex)
		{
			HttpContext.Current.Session.Remove("AllDaos");
			// Rolls back only when BeginTrans succeeded, since a failure while opening the
			// connection leaves no transaction to undo.
			if (_TransBegun)
			{
				DaobradaTor.RollBack();
			}
			throw ex;
		}

	}


	public override void FillAuxiliarTables()
	{
	}

	}
}
