/*
 * Defines the four columns of a belravel_VV_ACUMULADO_MES_TOTAL row and builds either all of them
 * or a named subset. The static CreateItemFields serves both the constructors and the data
 * provider, and the Dao is fetched lazily by database name.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using System.Web;

namespace PROJETO.DataProviders
{
    public class belravel_VV_ACUMULADO_MES_TOTALItem : GeneralDataProviderItem
    {
        private string DataBaseName;
        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // Fetched on first access only and then cached, so later reads reuse the same
                // object.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        #region "Constructors"

        /// <summary>
        /// Builds all four fields.
        /// </summary>
        public belravel_VV_ACUMULADO_MES_TOTALItem(string DataBaseName) : this(DataBaseName, true) { }

        /// <summary>
        /// Builds only the fields named in FieldNames.
        /// </summary>
        public belravel_VV_ACUMULADO_MES_TOTALItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private belravel_VV_ACUMULADO_MES_TOTALItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;

            // Create Item Fields
            Fields = CreateItemFields(AllFields, FieldNames);
        }

        #endregion

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            // Create Item Fields
            Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();

            #region "Define Fields"

            if (AllFields || Contains(FieldNames, "Mes")) Fields.Add("Mes", new IntegerField("Mes", "", null, true));
            if (AllFields || Contains(FieldNames, "ano")) Fields.Add("ano", new LongField("ano", "", null, true));
            if (AllFields || Contains(FieldNames, "acumuladoMes")) Fields.Add("acumuladoMes", new LongField("acumuladoMes", "", null, true));
            if(AllFields || Contains(FieldNames, "acumuladomestotal")) Fields.Add("acumuladomestotal", new LongField("acumuladomestotal", "", null, true));
            #endregion

            // For a subset, a new dictionary keyed only by the requested names replaces the full
            // one. For FieldNames {"ano", "Mes"} the result holds just ano and Mes. A name not
            // defined above throws KeyNotFoundException, and a name given twice throws
            // ArgumentException.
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

        #region "Full Methods"

        /// <summary>
        /// No checks are made, so every item passes validation.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }

        #endregion
    }
}
