/*
 * Describes a VV_LIDERANCA view row as a set of typed fields and provides the data provider that
 * reads it. The item's static CreateItemFields builds either the full field set or only the
 * requested names, in the caller's order. The data provider calls it with all fields for its
 * items. For its filter expression it passes an empty name list, because GetUniqueKeyFields
 * returns null. The item opens its data access object on first use.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class belravel_VV_LIDERANCAItem : GeneralDataProviderItem
    {
        string DataBaseName;
        DataAccessObject _Dao;
        /// <summary>
        /// Created on the first read from DataBaseName and cached in _Dao afterwards.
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
        /// this(DataBaseName, true) passes no names, so params supplies an empty array and every
        /// field is built.
        /// </summary>
        public belravel_VV_LIDERANCAItem(string DataBaseName) : this(DataBaseName, true)
        {
        
        }
    
        /// <summary>
        /// Builds only the named fields, in the order given.
        /// </summary>
        public belravel_VV_LIDERANCAItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
        {
        
        }
    
        private belravel_VV_LIDERANCAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }
        
        /// <summary>
        /// Each field is created when AllFields is set or Contains finds its name in FieldNames. id
        /// is added unconditionally, so in filtered mode it can be copied but is returned only if
        /// the caller names it. Example: FieldNames {"id", "Nome"} returns id first, then Nome.
        /// </summary>
        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase>  AllFieldsDic = new Dictionary<string, FieldBase>();
            if (AllFields || Contains(FieldNames, "Funcao")) /*Função de Pilar de Apoio, Coordenador, Supervisor e Anfitrião*/
                AllFieldsDic.Add("Funcao", new TextField("Funcao", "", null, true));
            if (AllFields || Contains(FieldNames, "Nome")) /*nome da Liderança*/
                AllFieldsDic.Add("Nome", new TextField("Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "Nascimento")) /*Data de nascimento da Liderança*/
                AllFieldsDic.Add("Nascimento", new DateField("Nascimento", "", null, true));
            if (AllFields || Contains(FieldNames, "RolMembro")) /*função da Liderança na Célula (Pilar de Apoio, Coordenador, Supervisor, Anfitrião, Membro de Cél)*/
                AllFieldsDic.Add("RolMembro", new IntegerField("RolMembro", "", null, true));
            if (AllFields || Contains(FieldNames, "Email")) /*E-mail da Liderança*/
                AllFieldsDic.Add("Email", new TextField("Email", "", null, true));
            if (AllFields || Contains(FieldNames, "Celula")) /*célula (id) da Liderança*/
                AllFieldsDic.Add("Celula", new IntegerField("Celula", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoEm")) /*Data de criação da Liderança*/
                AllFieldsDic.Add("CriadoEm", new DateField("CriadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "CriadoPor")) /*Usuário que criou a Liderança*/
                AllFieldsDic.Add("CriadoPor", new TextField("CriadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoEm")) /*Data da última alteração na Liderança*/
                AllFieldsDic.Add("AtualizadoEm", new DateField("AtualizadoEm", "", null, true));
            if (AllFields || Contains(FieldNames, "AtualizadoPor")) /*Usuário que alterou a Liderança*/
                AllFieldsDic.Add("AtualizadoPor", new TextField("AtualizadoPor", "", null, true));
            if (AllFields || Contains(FieldNames, "Sexo")) /*sexo da Liderança*/
                AllFieldsDic.Add("Sexo", new TextField("Sexo", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito")) /* distrito ref. à Liderança*/
                AllFieldsDic.Add("Distrito", new IntegerField("Distrito", "", null, true));
            if (AllFields || Contains(FieldNames, "Coordenacao")) /*coordenação ref. à Liderança*/
                AllFieldsDic.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
            if (AllFields || Contains(FieldNames, "Supervisao")) /*Supervinão ref. à Liderança*/
                AllFieldsDic.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
            AllFieldsDic.Add("id", new IntegerField("id", "", null, false)); /*id da Liderança*/
            if (AllFields || Contains(FieldNames, "foto")) /*Campo reserevado*/
                AllFieldsDic.Add("foto", new TextField("foto", "", null, true));
            if (AllFields || Contains(FieldNames, "Igreja")) /*Campo reservado*/
                AllFieldsDic.Add("Igreja", new TextField("Igreja", "", null, true));
            if (AllFields || Contains(FieldNames, "Nucleo")) /*id do Núcleo - relaciona Mcéls ao Núcleo*/
                AllFieldsDic.Add("Nucleo", new LongField("Nucleo", "", null, true));
            if (AllFields || Contains(FieldNames, "idTurma")) /*id da Turma*/
                AllFieldsDic.Add("idTurma", new LongField("idTurma", "", null, true));
            if (AllFields || Contains(FieldNames, "Distrito_Nome")) /*nome do Distrito ref. à Liderança*/
                AllFieldsDic.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "Coordenacao_Nome")) /*nome da Coordenação ref. à Liderança*/
                AllFieldsDic.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "Supervisao_Nome")) /*nome da Supervisão ref. à Liderança*/
                AllFieldsDic.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
            if (AllFields || Contains(FieldNames, "CelulaNome")) /*nome da Célula ref. à Liderança*/
                AllFieldsDic.Add("CelulaNome", new TextField("CelulaNome", "", null, true));
            
            // Rebuilds the result in FieldNames order; an unknown name throws KeyNotFoundException
            // and a repeated name throws ArgumentException from Add.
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

        /// <summary>
        /// Performs no item-level checks.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
    
    public class belravel_VV_LIDERANCADataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Returns the current Item's field of the given name.
        /// </summary>
        public FieldBase this[string ColumnName]
        {
            get
            {
                return Item[ColumnName];
            }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return belravel_VV_LIDERANCAItem.CreateItemFields(true);
        }
    
        public belravel_VV_LIDERANCADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
    
        }
    
        /// <summary>
        /// GetUniqueKeyFields returns null, so ?? supplies an empty list and the filter is built
        /// from no fields.
        /// </summary>
        public override string ProviderFilterExpression()
        {
            return GetFilterExpression(belravel_VV_LIDERANCAItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
        }
        
        /// <summary>
        /// Declares no unique key columns for the view.
        /// </summary>
        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
