/*
 * Runs one predefined process against the galvorix database inside a single transaction. The
 * constructor builds a sub-provider bound to TB_MESES_USADOS. ExecutePreDefinedProcess opens the
 * data access object, which is created on first use, and starts a transaction. It lends that
 * object to the sub-provider through the session, then commits, or on any exception clears the
 * session entry, rolls back and rethrows.
 */
using System;
using System.Web;
using System.Web.Services;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	#region Processo_Reabrer_mes_vigenteProcessProvider

  /// <summary>
  /// Summary description for Processo_Reabrer_mes_vigenteProcessProvider
  /// </summary>
  public class Processo_Reabrer_mes_vigenteProcessProvider : GeneralProvider
  {
    #region Sub Providers the Process Declaration
	
		public PrvAlterarMesReferenciaProcessProvider PrvAlterarMesReferenciaPreDefProvider;
		
    #endregion
	
    #region Constructor
    
    public Processo_Reabrer_mes_vigenteProcessProvider(IGeneralDataProvider Provider)
    {
		  MainProvider = Provider;
				
			// The sub-provider shares this provider's MainProvider and is given its own table and
			// database names.
			PrvAlterarMesReferenciaPreDefProvider = new PrvAlterarMesReferenciaProcessProvider(MainProvider, "TB_MESES_USADOS", "galvorix");			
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
        // Lazy creation means every step of ExecutePreDefinedProcess works on the same data access
        // object unless the setter swaps it.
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
			    // Only true once BeginTrans has succeeded, so an exception from OpenConnection or
			    // BeginTrans is rethrown without a rollback.
			    BeginTrans = true;
							    AllDaos.Add("galvorix", Daogalvorix);
										
				// The dictionary maps database name to data access object; it stays in the session
				// just for the sub-provider call and is removed whether the call succeeds or
				// throws.
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
									    PrvAlterarMesReferenciaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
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
