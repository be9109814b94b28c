/*
 * Runs one predefined process inside a single transaction on the galvorix connection. The
 * constructor builds the inner process provider over TB_PARAMETRO. ExecutePreDefinedProcess opens
 * the connection, begins the transaction and places the DAO map in the web session under "AllDaos"
 * while the inner process runs. It then commits, or rolls back and rethrows.
 */
namespace PROJETO.DataProviders
{
	using System;
	using COMPONENTS.Data;
	using System.Collections.Generic;

		public class Processo_Lancar_Oferta_MissionariaProcessProvider: GeneralProvider
		{
			public prvLancarOfertaMissionariaProcessProvider prvLancarOfertaMissionariaPreDefProvider;

			#region -- PreDefinedPage --
		    
			public Processo_Lancar_Oferta_MissionariaProcessProvider(IGeneralDataProvider Provider)
				{
						
					this.MainProvider = Provider;


			#region -- PreDefinedProvider --

                                  // Shares this object's MainProvider, so the inner provider works
                                  // against the same page provider.
                                  prvLancarOfertaMissionariaPreDefProvider = new prvLancarOfertaMissionariaProcessProvider(MainProvider,"TB_PARAMETRO","galvorix");
				#endregion
				}
			#endregion

			#region -- Creating DataProviderItem --
				    
			public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
				{
					return null;
				}                                
			#endregion
			
			private DataAccessObject _Daogalvorix = null;
			/// <summary>
			/// Fetched on first read and then reused, so every later call in this object uses the
			/// same connection and transaction; the setter lets a caller replace it.
			/// </summary>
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
					// Becomes true only after BeginTrans returns, so a failure in OpenConnection
					// or BeginTrans skips the rollback.
					bool InTransaction = false;
					try
						{
							Dictionary<string, DataAccessObject> AllDaos = new Dictionary<string, DataAccessObject>();
							Daogalvorix.OpenConnection();
							Daogalvorix.BeginTrans();
                            InTransaction = true;
							AllDaos.Add("galvorix",Daogalvorix);
							// Publishes the map for the length of the inner call; both the success
							// path and the catch remove it again.
							System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
							 // Passes null as the first argument, together with this provider's
							 // own AliasVariables and the map holding the one galvorix DAO.
							 prvLancarOfertaMissionariaPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);

							Daogalvorix.CommitTrans();
							System.Web.HttpContext.Current.Session.Remove("AllDaos");
						
						}
					catch (Exception exception)
						{
							System.Web.HttpContext.Current.Session.Remove("AllDaos");
							if (InTransaction)
								{
									Daogalvorix.RollBack();
								}
							// After the session key is removed and any rollback is done, the
							// exception goes on to the caller.
							throw exception;
						}
				}


                        public override void FillAuxiliarTables()
                                    {

					    }

		}
}
