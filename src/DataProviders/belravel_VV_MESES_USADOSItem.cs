using System.Collections.Generic;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
    /// <summary>This class represents a row in the database table VV_MESES_USADOS</summary>
    public class belravel_VV_MESES_USADOSItem : GeneralDataProviderItem
    {

        private string DataBaseName;
        private COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary> Provides a reference to the DataAccessObject used for the database operations in this table</summary>
        public COMPONENTS.Data.DataAccessObject Dao 
        {
          get 
          {
                // Built once on first access and cached, so later reads reuse the same DAO bound
                // to DataBaseName.
                if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
           }
        }
        /// <summary>Constructor that will create a strong-typed instance of <see cref="belravel_VV_MESES_USADOSItem" /> with ALL the fields populated with the field default values</summary>
        public belravel_VV_MESES_USADOSItem(string DataBaseName) : this(DataBaseName, true)
        {
        }
        /// <summary>Constructor that will create a strong-typed instance of <see cref="belravel_VV_MESES_USADOSItem" /> with ONLY the fields passed as parameter populated with the field default values</summary>
        public belravel_VV_MESES_USADOSItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }
        /// <summary>
        /// Both public constructors end here; AllFields decides whether FieldNames is consulted at
        /// all.
        /// </summary>
        private belravel_VV_MESES_USADOSItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>Gets an ItemFields Dictionary with an instance of all Columns of the VV_MESES_USADOS table</summary>
        public static Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            // This local is unrelated to the inherited instance Fields; the method is static and
            // only returns the dictionary it builds.
            Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new Dictionary<string, COMPONENTS.Data.FieldBase>();

            if (AllFields || Contains(FieldNames, "mesReferencia")) Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
            if (AllFields || Contains(FieldNames, "anoReferencia")) Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
            if (AllFields || Contains(FieldNames, "mesAtivo")) Fields.Add("mesAtivo", new BooleanField("mesAtivo", "", null, true));
            if (AllFields || Contains(FieldNames, "Mes")) Fields.Add("Mes", new TextField("Mes", "", null, true));

            // A partial result keeps FieldNames order. A name that is not one of the four columns
            // throws KeyNotFoundException, and a repeated name throws ArgumentException.
            if (!AllFields)
            {
                Dictionary<string, COMPONENTS.Data.FieldBase> PartialFields = new Dictionary<string, COMPONENTS.Data.FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    PartialFields.Add(FieldName, Fields[FieldName]);
                }
                Fields = PartialFields;
            }

            return Fields;
        }
        public override void Validate(GeneralDataProvider provider)
        {

        }
    }

}
