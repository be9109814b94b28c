/*
 * Runs a predefined process inside one database transaction on the "galvorix" connection. The
 * constructor creates the nested PrvAtualizarLiderSupCooProcessProvider for "lideranca" on
 * "galvorix". ExecutePreDefinedProcess opens the connection, begins a transaction, stores the DAO
 * map in the session, hands the map to the nested provider, and then commits. On any exception it
 * removes the session entry, rolls back if the transaction had begun, and rethrows.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;



using PROJETO;
using PROJETO.DataProviders;



namespace PROJETO.DataProviders
{
  public partial class Processo_Atualizar_Lideranca_Sup_CooProcessProvider : GeneralProvider
  {
    public PrvAtualizarLiderSupCooProcessProvider PrvAtualizarLiderSupCooPreDefProvider;

    private DataAccessObject _Daogalvorix = null;

    public Processo_Atualizar_Lideranca_Sup_CooProcessProvider(IGeneralDataProvider Provider)
    {
                        this.MainProvider = Provider;
        // Variables
        PrvAtualizarLiderSupCooPreDefProvider = new PrvAtualizarLiderSupCooProcessProvider(MainProvider, "lideranca", "galvorix");

            }
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      return null;
            
    }


    public DataAccessObject Daogalvorix
    {
      get
      {
         // The DAO is created on first read and cached. The setter can replace it, and a null
         // assignment makes the next read fetch a new one.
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
            // This flag is set only after BeginTrans returns, so the catch block never rolls back
            // a transaction that was never started.
            bool DevoFecharTrans = false;
            try
            {
            Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();

            Daogalvorix.OpenConnection();
            Daogalvorix.BeginTrans();
            DevoFecharTrans = true;
            AllDaos.Add("galvorix", Daogalvorix);

            // The session entry lives only for the duration of the nested process and is removed
            // on both the success and the failure path.
            HttpContext.Current.Session["AllDaos"] = AllDaos;


            PrvAtualizarLiderSupCooPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
            Daogalvorix.CommitTrans();

            HttpContext.Current.Session.Remove("AllDaos");

            }
            catch (Exception ex)
            {
              HttpContext.Current.Session.Remove("AllDaos");

            if (DevoFecharTrans)
            {
            Daogalvorix.RollBack();
            }

              // throw(ex) rethrows the same exception object, but its stack trace restarts at this
              // line.
              throw(ex);
            }
        }




                          public override void FillAuxiliarTables()
                          {

                          }
    }

}
