/*
 * Runs one predefined process inside a single transaction on the "galvorix" connection. The
 * constructor builds the nested process provider with a fixed query name and database.
 * ExecutePreDefinedProcess opens the connection, begins the transaction and stores the DAO map in
 * the web session under "AllDaos" while the nested process runs. It then commits and removes that
 * entry. On an exception the entry is removed, the transaction is rolled back only if it had
 * begun, and the exception is rethrown.
 */
using System;
using COMPONENTS;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class Processo_Lancar_Valores_MesFech_LocalProcessProvider: GeneralProvider
	{
		public ProvProcessoAtualizarrelLocalProcessProvider ProvProcessoAtualizarrelLocalPreDefProvider;
		private DataAccessObject _Daogalvorix;
		public Processo_Lancar_Valores_MesFech_LocalProcessProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;

			ProvProcessoAtualizarrelLocalPreDefProvider = new ProvProcessoAtualizarrelLocalProcessProvider(MainProvider, "CONS_TOTAL_ENVIAR_ZENVATOR", "galvorix");
		}
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}


		public DataAccessObject Daogalvorix
		{
			get
			{
				if( _Daogalvorix == null ) _Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set
			{
				_Daogalvorix = value;
			}
		}

		public void ExecutePreDefinedProcess()
		{
			Boolean vgFromStart = false;
			try
			{
				Dictionary<String, DataAccessObject> vgDictionary = new Dictionary<String, DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans returns, so a failure while opening or beginning skips
				// RollBack.
				vgFromStart = true;
				vgDictionary.Add("galvorix", Daogalvorix);
				System.Web.HttpContext.Current.Session["AllDaos"] = vgDictionary;
				ProvProcessoAtualizarrelLocalPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, vgDictionary);
				Daogalvorix.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			}
			catch (Exception erro)
			{
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				if (vgFromStart)
				{
					Daogalvorix.RollBack();
				}
				throw erro;
			}
		}

		public override void FillAuxiliarTables()
		{
		}
	}
}
