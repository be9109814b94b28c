/*
 * Declares the four columns Mes, ano, acumuladoMes and acumuladomestotal, and exposes them through
 * a data provider. The item class builds a field dictionary holding either all four columns or a
 * subset the caller chooses. It also opens its data access object lazily from the stored database
 * name. The provider reuses that same builder both for its full column set and for its filter
 * expression, so a column added to the builder appears in both.
 */
using System.Collections.Generic;
using System.Web;

using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_VV_ACUMULADO_MES_TOTALItem : GeneralDataProviderItem
    {
        /// <summary>
        /// Kept so that Dao can open the data access object on first use instead of in the
        /// constructor.
        /// </summary>
        string DataBaseName;

        private COMPONENTS.Data.DataAccessObject _Dao;
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get
            {
                // The object is created once, on the first read, and cached; later reads return
                // the same instance.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }

        public galvorix_VV_ACUMULADO_MES_TOTALItem(string DataBaseName)
            : this(DataBaseName, true)
        {
        }

        public galvorix_VV_ACUMULADO_MES_TOTALItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames)
        {
        }


        private galvorix_VV_ACUMULADO_MES_TOTALItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }


        /// <summary>
        /// With AllFields false, the result holds only the requested names, in the order given; for
        /// example ("ano", "Mes") yields ano then Mes. A name outside the four keys throws
        /// KeyNotFoundException at the lookup below, and a repeated name throws ArgumentException
        /// on Add.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> FieldsNames = new Dictionary<string, FieldBase>();

            if (AllFields || Contains(FieldNames, "Mes"))
                FieldsNames.Add("Mes", new COMPONENTS.Data.IntegerField("Mes", "", null, true));
            if (AllFields || Contains(FieldNames, "ano"))
                FieldsNames.Add("ano", new COMPONENTS.Data.LongField("ano", "", null, true));
            if (AllFields || Contains(FieldNames, "acumuladoMes"))
                FieldsNames.Add("acumuladoMes", new COMPONENTS.Data.LongField("acumuladoMes", "", null, true));
            if (AllFields || Contains(FieldNames, "acumuladomestotal"))
                FieldsNames.Add("acumuladomestotal", new COMPONENTS.Data.LongField("acumuladomestotal", "", null, true));

            // Rebuilding from FieldNames is what puts the subset in caller order rather than
            // declaration order.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> aFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                    aFields.Add(FieldName, FieldsNames[FieldName]);
                FieldsNames = aFields;
            }

            return FieldsNames;
        }

        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    public class galvorix_VV_ACUMULADO_MES_TOTALDataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Declared with new, so it hides the base indexer; reads through this type go to Item by
        /// column name.
        /// </summary>
        public new COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_VV_ACUMULADO_MES_TOTALItem.CreateItemFields(true);
        }
        public galvorix_VV_ACUMULADO_MES_TOTALDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }
        public override string ProviderFilterExpression()
        {
            // GetUniqueKeyFields returns null here, so the empty array is used and
            // CreateItemFields(false) hands GetFilterExpression an empty dictionary.
            return GetFilterExpression(galvorix_VV_ACUMULADO_MES_TOTALItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
