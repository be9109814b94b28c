/*
 * Describes one row of galvorix_CONS_ENVIAR_ZENVATOR. The fields are CAT and GC identifier and
 * name pairs, month and year reference numbers, and decimal TotalReceita and TotalDespesa amounts.
 * Instances carry either all eight fields or a requested subset, both built by the static
 * CreateItemFields, which the matching data provider also calls. The item's DAO is obtained lazily
 * from its database name.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;

    public class galvorix_CONS_ENVIAR_ZENVATORItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;

        /// <summary>
        /// Fetched from Utility.GetDAO on first read and reused afterwards; it relies on
        /// DataBaseName, which every constructor sets before anything else.
        /// </summary>
        public DataAccessObject Dao
        {
            get
            {
                if (this._Dao == null)
                {
                    this._Dao = Utility.GetDAO(this.DataBaseName);
                }
                return this._Dao;
            }
        }

        /// <summary>
        /// A single argument binds here rather than to the params overload, so the item gets every
        /// field.
        /// </summary>
        public galvorix_CONS_ENVIAR_ZENVATORItem(string DataBaseName) : this(DataBaseName, true)
        {
        }

        /// <summary>
        /// Only the named fields are created, in the order given.
        /// </summary>
        public galvorix_CONS_ENVIAR_ZENVATORItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        private galvorix_CONS_ENVIAR_ZENVATORItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            base.Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// Each field is added in a fixed order when AllFields is true or FieldNames lists it; for
        /// a subset the result is rebuilt in FieldNames order. Example: {"TotalDespesa", "CAT_ID"}
        /// is collected as CAT_ID, TotalDespesa and returned as TotalDespesa, CAT_ID.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> dictionary = new Dictionary<string, FieldBase>();
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CAT_ID"))
            {
                dictionary.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CAT_NOME"))
            {
                dictionary.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "GC_ID"))
            {
                dictionary.Add("GC_ID", new LongField("GC_ID", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "GC_NOME"))
            {
                dictionary.Add("GC_NOME", new TextField("GC_NOME", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "mesReferencia"))
            {
                dictionary.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "anoReferencia"))
            {
                dictionary.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TotalReceita"))
            {
                dictionary.Add("TotalReceita", new DecimalField("TotalReceita", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TotalDespesa"))
            {
                dictionary.Add("TotalDespesa", new DecimalField("TotalDespesa", "", null, true));
            }
            if (!AllFields)
            {
                Dictionary<string, FieldBase> dictionary2 = new Dictionary<string, FieldBase>();
                // Unknown names throw KeyNotFoundException and duplicate names throw
                // ArgumentException, so FieldNames must list distinct column names of this item.
                foreach (string str in FieldNames)
                {
                    dictionary2.Add(str, dictionary[str]);
                }
                dictionary = dictionary2;
            }
            return dictionary;
        }

        /// <summary>
        /// No validation rules apply to this item.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
}
