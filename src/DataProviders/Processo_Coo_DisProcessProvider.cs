/*
 * Runs one predefined process inside a single transaction on the galvorix data access object.
 * ExecutePreDefinedProcess opens the connection and begins the transaction. It then publishes the
 * DAO map in the session under "AllDaos", delegates to PrvAtualizarTabSupPreDefProvider and
 * commits. Any exception removes that session entry, rolls back if the transaction had begun, and
 * rethrows.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.SessionState;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Summary description for Process_Coo_Dis.
	/// </summary>
	public class Processo_Coo_DisProcessProvider : GeneralProvider
	{
	
		// Class of the PreDefined process Pre-Processo_Coo_Dis
		public PrvAtualizarTabSupProcessProvider PrvAtualizarTabSupPreDefProvider;
		public Processo_Coo_DisProcessProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;

			// Built once per instance against the same MainProvider the page passed in.
			PrvAtualizarTabSupPreDefProvider = new PrvAtualizarTabSupProcessProvider(MainProvider, "supervisao", "galvorix");
				
		}
			
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	    {
			return null;
		}
	
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;
		public COMPONENTS.Data.DataAccessObject Daogalvorix
	    {
			get
	        {
	            // Created on first read and cached; a value assigned through the setter replaces
	            // it.
	            if (_Daogalvorix == null) _Daogalvorix = Utility.GetDAO("galvorix");
	            return _Daogalvorix;
			}
			set { _Daogalvorix = value; }
	    }
		public void ExecutePreDefinedProcess()
		{
			bool OpenTransaction = false;

			try
			{
				Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();

				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans returns, so a failed OpenConnection or BeginTrans
				// skips RollBack in the catch.
				OpenTransaction = true;
				
				AllDaos.Add("galvorix", Daogalvorix);
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
				
				PrvAtualizarTabSupPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
				
				Daogalvorix.CommitTrans();

				HttpContext.Current.Session.Remove("AllDaos");

			}
			catch (Exception err)
			{
				HttpContext.Current.Session.Remove("AllDaos");
				if (OpenTransaction) Daogalvorix.RollBack();
				throw err;
			}
		}

		public override void FillAuxiliarTables() 
		{ 
		}
		
	}
}
