/*
 * Maps the columns of a query onto typed fields and wraps them in a data provider. The columns are
 * TF_ID, descriptive and date columns, origin and destination ids and names, value, category, and
 * reference month and year. Both item constructors resolve their fields through the static
 * CreateItemFields: one asks for all columns, the other for a named subset. The provider calls the
 * same method for its full field set. TF_ID is the only field added unconditionally and the only
 * one built with false as its last argument. The filter expression is built from an empty field
 * set, since no unique key fields are declared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_CONS_TRANFERENCIAItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;
        /// <summary>
        /// Resolved from DataBaseName on the first read and kept for the life of the item.
        /// </summary>
        public DataAccessObject Dao
        {
            get
            {
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }

        /// <summary>
        /// Calling the private constructor with no names relies on params producing an empty array,
        /// and AllFields true short-circuits every Contains test, so FieldNames is never read.
        /// </summary>
        public galvorix_CONS_TRANFERENCIAItem(string DataBaseName)
            : this(DataBaseName, true)
        {
        }

        public galvorix_CONS_TRANFERENCIAItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames)
        {
        }

        private galvorix_CONS_TRANFERENCIAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }

        public static new Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
            // TF_ID is added whatever AllFields says. With a subset it still survives only if
            // FieldNames names it, because the second pass keeps nothing else.
            Fields.Add("TF_ID", new LongField("TF_ID", "", null, false));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_DESCRICAO"))
                Fields.Add("TF_DESCRICAO", new TextField("TF_DESCRICAO", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_DATA"))
                Fields.Add("TF_DATA", new DateField("TF_DATA", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_CT_ORIGEM"))
                Fields.Add("TF_CT_ORIGEM", new LongField("TF_CT_ORIGEM", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "FANCONTAORIGEM"))
                Fields.Add("FANCONTAORIGEM", new TextField("FANCONTAORIGEM", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_CT_DESTINO"))
                Fields.Add("TF_CT_DESTINO", new LongField("TF_CT_DESTINO", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "FANCONTADESTINO"))
                Fields.Add("FANCONTADESTINO", new TextField("FANCONTADESTINO", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_VALOR"))
                Fields.Add("TF_VALOR", new DecimalField("TF_VALOR", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CAT_ID"))
                Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_DATA_HORA_INCLUSAO"))
                Fields.Add("TF_DATA_HORA_INCLUSAO", new DateField("TF_DATA_HORA_INCLUSAO", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CAT_NOME"))
                Fields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "mesReferencia"))
                Fields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "anoReferencia"))
                Fields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_CC_ORIGEM"))
                Fields.Add("TF_CC_ORIGEM", new LongField("TF_CC_ORIGEM", "", null, true));
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TF_CC_DESTINO"))
                Fields.Add("TF_CC_DESTINO", new LongField("TF_CC_DESTINO", "", null, true));
            // The subset pass rebuilds the dictionary in FieldNames order. For example,
            // {"TF_VALOR", "TF_ID"} yields TF_VALOR then TF_ID. An unknown name throws
            // KeyNotFoundException and a repeated name makes Add throw ArgumentException.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> NewFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    NewFields.Add(FieldName, Fields[FieldName]);
                }

                Fields = NewFields;
            }

            return Fields;
        }

        /// <summary>
        /// Empty override: items of this provider carry no item-level checks of their own.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    public class galvorix_CONS_TRANFERENCIADataProvider : GeneralDataProvider
    {
        public new FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return galvorix_CONS_TRANFERENCIAItem.CreateItemFields(true);
        }

        public galvorix_CONS_TRANFERENCIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        /// <summary>
        /// GetUniqueKeyFields returns null here, so ?? substitutes an empty array. CreateItemFields
        /// then returns an empty dictionary, which is what GetFilterExpression receives.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_CONS_TRANFERENCIAItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }

        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
