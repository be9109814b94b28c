/*
 * Describes the columns of a cursos record and a data provider that reads them through the
 * PK_cursos index on codigoCurso. The item's static CreateItemFields is the single place that
 * builds the field set. The item constructors, the provider's CreateItemFields (all fields) and
 * ProviderFilterExpression (key fields only) all call it.
 */
namespace PROJETO.DataProviders {
	using System.Collections.Generic;
	using COMPONENTS;
	using COMPONENTS.Data;
	
	
	
	public class belravel_cursosItem : GeneralDataProviderItem {
		
		private string DataBaseName;
		
		private DataAccessObject _Dao;
		
		/// <summary>
		/// The DAO is created lazily from DataBaseName on first access, and the cached instance is
		/// reused afterwards.
		/// </summary>
		public DataAccessObject Dao {
			get {
				if ((this._Dao == null)) {
					this._Dao = Utility.GetDAO(this.DataBaseName);
				}
				return this._Dao;
			}
		}
		
		/// <summary>
		/// With one argument, this overload is chosen over the params one, so every column is
		/// created.
		/// </summary>
		public belravel_cursosItem(string DataBaseName) : 
				this(DataBaseName, true) {
		}
		
		/// <summary>
		/// Only the listed columns are created.
		/// </summary>
		public belravel_cursosItem(string DataBaseName, params string[] FieldNames) : 
				this(DataBaseName, false, FieldNames) {
		}
		
		private belravel_cursosItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
            this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}
		
		/// <summary>
		/// With AllFields, all seven columns are added in declaration order. Otherwise each listed
		/// name is added if it matches, and the block at the end rebuilds the result.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> Result = new Dictionary<string, FieldBase>();
			if ((AllFields || Contains(FieldNames, "codigoCurso"))) {
				Result.Add("codigoCurso", new LongField("codigoCurso", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Curso"))) {
				Result.Add("Curso", new TextField("Curso", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "imagemCurso"))) {
				Result.Add("imagemCurso", new TextField("imagemCurso", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "PreRequisito"))) {
				Result.Add("PreRequisito", new BooleanField("PreRequisito", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "Requisito"))) {
				Result.Add("Requisito", new LongField("Requisito", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "inscricao"))) {
				Result.Add("inscricao", new BooleanField("inscricao", "", null, true));
			}
			if ((AllFields || Contains(FieldNames, "codIgreja"))) {
				Result.Add("codIgreja", new TextField("codIgreja", "", null, true));
			}
			// The rebuild follows FieldNames order. For example, ("inscricao", "Curso") gives
			// inscricao and then Curso. An unknown name makes Result[Name] throw
			// KeyNotFoundException, and a repeated name makes New.Add throw ArgumentException.
			if ((AllFields == false)) {
				Dictionary<string, FieldBase> New = new Dictionary<string, FieldBase>();
				foreach (string Name in FieldNames) {
					New.Add(Name, Result[Name]);
				}
				Result = New;
			}
			return Result;
		}
		
		public override void Validate(GeneralDataProvider provider) {
		}
	}
	
	public class belravel_cursosDataProvider : GeneralDataProvider {
		
		/// <summary>
		/// Reads a column from the provider's current Item by name.
		/// </summary>
		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}
		
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return belravel_cursosItem.CreateItemFields(true);
		}
		
		public belravel_cursosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
				base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
		}
		
		/// <summary>
		/// Parameters are cleared first so repeated calls do not pile up. Only the PK_cursos index
		/// adds the codigoCurso parameter, and any other index name leaves the list empty.
		/// </summary>
		public override void CreateUniqueParameter() {
			this.Parameters.Clear();
			switch (this.IndexName) {
				case "PK_cursos":
					this.CreateParameter("codigoCurso");
					break;
			}
		}
		
		/// <summary>
		/// Builds the same key parameter as CreateUniqueParameter and then hands over to the base
		/// implementation.
		/// </summary>
		public override void CreateParameters() {
			this.Parameters.Clear();
			switch (this.IndexName) {
				case "PK_cursos":
					this.CreateParameter("codigoCurso");
					break;
			}
			base.CreateParameters();
		}
		
		/// <summary>
		/// Builds the filter from a field set that holds only the unique key, which here is
		/// codigoCurso.
		/// </summary>
		public override string ProviderFilterExpression() {
			return this.GetFilterExpression(belravel_cursosItem.CreateItemFields(false, this.GetUniqueKeyFields()));
		}
		
		public override string[] GetUniqueKeyFields() {
			return new string[] {
					"codigoCurso"};
		}
	}
}
