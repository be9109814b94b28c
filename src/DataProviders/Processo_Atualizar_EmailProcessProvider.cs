/*
 * Runs a predefined process against the galvorix database inside one transaction. The constructor
 * builds a liderancaProcessProvider on the same main provider, bound to "lideranca" and
 * "galvorix". ExecutePreDefinedProcess opens the connection, begins a transaction, puts the DAO
 * map in the session under "AllDaos" and hands that map to the lideranca provider. It then
 * commits, or, on any exception, rolls back and rethrows, removing the session entry on both
 * paths.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class Processo_Atualizar_EmailProcessProvider : GeneralProvider
	{
		public liderancaProcessProvider liderancaPreDefProvider;

		public Processo_Atualizar_EmailProcessProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			liderancaPreDefProvider = new liderancaProcessProvider(MainProvider, "lideranca", "galvorix");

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
				// Created on first read; a DAO assigned through the setter is used as it is.
				if (_Daogalvorix == null) _Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set
			{
				_Daogalvorix = value;
			}

		}

		public void ExecutePreDefinedProcess()
		{
			bool BeginTran = false;
			try
			{
				Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans returns, so if OpenConnection or BeginTrans throws,
				// the catch block skips RollBack.
				BeginTran = true;
				AllDaos.Add("galvorix", Daogalvorix);
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
				// Receives the same map stored in the session, keyed "galvorix", so its work runs
				// on this open transaction.
				liderancaPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables,AllDaos);

				Daogalvorix.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			}
			catch (Exception ex)
			{
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				if (BeginTran) { Daogalvorix.RollBack(); }
				throw ex;
			}
		}

		public override void FillAuxiliarTables()
		{

		}

	}


}
