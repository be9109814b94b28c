/*
 * Runs one predefined process against the "galvorix" database inside a single transaction.
 * ExecutePreDefinedProcess opens the connection of the lazily created Daogalvorix and begins a
 * transaction. It stores the DAO map in the session under "AllDaos", hands that map to the nested
 * provider built in the constructor for table "supervisao", then commits. On any exception it
 * removes the session entry, rolls back only if the transaction had begun, and rethrows.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
#region PROCESS 'Processo_Deletar_Supervisao'

public class Processo_Deletar_SupervisaoProcessProvider : GeneralProvider
{
   public PrvDeletarsupervisaoProcessProvider PrvDeletarsupervisaoPreDefProvider;
   private DataAccessObject _Daogalvorix;

   public Processo_Deletar_SupervisaoProcessProvider(IGeneralDataProvider Provider)
   {
      this.MainProvider = Provider;

      this.PrvDeletarsupervisaoPreDefProvider = new PrvDeletarsupervisaoProcessProvider(this.MainProvider, "supervisao", "galvorix");
   }

   public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
   {
      return null;
   }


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
      bool TransactionStarted = false;
      try
      {
         var AllDaos = new Dictionary<string, DataAccessObject>();
         this.Daogalvorix.OpenConnection();
         this.Daogalvorix.BeginTrans();
         // Set only after BeginTrans returns, so a failure in OpenConnection or BeginTrans skips
         // the rollback.
         TransactionStarted = true;
         AllDaos.Add("galvorix", Daogalvorix);
         System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
         PrvDeletarsupervisaoPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
         this.Daogalvorix.CommitTrans();
         // Removed on the success path as well as in the catch, so the map never stays in the
         // session after this call.
         System.Web.HttpContext.Current.Session.Remove("AllDaos");
      }
      catch (Exception ex)
      {
         System.Web.HttpContext.Current.Session.Remove("AllDaos");
         if (TransactionStarted)
         {
            this.Daogalvorix.RollBack();
         }
         throw ex;
      }
   }

   public override void FillAuxiliarTables()
   {
   }
}
#endregion
}
