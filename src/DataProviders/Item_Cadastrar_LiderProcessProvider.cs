using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Linq;

using COMPONENTS.Data;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Represents a data provider that is used to communicate with the database and
	/// to perform the basic database operations, such as Create, Update, Delete and
	/// Retrieve. It is also used to validate the data in the client side before
	/// sending it to server side.
	/// <br />
	/// This class is used by the Item_Cadastrar_Lider class.
	/// <br />
	/// This class handles the Item_Cadastrar_Lider.DataProvider object.
	/// </summary>
	public class Item_Cadastrar_LiderProcessProvider : GeneralProvider
	{
		/// <summary>
		/// Data provider for table AUX_lideranca.
		/// </summary>
		public galvorix_liderancaDataProvider AUX_liderancaProvider;

		/// <summary>
		/// Data provider for table AUX_igreja.
		/// </summary>
		public galvorix_igrejaDataProvider AUX_igrejaProvider;

		/// <summary>
		/// Data provider for table membros.
		/// </summary>
		public galvorix_membrosDataProvider DataProvider;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Provider">Provider owner of this data provider.</param>
		/// <param name="TableName">Database table name to work with.</param>
		/// <param name="DataBaseName">Database name configured in the design options.</param>
		// @Jve2
		public Item_Cadastrar_LiderProcessProvider(IGeneralDataProvider Provider, String TableName, String DataBaseName) // @JNET
		{
			// The provider names "Item_Cadastrar_Lider", "AUX_lideranca" and "AUX_igreja" are the
			// keys later used to find providers in AllParentItems. Renaming one breaks those
			// lookups.
			MainProvider = Provider;
			DataProvider = new galvorix_membrosDataProvider(MainProvider, TableName, DataBaseName, "PK_membros", "Item_Cadastrar_Lider");
			DataProvider.PageProvider = this; // @JVE

			// The auxiliary providers get an empty index name and always use the galvorix
			// database, whatever DataBaseName the main provider uses.
			AUX_liderancaProvider = new galvorix_liderancaDataProvider(MainProvider, "lideranca", "galvorix", "", "AUX_lideranca");
			AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
		}

		/// <summary>
		/// Returns the process Item (GeneralDataProviderItem).
		/// </summary>
		/// <returns>GeneralDataProviderItem object.</returns>
		// @JVE3
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// This provider supplies no item of its own.
			return null;
		}

		//@JVE5.FIM
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent,
		Dictionary<string, Object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos) //@JVE
		{
			// Throws KeyNotFoundException if AllDaos has no entry for this provider's database
			// name.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName]; // @JTUSE

			// Shares the caller's dictionary rather than a copy, so alias changes made here are
			// visible to the caller.
			this.AliasVariables = AliasVariables;

			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			// Copies the parent map so the providers added below do not appear in the caller's
			// dictionary. If the parent map already holds one of these names, Add throws
			// ArgumentException.
			if (AllParentItemsFromParent != null)
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			if (AllParentItems == null) AllParentItems = new Dictionary<string, GeneralDataProvider>();

			AllParentItems.Add(DataProvider.Name, DataProvider);

			AllParentItems.Add(AUX_liderancaProvider.Name, AUX_liderancaProvider);
			AllParentItems.Add(AUX_igrejaProvider.Name, AUX_igrejaProvider);

			// Selects the members whose RolMembro equals ParamRolMembro. For example, 42 gives the
			// quoted RolMembro column, " = ", and 42 converted by ToSql as an integer. A missing
			// or null parameter, or a failing conversion, falls back to "1 = 2". That matches no
			// row, so nothing is inserted.
			try
			{
				DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("RolMembro") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamRolMembro"].ToString(), FieldType.INTEIRO);//@JVE4
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch
			{
				DataProvider.FiltroAtual = "1 = 2";
			}

			DataProvider.CreateParameters();

			// Each selected member leads to its own lideranca insert.
			List<GeneralDataProviderItem> RecordList = DataProvider.SelectAllItems(true);

			foreach (GeneralDataProviderItem selectedItem in RecordList)
			{
				if (selectedItem != null)
				{
					DataProvider.Item = selectedItem;
					// Select parameters are rebuilt for every record so values from the previous
					// member are not kept. Date parameters also carry the select command's date
					// format.
					DataProvider.SelectCommand.Parameters.Clear();

					foreach (ParameterStruct p in DataProvider.Parameters.Values)
					{
						String DateFormat = "";
						if (p.Parameter is DateParameter)
						{
							DateFormat = DataProvider.SelectCommand.DateFormat;
						}

						DataProvider.SelectCommand.AddParameter(p.Name, p.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(p.Name), Condition.Equal, false);//@JVE4
					}

					// Must run before CreateEntriesItems, which reads the AUX_igreja provider's
					// current item for the Igreja column.
					FillAuxiliarTables(AllParentItems);
					CreateEntries(AllParentItems, AliasVariables);
					foreach (Entry entry in Entries.Values)
					{
						// For each number vgNparc from 1 to NumberEntries, the items are rebuilt,
						// and a non-empty set is inserted.
						for (int vgNparc = 1; vgNparc <= entry.NumberEntries; vgNparc++)
						{
							CreateEntriesItems(entry, AllParentItems, AliasVariables, vgNparc); // @JVE
							if (entry.EntryItems != null && entry.EntryItems.Count > 0)
							{
								// A copy is handed over, so the Clear at the start of the next
								// CreateEntriesItems call cannot empty the list passed here.
								DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(entry.EntryItems), entry.Provider.Dao);
							}
						}
						// Checks the items left by the last vgNparc. When something was inserted
						// into lideranca, the provider is repositioned on the new row through its
						// last "id" identity and index NK_lideranca1.
						if (entry.EntryItems != null && entry.EntryItems.Count > 0)
						{
							if (entry.Provider.Name == "AUX_lideranca")
							{
								entry.Provider.FindRecord("NK_lideranca1", false, entry.Provider.Dao.GetIdentity(entry.Provider.TableName, "id"));
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// This method should replace the parameter values in all tables and the related parameters in the data providers.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			// Each lookup reuses the main provider's Dao. The item AUX_igreja holds after this
			// selection supplies the Igreja column in CreateEntriesItems.
			SetParametersValues(AUX_liderancaProvider, AllParentItems);
			AUX_liderancaProvider.Dao = DataProvider.Dao;
			AUX_liderancaProvider.SelectItem(1, FormPositioningEnum.First, false);

			SetParametersValues(AUX_igrejaProvider, AllParentItems);
			AUX_igrejaProvider.Dao = DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);

		}

		/// <summary>
		/// This method is used to set the values of parameters in the given data provider.
		/// </summary>
		/// <param name="Provider"></param>
		/// <param name="AllParentItems"></param>
		// @JVE3
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}

		/// <summary>
		/// This method is used to create entries to include in master and/or
		/// slave tables. Slave can be an updatable parent.
		/// </summary>
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables)
		{
			// There is one entry per call, titled "Lideranca_Lançamento". The title must match the
			// case label in CreateEntriesItems exactly, including the ç, or the entry gets no
			// items.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			
			//Create entries for master table related to the data provider AUX_lideranca.
			Entries.Add("Lideranca_Lançamento", new Entry("Lideranca_Lançamento", AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_lideranca"].Item.CodLan, AllParentItems["AUX_lideranca"], 1, 222, true));
		}

		/// <summary>
		/// This method is used to create entry items to insert in master or slave data provider.
		/// It is important to recognize the table that each item entry will insert.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables, Int32 vgNparc)
		{
		// Cleared first so each vgNparc starts with no items.
		Entry.EntryItems.Clear();
			Object Valor = "";
			// The lideranca row is filled from three sources. The member's current item gives
			// Nome, Nascimento, RolMembro, Email, Sexo and foto. AliasVariables gives ParamFuncao,
			// ParamCelula, ParamDistrito, ParamCoordenacao, ParamSupervisao, ParamNucleo and
			// ParamTurma, and a missing key throws KeyNotFoundException. The environment gives the
			// current date and time and the logged user.
			switch (Entry.Title)
			{
				//Entry items for master table related to the data provider AUX_lideranca.
				case "Lideranca_Lançamento":
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(AliasVariables["ParamFuncao"])).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_funcao = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Funcao"), Valor);
					Entry.EntryItems.Add(ldp_funcao);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(AllParentItems["Item_Cadastrar_Lider"].Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_nome = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Nome"), Valor);
					Entry.EntryItems.Add(ldp_nome);
					// Dates are formatted with the lideranca select command's date format before
					// ToSql converts them.
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new DateField(((galvorix_liderancaDataProvider)AllParentItems["AUX_lideranca"]).SelectCommand.DateFormat, Utility.FixValue<DateTime>(AllParentItems["Item_Cadastrar_Lider"].Item["Nascimento"].GetValue())).GetFormattedValue(((galvorix_liderancaDataProvider)AllParentItems["AUX_lideranca"]).SelectCommand.DateFormat), FieldType.DATA);
					EntryItem ldp_nascimento = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Nascimento"), Valor);
					Entry.EntryItems.Add(ldp_nascimento);
					// Numeric values pass through FixValue<Double> before being wrapped as integer
					// or long fields.
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new IntegerField("", Utility.FixValue<Double>(AllParentItems["Item_Cadastrar_Lider"].Item["RolMembro"].GetValue())).GetFormattedValue(""), FieldType.INTEIRO);
					EntryItem ldp_rolmembro = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("RolMembro"), Valor);
					Entry.EntryItems.Add(ldp_rolmembro);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(AllParentItems["Item_Cadastrar_Lider"].Item["Email"].GetValue())).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_email = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Email"), Valor);
					Entry.EntryItems.Add(ldp_email);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new IntegerField("", Utility.FixValue<Double>(AliasVariables["ParamCelula"])).GetFormattedValue(""), FieldType.INTEIRO);
					EntryItem ldp_celula = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Celula"), Valor);
					Entry.EntryItems.Add(ldp_celula);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new DateField(((galvorix_liderancaDataProvider)AllParentItems["AUX_lideranca"]).SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(((galvorix_liderancaDataProvider)AllParentItems["AUX_lideranca"]).SelectCommand.DateFormat), FieldType.DATA);
					EntryItem ldp_criadoem = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("CriadoEm"), Valor);
					Entry.EntryItems.Add(ldp_criadoem);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_criadopor = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("CriadoPor"), Valor);
					Entry.EntryItems.Add(ldp_criadopor);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(AllParentItems["Item_Cadastrar_Lider"].Item["Sexo"].GetValue())).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_sexo = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Sexo"), Valor);
					Entry.EntryItems.Add(ldp_sexo);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new IntegerField("", Utility.FixValue<Double>(AliasVariables["ParamDistrito"])).GetFormattedValue(""), FieldType.INTEIRO);
					EntryItem ldp_distrito = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Distrito"), Valor);
					Entry.EntryItems.Add(ldp_distrito);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new IntegerField("", Utility.FixValue<Double>(AliasVariables["ParamCoordenacao"])).GetFormattedValue(""), FieldType.INTEIRO);
					EntryItem ldp_coordenacao = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Coordenacao"), Valor);
					Entry.EntryItems.Add(ldp_coordenacao);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new IntegerField("", Utility.FixValue<Double>(AliasVariables["ParamSupervisao"])).GetFormattedValue(""), FieldType.INTEIRO);
					EntryItem ldp_supervisao = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Supervisao"), Valor);
					Entry.EntryItems.Add(ldp_supervisao);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(AllParentItems["Item_Cadastrar_Lider"].Item["foto"].GetValue())).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_foto = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("foto"), Valor);
					Entry.EntryItems.Add(ldp_foto);
					// Taken from the igreja item selected in FillAuxiliarTables, not from the
					// member row, and written as text.
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new TextField("", Utility.FixValue<String>(((galvorix_igrejaDataProvider)AllParentItems["AUX_igreja"]).Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.CARACTERE);
					EntryItem ldp_igreja = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Igreja"), Valor);
					Entry.EntryItems.Add(ldp_igreja);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new LongField("", Utility.FixValue<Double>(AliasVariables["ParamNucleo"])).GetFormattedValue(""), FieldType.LONG);
					EntryItem ldp_nucleo = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("Nucleo"), Valor);
					Entry.EntryItems.Add(ldp_nucleo);
					Valor = AllParentItems["AUX_lideranca"].Dao.ToSql(new LongField("", Utility.FixValue<Double>(AliasVariables["ParamTurma"])).GetFormattedValue(""), FieldType.LONG);
					// ParamTurma is written to the idTurma column.
					EntryItem ldp_idTurma = new EntryItem(AllParentItems["AUX_lideranca"].Dao.PoeColAspas("lideranca"), AllParentItems["AUX_lideranca"].Dao.PoeColAspas("idTurma"), Valor);
					Entry.EntryItems.Add(ldp_idTurma);
					   break;
			}
		}
	}

	/// <summary>
	/// This class is used to execute update commands in the item instances of the bradaTor_TB_CATEGORIADataProvider class.
	/// </summary>
	public class bradaTor_TB_CATEGORIAItem : GeneralDataProviderItem
	{
		/// <summary>
		/// This attribute is used to create a DataAccessObject instance lazy.
		/// </summary>
		private String DataBaseName = "";

		/// <summary>
		/// Represents the DataAccessObject providers from the AM-WelviLix_I form.
		/// </summary>
		private DataAccessObject _Dao;
		/// <summary>
		/// Created on first access from DataBaseName and reused afterwards.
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
		/// Builds an item holding every column of the table.
		/// </summary>
		public bradaTor_TB_CATEGORIAItem(String DataBaseName)
			: this(DataBaseName, true)
		{
		}


		/// <summary>
		/// Builds an item holding only the named columns.
		/// </summary>
		public bradaTor_TB_CATEGORIAItem(String DataBaseName, params String[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{
		}

		/// <summary>
		/// Private constructor. If AllFields is true it will ignore the FieldNames parameter,
		/// otherwise it will use it.
		/// </summary>
		private bradaTor_TB_CATEGORIAItem(String DataBaseName, bool AllFields, params String[] FieldNames)
		{
			// Store the database name configured in the design options
			this.DataBaseName = DataBaseName;

			// This method is located after all class fields.
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// This method is used to create the Fields objects.
		/// </summary>
		public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames)
		{
			// Create and add the fields to the collection.
			Dictionary<String, FieldBase> Fields = new Dictionary<String, FieldBase>();
			// Adds all four columns, or only those named. When AllFields is false, the result
			// holds exactly the listed names. A name given twice makes Add throw
			// ArgumentException. A name other than CAT_ID, CAT_NOME, GC_ID or plano_conta throws
			// KeyNotFoundException.
			if (AllFields || (Contains(FieldNames, "CAT_ID")))
				Fields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));
			if (AllFields || (Contains(FieldNames, "CAT_NOME")))
				Fields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));
			if (AllFields || (Contains(FieldNames, "GC_ID")))
				Fields.Add("GC_ID", new LongField("GC_ID", "", null, true));
			if (AllFields || (Contains(FieldNames, "plano_conta")))
				Fields.Add("plano_conta", new TextField("plano_conta", "", null, true));

			// Filter only the given fields in the FieldNames parameter
			// according to the AllFields parameter.
			if (!AllFields)
			{
				Dictionary<String, FieldBase> NewFields = new Dictionary<String, FieldBase>();
				foreach (String FieldName in FieldNames)
					NewFields.Add(FieldName, Fields[FieldName]);
				Fields = NewFields;
			}

			return Fields;
		}

		/// <summary>
		/// This method is used to validate the information that is inside the fields of this data provider item.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}

	} // @GVCS.ItemClass

	/// <summary>
	/// Represents a data provider that is used to communicate with the database and
	/// to perform the basic database operations, such as Create, Update, Delete and
	/// Retrieve. It is also used to validate the data in the client side before
	/// sending it to server side.
	/// <br />
	/// This class is used by the AM-WelviLix_I form and the content Lançamento class.
	/// <br />
	/// This class handles the bradaTor_TB_CATEGORIAItem items.
	/// </summary>
	// @GVCS.DataProviderClass
	public class bradaTor_TB_CATEGORIADataProvider : GeneralDataProvider
	{
		/// <summary>
		/// This indexer is used to access the columns inside the data provider item instance.
		/// </summary>
		public FieldBase this[String ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		/// <summary>
		/// This method is used to create the Fields objects.
		/// </summary>
		public override Dictionary<String, FieldBase> CreateItemFields()  // @GVCS.CreateItemFields
		{
			// Items made by the provider always carry all columns.
			return bradaTor_TB_CATEGORIAItem.CreateItemFields(true);
		} // @GVCS.CreateItemFieldsEnd


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="BasePage">Page that contains this data provider.</param>
		/// <param name="TableName">Name of the table in the database to associate with the data provider.</param>
		/// <param name="DataBaseName">Name of the source database where the table is located. This name must have the same name in the design options.</param>
		/// <param name="IndexName">Name of the index being used (tipically the primary key).</param>
		/// <param name="Name">Name of the provider.</param>
		// @GVCS.ConstructorStart
		// @JNET
		public bradaTor_TB_CATEGORIADataProvider(IGeneralDataProvider BasePage, String TableName,String DataBaseName, String IndexName, String Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}

		/// <summary>
		/// Initialize the SelectCommand.Criteria in function of the table unique parameters.
		/// </summary>
		public override void CreateUniqueParameter()
		{
			// Only index PK_TB_CATEGORIA defines parameters. For any other index name, Parameters
			// stays empty.
			Parameters.Clear();
			switch (IndexName) // @GVCS.IndexCSs
			{
				// The key is composite: both CAT_ID and GC_ID are needed to identify a row.
				case "PK_TB_CATEGORIA":
					CreateParameter("CAT_ID");
					CreateParameter("GC_ID");
					break;
			}
		}

		/// <summary>
		/// Initialize the SelectCommand.Criteria in function of the table parameters.
		/// </summary>
		public override void CreateParameters()
		{
			Parameters.Clear();
			switch (IndexName) // @GVCS.IndexSs
			{
				case "PK_TB_CATEGORIA":
					CreateParameter("CAT_ID");
					CreateParameter("GC_ID");
				break;
			}

			// Base processing runs after this class's parameters are in place.
			base.CreateParameters();
		}
		/// <summary>
		/// This method is used to create a filter SQL query expression based on the mapped data in this provider.
		/// </summary>
		public override String ProviderFilterExpression()
		{
			// The filter is built only from the key columns CAT_ID and GC_ID.
			return GetFilterExpression(bradaTor_TB_CATEGORIAItem.CreateItemFields(false, GetUniqueKeyFields()));
		} // @GVCS.ProviderFilterExpressionEnd

		/// <summary>
		/// This method is used to get the fields that compose the primary key in the table.
		/// </summary>
		public override String[] GetUniqueKeyFields()  // @GVCS.GetUniqueKeyFields
		{
			return new String[] {"CAT_ID","GC_ID"};
		} // @GVCS.GetUniqueKeyFieldsEnd
	}

}
