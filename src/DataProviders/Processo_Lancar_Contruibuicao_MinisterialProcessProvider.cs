/*
 * Runs one predefined ledger process against the galvorix database inside a single transaction.
 * The constructor builds the inner CONS_LANCAMENTOSProcessProvider. Daogalvorix supplies the
 * connection, and ExecutePreDefinedProcess wraps the inner run with begin, commit or rollback.
 */
namespace PROJETO.DataProviders
{
	using System;
	using System.Collections.Generic;
	using COMPONENTS.Data;

	/// <summary>
	/// Utility Process only for execute PreDefined process.
	/// </summary>    
	public class Processo_Lancar_Contruibuicao_MinisterialProcessProvider: GeneralProvider
	{
		public CONS_LANCAMENTOSProcessProvider CONS_LANCAMENTOSPreDefProvider;
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;
		public Processo_Lancar_Contruibuicao_MinisterialProcessProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;
			CONS_LANCAMENTOSPreDefProvider = new CONS_LANCAMENTOSProcessProvider(this.MainProvider, "VV_SOMA_RECEITAOPERACIONAL", "galvorix");
		}

		public override GeneralDataProviderItem GetDataProviderItem(
			GeneralDataProvider Provider)
		{
			return null;
		}

		/// <summary>
		/// Connection.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Daogalvorix 
		{
			get
			{
				// Created on first read and then cached; a value assigned through the setter is
				// used instead.
				if(_Daogalvorix == null)
					_Daogalvorix = PROJETO.Utility.GetDAO("galvorix");
				return _Daogalvorix;
			}
			set
			{
				_Daogalvorix = value;
			}
		}


		/// <summary>
		/// Execute Process.
		/// </summary>
		public void ExecutePreDefinedProcess() 
		{
			bool trans = false;
			try
			{
				Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string,COMPONENTS.Data.DataAccessObject>();
				Daogalvorix.OpenConnection();
				Daogalvorix.BeginTrans();
				// Set only after BeginTrans succeeds, so a failure while opening or starting the
				// transaction never triggers a rollback.
				trans = true;

				AllDaos.Add("galvorix", this.Daogalvorix);
				
				// The DAO dictionary is available in the session while the inner process runs. It
				// is removed afterwards on both success and failure.
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
				
				this.CONS_LANCAMENTOSPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, AllDaos);

				this.Daogalvorix.CommitTrans();

				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			}
			catch (Exception e)
			{
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				if (trans)
				{
					this.Daogalvorix.RollBack();
				}
				throw e;
			}
		}

        public override void FillAuxiliarTables()
        {
        }
    }
}
