/*
 * Maps the cursosConcluidos row, ten columns keyed by the integer id, to typed field objects.
 * belravel_cursosConcluidosItem and belravel_cursosConcluidosDataProvider share the static
 * CreateItemFields. The full set backs each loaded item, and a subset holding only the key backs
 * ProviderFilterExpression. Parameter creation binds id only for the PK_cursosConcluidos index.
 */
namespace PROJETO.DataProviders
{
#pragma warning disable 1591
	
	public class belravel_cursosConcluidosItem : GeneralDataProviderItem
	{
	    private string DataBaseName;
	
	    private COMPONENTS.Data.DataAccessObject _Dao;
	    public COMPONENTS.Data.DataAccessObject Dao
	    {
			get
	        {
	            // Fetched by DataBaseName the first time it is read, then reused.
	            if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
	            return _Dao;
			}
	    }
	
	    public belravel_cursosConcluidosItem(string DataBaseName) : this(DataBaseName, true) { }
	
	    /// <summary>
	    /// Subset constructor: only the named columns end up in Fields, in the order given.
	    /// </summary>
	    public belravel_cursosConcluidosItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }
	
	    private belravel_cursosConcluidosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
	    {
			this.DataBaseName = DataBaseName;
	        this.Fields = CreateItemFields(AllFields, FieldNames);
	    }
	
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();

			if ((AllFields) || (Contains(FieldNames, "codigoCurso"))) Fields.Add("codigoCurso", new COMPONENTS.Data.LongField("codigoCurso", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Curso"))) Fields.Add("Curso", new COMPONENTS.Data.TextField("Curso", "", null, true));
			// RolMembro and id use IntegerField, while the other numeric columns use LongField.
			if ((AllFields) || (Contains(FieldNames, "RolMembro"))) Fields.Add("RolMembro", new COMPONENTS.Data.IntegerField("RolMembro", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Nome"))) Fields.Add("Nome", new COMPONENTS.Data.TextField("Nome", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Data"))) Fields.Add("Data", new COMPONENTS.Data.DateField("Data", "", null, true));
			// Added in every case, between Data and idTurma, with false as its last argument where
			// the rest pass true. This lets the subset rebuild find id whenever GetUniqueKeyFields
			// asks for it.
			Fields.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, false));
			if ((AllFields) || (Contains(FieldNames, "idTurma"))) Fields.Add("idTurma", new COMPONENTS.Data.LongField("idTurma", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Frequencia"))) Fields.Add("Frequencia", new COMPONENTS.Data.LongField("Frequencia", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Nota"))) Fields.Add("Nota", new COMPONENTS.Data.LongField("Nota", "", null, true));
			if ((AllFields) || (Contains(FieldNames, "Status"))) Fields.Add("Status", new COMPONENTS.Data.TextField("Status", "", null, true));

			// For CreateItemFields(false, "Nota", "id") the first pass adds id then Nota, and the
			// rebuild returns Nota then id; a column not listed, including id, is left out. An
			// unknown name throws KeyNotFoundException and a repeated one throws
			// ArgumentException.
			if (!AllFields)
			{
				System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> FieldsBase = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
				foreach (string FieldName in FieldNames) FieldsBase.Add(FieldName, Fields[FieldName]);
				Fields = FieldsBase;
			}

			return Fields;
		}

	    public override void Validate(GeneralDataProvider provider)
	    {
	    }
	}

	public class belravel_cursosConcluidosDataProvider  : GeneralDataProvider
	{
	    public COMPONENTS.Data.FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }

	    public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
	    {
			return belravel_cursosConcluidosItem.CreateItemFields(true);
	    }

	    public belravel_cursosConcluidosDataProvider(
	        IGeneralDataProvider BasePage,
	        string TableName,
	        string DataBaseName,
	        string IndexName,
	        string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
	    {		
	    }

		public override void CreateUniqueParameter()
	    {
	        Parameters.Clear(); 
	        // Clears before rebinding, so at most one id parameter exists; other index names yield
	        // none.
	        switch (IndexName)
	        {
					 
				case "PK_cursosConcluidos" :  CreateParameter("id");
					break;
			}
		}

		public override void CreateParameters()
	    {
	        Parameters.Clear(); 
	        switch (IndexName)
	        {

				case "PK_cursosConcluidos" :  CreateParameter("id");
					break;
				default:
					break;
			}

			// Invoked after the switch, so the base call follows the creation of the id parameter.
			base.CreateParameters();
		}

		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(belravel_cursosConcluidosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			// id is a key that CreateItemFields always adds; a name missing there would make
			// ProviderFilterExpression throw during the subset rebuild.
			return new string[] { "id", };
		}
	}

	#pragma warning restore 1591
}
