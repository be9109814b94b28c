/*
 * Inserts enrollment rows into inscritosCursos for each turma row matching the ParamIDTurma alias
 * variable, using the caller's DAO so the work joins the caller's transaction.
 * ExecutePreDefinedProcess selects the turma rows. For each row, FillAuxiliarTables loads the
 * member, completed-course and enrollment providers, CreateEntries defines the single insert
 * entry, and CreateEntriesItems builds its column values. All four providers are looked up by name
 * in a shared AllParentItems dictionary, so their Name values must match the keys used in the
 * other methods.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using COMPONENTS;
using COMPONENTS.Data;
using PROJETO;
using Microsoft.VisualBasic;


namespace PROJETO.DataProviders
{
public class PrvItemInscricaoCursoProcessProvider : GeneralProvider
{
  public galvorix_membrosDataProvider AUX_membrosProvider;
  public galvorix_inscritosCursosDataProvider AUX_inscritosCursosProvider;
  public galvorix_cursosConcluidosDataProvider AUX_cursosConcluidosProvider;
  public galvorix_turmaDataProvider DataProvider;

  public PrvItemInscricaoCursoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) 
  {
    MainProvider = Provider;
    // Named ItemInscricaoCurso, which is the key CreateEntriesItems uses to read the current turma
    // row; the auxiliary providers below are likewise keyed by their AUX_ names.
    DataProvider = new galvorix_turmaDataProvider(MainProvider, TableName, DataBaseName, "PK_turma", "ItemInscricaoCurso");
    DataProvider.PageProvider = this;
    AUX_membrosProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "PK_membros", "AUX_membros");
    AUX_inscritosCursosProvider = new galvorix_inscritosCursosDataProvider(MainProvider, "inscritosCursos", "galvorix", "", "AUX_inscritosCursos");
    AUX_cursosConcluidosProvider = new galvorix_cursosConcluidosDataProvider(MainProvider, "cursosConcluidos", "galvorix", "", "AUX_cursosConcluidos");
  }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
                        return null;
        }



     public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, Object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
     {
       // Throws KeyNotFoundException if the caller's dictionary has no DAO under this provider's
       // database name; the auxiliary providers get this same DAO in FillAuxiliarTables.
       DataProvider.Dao = AllDaos[this.DataProvider.DataBaseName];
       this.AliasVariables = AliasVariables;

       Dictionary<string, GeneralDataProvider> AllParentItems = null;
       if (AllParentItemsFromParent != null)
       {
         // Copied so the providers added below do not change the caller's dictionary.
         AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
       }
       if (AllParentItems == null)
       {
	  AllParentItems = new Dictionary<string, GeneralDataProvider>();
       }
       // Dictionary.Add throws ArgumentException if a parent already registered a provider under
       // one of these four names.
       AllParentItems.Add(this.DataProvider.Name, DataProvider);
       AllParentItems.Add(this.AUX_membrosProvider.Name, AUX_membrosProvider);
       AllParentItems.Add(this.AUX_inscritosCursosProvider.Name, AUX_inscritosCursosProvider);
       AllParentItems.Add(this.AUX_cursosConcluidosProvider.Name, AUX_cursosConcluidosProvider);

       try
       {
			// With ParamIDTurma holding 5, the filter compares the quoted idTurma column with the
			// integer SQL form of 5. A missing ParamIDTurma key or a null value throws, and the
			// catch then uses 1 = 2, which no row satisfies, so nothing is processed.
			this.DataProvider.FiltroAtual = this.DataProvider.Dao.PoeColAspas("idTurma") + " = " + this.DataProvider.Dao.ToSql(AliasVariables["ParamIDTurma"].ToString(), FieldType.Integer);
			this.DataProvider.SelectCommand.OrderBy = "";
       }
       catch (Exception Exc)
       {
			this.DataProvider.FiltroAtual = "1 = 2";
       }

       this.DataProvider.CreateParameters();
       // Each matching turma row becomes in turn the current Item that CreateEntriesItems reads
       // through AllParentItems["ItemInscricaoCurso"].
       List<GeneralDataProviderItem> AllItems = DataProvider.SelectAllItems(true);
       foreach (GeneralDataProviderItem childItem in AllItems)
       {
		if (childItem != null)
		{
			DataProvider.Item = (GeneralDataProviderItem)childItem;
            ((TableCommand)this.DataProvider.SelectCommand).Parameters.Clear();


			// The select command's parameters are rebuilt for each row; date parameters take the
			// command's date format and the others an empty format.
			foreach (ParameterStruct param in this.DataProvider.Parameters.Values)
			{
                                string DateFormatString = "";
                                if (param.Parameter is DateParameter)
                                {
                                    DateFormatString = this.DataProvider.SelectCommand.DateFormat;
                                }
				((TableCommand)this.DataProvider.SelectCommand).AddParameter(param.Name, param.Parameter, DateFormatString, this.DataProvider.Dao.PoeColAspas(param.Name));
			}
                        
    
			// Must run before CreateEntries, which reads CodLan from the enrollment provider's
			// current item, and before CreateEntriesItems, which reads the member row loaded here.
			this.FillAuxiliarTables(AllParentItems);

			CreateEntries(AllParentItems, this.AliasVariables);
			int EntriesChanged = 0;
			String CreatedProcess = "";
			foreach (Entry childEntry in Entries.Values)
			{
			  // CreateEntriesItems clears the entry's items at the start of each pass, so each
			  // pass inserts its own freshly built set; ExecuteInsertEntry receives a copy of that
			  // list.
			  for (int vgNparc = 1; vgNparc <= (int)childEntry.NumberEntries; vgNparc++)
			  { 
			    CreateEntriesItems(childEntry, AllParentItems, this.AliasVariables, vgNparc);
			    // An empty list means CreateEntriesItems added nothing, as when the PTab check
			    // fails, and then no insert runs.
			    if (childEntry.EntryItems != null && childEntry.EntryItems.Count > 0)
			    {
				DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(childEntry.EntryItems), childEntry.Provider.Dao);
			    }
			  }
			  // Checked after the loop, so this sees the items of the last pass. For the
			  // enrollment provider, FindRecord is called on index NK_inscritosCursos1 with the
			  // value Dao.GetIdentity returns for the id column of its table.
			  if (childEntry.EntryItems != null && childEntry.EntryItems.Count > 0)
			  {
                            if (childEntry.Provider.Name == "AUX_inscritosCursos")
                                childEntry.Provider.FindRecord("NK_inscritosCursos1", false, childEntry.Provider.Dao.GetIdentity(childEntry.Provider.TableName, "id")); 
			  }
			}


		}

       }

     }
	   
	
	   
        /// <summary>
        /// Loads the current row of each auxiliary provider for the turma row being processed. Each
        /// provider first gets its parameter values, then the turma provider's DAO, so its select
        /// runs on the caller's connection. Only the member provider is filtered, by
        /// ParamRolMembro.
        /// </summary>
        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
          SetParametersValues(AUX_membrosProvider, AllParentItems);
          AUX_membrosProvider.Dao = DataProvider.Dao;
          AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, true);
          SetParametersValues(AUX_cursosConcluidosProvider, AllParentItems);
          AUX_cursosConcluidosProvider.Dao = DataProvider.Dao;
          AUX_cursosConcluidosProvider.SelectItem(1, FormPositioningEnum.First, false);
          SetParametersValues(AUX_inscritosCursosProvider, AllParentItems);
          AUX_inscritosCursosProvider.Dao = DataProvider.Dao;
          AUX_inscritosCursosProvider.SelectItem(1, FormPositioningEnum.First, false);
       }
       
        /// <summary>
        /// Only AUX_membros gets a value: its RolMembro parameter is set from ParamRolMembro
        /// converted to double, so a missing key throws KeyNotFoundException and a null value
        /// becomes 0. Calls for any other provider change nothing.
        /// </summary>
        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
            if (Provider.Name == "AUX_membros")
            {
                Provider.Parameters["RolMembro"].Parameter.SetValue(Convert.ToDouble(AliasVariables["ParamRolMembro"]));
            }
        }
       
        /// <summary>
        /// Replaces Entries with one entry titled Inscricao_Lançamento that targets the quoted
        /// inscritosCursos table, takes CodLan from the enrollment provider's current item and uses
        /// that provider, with its DAO, for the insert. The title must match the case label in
        /// CreateEntriesItems, or no items are built.
        /// </summary>
        public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            Entries.Add("Inscricao_Lançamento", new Entry("Inscricao_Lançamento", AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_inscritosCursos"].Item.CodLan, AllParentItems["AUX_inscritosCursos"], 3, 223, true));
        }





	/// <summary>
	/// Rebuilds the column/value pairs of one entry on each call. For Inscricao_Lançamento each
	/// value is read from the current turma row, the member row, an alias variable or the
	/// environment, wrapped in a typed field to format it, turned into an SQL literal by the
	/// enrollment provider's ToSql, and paired with a quoted inscritosCursos column. Titles without
	/// a case label leave the list empty.
	/// </summary>
	public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, Object> AliasVariables, int vgNparc)
        {
            Entry.EntryItems.Clear();
	            object Valor = "";
            EntryItem Item;
            switch (Entry.Title)
            {
                case "Inscricao_Lançamento":
		// Items are added only when Utility.PTab returns true for the completed-courses provider,
		// queried with the member's RolMembro and the turma's Requisito as codigoCurso; otherwise
		// the entry stays empty and nothing is inserted for it.
		if (Utility.PTab(AllParentItems["AUX_cursosConcluidos"], "RolMembro", this.DataProvider.Dao.ToSql(AliasVariables["ParamRolMembro"].ToString(), FieldType.Integer), "codigoCurso", AllParentItems["ItemInscricaoCurso"].Dao.ToSql(AllParentItems["ItemInscricaoCurso"].Item["Requisito"].GetFormattedValue(), FieldType.Integer)))
		{
                    // Turma columns idTurma, codigoCurso, Curso and DataCurso are copied under the
                    // same names; idTurma and codigoCurso go through LongField as long integers.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["ItemInscricaoCurso"].Item["idTurma"].GetValue())).GetFormattedValue(""), FieldType.LongInteger);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("idTurma"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["ItemInscricaoCurso"].Item["codigoCurso"].GetValue())).GetFormattedValue(""), FieldType.LongInteger);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("codigoCurso"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["ItemInscricaoCurso"].Item["Curso"].GetValue())).GetFormattedValue(""), FieldType.Char);

                     Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Curso"), Valor);
                    Entry.EntryItems.Add(Item);
                    // Dates use the enrollment provider's select-command date format both to build
                    // the DateField and to render it, so the literal given to ToSql matches that
                    // format.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new DateField(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AllParentItems["ItemInscricaoCurso"].Item["DataCurso"].GetValue())).GetFormattedValue(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat), FieldType.Date);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("DataCurso"), Valor);
                    Entry.EntryItems.Add(Item);
                    // Member fields are renamed on the way: CPF fills Documento and TelCelular
                    // fills Contato, while Nome, Nascimento, Email and Igreja keep their names.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_membros"].Item["CPF"].GetValue())).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Documento"), Valor);
                    Entry.EntryItems.Add(Item);
                    // RolMembro comes from ParamRolMembro, the same value used for the member
                    // filter and the PTab check, so the enrollment refers to the member row loaded
                    // in FillAuxiliarTables.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new IntegerField("", Utility.FixValue<double>(AliasVariables["ParamRolMembro"])).GetFormattedValue(""), FieldType.Integer);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("RolMembro"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_membros"].Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Nome"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new DateField(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AllParentItems["AUX_membros"].Item["Nascimento"].GetValue())).GetFormattedValue(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat), FieldType.Date);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Nascimento"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_membros"].Item["TelCelular"].GetValue())).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Contato"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_membros"].Item["Email"].GetValue())).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Email"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_membros"].Item["Igreja"].GetValue())).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Igreja"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamStatus"])).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("Status"), Valor);
                    Entry.EntryItems.Add(Item);
                    // CreatedAt takes the current date from EnvironmentVariable.ActualDate, and
                    // CriadoPor the logged-in login user.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new DateField(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat), FieldType.Date);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("CreatedAt"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("CriadoPor"), Valor);
                    Entry.EntryItems.Add(Item);
                    // Payment value, date and method come from alias variables; the value is
                    // written as money through DecimalField.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AliasVariables["ParamValorPagamento"])).GetFormattedValue(""), FieldType.Money);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("valor_pago"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new DateField(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AliasVariables["ParamDataPagamento"])).GetFormattedValue(AllParentItems["AUX_inscritosCursos"].SelectCommand.DateFormat), FieldType.Date);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("data_pagamento"), Valor);
                    Entry.EntryItems.Add(Item);
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamFormaPagamento"])).GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("forma_pagamento"), Valor);
                    Entry.EntryItems.Add(Item);
                    // Participante is the literal Membro for every row created here.
                    Valor = AllParentItems["AUX_inscritosCursos"].Dao.ToSql(new TextField("", "Membro").GetFormattedValue(""), FieldType.Char);

                    Item = new EntryItem(AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("inscritosCursos"), AllParentItems["AUX_inscritosCursos"].Dao.PoeColAspas("participante"), Valor);
                    Entry.EntryItems.Add(Item);

		}







                // Outside the if, so the case ends whether or not items were added.
                break;
            }
        }
          
    }
}
