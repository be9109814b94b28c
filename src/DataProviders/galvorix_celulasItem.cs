/*
 * Describes one row of galvorix celulas. Four integer identifiers (Celula, Supervisao, Distrito,
 * Coordenacao) form the key, alongside Nome and Anfitriao text and creation and update dates with
 * who made them. CreateItemFields builds all ten fields or a requested subset, and both the
 * constructors and the data provider rely on it. The DAO is looked up lazily from the database
 * name.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;

    public class galvorix_celulasItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;

        /// <summary>
        /// The first read calls Utility.GetDAO with DataBaseName; later reads return the cached
        /// instance.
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
        /// With one argument this constructor wins over the params form, so every field is created.
        /// </summary>
        public galvorix_celulasItem(string DataBaseName) : this(DataBaseName, true)
        {
        }

        /// <summary>
        /// Builds just the listed fields, in the listed order.
        /// </summary>
        public galvorix_celulasItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        }

        private galvorix_celulasItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            base.Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// Every field is optional and is included when AllFields is true or its name is in
        /// FieldNames. For a subset, a second dictionary restores FieldNames order. Example: the
        /// data provider's key list {"Celula", "Supervisao", "Distrito", "Coordenacao"} is gathered
        /// in declaration order, which here equals the requested order, so it comes back unchanged.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> dictionary = new Dictionary<string, FieldBase>();
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Celula"))
            {
                dictionary.Add("Celula", new IntegerField("Celula", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Nome"))
            {
                dictionary.Add("Nome", new TextField("Nome", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Supervisao"))
            {
                dictionary.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Anfitriao"))
            {
                dictionary.Add("Anfitriao", new TextField("Anfitriao", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CriadoEm"))
            {
                dictionary.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CriandoPor"))
            {
                dictionary.Add("CriandoPor", new TextField("CriandoPor", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "AtualizadoEm"))
            {
                dictionary.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "AtualizadoPor"))
            {
                dictionary.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Distrito"))
            {
                dictionary.Add("Distrito", new IntegerField("Distrito", "", null, true));
            }
            if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Coordenacao"))
            {
                dictionary.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
            }
            if (!AllFields)
            {
                Dictionary<string, FieldBase> dictionary2 = new Dictionary<string, FieldBase>();
                // FieldNames must hold distinct names of this item's ten fields: an unknown name
                // throws KeyNotFoundException and a repeat throws ArgumentException.
                foreach (string str in FieldNames)
                {
                    dictionary2.Add(str, dictionary[str]);
                }
                dictionary = dictionary2;
            }
            return dictionary;
        }

        /// <summary>
        /// No checks are made here.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
}
