using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;
using System.Web.SessionState;
using Telerik.Web.UI;
using System.Web.UI;

namespace PROJETO.DataProviders
{
	/// <summary>Item of 'TB_CORRENTISTA' Table.</summary> 
	public class galvorix_TB_CORRENTISTAItem : GeneralDataProviderItem
	{
		private string DataBaseName;
		private DataAccessObject _Dao;
		
		/// <summary>Get an instance of DataAccessObject from 'belravel' Database.</summary> 
		public DataAccessObject Dao
		{
			// The object is fetched once from DataBaseName and reused for later reads.
			get
			{
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);				
				return _Dao;				
			}
		}
						
		/// <summary>Create a new galvorix_TB_CORRENTISTAItem item with all fields.</summary> 
		public galvorix_TB_CORRENTISTAItem(string DataBaseName) : this(DataBaseName, true)
		{
		}
		
		/// <summary>Create a new galvorix_TB_CORRENTISTAItem item with named fields.</summary> 
		public galvorix_TB_CORRENTISTAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}
		
		/// <summary>Create a new galvorix_TB_CORRENTISTAItem item with all fields or just some fields.</summary> 
		private galvorix_TB_CORRENTISTAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		
		/// <summary>Create a new galvorix_TB_CORRENTISTAItem item with all fields or just some fields.</summary> 
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
			// COR_ID is added unconditionally. Every full set therefore carries the key, and the
			// filter built from GetUniqueKeyFields can take it from here.
			Fields.Add("COR_ID", new LongField("COR_ID", "", null, false));
			if (AllFields || Contains(FieldNames, "COR_NOME")) Fields.Add("COR_NOME", new TextField("COR_NOME", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_TIPO_DOC")) Fields.Add("COR_TIPO_DOC", new TextField("COR_TIPO_DOC", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_NUM_DOC")) Fields.Add("COR_NUM_DOC", new TextField("COR_NUM_DOC", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_NASCIMENTO")) Fields.Add("COR_NASCIMENTO", new DateField("COR_NASCIMENTO", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_ENDERECO")) Fields.Add("COR_ENDERECO", new TextField("COR_ENDERECO", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_BAIRRO")) Fields.Add("COR_BAIRRO", new TextField("COR_BAIRRO", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_CIDADE")) Fields.Add("COR_CIDADE", new TextField("COR_CIDADE", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_EMAIL")) Fields.Add("COR_EMAIL", new TextField("COR_EMAIL", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_TIPO")) Fields.Add("COR_TIPO", new TextField("COR_TIPO", "", null, true));
			if (AllFields || Contains(FieldNames, "COR_TELEFONE")) Fields.Add("COR_TELEFONE", new TextField("COR_TELEFONE", "", null, true));
			if (AllFields || Contains(FieldNames, "CC_ID")) Fields.Add("CC_ID", new LongField("CC_ID", "", null, true));
			
			// The rebuild keeps only the names given, in that order. For example, (false,
			// "COR_EMAIL", "COR_ID") returns COR_EMAIL then COR_ID, and COR_NOME and the rest are
			// dropped. A name not defined above throws KeyNotFoundException; listing a name twice
			// throws ArgumentException.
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
	/// <summary>DataProvider of 'TB_CORRENTISTA' table.</summary>
	public class galvorix_TB_CORRENTISTADataProvider : GeneralDataProvider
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
			return galvorix_TB_CORRENTISTAItem.CreateItemFields(true);
		}
	
		/// <summary>Initialise the DataProvider.</summary>
		public galvorix_TB_CORRENTISTADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}
				
		/// <summary>Create the unique index parameter.</summary>
		public override void CreateUniqueParameter()
		{
			// Clearing first keeps repeated calls from adding COR_ID twice. Any other index name
			// leaves no parameters.
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_TB_CORRENTISTA":					
					CreateParameter("COR_ID");
					break;
			}
		}
		
		/// <summary>Create all the DataProvider Parameters.</summary>
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch(IndexName)
			{
				case "PK_TB_CORRENTISTA":					
					CreateParameter("COR_ID");
					break;
			}
			// COR_ID is in place before the base implementation runs.
			base.CreateParameters();
		}
		
		/// <summary>Create where to be used in Provider Queries.</summary>
		public override string ProviderFilterExpression()
		{
			// With the key list {"COR_ID"}, the filter receives a dictionary holding only the
			// COR_ID field.
			return GetFilterExpression(galvorix_TB_CORRENTISTAItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		
		/// <summary>Get Table key fieldnames.</summary>
		public override string[] GetUniqueKeyFields()
		{
			return new string[] {"COR_ID"};		
		}
	}
			
	#endregion	
}
