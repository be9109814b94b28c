/*
 * Maps the eventos table. galvorix_eventosItem holds one row as a dictionary of typed fields, and
 * galvorix_eventosDataProvider reads and filters those rows through GeneralDataProvider. Both
 * build their field sets with the static CreateItemFields, for every column or for a named subset.
 * Both index names the provider knows, id_UNIQUE and PK_EVENTOS1, key on id, which is also the
 * only unique key used for filters.
 */
#pragma warning disable 1591

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Classe que representa uma linha da tabela [dbo.eventos]
	/// </summary>
	public class galvorix_eventosItem : GeneralDataProviderItem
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
		public galvorix_eventosItem(string DataBaseName) : this(DataBaseName, true, new string[] {})
		{
		}
		/// <summary>
		/// Builds an item holding only the named columns, in the order given.
		/// </summary>
		public galvorix_eventosItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}

		private galvorix_eventosItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		public static System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> Fields = new System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase>();
			// id comes first and is added whatever subset is asked for, so naming "id" always
			// resolves; it alone is created with false as its last argument.
			Fields.Add("id", new COMPONENTS.Data.IntegerField("id", "", null, false));
			// Every other column, including the memo columns Evento, Local and Objetivo, is added
			// only when all fields are requested or the caller names it.
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Data"))
				Fields.Add("Data", new COMPONENTS.Data.DateField("Data", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Horario"))
				Fields.Add("Horario", new COMPONENTS.Data.TextField("Horario", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Evento"))
				Fields.Add("Evento", new COMPONENTS.Data.MemoField("Evento", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Local"))
				Fields.Add("Local", new COMPONENTS.Data.MemoField("Local", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Distrito"))
				Fields.Add("Distrito", new COMPONENTS.Data.IntegerField("Distrito", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Mes"))
				Fields.Add("Mes", new COMPONENTS.Data.IntegerField("Mes", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Ano"))
				Fields.Add("Ano", new COMPONENTS.Data.IntegerField("Ano", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Objetivo"))
				Fields.Add("Objetivo", new COMPONENTS.Data.MemoField("Objetivo", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Publico"))
				Fields.Add("Publico", new COMPONENTS.Data.TextField("Publico", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Numero"))
				Fields.Add("Numero", new COMPONENTS.Data.IntegerField("Numero", "", null, true));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Funcao"))
				Fields.Add("Funcao", new COMPONENTS.Data.TextField("Funcao", "", null, true));
			// A subset is rebuilt in FieldNames order: {"Evento", "Data"} gives Evento then Data.
			// An unknown name throws KeyNotFoundException, a repeated one throws
			// ArgumentException, and an empty list gives an empty dictionary, dropping id too.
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
	/// Classe que representa a tabela [dbo.eventos]
	/// </summary>
	public class galvorix_eventosDataProvider : GeneralDataProvider
	{
		/// <summary>
		/// Indexador de acesso as colunas da tabela [eventos]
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
			return galvorix_eventosItem.CreateItemFields(true, new string[] {});
		}
		public galvorix_eventosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{ }

		/// <summary>
		/// Both index names map to the same single id parameter; any other IndexName leaves
		/// Parameters empty.
		/// </summary>
		public override void CreateUniqueParameter()
		{
			Parameters.Clear();
			switch (this.IndexName)
		 	{
				case "id_UNIQUE":
					CreateParameter(new string[] { "id" });
					break;
				case "PK_EVENTOS1":
					CreateParameter(new string[] { "id" });
					break;
			}
		}

		public override void CreateParameters()
		{
			Parameters.Clear();
			switch (this.IndexName)
			{
				case "id_UNIQUE":
					CreateParameter(new string[] { "id" });
					break;
				case "PK_EVENTOS1":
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
			return GetFilterExpression(galvorix_eventosItem.CreateItemFields(false, GetUniqueKeyFields()));
		}
		public override string[] GetUniqueKeyFields()
		{
			return new string[] { "id" };
		}
	}
}
#pragma warning restore 1591
