using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>One table or view: builds and runs its SELECT, COUNT, INSERT, UPDATE and DELETE from the Item's fields,
	/// the key Parameters, the start filter and the current text filter.</summary>
	public abstract class GeneralDataProvider
	{
		public delegate void CreatingParametersEventHandler(object sender);
		public delegate void CreatingUniqueParametersEventHandler(object sender);
		public event CreatingParametersEventHandler CreatingParameters;
		public event CreatingUniqueParametersEventHandler CreatingUniqueParameters;

		private DataAccessObject _Dao;
		public IGeneralDataProvider BasePage;
		public GeneralProvider PageProvider { get; set; }
		public string TableName { get; set; }
		public string DataBaseName { get; set; }
		public string IndexName { get; set; }
		public string Name;
		public string SqlFrom;
		public GeneralDataProviderItem Item { get; set; }
		public TableCommand SelectCommand { get; private set; }
		public Dictionary<string, ParameterStruct> Parameters { get; set; }
		/// <summary>Raw SQL condition, or the typed text searched in FilterFields when those are set.</summary>
		public string FiltroAtual { get; set; }
		public string FilterFields { get; set; }
		public string StartFilter { get; set; }
		public int PageNumber;
		public string PageCurrentSequence { get; set; }

		public string OrderBy { get { return SelectCommand.OrderBy; } set { SelectCommand.OrderBy = value; } }

		public DataAccessObject Dao
		{
			get { return _Dao ?? (_Dao = Utility.GetDAO(DataBaseName)); }
			set { _Dao = value; }
		}

		public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: this(BasePage, TableName, DataBaseName, IndexName, Name, "", false) { }

		public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name, string SqlFrom)
			: this(BasePage, TableName, DataBaseName, IndexName, Name, SqlFrom, false) { }

		public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name, string SqlFrom, bool Arg7)
		{
			this.BasePage = BasePage;
			this.TableName = TableName;
			this.DataBaseName = DataBaseName;
			this.IndexName = IndexName;
			this.Name = Name;
			this.SqlFrom = SqlFrom;
			SelectCommand = new TableCommand();
			Parameters = new Dictionary<string, ParameterStruct>();
			FiltroAtual = FilterFields = StartFilter = "";
			CreateParameters();
		}

		public virtual Dictionary<string, FieldBase> CreateItemFields() { return new Dictionary<string, FieldBase>(); }
		public virtual string[] GetUniqueKeyFields() { return null; }
		public virtual string ProviderFilterExpression() { return ""; }
		public virtual void SetTableSequence(GeneralDataProviderItem Item) { }
		public virtual void SetCurrentTableSequence(GeneralDataProviderItem Item) { }
		public virtual string GetTableSequence() { return null; }
		public virtual void ConfirmTableSequence() { }
		public virtual void RollbackTableSequence() { }

		/// <summary>Default CreatingParameters handler of combo providers: they take no relation parameters.</summary>
		public static void GeneralCreatingParameters(object sender) { }

		private bool CreatingRelation;

		/// <summary>Index parameters are made by the overrides; then the page adds its relation parameters.</summary>
		public virtual void CreateParameters()
		{
			if (CreatingParameters == null) return;
			CreatingRelation = true;
			try { CreatingParameters(this); }
			finally { CreatingRelation = false; }
		}

		public virtual void CreateUniqueParameter()
		{
			Parameters.Clear();
			CreateParameter(GetUniqueKeyFields() ?? new string[0]);
		}

		/// <summary>Adds a parameter per column, typed like the Item's field (a relation parameter when the page adds it).</summary>
		public void CreateParameter(params string[] FieldNames)
		{
			Dictionary<string, FieldBase> Fields = Shape();
			foreach (string FieldName in FieldNames)
			{
				FieldBase Field = Fields.ContainsKey(FieldName) ? Fields[FieldName] : new TextField(FieldName, null);
				Parameter Param;
				switch (FieldTypes.KindOf(Field.FieldType))
				{
					case FieldKind.Number: Param = new NumberParameter(); break;
					case FieldKind.Date: Param = new DateParameter(); break;
					case FieldKind.Boolean: Param = new BooleanParameter(); break;
					default: Param = new TextParameter(); break;
				}
				Parameters[FieldName] = new ParameterStruct(Field.Name, Param, true, true, true, CreatingRelation);
			}
		}

		public void ResetParameters()
		{
			FiltroAtual = FilterFields = StartFilter = "";
			Parameters.Clear();
			CreateParameters();
		}

		/// <summary>Rebuilds the WHERE parameters of the SELECT and COUNT from Parameters.</summary>
		public void PrepareSelectCountCommands()
		{
			SelectCommand.Parameters.Clear();
			foreach (ParameterStruct P in Parameters.Values)
				if (P.Select) SelectCommand.AddParameter(P.Name, P.Parameter, SelectCommand.DateFormat, P.Name);
		}

		/// <summary>A new Item of this provider: the page provider's (or page's) kind, else all of CreateItemFields.</summary>
		public GeneralDataProviderItem NewItem()
		{
			GeneralDataProviderItem Result = PageProvider != null ? PageProvider.GetDataProviderItem(this) : BasePage != null ? BasePage.GetDataProviderItem(this) : null;
			if (Result == null || Result == Item)
				Result = new GeneralDataProviderItem { Fields = CreateItemFields() };
			return Result;
		}

		/// <summary>The provider's columns: its own item fields, else those of the item the page gives.</summary>
		private Dictionary<string, FieldBase> Shape()
		{
			Dictionary<string, FieldBase> Fields = CreateItemFields();
			return Fields.Count > 0 ? Fields : NewItem().Fields;
		}

		private string From()
		{
			return string.IsNullOrEmpty(SqlFrom) ? Dao.PoeColAspas(TableName) : SqlFrom;
		}

		private string Where()
		{
			PrepareSelectCountCommands();
			var Parts = new List<string>();
			string Params = SelectCommand.GetWhere(Dao);
			if (Params != "") Parts.Add(Params);
			if (!string.IsNullOrEmpty(StartFilter)) Parts.Add("(" + StartFilter + ")");
			if (!string.IsNullOrEmpty(FiltroAtual))
			{
				if (string.IsNullOrEmpty(FilterFields))
					Parts.Add("(" + FiltroAtual + ")");
				else
				{
					string Like = Dao.ToSql("%" + FiltroAtual.Trim().Replace("%", "\\%").Replace("_", "\\_") + "%");
					Parts.Add("(" + string.Join(" OR ", FilterFields.Split(',').Select(F => "CAST(" + Dao.PoeColAspas(F.Trim()) + " AS CHAR) LIKE " + Like)) + ")");
				}
			}
			return Parts.Count == 0 ? "" : " WHERE " + string.Join(" AND ", Parts);
		}

		private string Order()
		{
			if (!string.IsNullOrEmpty(OrderBy)) return " ORDER BY " + OrderBy;
			string[] Keys = GetUniqueKeyFields();
			if (Keys == null || Keys.Length == 0) return "";
			Dictionary<string, FieldBase> Fields = Shape();
			return " ORDER BY " + string.Join(", ", Keys.Select(K => Dao.PoeColAspas(Fields.ContainsKey(K) ? Fields[K].Name : K)));
		}

		private GeneralDataProviderItem Fill(GeneralDataProviderItem Target, DataRow Row)
		{
			foreach (FieldBase Field in Target.Fields.Values)
				if (Row.Table.Columns.Contains(Field.Name))
					Field.SetValue(Row[Field.Name]);
			return Target;
		}

		public GeneralDataProviderItem SelectItem(int CurrentPageNumber, FormPositioningEnum Positioning)
		{
			return SelectItem(CurrentPageNumber, Positioning, false, null);
		}

		public GeneralDataProviderItem SelectItem(int CurrentPageNumber, FormPositioningEnum Positioning, bool ForceRelation)
		{
			return SelectItem(CurrentPageNumber, Positioning, ForceRelation, null);
		}

		public GeneralDataProviderItem SelectItem(bool ShouldLocateRecord, int CurrentPageNumber, FormPositioningEnum Positioning)
		{
			GeneralDataProviderItem Result = SelectItem(CurrentPageNumber, Positioning, false, null);
			if (ShouldLocateRecord && BasePage != null) BasePage.OnSelectedItem(this, Item, false);
			return Result;
		}

		/// <summary>Selects the record at a position (1-based) of the filtered, ordered rows; with ForceRelation
		/// nothing is selected while a parameter has no value. Item and PageNumber follow (PageNumber 0: none).</summary>
		public GeneralDataProviderItem SelectItem(int CurrentPageNumber, FormPositioningEnum Positioning, bool ForceRelation, GeneralDataProviderItem ProviderItem)
		{
			Item = ProviderItem ?? NewItem();
			PageNumber = 0;
			if (ForceRelation && Parameters.Values.Any(P => P.Parameter.Value == null)) return null;
			string Where = this.Where();
			int Total = Convert.ToInt32(Dao.GetScalar("SELECT COUNT(*) FROM " + From() + Where));
			int Position;
			switch (Positioning)
			{
				case FormPositioningEnum.First: Position = 1; break;
				case FormPositioningEnum.Last: Position = Total; break;
				case FormPositioningEnum.Next: Position = Math.Min(CurrentPageNumber + 1, Total); break;
				case FormPositioningEnum.Previous: Position = Math.Max(CurrentPageNumber - 1, 1); break;
				default: Position = Math.Max(CurrentPageNumber, 1); break;
			}
			if (Total == 0 || Position > Total) return null;
			DataTable Table = Dao.RunSql("SELECT * FROM " + From() + Where + Order() + " LIMIT 1 OFFSET " + (Position - 1)).Tables[0];
			if (Table.Rows.Count == 0) return null;
			PageNumber = Position;
			return Fill(Item, Table.Rows[0]);
		}

		/// <summary>One page of the filtered, ordered rows, and the number of all of them.</summary>
		public DataTable SelectItems(int CurrentPageIndex, int PageSize, out int TotalRecords)
		{
			string Where = this.Where();
			TotalRecords = Convert.ToInt32(Dao.GetScalar("SELECT COUNT(*) FROM " + From() + Where));
			return Dao.RunSql("SELECT * FROM " + From() + Where + Order() + " LIMIT " + PageSize + " OFFSET " + (CurrentPageIndex * PageSize)).Tables[0];
		}

		/// <summary>Every filtered, ordered row; PageNumber tells whether there was one.</summary>
		public List<GeneralDataProviderItem> SelectAllItems(bool retList)
		{
			var Result = new List<GeneralDataProviderItem>();
			foreach (DataRow Row in Dao.RunSql("SELECT * FROM " + From() + Where() + Order()).Tables[0].Rows)
				Result.Add(Fill(NewItem(), Row));
			PageNumber = Result.Count > 0 ? 1 : 0;
			return Result;
		}

		/// <summary>Selects the record of an index by its key values, and its position among the rows the provider
		/// shows; the provider's own parameters are kept.</summary>
		public void FindRecord(string IndexName, bool ShouldLocateRecord, params object[] Values)
		{
			var SavedParameters = Parameters;
			string SavedIndex = this.IndexName;
			this.IndexName = IndexName;
			Parameters = new Dictionary<string, ParameterStruct>();
			if (CreatingUniqueParameters != null) CreatingUniqueParameters(this); else CreateUniqueParameter();
			if (Parameters.Count == 0) CreateParameter(GetUniqueKeyFields() ?? new string[0]);
			var Keys = new Dictionary<string, object>();
			int i = 0;
			foreach (ParameterStruct P in Parameters.Values)
				if (i < Values.Length) Keys[P.Name] = Values[i++];
			Parameters = SavedParameters;
			this.IndexName = SavedIndex;
			FindRecord(Keys);
			if (PageNumber > 0) PageNumber = PositionOf(Keys);
			if (ShouldLocateRecord && BasePage != null) BasePage.OnSelectedItem(this, Item, false);
		}

		/// <summary>Selects the first record whose columns hold the given values.</summary>
		public void FindRecord(Dictionary<string, object> Params)
		{
			Item = NewItem();
			PageNumber = 0;
			DataTable Table = Dao.RunSql("SELECT * FROM " + From() + " WHERE " + Condition(Params, Item.Fields) + " LIMIT 1").Tables[0];
			if (Table.Rows.Count == 0) return;
			PageNumber = 1;
			Fill(Item, Table.Rows[0]);
		}

		private string Condition(Dictionary<string, object> Params, Dictionary<string, FieldBase> Fields)
		{
			if (Params.Count == 0) return "1 = 2";
			return string.Join(" AND ", Params.Select(P =>
			{
				FieldBase Field = Fields.Values.FirstOrDefault(F => F.Name == P.Key) ?? (Fields.ContainsKey(P.Key) ? Fields[P.Key] : null);
				return Dao.PoeColAspas(Field != null ? Field.Name : P.Key) + (P.Value == null || P.Value is DBNull ? " IS NULL" : " = " + Dao.ValueToSql(P.Value, Field != null ? Field.FieldType : FieldType.Text));
			}));
		}

		private int PositionOf(Dictionary<string, object> Keys)
		{
			int Position = 0;
			foreach (DataRow Row in Dao.RunSql("SELECT " + string.Join(", ", Keys.Keys.Select(Dao.PoeColAspas)) + " FROM " + From() + Where() + Order()).Tables[0].Rows)
			{
				Position++;
				if (Keys.All(K => Convert.ToString(Row[K.Key]) == Convert.ToString(Item.Fields.Values.First(F => F.Name == K.Key).GetValue())))
					return Position;
			}
			return 1;
		}

		/// <summary>Makes the record of an Item (by its key fields) the current one and tells the page.</summary>
		public void LocateRecord(GeneralDataProviderItem Item)
		{
			FindRecord(KeyValues(Item, P => P.Select));
			if (BasePage != null) BasePage.OnSelectedItem(this, this.Item, false);
		}

		private Dictionary<string, object> KeyValues(GeneralDataProviderItem Item, Func<ParameterStruct, bool> Use)
		{
			var Result = new Dictionary<string, object>();
			var Keys = Parameters.Where(P => Use(P.Value)).ToList();
			if (Keys.Count == 0 && GetUniqueKeyFields() != null)
				foreach (string Key in GetUniqueKeyFields()) if (Item.Fields.ContainsKey(Key)) Result[Item[Key].Name] = Item[Key].GetValue();
			foreach (var P in Keys)
			{
				object ItemValue = Item != null && Item.Fields.ContainsKey(P.Key) ? Item[P.Key].GetValue() : null;
				Result[P.Value.Name] = ItemValue ?? P.Value.Parameter.Value;
			}
			return Result;
		}

		/// <summary>"col = literal AND ..." of the given fields with the current Item's values.</summary>
		public string GetFilterExpression(Dictionary<string, FieldBase> TempItem)
		{
			return Condition(TempItem.ToDictionary(F => F.Value.Name, F => Item[F.Key].GetValue()), TempItem);
		}

		private string Value(GeneralDataProviderItem Item, string Key)
		{
			string Expression = PageProvider != null ? PageProvider.CreateProcessBeforeInsert(Key) : "";
			if (!string.IsNullOrEmpty(Expression))
			{
				// the Item keeps the value the provider set (GetTableIdentity may find the new record by it)
				try { Item[Key].SetValue(Expression == "NULL" ? null : Expression.Length > 1 && Expression[0] == '\'' && Expression.EndsWith("'") ? Expression.Substring(1, Expression.Length - 2).Replace("''", "'").Replace("\\\\", "\\") : Expression); }
				catch (FormatException) { }
				return Expression;
			}
			FieldBase Field = Item[Key];
			string Format = FieldTypes.KindOf(Field.FieldType) == FieldKind.Boolean ? SelectCommand.BoolFormat : SelectCommand.DateFormat;
			return Dao.ToSql(Field.GetFormattedValue(Format), Field.FieldType, true);
		}

		/// <summary>INSERT of the Item's fields (values computed by the page provider first); fields without value are left out.</summary>
		public int InsertItem(GeneralDataProviderItem Item)
		{
			SetTableSequence(Item);
			var Columns = new List<string>();
			var Values = new List<string>();
			foreach (var Field in Item.Fields)
			{
				string Sql = Value(Item, Field.Key);
				if (Sql == "NULL" && Field.Value.GetValue() == null) continue;
				Columns.Add(Dao.PoeColAspas(Field.Value.Name));
				Values.Add(Sql);
			}
			try
			{
				int Rows = Dao.Execute("INSERT INTO " + Dao.PoeColAspas(TableName) + " (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Values) + ")");
				ConfirmTableSequence();
				this.Item = Item;
				return Rows;
			}
			catch
			{
				RollbackTableSequence();
				throw;
			}
		}

		/// <summary>UPDATE of the Item's fields where the key is the parameters' values (the old key, else the Item's); a key
		/// column whose Item value differs from the old one is set too.</summary>
		public int UpdateItem(GeneralDataProviderItem Item)
		{
			var Keys = Parameters.Where(P => P.Value.Update).ToDictionary(P => P.Value.Name, P => P.Value.Parameter.Value ?? (Item.Fields.ContainsKey(P.Key) ? Item[P.Key].GetValue() : null));
			if (Keys.Count == 0) Keys = KeyValues(Item, P => false);
			var Sets = Item.Fields.Where(F => !Keys.ContainsKey(F.Value.Name) || (F.Value.GetValue() != null && Convert.ToString(F.Value.GetValue()) != Convert.ToString(Keys[F.Value.Name]))).Select(F => Dao.PoeColAspas(F.Value.Name) + " = " + Value(Item, F.Key)).ToList();
			if (Sets.Count == 0) return 0;
			return Dao.Execute("UPDATE " + Dao.PoeColAspas(TableName) + " SET " + string.Join(", ", Sets) + " WHERE " + KeyCondition(Keys, Item));
		}

		public int DeleteItem(GeneralDataProviderItem Item)
		{
			return DeleteItem(Item, false);
		}

		/// <summary>DELETE of the Item's record, by the key parameters with the Item's values (else the parameters').</summary>
		public int DeleteItem(GeneralDataProviderItem Item, bool isPreDef)
		{
			return Dao.Execute("DELETE FROM " + Dao.PoeColAspas(TableName) + " WHERE " + KeyCondition(KeyValues(Item, P => P.Delete), Item));
		}

		private string KeyCondition(Dictionary<string, object> Keys, GeneralDataProviderItem Item)
		{
			if (Keys.Count == 0 || Keys.Values.Any(V => V == null)) throw new InvalidOperationException("Registro sem chave: " + TableName);
			return Condition(Keys, Item.Fields);
		}
	}
}
