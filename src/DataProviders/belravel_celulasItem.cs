/*
 * Describes the columns of a cell table as typed field objects and exposes them through an item
 * class and a data provider. CreateItemFields returns all ten columns or only the named ones, and
 * the item constructors, the provider's CreateItemFields and its key filter all use it. The
 * provider treats Celula, Supervisao, Distrito and Coordenacao as its key. That key drives both
 * its parameters under the PK_celulas index and its filter expression. The DAO is resolved by
 * database name on first use.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class belravel_celulasItem : GeneralDataProviderItem
    {
        string DataBaseName;
        DataAccessObject _Dao;
        /// <summary>
        /// Resolved on first read through Utility.GetDAO and cached; a null result is looked up
        /// again on the next read.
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
        
        public belravel_celulasItem(string DataBaseName) : this(DataBaseName, true)
        {
        
        }
    
        /// <summary>
        /// Builds an item with only the named columns; each name must match a key added in
        /// CreateItemFields.
        /// </summary>
        public belravel_celulasItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        
        }
    
        private belravel_celulasItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Unlike the leadership item, no column here is added without a condition, so an empty
        /// FieldNames list gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase>  AllFieldsDic = new Dictionary<string, FieldBase>();
            if (AllFields || Contains(FieldNames, "Celula")) /* id da célula c o IdIgreja depto members (numeração diferente)*/
                AllFieldsDic.Add("Celula", new IntegerField("Celula", "", null, true));
            if (AllFields || Contains(FieldNames, "Nome")) /* nome da célula*/
                AllFieldsDic.Add("Nome", new TextField("Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "Supervisao")) /* supervisor da célula*/
                AllFieldsDic.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
            if (AllFields || Contains(FieldNames, "Anfitriao")) /* Anfitriao da célula*/
                AllFieldsDic.Add("Anfitriao", new TextField("Anfitriao", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoEm")) /* Data de criação da Célula*/
                AllFieldsDic.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
            // The column key is spelled CriandoPor, so callers must request it under that exact
            // spelling.
            if (AllFields || Contains(FieldNames, "CriandoPor")) /* usuário que criou a Célula*/
                AllFieldsDic.Add("CriandoPor", new TextField("CriandoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoEm")) /* Data da última alteração na Célula*/
                AllFieldsDic.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoPor")) /* usuário que última alterou a Célula*/
                AllFieldsDic.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito")) /* distrito(nível acima de coord.)*/
                AllFieldsDic.Add("Distrito", new IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "Coordenacao")) /* coordenação da Célula*/
                AllFieldsDic.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
            
            // The subset is rebuilt from FieldNames: an unknown name throws KeyNotFoundException
            // and a repeated one throws ArgumentException. Example: {"Celula","Distrito"} returns
            // those two fields.
            if(!AllFields)
            {
                Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
                foreach(string FieldName in FieldNames)
                {
                    Fields.Add(FieldName, AllFieldsDic[FieldName]);
                }
                AllFieldsDic = Fields;
            }
            
            return AllFieldsDic;
        }

        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    
    public class belravel_celulasDataProvider : GeneralDataProvider
    {
        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_celulasItem.CreateItemFields(true);
        }
    
        public belravel_celulasDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
    
        }
    
        /// <summary>
        /// Only the PK_celulas index yields parameters; any other IndexName leaves Parameters empty
        /// after the Clear.
        /// </summary>
        public override void CreateUniqueParameter()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_celulas":
                    CreateParameter("Celula");
                    CreateParameter("Supervisao");
                    CreateParameter("Distrito");
                    CreateParameter("Coordenacao");
                    break;
            }
        }
        
        /// <summary>
        /// Registers the same four key parameters as CreateUniqueParameter and then calls the base
        /// implementation; the Clear keeps repeated calls from adding duplicates.
        /// </summary>
        public override void CreateParameters()
        {
            Parameters.Clear();
            switch (IndexName)
            {
                case "PK_celulas":
                    CreateParameter("Celula");
                    CreateParameter("Supervisao");
                    CreateParameter("Distrito");
                    CreateParameter("Coordenacao");
                    break;
            }
            base.CreateParameters();
        }
    
        /// <summary>
        /// With the four key names below, the filter is built from the Celula, Supervisao, Distrito
        /// and Coordenacao fields, in that order.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_celulasItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        
        /// <summary>
        /// Keep this list in step with the PK_celulas parameters above, or the filter and the
        /// parameters will use different columns.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return new string[] {"Celula","Supervisao","Distrito","Coordenacao"};
        }
    }
}
