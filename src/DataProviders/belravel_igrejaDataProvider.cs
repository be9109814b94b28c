/*
 * Describes the columns of the igreja table and the data provider that reads it through index
 * PK_igreja. The item class builds a field dictionary with every column or only the named ones,
 * and it gets its DataAccessObject lazily from the database name. The data provider reuses that
 * builder for its full item, and for a filter made only from the unique key column id.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Data.Sql;
using System.Net.Mail;
using System.IO.Compression;
using COMPONENTS.Data;
using COMPONENTS;
using System.Web.UI;

using PROJETO.DataProviders;
namespace PROJETO.DataProviders
{
    public class belravel_igrejaItem : GeneralDataProviderItem
    {
        #region Dao
        /// <summary>
        /// Database name kept for the lazy Dao lookup.
        /// </summary>
        private string DataBaseName;
        private DataAccessObject _Dao;
        /// <summary>
        /// Created on first read through Utility.GetDAO and then reused for the life of the item.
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
        #endregion

        /// <summary>
        /// A database name alone builds every column, while passing field names builds only those
        /// columns.
        /// </summary>
        public belravel_igrejaItem(string DataBaseName) : this(DataBaseName, true) { }
        public belravel_igrejaItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

        private belravel_igrejaItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;

            Fields = CreateItemFields(AllFields, FieldNames);
        }

        /// <summary>
        /// id is always added first, and every other column only when AllFields is set or its name
        /// is in FieldNames. For a partial set, the dictionary is rebuilt in FieldNames order:
        /// (false, "nome", "id") gives nome then id, and id is dropped if not named. A name that is
        /// not a column throws KeyNotFoundException, and a repeated name throws ArgumentException.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> Fields_AUX = new Dictionary<string, FieldBase>();

            // id is the only field created with false as its last constructor argument.
            Fields_AUX.Add("id", new IntegerField("id", "", null, false));
            if(AllFields || Contains(FieldNames, "codigo"))
                Fields_AUX.Add("codigo", new TextField("codigo", "", null, true));
            if(AllFields || Contains(FieldNames, "nome"))
                Fields_AUX.Add("nome", new MemoField("nome", "", null, true));
            if(AllFields || Contains(FieldNames, "foneSecretaria"))
                Fields_AUX.Add("foneSecretaria", new TextField("foneSecretaria", "", null, true));
            if(AllFields || Contains(FieldNames, "contatoWhatsApp"))
                Fields_AUX.Add("contatoWhatsApp", new TextField("contatoWhatsApp", "", null, true));
            if(AllFields || Contains(FieldNames, "foneFinanceiro"))
                Fields_AUX.Add("foneFinanceiro", new TextField("foneFinanceiro", "", null, true));
            if(AllFields || Contains(FieldNames, "corPrimaria"))
                Fields_AUX.Add("corPrimaria", new MemoField("corPrimaria", "", null, true));
            if(AllFields || Contains(FieldNames, "corSecundaria"))
                Fields_AUX.Add("corSecundaria", new MemoField("corSecundaria", "", null, true));
            if(AllFields || Contains(FieldNames, "img01"))
                Fields_AUX.Add("img01", new TextField("img01", "", null, true));
            if(AllFields || Contains(FieldNames, "img02"))
                Fields_AUX.Add("img02", new TextField("img02", "", null, true));
            if(AllFields || Contains(FieldNames, "img03"))
                Fields_AUX.Add("img03", new TextField("img03", "", null, true));
            if(AllFields || Contains(FieldNames, "faceBook"))
                Fields_AUX.Add("faceBook", new MemoField("faceBook", "", null, true));
            if(AllFields || Contains(FieldNames, "youTube"))
                Fields_AUX.Add("youTube", new MemoField("youTube", "", null, true));
            if(AllFields || Contains(FieldNames, "instagram"))
                Fields_AUX.Add("instagram", new MemoField("instagram", "", null, true));
            if(AllFields || Contains(FieldNames, "googloMap"))
                Fields_AUX.Add("googloMap", new MemoField("googloMap", "", null, true));
            if(AllFields || Contains(FieldNames, "cnpj"))
                Fields_AUX.Add("cnpj", new TextField("cnpj", "", null, true));
            if(AllFields || Contains(FieldNames, "CriadoEm"))
                Fields_AUX.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
            if(AllFields || Contains(FieldNames, "CriadoPor"))
                Fields_AUX.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
            if(AllFields || Contains(FieldNames, "AtualizadoEm"))
                Fields_AUX.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
            if(AllFields || Contains(FieldNames, "AtualizadoPor"))
                Fields_AUX.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
            if(AllFields || Contains(FieldNames, "website"))
                Fields_AUX.Add("website", new TextField("website", "", null, true));
            if(AllFields || Contains(FieldNames, "pastor_presidente"))
                Fields_AUX.Add("pastor_presidente", new TextField("pastor_presidente", "", null, true));
            if(AllFields || Contains(FieldNames, "tesoureiro"))
                Fields_AUX.Add("tesoureiro", new TextField("tesoureiro", "", null, true));
            if(AllFields || Contains(FieldNames, "jurisdicao"))
                Fields_AUX.Add("jurisdicao", new TextField("jurisdicao", "", null, true));
            if(AllFields || Contains(FieldNames, "contaibilidadeBRADATOR"))
                Fields_AUX.Add("contaibilidadeBRADATOR", new BooleanField("contaibilidadeBRADATOR", "", null, true));

            if (!AllFields)
            {
                Dictionary<string, FieldBase> Fields_Aux2 = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                {
                    Fields_Aux2.Add(FieldName, Fields_AUX[FieldName]);
                }
                Fields_AUX = Fields_Aux2;
            }

            return Fields_AUX;
        }

        /// <summary>
        /// No item-level checks are made, so the item is accepted as it is.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    public class belravel_igrejaDataProvider : GeneralDataProvider
    {

        /// <summary>
        /// Reads through the current Item, so an item must be loaded before a column is accessed.
        /// </summary>
        public FieldBase this[string ColumnName]
        {
                get{return Item[ColumnName];}
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_igrejaItem.CreateItemFields(true);
        }

        public belravel_igrejaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        /// <summary>
        /// Only PK_igreja is known and gets a single id parameter; any other index name leaves
        /// Parameters empty.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_igreja":
                    CreateParameter("id");
                break;
            }
        }
        /// <summary>
        /// Builds the same key parameter, then defers to base.CreateParameters once it is in place.
        /// </summary>
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_igreja":
                    CreateParameter("id");
                break;
            }
         base.CreateParameters();
        }
        /// <summary>
        /// Builds the filter from an item holding only the unique key fields, so the expression
        /// covers id alone.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_igrejaItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        public override string[] GetUniqueKeyFields()
        {
            return new[]{"id"};
        }
    }
}
