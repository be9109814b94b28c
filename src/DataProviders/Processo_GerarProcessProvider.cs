/*
 * Runs a predefined process inside one database transaction on the galvorix DAO. It opens the
 * connection, begins the transaction, stores a dictionary holding that DAO in the session under
 * "AllDaos", and passes the same dictionary to the nested provider. It then commits and removes
 * the session entry. On any exception it removes the session entry, rolls back only if the
 * transaction had begun, and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO;
using Microsoft.VisualBasic;


namespace PROJETO.DataProviders
{
    public class Processo_GerarProcessProvider : GeneralProvider
    {
        public PrvGerarParcelaLancamentoProcessProvider PrvGerarParcelaLancamentoPreDefProvider;

        public Processo_GerarProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
               // Built on the same main provider, against TB_PARAMETRO in the galvorix database;
               // all its work runs inside the transaction opened below.
               PrvGerarParcelaLancamentoPreDefProvider = new PrvGerarParcelaLancamentoProcessProvider(MainProvider, "TB_PARAMETRO", "galvorix");
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
                        return null;
        }

        private DataAccessObject _Daogalvorix;
        public DataAccessObject Daogalvorix
        {
            get
            {
                 if (_Daogalvorix == null)
                 {
                     _Daogalvorix = Utility.GetDAO("galvorix");
                 }
                 return _Daogalvorix;
            }
            set {
                _Daogalvorix = value;
            }
        }

     public void ExecutePreDefinedProcess()
     {
      // Set only after BeginTrans succeeds, so a failure while opening the connection skips the
      // rollback.
      bool Started = false;
      try
      {
	Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string,DataAccessObject>();
	this.Daogalvorix.OpenConnection();
	this.Daogalvorix.BeginTrans();
        Started = true;
	AllDaos.Add("galvorix", this.Daogalvorix);
	HttpContext.Current.Session["AllDaos"] = AllDaos;
	
        PrvGerarParcelaLancamentoPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);


	this.Daogalvorix.CommitTrans();

        HttpContext.Current.Session.Remove("AllDaos");
      }
      catch (Exception x)
      {
	HttpContext.Current.Session.Remove("AllDaos");
        if (Started)
        {
          this.Daogalvorix.RollBack();
        }
        throw (x);
      }
     }
	   
        public override void FillAuxiliarTables()
        {
        }
   
        
    }
}
