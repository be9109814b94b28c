/*
 * Field layout and data provider for a two-column table: Mes as an integer key and Extenso as
 * text, under index PK_TB_MES_EXTENSO. The item builds its fields through the static
 * CreateItemFields. The provider reuses that method both for full field sets and for the key-only
 * set behind its filter expression.
 */
namespace PROJETO.DataProviders
{
	using COMPONENTS.Data; 

	public class bradaTor_TB_MES_EXTENSOItem : GeneralDataProviderItem 
	{
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		/// <summary>
		/// The DAO is looked up by database name on first read and then cached.
		/// </summary>
		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				if(_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public bradaTor_TB_MES_EXTENSOItem(string DataBaseName): this(DataBaseName, true) 
		{
		}

		/// <summary>
		/// Builds only the named fields. A call with just the database name binds to the
		/// constructor above and gets all fields.
		/// </summary>
		public bradaTor_TB_MES_EXTENSOItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) 
		{
		}
		
		private bradaTor_TB_MES_EXTENSOItem(string DataBaseName, bool AllFields, params string[] FieldNames): base() 
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		
		/// <summary>
		/// When AllFields is true, FieldNames is ignored. Otherwise only the listed fields are
		/// built, returned in list order: (false, "Extenso", "Mes") yields Extenso then Mes. An
		/// unknown name throws KeyNotFoundException, and a repeated name throws ArgumentException.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			var Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			if(AllFields || Contains(FieldNames, "Mes")) Fields.Add("Mes", new COMPONENTS.Data.IntegerField("Mes", "", null, true));
			if(AllFields || Contains(FieldNames, "Extenso")) Fields.Add("Extenso", new COMPONENTS.Data.TextField("Extenso", "", null, true));
			if(!AllFields)
			{
				var FieldsFiltered = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
				foreach(string FieldName in FieldNames) FieldsFiltered.Add(FieldName, Fields[FieldName]);
				Fields = FieldsFiltered;
			}
			return Fields;
		}
		public override void Validate(GeneralDataProvider provider)
		{
		}
	}

	public class bradaTor_TB_MES_EXTENSODataProvider : GeneralDataProvider
	{
	
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				// Reads from the current item; throws NullReferenceException when no item is set.
				return Item[ColumnName];
			}
		}
		
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return bradaTor_TB_MES_EXTENSOItem.CreateItemFields(true);
		}
		
		public bradaTor_TB_MES_EXTENSODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{	
		}		
	
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Any other index name leaves Parameters empty.
			switch(IndexName)
			{
				case "PK_TB_MES_EXTENSO": 
					CreateParameter("Mes"); 
					break;
			}
		}
		
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_TB_MES_EXTENSO": 
					CreateParameter("Mes"); 
					break;
			}

			base.CreateParameters();
		}
		
		public override string ProviderFilterExpression()
		{
			// The filter is built from the Mes field alone.
			return GetFilterExpression(bradaTor_TB_MES_EXTENSOItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
    
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"Mes"};
		}
	}
}
