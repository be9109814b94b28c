using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;
using System.Web.SessionState;
using Telerik.Web.UI;
using System.Web.UI;

namespace PROJETO.DataProviders
{
	/// <summary>Item of 'CONS_SALDO_TOTAL_CONTAS' Table.</summary> 
	public class galvorix_CONS_SALDO_TOTAL_CONTASItem : GeneralDataProviderItem
	{
		private string DataBaseName;
		private DataAccessObject _Dao;
		
		/// <summary>Get an instance of DataAccessObject from 'galvorix' Database.</summary> 
		public DataAccessObject Dao
		{
			get
			{
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);				
				return _Dao;				
			}
		}
						
		/// <summary>Create a new galvorix_CONS_SALDO_TOTAL_CONTASItem item with all fields.</summary> 
		public galvorix_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName) : this(DataBaseName, true)
		{
		}
		
		/// <summary>Create a new galvorix_CONS_SALDO_TOTAL_CONTASItem item with named fields.</summary> 
		public galvorix_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}
		
		/// <summary>Create a new galvorix_CONS_SALDO_TOTAL_CONTASItem item with all fields or just some fields.</summary> 
		private galvorix_CONS_SALDO_TOTAL_CONTASItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		
		/// <summary>Create a new galvorix_CONS_SALDO_TOTAL_CONTASItem item with all fields or just some fields.</summary> 
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "CT_ID")) Fields.Add("CT_ID", new LongField("CT_ID", "", null, true));
			if (AllFields || Contains(FieldNames, "CT_NOME")) Fields.Add("CT_NOME", new TextField("CT_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalSaldo")) Fields.Add("TotalSaldo", new DecimalField("TotalSaldo", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalPendente")) Fields.Add("TotalPendente", new TextField("TotalPendente", "", null, true));
			
			if(!AllFields)
			{
				// Compara pra não entar valor repetido caso algum campo informado pertença a Chave.
				Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
				foreach (string FieldName in FieldNames)
				{
					NewFields.Add(FieldName, Fields[FieldName]);
				}
				
				Fields = NewFields;
			}
			
			return Fields;
		}
		#region Validate
		/// <summary>Validate all fields.</summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}
		#endregion
			
	}
	
	#region DataProvider
	/// <summary>DataProvider of 'CONS_SALDO_TOTAL_CONTAS' table.</summary>
	public class galvorix_CONS_SALDO_TOTAL_CONTASDataProvider : GeneralDataProvider
	{
		/// <summary>Gets the Item of a Field. This field is accessed from the current Item.</summary>
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}
		
		/// <summary>Creates the DataProvider item fields according to Table fields.</summary>
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_CONS_SALDO_TOTAL_CONTASItem.CreateItemFields(true);
		}
	
		/// <summary>Initialise the DataProvider.</summary>
		public galvorix_CONS_SALDO_TOTAL_CONTASDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}
		
		/// <summary>Create where to be used in Provider Queries.</summary>
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_CONS_SALDO_TOTAL_CONTASItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		
		/// <summary>Get Table key fieldnames.</summary>
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
			
	#endregion	
}
