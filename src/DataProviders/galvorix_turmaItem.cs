/*
 * Describes the "turma" columns, from the course code and name to dates, price, district, teacher
 * and status, keyed by idTurma. The item builds its field map from either all columns or a named
 * subset, and creates its DAO on first use. The data provider knows one index, "PK_turma", whose
 * only parameter is idTurma. That column is also the unique key used to build the filter
 * expression.
 */
using System.Collections.Generic;
using System.Web;

using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class galvorix_turmaItem : GeneralDataProviderItem
    {
        string DataBaseName;

        private COMPONENTS.Data.DataAccessObject _Dao;
        /// <summary>
        /// Created on the first read through Utility.GetDAO for the stored database name, then
        /// cached.
        /// </summary>
        public COMPONENTS.Data.DataAccessObject Dao
        {
            get
            {
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }

        public galvorix_turmaItem(string DataBaseName)
            : this(DataBaseName, true)
        {
        }

        /// <summary>
        /// Keeps only the named columns; idTurma is kept only when it is among them.
        /// </summary>
        public galvorix_turmaItem(string DataBaseName, params string[] FieldNames)
            : this(DataBaseName, false, FieldNames)
        {
        }


        private galvorix_turmaItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            this.Fields = CreateItemFields(AllFields, FieldNames);
        }


        /// <summary>
        /// idTurma is added before the checks, with false as its last argument where the other
        /// columns have true. Without AllFields, the map is rebuilt from FieldNames only. For
        /// example, ("idTurma") builds idTurma, then keeps just that field. An unknown name throws
        /// KeyNotFoundException, and a repeated name throws ArgumentException.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> FieldsNames = new Dictionary<string, FieldBase>();

            FieldsNames.Add("idTurma", new COMPONENTS.Data.LongField("idTurma", "", null, false));
            if (AllFields || Contains(FieldNames, "codigoCurso"))
                FieldsNames.Add("codigoCurso", new COMPONENTS.Data.LongField("codigoCurso", "", null, true));
            if (AllFields || Contains(FieldNames, "Curso"))
                FieldsNames.Add("Curso", new COMPONENTS.Data.TextField("Curso", "", null, true));
            if (AllFields || Contains(FieldNames, "DataCurso"))
                FieldsNames.Add("DataCurso", new COMPONENTS.Data.DateField("DataCurso", "", null, true));
            if (AllFields || Contains(FieldNames, "imagemCurso"))
                FieldsNames.Add("imagemCurso", new COMPONENTS.Data.TextField("imagemCurso", "", null, true));
            // PreRequisito is the only BooleanField; Requisito and codigoCurso are LongField, and
            // valor is a DecimalField.
            if (AllFields || Contains(FieldNames, "PreRequisito"))
                FieldsNames.Add("PreRequisito", new COMPONENTS.Data.BooleanField("PreRequisito", "", null, true));
            if (AllFields || Contains(FieldNames, "Requisito"))
                FieldsNames.Add("Requisito", new COMPONENTS.Data.LongField("Requisito", "", null, true));
            if (AllFields || Contains(FieldNames, "inicioDivulgacao"))
                FieldsNames.Add("inicioDivulgacao", new COMPONENTS.Data.DateField("inicioDivulgacao", "", null, true));
            if (AllFields || Contains(FieldNames, "fimDivulgacao"))
                FieldsNames.Add("fimDivulgacao", new COMPONENTS.Data.DateField("fimDivulgacao", "", null, true));
            if (AllFields || Contains(FieldNames, "valor"))
                FieldsNames.Add("valor", new COMPONENTS.Data.DecimalField("valor", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito"))
                FieldsNames.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "Professor"))
                FieldsNames.Add("Professor", new COMPONENTS.Data.TextField("Professor", "", null, true));
            if (AllFields || Contains(FieldNames, "Email"))
                FieldsNames.Add("Email", new COMPONENTS.Data.TextField("Email", "", null, true));
            if (AllFields || Contains(FieldNames, "RolMembro"))
                FieldsNames.Add("RolMembro", new COMPONENTS.Data.IntegerField("RolMembro", "", null, true));
            if (AllFields || Contains(FieldNames, "Status"))
                FieldsNames.Add("Status", new COMPONENTS.Data.TextField("Status", "", null, true));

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
    public class galvorix_turmaDataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Hides the base indexer and reads the column from the current Item.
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
            return galvorix_turmaItem.CreateItemFields(true);
        }

        public galvorix_turmaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

#pragma warning disable

        /// <summary>
        /// Clears the parameters and, for "PK_turma" only, adds idTurma; any other IndexName leaves
        /// the list empty.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_turma":
                    CreateParameter("idTurma");
                    break;
            }
        }
#pragma warning restore            

        /// <summary>
        /// Adds idTurma for "PK_turma" before the base adds its own parameters.
        /// </summary>
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_turma":
                    CreateParameter("idTurma");
                    break;
            }
            base.CreateParameters();
        }
        /// <summary>
        /// The filter is built from the single field idTurma, taken from GetUniqueKeyFields.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(galvorix_turmaItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        /// <summary>
        /// Matches the single parameter of the "PK_turma" index.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return new string[] { "idTurma" };
        }
    }
}
