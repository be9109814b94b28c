/*
 * Runs one predefined process against the galvorix database inside a single transaction. The
 * constructor builds a sub-provider bound to TB_MESES_FECHAMENTO_IGREJA. ExecutePreDefinedProcess
 * opens the lazily created data access object and begins a transaction. It then publishes that
 * object in the session while the sub-provider runs, and finally commits, or rolls back and
 * rethrows.
 */
using System;
using System.Web;
using System.Web.Services;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	#region Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider

  /// <summary>
  /// Summary description for Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider
  /// </summary>
  public class Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider : GeneralProvider
  {
    #region Sub Providers the Process Declaration
	
		public PrvExcluirMesesFechLocalProcessProvider PrvExcluirMesesFechLocalPreDefProvider;
		
    #endregion
	
    #region Constructor
    
    public Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider(IGeneralDataProvider Provider)
    {
		  MainProvider = Provider;
				
			// The sub-provider receives this provider's MainProvider together with its own table
			// and database names.
			PrvExcluirMesesFechLocalPreDefProvider = new PrvExcluirMesesFechLocalProcessProvider(MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "galvorix");			
    }
    #endregion

    #region Functions

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
		  return null;
		}
		#endregion
		
		#region DataAccessObject Declarations



		private COMPONENTS.Data.DataAccessObject _Daogalvorix;


    /// <summary>
    /// Returns the data access object of the database
    /// </summary>
    public COMPONENTS.Data.DataAccessObject Daogalvorix
		{
		  get
		  {
        // Created on first read and reused afterwards, so the open, begin, commit and rollback
        // calls below all act on one object unless the setter replaces it in between.
        if (_Daogalvorix == null)
			    _Daogalvorix = Utility.GetDAO("galvorix");
		    return _Daogalvorix;
		  }
		  set
		  {
		    _Daogalvorix = value;
		  }
		}

		
		#endregion


	    #region Process Functions
    /// <summary>
    /// Responsible for Executing Pre-Defined Process
    /// </summary>
	    public void ExecutePreDefinedProcess()
	    {
		    bool BeginTrans = false;
	    try
		    {
			    System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.DataAccessObject>();
				    Daogalvorix.OpenConnection();				
			    Daogalvorix.BeginTrans();
			    // Set only after BeginTrans returns, so a failure while opening the connection or
			    // starting the transaction skips the rollback in the catch block.
			    BeginTrans = true;
							    AllDaos.Add("galvorix", Daogalvorix);
										
				// Kept in the session under AllDaos only while the sub-provider runs, so code it
				// reaches can find the open object by database name; the entry is removed on both
				// success and failure.
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
									    PrvExcluirMesesFechLocalPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
					    Daogalvorix.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				
		    }
		    catch (Exception ex)
		    {
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
			    if (BeginTrans)
			    {
				    Daogalvorix.RollBack();
			    }
			    throw ex;
		    }
	    }
	    #endregion

		public override void FillAuxiliarTables()
		{			
		}
  }

	#endregion

}
