/*
 * Describes one record of a table with an integer id key and a Funcao text column, plus a data
 * provider over that table. The item builds its field dictionary through the static
 * CreateItemFields. The provider reuses that method for the full column set and for the key-only
 * set behind its filter expression, and takes its parameters from the key named by the PK_funcao
 * index.
 */
namespace PROJETO.DataProviders
{
	using COMPONENTS.Data; 

	public class galvorix_funcaoItem : GeneralDataProviderItem 
	{
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				// Created on first read and reused by later reads.
				if(_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public galvorix_funcaoItem(string DataBaseName): this(DataBaseName, true) 
		{
		}

		public galvorix_funcaoItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) 
		{
		}
		
		private galvorix_funcaoItem(string DataBaseName, bool AllFields, params string[] FieldNames): base() 
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		
		/// <summary>
		/// The id field is added whatever is asked for, so a filtered request can always resolve
		/// it. When AllFields is false, the result holds exactly the requested names in request
		/// order: for example, (false, "id") yields only id. A name not built here throws at the
		/// Fields[FieldName] lookup, and a repeated name throws on Add.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			var Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			Fields.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, false));
		
			if(AllFields || Contains(FieldNames, "Funcao")) Fields.Add("Funcao", new COMPONENTS.Data.TextField("Funcao", "", null, true));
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

	public class galvorix_funcaoDataProvider : GeneralDataProvider
	{
	
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}
		
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return galvorix_funcaoItem.CreateItemFields(true);
		}
		
		public galvorix_funcaoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{	
		}		
	
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Only the PK_funcao index adds a parameter; any other index name leaves Parameters
			// empty.
			switch(IndexName)
			{
				case "PK_funcao": 
					CreateParameter("id"); 
					break;
			}
		}
		
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_funcao": 
					CreateParameter("id"); 
					break;
			}

			base.CreateParameters();
		}
		
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_funcaoItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
    
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"id"};
		}
	}
}
