/*
 * Defines the VV_MESABERTO row: the long fields mesReferencia and anoReferencia plus the text
 * field Mes. Constructors select either every field or a named subset, and the data access object
 * is opened on first use.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public class galvorix_VV_MESABERTOItem : GeneralDataProviderItem
  {

        private string DataBaseName;
        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // Built through Utility.GetDAO for the stored database name on first read, then
                // cached.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }        

        /// <InheritDoc/>
        public galvorix_VV_MESABERTOItem(string DataBaseName) : this(DataBaseName, true)
        {
        }
        /// <InheritDoc/>
        public galvorix_VV_MESABERTOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        /// <summary>
        /// Both public constructors end here; the one-argument form selects all three fields.
        /// </summary>
        private galvorix_VV_MESABERTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> allFields = new Dictionary<string, FieldBase>();
            
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "mesReferencia"))
                allFields.Add("mesReferencia", new LongField("mesReferencia", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "anoReferencia"))
                allFields.Add("anoReferencia", new LongField("anoReferencia", "",null,true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Mes"))
                allFields.Add("Mes", new TextField("Mes", "",null,true));

            // For a subset, the result follows the order of FieldNames; for example, {"Mes",
            // "anoReferencia"} returns Mes, then anoReferencia. An unknown name throws
            // KeyNotFoundException, and a repeated one throws ArgumentException.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
                foreach (string Field in FieldNames)
                {
                    NewFields.Add(Field, allFields[Field]);
                }
                allFields = NewFields;
            }
            return allFields;
        }       

        public override void Validate(GeneralDataProvider provider)
        {
        }        
    }    
}
