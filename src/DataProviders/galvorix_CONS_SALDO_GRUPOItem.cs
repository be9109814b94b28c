/*
 * Describes a query result row made of a group name, a decimal total, and a reference month and
 * year, plus a data provider over those rows. The static CreateItemFields builds the field set:
 * either all four fields, or only the requested names in the order the caller gives. The provider
 * calls that same builder for its own item fields and for its filter expression. Each item opens
 * its data access object only on first use, looked up by database name.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_CONS_SALDO_GRUPOItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // The object is created on the first read and cached after that, so building an
                // item never contacts the database.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        
        public galvorix_CONS_SALDO_GRUPOItem(string DataBaseName) : this(DataBaseName, true) {}
        
        public galvorix_CONS_SALDO_GRUPOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) {}
        
        private galvorix_CONS_SALDO_GRUPOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> CreatedFields = new Dictionary<string, FieldBase>();
            
            if(AllFields || Contains(FieldNames, "GC_NOME")) CreatedFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
            if(AllFields || Contains(FieldNames, "TOTAL")) CreatedFields.Add("TOTAL", new DecimalField("TOTAL", "", null, true));
            if(AllFields || Contains(FieldNames, "mesReferencia")) CreatedFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
            if(AllFields || Contains(FieldNames, "anoReferencia")) CreatedFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
            
            // For a subset, the dictionary is rebuilt in the caller's order. A name outside the
            // four fields throws KeyNotFoundException, and a name given twice throws
            // ArgumentException from Add.
            if(!AllFields)
            {
                Dictionary<string, FieldBase> SubCreatedFields = new Dictionary<string, FieldBase>();
                
                foreach(string FieldName in FieldNames)    
                    SubCreatedFields.Add(FieldName, CreatedFields[FieldName]);
                
                CreatedFields = SubCreatedFields;
            }
            
            return CreatedFields;
        }

        /// <summary>
        /// Left empty, so an item passes validation whatever its values.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    
	public class galvorix_CONS_SALDO_GRUPODataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }
		
		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_CONS_SALDO_GRUPOItem.CreateItemFields(true);
		}
		
		public galvorix_CONS_SALDO_GRUPODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName , IndexName, Name, "", false) {}
		
		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so the empty array is used and GetFilterExpression
			// receives an empty field set.
			return GetFilterExpression(galvorix_CONS_SALDO_GRUPOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}
