/*
 * Three process providers and one item/data provider pair for table rows. The first provider
 * deletes every row matching a month, year and code filter. The second selects members rows by
 * four old values and, for each row, builds and runs column updates to new values. The third runs
 * a wrapped provider inside one transaction on the "galvorix" DAO, sharing that DAO through the
 * session under "AllDaos" while it runs. Each process provider copies the caller's parent
 * dictionary, adds its own data provider, builds a filter from AliasVariables, calls
 * CreateParameters, selects all rows, then rebuilds the select command's key conditions for each
 * row before acting on it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Deletes the rows whose mesReferencia, anoReferencia and codigoIgreja equal the ParamMes,
    /// ParamAno and ParamCodIgreja alias variables.
    /// </summary>
    public class TB_REL_FECHAMENTOProcessProvider : GeneralProvider {
        public bradaTor_TB_REL_FECHAMENTODataProvider DataProvider;
        
        public TB_REL_FECHAMENTOProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) {
            this.MainProvider = Provider;
            // The data provider is bound to index "PK_TB_REL_FECHAMENTO" and named
            // "Item_Rel_Fechamento", and gets a back-reference to this provider as its
            // PageProvider.
            DataProvider = new bradaTor_TB_REL_FECHAMENTODataProvider(this.MainProvider, TableName, DataBaseName, "PK_TB_REL_FECHAMENTO", "Item_Rel_Fechamento");
            DataProvider.PageProvider = this;
            
        }
        
        /// <summary>
        /// Returns null because this provider keeps no item of its own; rows live in DataProvider.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return null;
        }
        
        /// <summary>
        /// AllDaos must hold a key equal to DataProvider.DataBaseName, or the first line throws
        /// before any filter is built. The caller's dictionary is copied, so adding this provider
        /// does not change it. A null parent dictionary gives an empty one, and a parent entry with
        /// the same name as this provider makes Add throw.
        /// </summary>
        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos) {
				DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			 
				this.AliasVariables=AliasVariables;
				Dictionary<string, GeneralDataProvider> AllParentItems = null; 
				if(AllParentItemsFromParent != null) {
				     	AllParentItems = new Dictionary<string,GeneralDataProvider>(AllParentItemsFromParent);
				}
				if(AllParentItems == null) {
				     	AllParentItems = new Dictionary<string,GeneralDataProvider>();
						
				}
				
				AllParentItems.Add(DataProvider.Name, DataProvider);
				try { 
				// Builds a filter of the form ((mesReferencia = m ) and anoReferencia = a ) and
				// codigoIgreja = c, with month and year formatted as Text and the code as Integer.
				// If any of the three alias keys is missing or null, the catch sets "1 = 2", which
				// matches no row, so nothing is deleted. In that case OrderBy is not cleared.
				DataProvider.FiltroAtual = "((" + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("codigoIgreja") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCodIgreja"].ToString(), FieldType.Integer);
				((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).OrderBy = "";
				} catch { 
				DataProvider.FiltroAtual = "1 = 2";
				}
				// Must run before SelectAllItems so that Parameters holds the key fields that the
				// per-row loop turns into conditions.
				DataProvider.CreateParameters();
				List<GeneralDataProviderItem> Itens = DataProvider.SelectAllItems(true);
						
				// For each row, the row is made current and the select command gets fresh equality
				// conditions on the key parameters, so the delete targets only that row. Null
				// entries are skipped.
				foreach(GeneralDataProviderItem Item in Itens){
					if(Item==null) { 
						continue;
					} 
					DataProvider.Item = Item;
					DataProvider.SelectCommand.Parameters.Clear();
					// Every key parameter becomes an Equal condition on its quoted column name.
					// Only a DateParameter receives the command's DateFormat; all others get an
					// empty format.
					foreach (ParameterStruct ParameterStruct in DataProvider.Parameters.Values) {
						string DateFormat = "";
						if(ParameterStruct.Parameter is DateParameter) {
							DateFormat = ((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).DateFormat;
						}
						((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).AddParameter(ParameterStruct.Name, ParameterStruct.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ParameterStruct.Name), Condition.Equal, false);
					}
					// FillAuxiliarTables has an empty body here, so this call does nothing before
					// the delete.
					FillAuxiliarTables(AllParentItems);
					DataProvider.DeleteItem(Item, true);
				};
        }
			 
        /// <summary>
        /// Empty body; called once per row just before that row is deleted.
        /// </summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems) {			 
        }
		
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
		}

}

/// <summary>
/// Selects members rows by the old Distrito, Coordenacao, Supervisao and Celula values, and for
/// each row runs processes that set those columns to new values.
/// </summary>
public class PrvAtualizar_Tab_MembroProcessProvider:GeneralProvider {
	public galvorix_membrosDataProvider DataProvider;
	
	public PrvAtualizar_Tab_MembroProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) {
		this.MainProvider = Provider;
		// Bound to index "PK_membros" and named "Atualizar_Tab_Membro". CreateProcess looks up
		// that name in AllParentItems.
		DataProvider = new galvorix_membrosDataProvider(this.MainProvider, TableName, DataBaseName, "PK_membros", "Atualizar_Tab_Membro");
		DataProvider.PageProvider = this;
		
	}
	
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
		return null;
	}
	
	/// <summary>
	/// Uses the same setup as the deleting provider. AllDaos must contain
	/// DataProvider.DataBaseName, and the copied parent dictionary gains this provider under its
	/// Name.
	/// </summary>
	public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos) {
		DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
		this.AliasVariables = AliasVariables;
		Dictionary<string, GeneralDataProvider> AllParentItems = null; 
		if(AllParentItemsFromParent != null) {
				AllParentItems = new Dictionary<string,GeneralDataProvider>(AllParentItemsFromParent);
		}
		if(AllParentItems == null) {
				AllParentItems = new Dictionary<string,GeneralDataProvider>();
				
		}
		
		AllParentItems.Add(DataProvider.Name, DataProvider);
		try {
			// Four nested equality tests on the ParamDisOld, ParamCooOld, ParamSupOld and
			// ParamCelOld aliases, all formatted as Text. A missing or null alias makes the catch
			// use "1 = 2", so no row is touched.
			DataProvider.FiltroAtual = "(((" + DataProvider.Dao.PoeColAspas("Distrito") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamDisOld"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("Coordenacao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCooOld"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("Supervisao") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamSupOld"].ToString(), FieldType.Text) + " ) and " + DataProvider.Dao.PoeColAspas("Celula") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCelOld"].ToString(), FieldType.Text);
		((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).OrderBy = "";
		} catch {
			DataProvider.FiltroAtual = "1 = 2";
		}
		DataProvider.CreateParameters();
		List<GeneralDataProviderItem> Itens = DataProvider.SelectAllItems(true);
		
			foreach (GeneralDataProviderItem Item in Itens) {
				if(Item == null) { 
						continue;
				} 
				DataProvider.Item = Item;
				DataProvider.SelectCommand.Parameters.Clear();
				foreach (ParameterStruct ParameterStruct in DataProvider.Parameters.Values) {
					string DateFormat = "";
					if(ParameterStruct.Parameter is DateParameter) {
							DateFormat = ((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).DateFormat;
					}
					((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).AddParameter(ParameterStruct.Name, ParameterStruct.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ParameterStruct.Name), Condition.Equal, false);
				}
				FillAuxiliarTables(AllParentItems);
				// Rebuilds Process for the current row. Each row's processes are created from that
				// row's values and run with the same Dao that selected the rows.
				CreateProcess(AllParentItems, AliasVariables);
				// Skips execution when no block in CreateProcess was enabled, for example when
				// PageNumber is 0.
				if(Process != null && Process.Count > 0) {
					DataProcessEntry.ExecuteProcess(new List<Process>(Process.Values), DataProvider.Dao);
				}
			};
	}
	
	public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems) {
	}
	
	public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
	}
	/// <summary>
	/// An empty name with AllProcess true enables all four update blocks.
	/// </summary>
	public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables) {
        CreateProcess(AllParentItems, AliasVariables, "", true);
	}
	
	/// <summary>
	/// Each of the four blocks runs when the "Atualizar_Tab_Membro" provider has PageNumber above 0
	/// and either ProcessName matches the block's name or AllProcess is true. AllParentItems must
	/// contain that key, or the first test throws. The enabled blocks run in a fixed order:
	/// Distrito, Coordenacao, Supervisao, Celula.
	/// </summary>
	public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess) {	
    string S = "";	object param = "";	object paramValue = "";
		// A new dictionary per call means processes from the previous row are never run again.
		Process = new Dictionary<string, Process>();
	        
		Process.Clear();
		
		GeneralDataProviderItem item;
		string FieldName;
		
		if(AllParentItems["Atualizar_Tab_Membro"].PageNumber > 0 && (ProcessName == "Dis_processo" || AllProcess)) {
			// The alias value must convert to double, for example "5" becomes 5.0. Otherwise
			// Convert throws, and nothing here catches it. SetValue runs before the condition
			// loop, so the loop reads the row's values as they stand after this change and after
			// changes from earlier blocks.
			paramValue = Convert.ToDouble(AliasVariables["ParamDisNew"]);
			AllParentItems["Atualizar_Tab_Membro"].Item["Distrito"].SetValue(paramValue);
			param = AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item["Distrito"].GetFormattedValue(), FieldType.Text);
			        S = "";
			
			// Joins one "column = value AND " piece for each parameter flagged Update, using each
			// field's own FieldType for formatting.
			foreach (string FieldNameStr in AllParentItems["Atualizar_Tab_Membro"].Parameters.Keys)
			{
			     FieldName = FieldNameStr;
			        if(AllParentItems["Atualizar_Tab_Membro"].Parameters[FieldName].Update) {
			            S+=AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].Name) + " = " + AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].GetValue().ToString(), AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].FieldType) + " AND ";
			        }
			}
			// Removing the last four characters drops the trailing "AND ". For example, "x = 1 AND
			// " (10 characters) becomes "x = 1 ". An empty S fails the length test and stays
			// empty.
			if(S.Length > 5) S = S.Remove(S.Length - 4);			
			// Target table "membros", the quoted column to change, the formatted new value as
			// param, and S as the row condition.
			Process p = new Process(AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("membros"), AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("Distrito"), param, S, 0, false);
			// Safe from duplicate keys because Process was recreated at the start of this call.
			Process.Add("Dis_processo585519", p);
		}
		
		// Same steps as the Distrito block, using ParamCooNew and the Coordenacao column.
		if(AllParentItems["Atualizar_Tab_Membro"].PageNumber > 0 && (ProcessName == "Coo_processo" || AllProcess)) {
			paramValue = Convert.ToDouble(AliasVariables["ParamCooNew"]);
			AllParentItems["Atualizar_Tab_Membro"].Item["Coordenacao"].SetValue(paramValue);
			param = AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item["Coordenacao"].GetFormattedValue(), FieldType.Text);
			        S = "";
			
			foreach (string FieldNameStr in AllParentItems["Atualizar_Tab_Membro"].Parameters.Keys)
			{
			     FieldName = FieldNameStr;
			        if(AllParentItems["Atualizar_Tab_Membro"].Parameters[FieldName].Update) {
			            S+=AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].Name) + " = " + AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].GetValue().ToString(), AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].FieldType) + " AND ";
			        }
			}
			if(S.Length > 5) S = S.Remove(S.Length - 4);			
			Process p = new Process(AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("membros"), AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("Coordenacao"), param, S, 0, false);
			Process.Add("Coo_processo585520", p);
		}
		
		// Same steps again for ParamSupNew and Supervisao. By now the condition may include values
		// set by the earlier blocks.
		if(AllParentItems["Atualizar_Tab_Membro"].PageNumber > 0 && (ProcessName == "Sup_processo" || AllProcess)) {
			paramValue = Convert.ToDouble(AliasVariables["ParamSupNew"]);
			AllParentItems["Atualizar_Tab_Membro"].Item["Supervisao"].SetValue(paramValue);
			param = AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item["Supervisao"].GetFormattedValue(), FieldType.Text);
			        S = "";
			
			foreach (string FieldNameStr in AllParentItems["Atualizar_Tab_Membro"].Parameters.Keys)
			{
			     FieldName = FieldNameStr;
			        if(AllParentItems["Atualizar_Tab_Membro"].Parameters[FieldName].Update) {
			            S+=AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].Name) + " = " + AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].GetValue().ToString(), AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].FieldType) + " AND ";
			        }
			}
			if(S.Length > 5) S = S.Remove(S.Length - 4);			
			Process p = new Process(AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("membros"), AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("Supervisao"), param, S, 0, false);
			Process.Add("Sup_processo585521", p);
		}
		
		// Last block, for ParamCelNew and Celula. Its Process key follows its own numeric suffix.
		if(AllParentItems["Atualizar_Tab_Membro"].PageNumber > 0 && (ProcessName == "Cel_processo" || AllProcess)) {
			paramValue = Convert.ToDouble(AliasVariables["ParamCelNew"]);
			AllParentItems["Atualizar_Tab_Membro"].Item["Celula"].SetValue(paramValue);
			param = AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item["Celula"].GetFormattedValue(), FieldType.Text);
			        S = "";
			
			foreach (string FieldNameStr in AllParentItems["Atualizar_Tab_Membro"].Parameters.Keys)
			{
			     FieldName = FieldNameStr;
			        if(AllParentItems["Atualizar_Tab_Membro"].Parameters[FieldName].Update) {
			            S+=AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].Name) + " = " + AllParentItems["Atualizar_Tab_Membro"].Dao.ToSql(AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].GetValue().ToString(), AllParentItems["Atualizar_Tab_Membro"].Item[FieldName].FieldType) + " AND ";
			        }
			}
			if(S.Length > 5) S = S.Remove(S.Length - 4);			
			Process p = new Process(AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("membros"), AllParentItems["Atualizar_Tab_Membro"].Dao.PoeColAspas("Celula"), param, S, 0, false);
			Process.Add("Cel_processo583864", p);
		}
		
		}

}public class Processo_Enviar_Supervisao_Para_CoordenacaoProcessProvider : GeneralProvider {
    
        /// <summary>
        /// Created in the constructor on table "membros" of database "galvorix";
        /// ExecutePreDefinedProcess delegates to it.
        /// </summary>
        public PrvEnviarSupCooProcessProvider PrvEnviarSupCooPreDefProvider;
        
        //Propriedade para colocar uma transação nesse dao
		private COMPONENTS.Data.DataAccessObject _Daogalvorix;
        
       #region Constructor
        /// <summary>
        /// Needs only the main provider; table and database names are fixed here.
        /// </summary>
        public Processo_Enviar_Supervisao_Para_CoordenacaoProcessProvider(IGeneralDataProvider Provider){
            this.MainProvider = Provider;
            PrvEnviarSupCooPreDefProvider = new PrvEnviarSupCooProcessProvider(this.MainProvider, "membros", "galvorix");
        }
        
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return null;
        }
		
		/// <summary>
		/// Fetched once through Utility.GetDAO("galvorix") and then cached. The setter lets a
		/// caller supply another DAO before execution.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Daogalvorix {
			get {
				if(_Daogalvorix == null) _Daogalvorix = Utility.GetDAO("galvorix");
				return _Daogalvorix;			
			}
			set {
				_Daogalvorix = value;				
			}
		}
        
       #endregion  Constructor
	   
		/// <summary>
		/// Needs HttpContext.Current with a session. AliasVariables is the inherited field and must
		/// be set before this call. On success the wrapped provider's work is committed as one
		/// unit. On any exception the session entry is removed, the transaction is rolled back if
		/// one was begun, and the exception is rethrown.
		/// </summary>
		public void ExecutePreDefinedProcess() {
			bool ExistsTransaction = false;
			
			try {
			 
				Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();				
				
				Daogalvorix.OpenConnection();	
				Daogalvorix.BeginTrans();
				
				// Set only after BeginTrans succeeds, so a failure while opening the connection or
				// starting the transaction does not call RollBack.
				ExistsTransaction = true;					
				
				AllDaos.Add("galvorix", Daogalvorix);

				// Exposes the transactional DAO through the session for as long as the wrapped
				// process runs; both paths remove the entry afterwards.
				System.Web.HttpContext.Current.Session["AllDaos"] = AllDaos;
				
				// Null parents make the wrapped provider start from an empty parent dictionary.
				PrvEnviarSupCooPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, AllDaos);
						
				Daogalvorix.CommitTrans();					
				
				System.Web.HttpContext.Current.Session.Remove("AllDaos"); 
			} catch(Exception ex) {
				System.Web.HttpContext.Current.Session.Remove("AllDaos"); 
				if(ExistsTransaction) {
					Daogalvorix.RollBack();
				}
				throw ex;
			}
		}

		/// <summary>
		/// Empty override; this provider keeps no auxiliary tables.
		/// </summary>
		public override void FillAuxiliarTables() {
		}

    }public class belravel_TB_MESES_FECHAMENTO_IGREJAItem : GeneralDataProviderItem {
	
        /// <summary>
        /// Passed to Utility.GetDAO when Dao is first read.
        /// </summary>
        private string DataBaseName;
        
        private COMPONENTS.Data.DataAccessObject _Dao;
		/// <summary>
		/// Read-only and lazy: the DAO is looked up on first access and reused afterwards.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Dao {
			get {
				if(_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;			
			}
		}
        
        /// <summary>
        /// Creates an item with all twelve fields.
        /// </summary>
        public belravel_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName) : this(DataBaseName, true) {
        }
        
        /// <summary>
        /// Creates an item with only the named fields, kept in the order given.
        /// </summary>
        public belravel_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames){
            
        }
		
        private belravel_TB_MESES_FECHAMENTO_IGREJAItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Checks each of the twelve known columns once and adds the ones requested, or all of
        /// them. A requested name that is not among the twelve makes the rebuild throw
        /// KeyNotFoundException, and a name given twice makes FieldsNew.Add throw.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if(AllFields || Contains(FieldNames, "codigoIgreja")) Fields.Add("codigoIgreja", new TextField("codigoIgreja", "", null, true));
			if(AllFields || Contains(FieldNames, "Igreja")) Fields.Add("Igreja", new TextField("Igreja", "", null, true));
			if(AllFields || Contains(FieldNames, "mesReferencia")) Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "anoReferencia")) Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if(AllFields || Contains(FieldNames, "EntregueIgreja")) Fields.Add("EntregueIgreja", new BooleanField("EntregueIgreja", "", null, true));
			if(AllFields || Contains(FieldNames, "recebidoBRADATOR")) Fields.Add("recebidoBRADATOR", new BooleanField("recebidoBRADATOR", "", null, true));
			if(AllFields || Contains(FieldNames, "dataEntregue")) Fields.Add("dataEntregue", new DateField("dataEntregue", "", null, true));
			if(AllFields || Contains(FieldNames, "dataRecebido")) Fields.Add("dataRecebido", new DateField("dataRecebido", "", null, true));
			if(AllFields || Contains(FieldNames, "anexoRelatorio")) Fields.Add("anexoRelatorio", new TextField("anexoRelatorio", "", null, true));
			if(AllFields || Contains(FieldNames, "anexoOfx")) Fields.Add("anexoOfx", new TextField("anexoOfx", "", null, true));
			if(AllFields || Contains(FieldNames, "VALORARECEBER")) Fields.Add("VALORARECEBER", new DecimalField("VALORARECEBER", "", null, true));
			if(AllFields || Contains(FieldNames, "VALORECEBIDO")) Fields.Add("VALORECEBIDO", new DecimalField("VALORECEBIDO", "", null, true));
			
            // The first pass adds fields in declaration order, so the rebuild restores the
            // caller's order. For example, ("anoReferencia", "codigoIgreja") first yields
            // codigoIgreja, anoReferencia and is then rebuilt as anoReferencia, codigoIgreja.
            if(!AllFields) {
                Dictionary<string, FieldBase> FieldsNew = new Dictionary<string, FieldBase>();
                foreach(string FieldName in FieldNames) {
                    FieldsNew.Add(FieldName, Fields[FieldName]);
                }
                Fields = FieldsNew;
            }
            
            return Fields;
        }
        
		
        /// <summary>
        /// Empty, so items of this type pass validation unconditionally.
        /// </summary>
        public override void Validate(GeneralDataProvider provider) {
            
        }

    }
    
	public class belravel_TB_MESES_FECHAMENTO_IGREJADataProvider : GeneralDataProvider {
		
	    /// <summary>
	    /// Reads the named field from the current Item, so an Item must be set first.
	    /// </summary>
	    public COMPONENTS.Data.FieldBase this[string ColumnName] {
            get {
                return Item[ColumnName];
            }
        }
		
        /// <summary>
        /// Every item this provider creates carries all twelve fields.
        /// </summary>
        public override Dictionary<string, FieldBase> CreateItemFields() {
            return belravel_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(true); 
        }

        /// <summary>
        /// Passes an empty string and false as the last two base arguments.
        /// </summary>
        public belravel_TB_MESES_FECHAMENTO_IGREJADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false){
            	            
        }
        

        /// <summary>
        /// For "PK_TB_MESES_FECHAMENTO_IGREJA", adds one parameter each for codigoIgreja,
        /// mesReferencia and anoReferencia, in that order. With any other index name, Parameters is
        /// left empty.
        /// </summary>
        public override void CreateUniqueParameter() {
            Parameters.Clear();
			switch (IndexName) {
                case "PK_TB_MESES_FECHAMENTO_IGREJA":
						string[] UniqueFields = new string[]{"codigoIgreja"};
			 	CreateParameter(UniqueFields);
						UniqueFields = new string[]{"mesReferencia"};
			 	CreateParameter(UniqueFields);
						UniqueFields = new string[]{"anoReferencia"};
			 	CreateParameter(UniqueFields);
				break;
			 } 
		}
		
        /// <summary>
        /// Creates the same three key parameters as CreateUniqueParameter, clearing first so
        /// repeated calls do not duplicate them, and then hands over to base.CreateParameters.
        /// </summary>
        public override void CreateParameters() {
            Parameters.Clear();
			switch (IndexName) {
                case "PK_TB_MESES_FECHAMENTO_IGREJA":
						string[] CustomFields = new string[]{"codigoIgreja"};
			 	CreateParameter(CustomFields);
						CustomFields = new string[]{"mesReferencia"};
			 	CreateParameter(CustomFields);
						CustomFields = new string[]{"anoReferencia"};
			 	CreateParameter(CustomFields);
				break;
			 } 
			base.CreateParameters();
		}
		
		/// <summary>
		/// Builds fields for the three unique key columns only, in key order, and turns them into
		/// the filter expression.
		/// </summary>
		public override string ProviderFilterExpression() {
			return GetFilterExpression(belravel_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}	
		
		/// <summary>
		/// The same three columns as the primary-key case above, and in the same order.
		/// </summary>
		public override string[] GetUniqueKeyFields() {
            return new string[]{
			"codigoIgreja", "mesReferencia", "anoReferencia"
			};
			
        }
	}}
