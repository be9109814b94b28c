/*
 * Describes one row of belravel_VV_SOMALANCAMENTO: three decimal amounts (Entrada, Saida, Saldo)
 * and two long fields for the reference month and year. The public constructors build either the
 * full field set or a chosen subset through the static CreateItemFields, which the data provider
 * also calls. A DAO for the item's database is created lazily on first use.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;

    public class belravel_VV_SOMALANCAMENTOItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;

        /// <summary>
        /// Resolved once from DataBaseName through Utility.GetDAO and cached in _Dao.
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
        /// Overload resolution picks this constructor over the params one when only one argument is
        /// given, so it yields all five fields.
        /// </summary>
        public belravel_VV_SOMALANCAMENTOItem(string DataBaseName) : this(DataBaseName, true)
        {
        }

        public belravel_VV_SOMALANCAMENTOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        private belravel_VV_SOMALANCAMENTOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            base.Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// Adds the requested fields in a fixed declaration order, then, for a subset, rebuilds the
        /// dictionary in the caller's order. Example: FieldNames {"Saldo", "Entrada"} is first
        /// collected as Entrada, Saldo, and the second pass returns Saldo, Entrada.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> dictionary = new Dictionary<string, FieldBase>();
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Entrada"))
            {
                dictionary.Add("Entrada", new DecimalField("Entrada", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Saida"))
            {
                dictionary.Add("Saida", new DecimalField("Saida", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Saldo"))
            {
                dictionary.Add("Saldo", new DecimalField("Saldo", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "mesReferencia"))
            {
                dictionary.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "anoReferencia"))
            {
                dictionary.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
            }
            if (!AllFields)
            {
                Dictionary<string, FieldBase> dictionary2 = new Dictionary<string, FieldBase>();
                // A name that is not one of the five fields throws KeyNotFoundException here; a
                // repeated name throws ArgumentException from Add.
                foreach (string str in FieldNames)
                {
                    dictionary2.Add(str, dictionary[str]);
                }
                dictionary = dictionary2;
            }
            return dictionary;
        }

        /// <summary>
        /// No field checks are made for this item.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
}
