/*
 * Runs one predefined process against the galvorix database inside a single transaction. The
 * constructor builds the inner process provider for the celulas table. ExecutePreDefinedProcess
 * opens the lazily created data access object, publishes it in the session under AllDaos and hands
 * it, with AliasVariables, to that provider. It then commits, or it rolls back and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using COMPONENTS.Data;
using System.Web;
namespace PROJETO.DataProviders
{
    public class Processo_TB_Celula_Sup_x_CooProcessProvider : GeneralProvider
    {
        public PrvAtualizarTBCelulaSupCooProcessProvider PrvAtualizarTBCelulaSupCooPreDefProvider;
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        
		
		public Processo_TB_Celula_Sup_x_CooProcessProvider(IGeneralDataProvider Provider)
		{
		    MainProvider = Provider;
			PrvAtualizarTBCelulaSupCooPreDefProvider = new PrvAtualizarTBCelulaSupCooProcessProvider(MainProvider, "celulas", "galvorix");
		}

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        { return null; }
		public COMPONENTS.Data.DataAccessObject Daogalvorix
		{
			// Created on first read, so a DAO assigned through the setter beforehand is used
			// instead.
			get { if(_Daogalvorix == null) _Daogalvorix =  Utility.GetDAO("galvorix"); return _Daogalvorix; }
			set { _Daogalvorix = value; }
		}

		public void ExecutePreDefinedProcess()
		{
			Boolean InTransaction = false;
			try {
				Dictionary<String,COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string,COMPONENTS.Data.DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans(); InTransaction = true;
				AllDaos.Add("galvorix",Daogalvorix);
				HttpContext.Current.Session["AllDaos"] = AllDaos;
				PrvAtualizarTBCelulaSupCooPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
				Daogalvorix.CommitTrans();
				HttpContext.Current.Session.Remove("AllDaos");
			}
			catch (Exception ex) {
				HttpContext.Current.Session.Remove("AllDaos");
				// Rollback runs only once BeginTrans has succeeded, so a failure in OpenConnection
				// skips it.
				if (InTransaction)
				{
					Daogalvorix.RollBack();
				}
				throw ex;
			}
		}

		public override void FillAuxiliarTables()
		{
		}
    }
}
