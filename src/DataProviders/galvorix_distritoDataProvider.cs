/*
 * Field layout and data provider for the district table: integer key Distrito, name and address
 * text, a boolean Status, a long idNucleo, and creation and update dates and users.
 * CreateItemFields builds the field map for both item constructors and for the provider. The
 * provider asks for all fields when creating items and for the Distrito key alone when building
 * its filter expression.
 */
namespace PROJETO.DataProviders
{
	using COMPONENTS.Data; 

	public class galvorix_distritoItem : GeneralDataProviderItem 
	{
		private string DataBaseName;
		private COMPONENTS.Data.DataAccessObject _Dao;

		/// <summary>
		/// Looked up once by database name and then cached.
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

		public galvorix_distritoItem(string DataBaseName): this(DataBaseName, true) 
		{
		}

		public galvorix_distritoItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) 
		{
		}
		
		/// <summary>
		/// Both public constructors end here; the single-argument one passes AllFields as true.
		/// </summary>
		private galvorix_distritoItem(string DataBaseName, bool AllFields, params string[] FieldNames): base() 
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		
		/// <summary>
		/// Fields are tested in declaration order. When AllFields is false they are re-ordered to
		/// match FieldNames: (false, "Status", "Distrito") returns Status then Distrito. A name
		/// outside the nine throws KeyNotFoundException, and a duplicate throws ArgumentException.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			var Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			if(AllFields || Contains(FieldNames, "Distrito")) Fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
			if(AllFields || Contains(FieldNames, "Distrito_Nome")) Fields.Add("Distrito_Nome", new COMPONENTS.Data.TextField("Distrito_Nome", "", null, true));
			if(AllFields || Contains(FieldNames, "Endereco")) Fields.Add("Endereco", new COMPONENTS.Data.TextField("Endereco", "", null, true));
			// Status is the only boolean column; CriadoEm and AtualizadoEm are the date columns.
			if(AllFields || Contains(FieldNames, "Status")) Fields.Add("Status", new COMPONENTS.Data.BooleanField("Status", "", null, true));
			if(AllFields || Contains(FieldNames, "idNucleo")) Fields.Add("idNucleo", new COMPONENTS.Data.LongField("idNucleo", "", null, true));
			if(AllFields || Contains(FieldNames, "CriadoEm")) Fields.Add("CriadoEm", new COMPONENTS.Data.DateField("CriadoEm", "", null, true));
			if(AllFields || Contains(FieldNames, "CriadoPor")) Fields.Add("CriadoPor", new COMPONENTS.Data.TextField("CriadoPor", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoEm")) Fields.Add("AtualizadoEm", new COMPONENTS.Data.DateField("AtualizadoEm", "", null, true));
			if(AllFields || Contains(FieldNames, "AtualizadoPor")) Fields.Add("AtualizadoPor", new COMPONENTS.Data.TextField("AtualizadoPor", "", null, true));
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

	public class galvorix_distritoDataProvider : GeneralDataProvider
	{
	
		/// <summary>
		/// Indexes into the current item, which must be set.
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
			return galvorix_distritoItem.CreateItemFields(true);
		}
		
		public galvorix_distritoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{	
		}		
	
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			// Parameters are cleared first, so a call with an index other than PK_distrito leaves
			// none.
			switch(IndexName)
			{
				case "PK_distrito": 
					CreateParameter("Distrito"); 
					break;
			}
		}
		
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_distrito": 
					CreateParameter("Distrito"); 
					break;
			}

			// The key parameter is set before the base step runs.
			base.CreateParameters();
		}
		
		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(galvorix_distritoItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
    
		public override string[] GetUniqueKeyFields()
		{
			return new string[]{"Distrito"};
		}
	}
}
