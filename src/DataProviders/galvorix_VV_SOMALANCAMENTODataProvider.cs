/*
 * Describes one row of the VV_SOMALANCAMENTO source and the provider that reads it. The row has
 * three decimal fields (Entrada, Saida, Saldo) and two long fields (mesReferencia, anoReferencia).
 * An item builds either every field or only the named ones, in the order the names were given. It
 * gets its data access object lazily from its database name. The provider builds full items
 * through the same static CreateItemFields and exposes the current item's fields by column name.
 */
using System;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
    public class galvorix_VV_SOMALANCAMENTOItem : GeneralDataProviderItem
    {
        string DataBaseName;
        COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary>
        /// Created on first access through Utility.GetDAO and reused afterwards for this item.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao { get { if (this._Dao == null) this._Dao = Utility.GetDAO(DataBaseName); return this._Dao; } }


        public galvorix_VV_SOMALANCAMENTOItem(string DataBaseName) : this(DataBaseName, true)
        {
        }

        public galvorix_VV_SOMALANCAMENTOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        /// <summary>
        /// Both public constructors end here. The first asks for all five fields; the second asks
        /// only for the fields named in FieldNames.
        /// </summary>
        galvorix_VV_SOMALANCAMENTOItem(string DataBaseName, Boolean AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;

            this.Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// Builds a dictionary of field objects, taking each of the five known fields when
        /// AllFields is true or when its name is in FieldNames.
        /// </summary>
        public static Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(Boolean AllFields, params string[] FieldNames)
        {
            Dictionary<string, COMPONENTS.Data.FieldBase> ItemFields = new Dictionary<string, COMPONENTS.Data.FieldBase>();

            if (AllFields || Contains(FieldNames, "Entrada")) ItemFields.Add("Entrada", new COMPONENTS.Data.DecimalField("Entrada", "", null, true));
            if (AllFields || Contains(FieldNames, "Saida")) ItemFields.Add("Saida", new COMPONENTS.Data.DecimalField("Saida", "", null, true));
            if (AllFields || Contains(FieldNames, "Saldo")) ItemFields.Add("Saldo", new COMPONENTS.Data.DecimalField("Saldo", "", null, true));
            if (AllFields || Contains(FieldNames, "mesReferencia")) ItemFields.Add("mesReferencia", new COMPONENTS.Data.LongField("mesReferencia", "", null, true));
            if (AllFields || Contains(FieldNames, "anoReferencia")) ItemFields.Add("anoReferencia", new COMPONENTS.Data.LongField("anoReferencia", "", null, true));

            // For example, FieldNames {"Saldo", "Entrada"} first gives Entrada then Saldo, and the
            // copy below turns that into Saldo then Entrada. A name outside the five known ones
            // throws KeyNotFoundException, and a repeated name throws ArgumentException from Add.
            if (!AllFields) //Usado para manter a ordem dos campos na select
            {
                Dictionary<string, COMPONENTS.Data.FieldBase> ItemFields2 = new Dictionary<string, COMPONENTS.Data.FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    ItemFields2.Add(FieldName, ItemFields[FieldName]);
                }
                ItemFields = ItemFields2;
            }
            return ItemFields;
        }

        public override void Validate(GeneralDataProvider provider)
        {


        }

    }




    public class galvorix_VV_SOMALANCAMENTODataProvider : GeneralDataProvider
    {

        /// <summary>
        /// Reads a field of the provider's current Item by column name.
        /// </summary>
        public COMPONENTS.Data.FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }

        public override Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
        {

            // The provider always works with all five fields.
            return galvorix_VV_SOMALANCAMENTOItem.CreateItemFields(true/*AllFields*/);
        }

        /// <summary>
        /// Passes an empty string and false as the base constructor's last two arguments.
        /// </summary>
        public galvorix_VV_SOMALANCAMENTODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_VV_SOMALANCAMENTOItem.CreateItemFields(false/*AllFields*/, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            // Returns null, so the provider has no unique key fields to report.
            string[] UniqueKeyFields = null;
            return UniqueKeyFields;
        }

    }
}
