/*
 * Maps the cursosConcluidos table. galvorix_cursosConcluidosItem holds one row as a dictionary of
 * typed fields, and galvorix_cursosConcluidosDataProvider reads and filters those rows through
 * GeneralDataProvider. Both build their field sets with the static CreateItemFields, either for
 * every column or for a named subset. The provider keys its parameters and filters on the id
 * column alone.
 */
#pragma warning disable 1591

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Classe que representa uma linha da tabela [dbo.cursosConcluidos]
	/// </summary>
	public class galvorix_cursosConcluidosItem : GeneralDataProviderItem
	{
		private string DataBaseName;
		
		private COMPONENTS.Data.DataAccessObject _Dao;
		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				// The DAO is looked up from the database name on first use and cached for later
				// reads.
				if (this._Dao == null)
					this._Dao = Utility.GetDAO(this.DataBaseName);
				return this._Dao;
			}
		}
		/// <summary>
		/// Builds an item holding every column.
		/// </summary>
		public galvorix_cursosConcluidosItem(string DataBaseName) : this(DataBaseName, true, new string[] {})
		{
		}
		/// <summary>
		/// Builds an item holding only the named columns, in the order given.
		/// </summary>
		public galvorix_cursosConcluidosItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}

		private galvorix_cursosConcluidosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			// Each column is added when all fields are requested or the caller names it.
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "codigoCurso"))
				Fields.Add("codigoCurso", new COMPONENTS.Data.LongField("codigoCurso", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Curso"))
				Fields.Add("Curso", new COMPONENTS.Data.TextField("Curso", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "RolMembro"))
				Fields.Add("RolMembro", new COMPONENTS.Data.IntegerField("RolMembro", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Nome"))
				Fields.Add("Nome", new COMPONENTS.Data.TextField("Nome", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Data"))
				Fields.Add("Data", new COMPONENTS.Data.DateField("Data", "", null, true));
			// id is added whatever subset is asked for, so naming "id" always resolves; unlike the
			// other columns it is created with false as its last argument.
			Fields.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, false));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "idTurma"))
				Fields.Add("idTurma", new COMPONENTS.Data.LongField("idTurma", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Frequencia"))
				Fields.Add("Frequencia", new COMPONENTS.Data.LongField("Frequencia", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Nota"))
				Fields.Add("Nota", new COMPONENTS.Data.LongField("Nota", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Status"))
				Fields.Add("Status", new COMPONENTS.Data.TextField("Status", "", null, true));
			// A subset is rebuilt in FieldNames order: {"Nome", "id"} gives Nome then id. A name
			// that is no column throws KeyNotFoundException, a repeated name throws
			// ArgumentException, and an empty list gives an empty dictionary, dropping id as well.
			if (!AllFields)
			{
				System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> FilteredFields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
				foreach (string FieldName in FieldNames)
					FilteredFields.Add(FieldName, Fields[FieldName]);
				Fields =  FilteredFields;
			}
			return Fields;
		}
		/// <summary>
		/// No item-level checks are made for this table.
		/// </summary>
		public override void Validate(GeneralDataProvider provider) {}
	}
}

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Classe que representa a tabela [dbo.cursosConcluidos]
	/// </summary>
	public class galvorix_cursosConcluidosDataProvider : GeneralDataProvider
	{
		/// <summary>
		/// Indexador de acesso as colunas da tabela [cursosConcluidos]
		/// </summary>
		/// <param name="ColumnName">Nome da coluna a ser acessada</param>
		/// <returns>Objeto [COMPONENTS.Data.FieldBase] correspondente a coluna</returns>
		public COMPONENTS.Data.FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		/// <summary>
		/// Cria os campos para construção de [DataProviderItem]
		/// </summary>
		/// <returns>Coleção de campos indexados pelo nome do campo </returns>
		public override System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
		{
			return galvorix_cursosConcluidosItem.CreateItemFields(true, new string[] {});
		}
		public galvorix_cursosConcluidosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{ }

		/// <summary>
		/// Only the PK_cursosConcluidos index yields a parameter, on id; any other IndexName leaves
		/// Parameters empty.
		/// </summary>
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			switch (this.IndexName)
			{
				case "PK_cursosConcluidos":
					CreateParameter(new string[] { "id" });
					break;
			}
		}

		public override void CreateParameters()
		{
			Parameters.Clear();
			switch (this.IndexName)
			{
				case "PK_cursosConcluidos":
					CreateParameter(new string[] { "id" });
					break;
			}
			// The base implementation runs once the id parameter is in place.
			base.CreateParameters();
		}

		/// <summary>
		/// Obtem a chamada a uma função de criação de Filtro do [GeneralDataProvider] com base na [Provider]
		/// </summary>
		/// <returns>string com a chamada para a função </returns>
		public override string ProviderFilterExpression()
		{
			// Builds a field set holding only the key columns from GetUniqueKeyFields, here just
			// id, and lets GetFilterExpression turn it into the filter.
			return GetFilterExpression(galvorix_cursosConcluidosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		public override string[] GetUniqueKeyFields()
		{
			return new string[] { "id" };
		}
	}
}
#pragma warning restore 1591
