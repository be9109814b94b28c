/*
 * Supplies the data handling for a page whose main record lives in the inscritosCursos table. The
 * constructor attaches that table's data provider to the page's MainProvider and creates lookup
 * providers for the igreja, membros, turma, cursos and cursosConcluidos tables, plus two combo-box
 * sources. FillAuxiliarTables positions the lookup providers on a record using the main Dao, and
 * CreateProcessBeforeInsert then copies values from those records into the SQL for new rows. Combo
 * boxes are filled and resolved through FillCombo, GetComboItem, GetItemText and GetItemValue,
 * which branch on the provider instance passed in. Validate checks the form's alias values before
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Collections.ObjectModel;

using PROJETO;
using COMPONENTS.Data;
using GAS;
using COMPONENTS;
using Newtonsoft.Json;
using Telerik.Web.UI;
using Telerik.Reporting;

namespace PROJETO.DataProviders
{
    public class PrvInscritosTurmaMembroPageProvider : GeneralProvider
    {
        public InscricaoCursoMembroPage_Grid1GridDataProvider InscricaoCursoMembroPage_Grid1Provider;
        public galvorix_igrejaDataProvider AUX_igrejaProvider;
        public galvorix_membrosDataProvider AUX_membrosProvider;
        public galvorix_turmaDataProvider AUX_turmaProvider;
        public galvorix_cursosDataProvider AUX_cursosProvider;
        public galvorix_cursosConcluidosDataProvider AUX_cursosConcluidosProvider;
        /// <summary>
        /// The combo sources are separate instances from AUX_turmaProvider and AUX_membrosProvider,
        /// even though they read the same tables. Filtering or searching a combo therefore works on
        /// its own provider and does not move the Item that CreateProcessBeforeInsert reads.
        /// </summary>
        public galvorix_turmaDataProvider ComboBox1Provider;
        public galvorix_membrosDataProvider CBRolMembroProvider;

        /// <summary>
        /// Builds a fresh list on every read. Display texts come from the page's local resources
        /// under GComboBoxItem3 and GComboBoxItem4, and the second argument of each item is the
        /// fixed value that gets stored. MainProvider must also be a System.Web.UI.Page, otherwise
        /// the cast throws.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox4Items
        {
            get
            {
                return new List<RadComboBoxDataItem>()
				{
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem3").ToString(),"preInscrito"),
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem4").ToString(),"Inscrito")
				};
            }
        }

        /// <summary>
        /// Built the same way as ComboBox4Items, from resource keys GComboBoxItem5 to
        /// GComboBoxItem9. Each item pairs a localized text with the literal value stored for the
        /// payment form.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox2Items
        {
            get
            {
                return new List<RadComboBoxDataItem>()
				{
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem5").ToString(),"pix"),
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem6").ToString(),"debito"),
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem7").ToString(),"credito"),
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem8").ToString(),"dinheiro"),
				   new RadComboBoxDataItem(HttpContext.GetLocalResourceObject(((System.Web.UI.Page)(object)MainProvider).AppRelativeVirtualPath,"GComboBoxItem9").ToString(),"5")
				};
            }
        }

        /// <summary>
        /// Order matters here: the main DataProvider must exist before PageProvider is set on it.
        /// The grid provider is created last, after every provider it may read through this page
        /// provider.
        /// </summary>
        public PrvInscritosTurmaMembroPageProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;
            // Reuses the table and database names already held by MainProvider; only the key name
            // and the alias are fixed here.
            MainProvider.DataProvider = new galvorix_inscritosCursosDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_inscritosCursos", "PrvInscritosTurmaMembro");
            MainProvider.DataProvider.PageProvider = this;
            // GetDataProviderItem finds these lookup providers by the alias passed as the last
            // argument, so renaming an alias here needs the same change there.
            AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
            AUX_membrosProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "PK_membros", "AUX_membros");
            AUX_turmaProvider = new galvorix_turmaDataProvider(MainProvider, "turma", "galvorix", "PK_turma", "AUX_turma");
            AUX_cursosProvider = new galvorix_cursosDataProvider(MainProvider, "cursos", "galvorix", "PK_cursos", "AUX_cursos");
            AUX_cursosConcluidosProvider = new galvorix_cursosConcluidosDataProvider(MainProvider, "cursosConcluidos", "galvorix", "", "AUX_cursosConcluidos");
            // ComboBox1Provider and CBRolMembroProvider are matched by reference, not by alias, in
            // the overrides below. They also get the shared CreatingParameters handler, which the
            // AUX_ providers do not.
            ComboBox1Provider = new galvorix_turmaDataProvider(MainProvider, "turma", "galvorix", "", "PrvInscritosTurmaMembro_ComboBox1ProviderAlias");
            ComboBox1Provider.PageProvider = this;
            ComboBox1Provider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            CBRolMembroProvider = new galvorix_membrosDataProvider(MainProvider, "membros", "galvorix", "", "PrvInscritosTurmaMembro_CBRolMembroProviderAlias");
            CBRolMembroProvider.PageProvider = this;
            CBRolMembroProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
            InscricaoCursoMembroPage_Grid1Provider = new InscricaoCursoMembroPage_Grid1GridDataProvider(this);
            // The grid raises SetRelationFields to obtain the current main record's values as
            // alias variables.
            InscricaoCursoMembroPage_Grid1Provider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(InscricaoCursoMembroPage_Grid1Provider_SetRelationFields);
        }

        /// <summary>
        /// Copies six fields of the main record into the grid's AliasVariables. If no record is
        /// held yet, it first builds one from the page controls. A new dictionary is created on
        /// each call, so keys from an earlier call cannot make Add throw on duplicates. Any
        /// exception, such as a field name missing from the item, is swallowed. In that case the
        /// dictionary keeps only the keys added before the failure.
        /// </summary>
        void InscricaoCursoMembroPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("valor_pagoField", MainProvider.DataProvider.Item["valor_pago"].Value);
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("idTurmaField", MainProvider.DataProvider.Item["idTurma"].Value);
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("RolMembroField", MainProvider.DataProvider.Item["RolMembro"].Value);
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("StatusField", MainProvider.DataProvider.Item["Status"].Value);
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("forma_pagamentoField", MainProvider.DataProvider.Item["forma_pagamento"].Value);
              	InscricaoCursoMembroPage_Grid1Provider.AliasVariables.Add("data_pagamentoField", MainProvider.DataProvider.Item["data_pagamento"].Value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns an empty item of the right type for whichever provider asks. The main provider
        /// is matched by reference, the lookup providers by Name, and the two combo providers by
        /// reference. Any other provider gets its own current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider == MainProvider.DataProvider)
            {
                return new galvorix_inscritosCursosItem(MainProvider.DatabaseName);
            }
            else if (Provider.Name == "AUX_igreja")
            {
                return new galvorix_igrejaItem("galvorix" + typeof(ObservableCollection<TableField>));
            }
            else if (Provider.Name == "AUX_membros")
            {
                return new galvorix_membrosItem("galvorix" + typeof(ObservableCollection<TableField>));
            }
            else if (Provider.Name == "AUX_turma")
            {
                return new galvorix_turmaItem("galvorix" + typeof(ObservableCollection<TableField>));
            }
            else if (Provider.Name == "AUX_cursos")
            {
                return new galvorix_cursosItem("galvorix" + typeof(ObservableCollection<TableField>));
            }
            else if (Provider.Name == "AUX_cursosConcluidos")
            {
                return new galvorix_cursosConcluidosItem("galvorix" + typeof(ObservableCollection<TableField>));
            }
            else if (Provider == ComboBox1Provider)
            {
                // The combo items are built with only the fields the combo shows and stores:
                // codigoCurso and Curso for the text, idTurma for the value. The member combo gets
                // RolMembro and Nome.
                return new galvorix_turmaItem(Provider.DataBaseName, "codigoCurso","Curso","idTurma");
            }
            else if (Provider == CBRolMembroProvider)
            {
                return new galvorix_membrosItem(Provider.DataBaseName, "RolMembro","Nome");
            }
            return Provider.Item;
        }

        /// <summary>
        /// Produces the text shown for a combo row by joining its two display fields with a hyphen.
        /// For example, codigoCurso 12 and Curso "Teologia" give "12-Teologia", and RolMembro 40
        /// with Nome "Ana" gives "40-Ana". If either part is null, or the provider is neither combo
        /// source, the result is the empty string.
        /// </summary>
        public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider == ComboBox1Provider)
            {
                if (Item["codigoCurso"].GetValue() != null && Item["Curso"].GetValue() != null)
                {
                    return Item["codigoCurso"].GetValue().ToString() + "-" + Item["Curso"].GetValue().ToString();
                }
            }
            else if (Provider == CBRolMembroProvider)
            {
                if (Item["RolMembro"].GetValue() != null && Item["Nome"].GetValue() != null)
                {
                    return Item["RolMembro"].GetValue().ToString() + "-" + Item["Nome"].GetValue().ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the value stored when a combo row is chosen: idTurma for the class combo,
        /// RolMembro for the member combo. It returns "" when that field is null, and null only
        /// when the provider is neither combo source.
        /// </summary>
        public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            if (Provider==ComboBox1Provider)
            {
                if (Item["idTurma"].GetValue()!=null)
                {
                    return Item["idTurma"].GetValue();
                }
                return "";
            }
            else if (Provider==CBRolMembroProvider)
            {
                if (Item["RolMembro"].GetValue()!=null)
                {
                    return Item["RolMembro"].GetValue();
                }
                return "";
            }
            return null;
        }

        /// <summary>
        /// For each lookup provider, this copies parameter values from MainProvider, then assigns
        /// the main Dao, then moves to the first record. CreateProcessBeforeInsert reads the
        /// current Item of AUX_membrosProvider, AUX_igrejaProvider and AUX_turmaProvider, so the
        /// positions set here decide which member, church code and class data are written into a
        /// new row. The third argument to SelectItem is false for igreja and cursosConcluidos and
        /// true for the other three.
        /// </summary>
        public override void FillAuxiliarTables()
        {
      	  MainProvider.SetParametersValues(AUX_igrejaProvider);
      	  AUX_igrejaProvider.Dao = MainProvider.DataProvider.Dao;
      	  AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
      	  MainProvider.SetParametersValues(AUX_membrosProvider);
      	  AUX_membrosProvider.Dao = MainProvider.DataProvider.Dao;
      	  AUX_membrosProvider.SelectItem(1, FormPositioningEnum.First, true);
      	  MainProvider.SetParametersValues(AUX_turmaProvider);
      	  AUX_turmaProvider.Dao = MainProvider.DataProvider.Dao;
      	  AUX_turmaProvider.SelectItem(1, FormPositioningEnum.First, true);
      	  MainProvider.SetParametersValues(AUX_cursosProvider);
      	  AUX_cursosProvider.Dao = MainProvider.DataProvider.Dao;
      	  AUX_cursosProvider.SelectItem(1, FormPositioningEnum.First, true);
      	  MainProvider.SetParametersValues(AUX_cursosConcluidosProvider);
      	  AUX_cursosConcluidosProvider.Dao = MainProvider.DataProvider.Dao;
      	  AUX_cursosConcluidosProvider.SelectItem(1, FormPositioningEnum.First, false);
        }

        public override int GetMaxProcessLanc()
        {
            return 6;
        }
        
        /// <summary>
        /// Repositions the main provider on the row found through the NK_inscritosCursos1 key. The
        /// lookup value is the identity that the Dao reports for the id column of this table.
        /// </summary>
        public override void GetTableIdentity()
        {
            MainProvider.DataProvider.FindRecord("NK_inscritosCursos1", false, new string[] { MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName,"id") });
        }
        
        /// <summary>
        /// Returns a ready SQL literal for a column that is filled from lookup records or the
        /// environment rather than from the form. Each value is wrapped in a typed field,
        /// formatted, and passed to Dao.ToSql with the column type. Any field name not listed here
        /// gets an empty string. Member data (Nome, TelCelular as Contato, Email, Nascimento) comes
        /// from AUX_membrosProvider. Igreja comes from AUX_igrejaProvider's codigo, and the class
        /// data from AUX_turmaProvider.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            if (FieldName == "Nome")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Nome"].GetValue())).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "Contato")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["TelCelular"].GetValue())).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "Email")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_membrosProvider.Item["Email"].GetValue())).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "CreatedAt")
            {
                // The DateField and GetFormattedValue both use the select command's DateFormat, so
                // the timestamp is built and formatted with one pattern before ToSql.
                return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
            }
            else if (FieldName == "CriadoPor")
            {
                // CriadoPor records the login of the current user from EnvironmentVariable.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", EnvironmentVariable.LoggedLoginUser).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "Nascimento")
            {
                return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, Utility.FixValue<DateTime>(AUX_membrosProvider.Item["Nascimento"].GetValue())).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
            }
            else if (FieldName == "Igreja")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_igrejaProvider.Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "DataCurso")
            {
                return MainProvider.DataProvider.Dao.ToSql(new DateField(MainProvider.DataProvider.SelectCommand.DateFormat, Utility.FixValue<DateTime>(AUX_turmaProvider.Item["DataCurso"].GetValue())).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat), FieldType.DateTime);
            }
            else if (FieldName == "codigoCurso")
            {
                // codigoCurso is read as a double, then written through a LongField with
                // FieldType.Integer.
                return MainProvider.DataProvider.Dao.ToSql(new LongField("", Utility.FixValue<double>(AUX_turmaProvider.Item["codigoCurso"].GetValue())).GetFormattedValue(""), FieldType.Integer);
            }
            else if (FieldName == "Curso")
            {
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", Utility.FixValue<string>(AUX_turmaProvider.Item["Curso"].GetValue())).GetFormattedValue(""), FieldType.Memo);
            }
            else if (FieldName == "participante")
            {
                // participante is always set to the constant "Membro", whatever the lookup records
                // hold.
                return MainProvider.DataProvider.Dao.ToSql(new TextField("", "Membro").GetFormattedValue(""), FieldType.Memo);
            }
            return "";
        }

        public override void CreateProcess(int Pos)
        {
            CreateProcess("", true, Pos);
        }

        /// <summary>
        /// Builds only the named process and runs the resulting list through DataProcessEntry with
        /// the main Dao. Nothing is executed when Process ends up empty.
        /// </summary>
        public void ExecuteSingleProcess(string ProcessName)
        {
            CreateProcess(ProcessName, false);
            List<Process> List = new List<Process>(this.Process.Values);
            if (List.Count > 0)
            	DataProcessEntry.ExecuteProcess(List, MainProvider.DataProvider.Dao);
        
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Process is replaced with a new dictionary on every call, so processes built by an
        /// earlier call are discarded.
        /// </summary>
        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            string AUX = ""; object AUX_NUMBER = ""; object AUX_DATE = "";
            Process = new Dictionary<string, Process>();
            Process.Clear();
        }

        /// <summary>
        /// ReverseProcess is likewise replaced on every call, dropping any earlier content.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            string AUX = ""; object AUX_NUMBER = ""; object AUX_DATE = "";
            ReverseProcess = new Dictionary<string, Process>();
            ReverseProcess.Clear();
            
            Dictionary<string, bool> ReverseProcessertion = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Entries is replaced with a new empty dictionary on every call, whatever the command is.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {
            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
            if (EntryCommand==EntryCommand.Insert||EntryCommand==EntryCommand.Update)
            {
            }
            else if (EntryCommand==EntryCommand.Delete)
            {
            }
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {
            Entry.EntryItems.Clear();
            object vgCod = "";
            string AUX = Entry.Title;
        }

        /// <summary>
        /// Positions the matching combo provider on the row whose stored value equals Value
        /// (idTurma or RolMembro) and returns that provider's Item. It returns null for an empty
        /// Value, for any other provider, or when the lookup throws.
        /// </summary>
        public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                if (Provider == ComboBox1Provider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object>() { { "idTurma", Value } });
                    return Provider.Item;
                }
                else if (Provider == CBRolMembroProvider && !string.IsNullOrEmpty(Value))
                {
                    Provider.FindRecord(new Dictionary<string, object>() { { "RolMembro", Value } });
                    return Provider.Item;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Same as the six-argument overload, with no client fields.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            return FillCombo(Provider,ComboBox,NumberOfItems,TextFilter,AllowFilter,null);
        }

        /// <summary>
        /// Loads up to 100 rows into the combo from the matching provider, after resetting its
        /// parameters. When AllowFilter is set, the filter text, trimmed at the end, is matched
        /// against both display fields. The result tells whether the query reported any rows (Total
        /// &gt; 0), not whether filling the combo succeeded. Any exception, or an unknown provider,
        /// yields false.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            try
            {
                DataAccessObject Dao = Provider.Dao;
                int Total;
                if (Provider == ComboBox1Provider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "codigoCurso,Curso";
                    }
                    System.Data.DataTable DataTable = Provider.SelectItems(0, 100, out Total);
                    // idTurma is the value field, and the field spec pairs codigoCurso and Curso
                    // with a hyphen, matching the text GetItemText builds.
                    bool Filled = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "idTurma", " codigoCurso#-Curso" ,false);
                    return Total > 0;
                }
                else if (Provider == CBRolMembroProvider)
                {
                    Provider.ResetParameters();
                    if (AllowFilter)
                    {
                        Provider.FiltroAtual = TextFilter.TrimEnd();
                        Provider.FilterFields = "RolMembro,Nome";
                    }
                    System.Data.DataTable DataTable = Provider.SelectItems(0, 100, out Total);
                    // RolMembro serves as both the stored value and the first display part,
                    // followed by Nome.
                    bool Filled = Utility.FillComboBoxItems(ComboBox, 100, DataTable, "RolMembro", " RolMembro#-Nome" ,false);
                    return Total > 0;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Fills a combo from a fixed in-memory list such as ComboBox4Items or ComboBox2Items, with
        /// 15 passed as the item count. Filtering is a case-insensitive substring match on the
        /// display text, so "DE" keeps an item whose text contains "de". With AllowFilter off or an
        /// empty filter, the whole list is passed.
        /// </summary>
        public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
        {
            if (AllowFilter && !string.IsNullOrEmpty(TextFilter))
        	{
                return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(c=>c.Text.ToLower().Contains(TextFilter.ToLower())));
        	}
        	else
        	{
        		return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
        	}

        }
        
        /// <summary>
        /// Runs three independent required-field checks against this provider's AliasVariables. A
        /// missing key throws inside its try block and counts as empty. Each failed check adds an
        /// error keyed by the control it concerns. The method succeeds only when ProviderItem ends
        /// with no errors at all, which includes any errors already present before the call.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
            bool Ok = false;
            try
            {
              Ok = ServerValidation.CheckNotEmpty(AliasVariables["idTurmaField"]);
            }
            catch (Exception)
            {
              Ok = false;
            }
            // Ok is overwritten by each check, so each test reflects only the check just before
            // it.
            if (!Ok)
            {
                ProviderItem.Errors.Add("ServerValidationError:ComboBox1", "idTurma não pode ser vazio!");
            }
            try
            {
              Ok = ServerValidation.CheckNotEmpty(AliasVariables["RolMembroField"]);
            }
            catch (Exception)
            {
              Ok = false;
            }
            if (!Ok)
            {
                ProviderItem.Errors.Add("ServerValidationError:CBRolMembro=Label13", "RolMembro não pode ser vazio!");
            }
            try
            {
              Ok = ServerValidation.CheckNotEmpty(AliasVariables["data_pagamentoField"]);
            }
            catch (Exception)
            {
              Ok = false;
            }
            if (!Ok)
            {
                ProviderItem.Errors.Add("ServerValidationError:DatePicker_data_pagamento", "DataCurso não pode ser vazio!");
            }
            return ProviderItem.Errors.Count == 0;
        }
    }
}
