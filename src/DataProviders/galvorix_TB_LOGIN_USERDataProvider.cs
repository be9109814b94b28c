/*
 * Field layout and data provider for the login-user table: four text columns and one memo column,
 * keyed by LOGIN_USER_LOGIN under index LOGIN_USER_PK. CreateItemFields is shared by the item
 * constructors and by the provider. The provider uses it for a full field set and for the key-only
 * set behind ProviderFilterExpression.
 */
namespace PROJETO.DataProviders
{
	using COMPONENTS.Data; 

	public class galvorix_TB_LOGIN_USERItem : GeneralDataProviderItem 
	{
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		/// <summary>
		/// Resolved from Utility.GetDAO by database name on first access, then cached.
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

		public galvorix_TB_LOGIN_USERItem(string DataBaseName): this(DataBaseName, true) 
		{
		}

		/// <summary>
		/// Builds only the named fields. With no names, the overload above, which builds all
		/// fields, is chosen instead.
		/// </summary>
		public galvorix_TB_LOGIN_USERItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) 
		{
		}
		
		private galvorix_TB_LOGIN_USERItem(string DataBaseName, bool AllFields, params string[] FieldNames): base() 
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		
		/// <summary>
		/// With AllFields false, only the listed fields are built, returned in list order. For
		/// example, (false, "LOGIN_USER_NAME", "LOGIN_USER_LOGIN") gives those two in that order.
		/// An unknown name throws KeyNotFoundException; a name listed twice throws
		/// ArgumentException.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			var Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			if(AllFields || Contains(FieldNames, "LOGIN_USER_LOGIN")) Fields.Add("LOGIN_USER_LOGIN", new COMPONENTS.Data.TextField("LOGIN_USER_LOGIN", "", null, true));
			if(AllFields || Contains(FieldNames, "LOGIN_USER_PASSWORD")) Fields.Add("LOGIN_USER_PASSWORD", new COMPONENTS.Data.TextField("LOGIN_USER_PASSWORD", "", null, true));
			if(AllFields || Contains(FieldNames, "LOGIN_USER_NAME")) Fields.Add("LOGIN_USER_NAME", new COMPONENTS.Data.TextField("LOGIN_USER_NAME", "", null, true));
			if(AllFields || Contains(FieldNames, "LOGIN_GROUP_NAME")) Fields.Add("LOGIN_GROUP_NAME", new COMPONENTS.Data.TextField("LOGIN_GROUP_NAME", "", null, true));
			// LOGIN_USER_OBS is the only memo field; the rest are text.
			if(AllFields || Contains(FieldNames, "LOGIN_USER_OBS")) Fields.Add("LOGIN_USER_OBS", new COMPONENTS.Data.MemoField("LOGIN_USER_OBS", "", null, true));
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

	public class galvorix_TB_LOGIN_USERDataProvider : GeneralDataProvider
	{
	
		/// <summary>
		/// Reads a column of the current item; with no current item this throws
		/// NullReferenceException.
		/// </summary>
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}
		
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return galvorix_TB_LOGIN_USERItem.CreateItemFields(true);
		}
		
		public galvorix_TB_LOGIN_USERDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{	
		}		
	
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Only LOGIN_USER_PK yields a parameter; any other index name leaves Parameters empty.
			switch(IndexName)
			{
				case "LOGIN_USER_PK": 
					CreateParameter("LOGIN_USER_LOGIN"); 
					break;
			}
		}
		
		/// <summary>
		/// Builds the same key parameter as CreateUniqueParameter, then runs the base class's own
		/// step.
		/// </summary>
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch(IndexName)
			{
				case "LOGIN_USER_PK": 
					CreateParameter("LOGIN_USER_LOGIN"); 
					break;
			}

			base.CreateParameters();
		}
		
		public override string ProviderFilterExpression()
		{
			// The filter is built from the key field only.
			return GetFilterExpression(galvorix_TB_LOGIN_USERItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
    
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"LOGIN_USER_LOGIN"};
		}
	}
}
