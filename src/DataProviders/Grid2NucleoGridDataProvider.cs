/*
 * Serves a grid of rows from the lideranca table, keyed by index PK_lideranca, inside the page run
 * by PrvNucleosPageProvider. The constructor makes the grid its own main provider and points the
 * data provider's PageProvider back at it, so calls made through MainProvider land on this class.
 * When a row is current, InitializeAlias copies each column into a typed public field and into
 * AliasVariables. The parent page's SetRelationFields handler also places the parent record's
 * idNucleo, nomeNucleo and Endereco in AliasVariables. Process, reverse-process and entry hooks
 * end with empty collections, and CreateProcess also refreshes the aliases from the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Data.Linq;

using PROJETO.DataProviders;
namespace PROJETO.DataProviders
{
    public class Grid2NucleoGridDataProvider : GeneralGridProvider
    {

        #region Campos de alias

		/// <summary>
		/// Each alias field holds the value InitializeAlias last read from the matching column of
		/// the current row. It keeps that value until the next call, and the same value is stored
		/// in AliasVariables under the field's own name.
		/// </summary>
		public string NomeField;

		public string FuncaoField;

		public DateTime NascimentoField;

		public Int64 RolMembroField;

		public string EmailField;

		public Int64 CelulaField;

		public DateTime CriadoEmField;

		public string CriadoPorField;

		public DateTime AtualizadoEmField;

		public string AtualizadoPorField;

		public string SexoField;

		public Int64 DistritoField;

		public Int64 CoordenacaoField;

		public Int64 SupervisaoField;

		public Int64 idField;

		public string fotoField;

		public string IgrejaField;

		public Int64 NucleoField;

		public Int64 idTurmaField;

        #endregion
        
/// <summary>
/// Typed copy of the data provider. The DataProvider setter casts with as, so assigning a provider
/// of any other type stores null here.
/// </summary>
private galvorix_liderancaDataProvider _DataProvider;

        /// <summary>
        /// Owning page provider. The constructor sets it, and RefreshParentProvider replaces it.
        /// </summary>
        public PrvNucleosPageProvider ParentPageProvider;
        
/// <summary>
/// Returns the fixed value 2, the same value PrvNucleosPageProvider returns.
/// </summary>
public override int GetMaxProcessLanc()
        {
            return 2;
        }
        
        public override GeneralDataProvider DataProvider
        {
            set
            {
                _DataProvider = value as galvorix_liderancaDataProvider;
            }
            get
            {
                return _DataProvider;
            }
        }
        /// <summary>
        /// These table and database names are used both by the data provider built in the
        /// constructor and by the identity lookup in GetTableIdentity.
        /// </summary>
        public override string TableName
        {
            get { return "lideranca"; }
        }
        public override string DatabaseName
        {
            get { return "galvorix"; }
        }
        public override string FormID
        {
            get { return "35090"; }
        }

        public override void SetOldParameters(GeneralDataProviderItem Item)
        {
        }
        
        /// <summary>
        /// No grid-level rules are added here, so the row passes only when the item carries no
        /// errors from other checks.
        /// </summary>
        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {

            return ProviderItem.Errors.Count == 0;
        }
        /// <summary>
        /// DataProvider must be assigned before MainProvider is pointed at this object, because the
        /// last statement reaches the data provider through MainProvider to set its PageProvider.
        /// </summary>
        public Grid2NucleoGridDataProvider(PrvNucleosPageProvider ParentProvider)
        {
            this.ParentPageProvider = ParentProvider;
            // The provider name Grid2Nucleo is what GetDataProviderItem checks before it builds a
            // row item.
            DataProvider = new galvorix_liderancaDataProvider(this, TableName, DatabaseName, "PK_lideranca", "Grid2Nucleo");
            this.MainProvider = this;
            this.MainProvider.DataProvider.PageProvider = this;

            
        }
        
        /// <summary>
        /// Typed wrapper that asks the overload below for an item for the main data provider and
        /// casts it. The result is null when that provider's Name is not Grid2Nucleo.
        /// </summary>
        public new galvorix_liderancaItem GetDataProviderItem()
        {
            return GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_liderancaItem;
        }

        /// <summary>
        /// Builds a fresh row item with this grid's database name, but only for the provider named
        /// Grid2Nucleo; any other provider gets null.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            if (Provider.Name == "Grid2Nucleo")
            {
                return new galvorix_liderancaItem(DatabaseName);
                
            }
            return null;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the parent is not a PrvNucleosPageProvider.
        /// </summary>
        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {
            this.ParentPageProvider = (PrvNucleosPageProvider)ParentProvider;
        }
        /// <summary>
        /// For each column, the value is converted to the field's type, stored in the public field,
        /// then written to AliasVariables. An existing key is overwritten and a missing key is
        /// added, so repeated calls never throw on duplicate keys.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {

            
            // The dictionary is created only when it is missing. Entries the parent page already
            // placed there, such as idNucleoField, nomeNucleoField and EnderecoField, are kept,
            // and the row's entries are added beside them.
            if (this.AliasVariables == null)
            {
                this.AliasVariables = new Dictionary<string, object>();
            }

            

            
                
                
                NomeField = Convert.ToString(Item["Nome"].GetValue());
                if (AliasVariables.ContainsKey("NomeField"))
                {
                    AliasVariables["NomeField"] = NomeField;
                }
                else
                {
                    AliasVariables.Add("NomeField", NomeField);
                }
                
            
                
                
                FuncaoField = Convert.ToString(Item["Funcao"].GetValue());
                if (AliasVariables.ContainsKey("FuncaoField"))
                {
                    AliasVariables["FuncaoField"] = FuncaoField;
                }
                else
                {
                    AliasVariables.Add("FuncaoField", FuncaoField);
                }
                
            
                
                
                // Convert.ToDateTime turns a null value into DateTime.MinValue. A value that is
                // neither a date nor a parseable string throws, and the aliases after this one are
                // then not refreshed.
                NascimentoField = Convert.ToDateTime(Item["Nascimento"].GetValue());
                if (AliasVariables.ContainsKey("NascimentoField"))
                {
                    AliasVariables["NascimentoField"] = NascimentoField;
                }
                else
                {
                    AliasVariables.Add("NascimentoField", NascimentoField);
                }
                
            
                
                
                // Convert.ToInt64 maps null to 0. For example, a null RolMembro gives
                // RolMembroField 0 and stores a boxed Int64 0 in AliasVariables, which cannot be
                // told apart from a stored zero.
                RolMembroField = Convert.ToInt64(Item["RolMembro"].GetValue());
                if (AliasVariables.ContainsKey("RolMembroField"))
                {
                    AliasVariables["RolMembroField"] = RolMembroField;
                }
                else
                {
                    AliasVariables.Add("RolMembroField", RolMembroField);
                }
                
            
                
                
                EmailField = Convert.ToString(Item["Email"].GetValue());
                if (AliasVariables.ContainsKey("EmailField"))
                {
                    AliasVariables["EmailField"] = EmailField;
                }
                else
                {
                    AliasVariables.Add("EmailField", EmailField);
                }
                
            
                
                
                CelulaField = Convert.ToInt64(Item["Celula"].GetValue());
                if (AliasVariables.ContainsKey("CelulaField"))
                {
                    AliasVariables["CelulaField"] = CelulaField;
                }
                else
                {
                    AliasVariables.Add("CelulaField", CelulaField);
                }
                
            
                
                
                CriadoEmField = Convert.ToDateTime(Item["CriadoEm"].GetValue());
                if (AliasVariables.ContainsKey("CriadoEmField"))
                {
                    AliasVariables["CriadoEmField"] = CriadoEmField;
                }
                else
                {
                    AliasVariables.Add("CriadoEmField", CriadoEmField);
                }
                
            
                
                
                CriadoPorField = Convert.ToString(Item["CriadoPor"].GetValue());
                if (AliasVariables.ContainsKey("CriadoPorField"))
                {
                    AliasVariables["CriadoPorField"] = CriadoPorField;
                }
                else
                {
                    AliasVariables.Add("CriadoPorField", CriadoPorField);
                }
                
            
                
                
                AtualizadoEmField = Convert.ToDateTime(Item["AtualizadoEm"].GetValue());
                if (AliasVariables.ContainsKey("AtualizadoEmField"))
                {
                    AliasVariables["AtualizadoEmField"] = AtualizadoEmField;
                }
                else
                {
                    AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
                }
                
            
                
                
                AtualizadoPorField = Convert.ToString(Item["AtualizadoPor"].GetValue());
                if (AliasVariables.ContainsKey("AtualizadoPorField"))
                {
                    AliasVariables["AtualizadoPorField"] = AtualizadoPorField;
                }
                else
                {
                    AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
                }
                
            
                
                
                SexoField = Convert.ToString(Item["Sexo"].GetValue());
                if (AliasVariables.ContainsKey("SexoField"))
                {
                    AliasVariables["SexoField"] = SexoField;
                }
                else
                {
                    AliasVariables.Add("SexoField", SexoField);
                }
                
            
                
                
                DistritoField = Convert.ToInt64(Item["Distrito"].GetValue());
                if (AliasVariables.ContainsKey("DistritoField"))
                {
                    AliasVariables["DistritoField"] = DistritoField;
                }
                else
                {
                    AliasVariables.Add("DistritoField", DistritoField);
                }
                
            
                
                
                CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue());
                if (AliasVariables.ContainsKey("CoordenacaoField"))
                {
                    AliasVariables["CoordenacaoField"] = CoordenacaoField;
                }
                else
                {
                    AliasVariables.Add("CoordenacaoField", CoordenacaoField);
                }
                
            
                
                
                SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue());
                if (AliasVariables.ContainsKey("SupervisaoField"))
                {
                    AliasVariables["SupervisaoField"] = SupervisaoField;
                }
                else
                {
                    AliasVariables.Add("SupervisaoField", SupervisaoField);
                }
                
            
                
                
                // idField carries the row's id, the same column GetTableIdentity uses to re-find a
                // newly inserted row.
                idField = Convert.ToInt64(Item["id"].GetValue());
                if (AliasVariables.ContainsKey("idField"))
                {
                    AliasVariables["idField"] = idField;
                }
                else
                {
                    AliasVariables.Add("idField", idField);
                }
                
            
                
                
                fotoField = Convert.ToString(Item["foto"].GetValue());
                if (AliasVariables.ContainsKey("fotoField"))
                {
                    AliasVariables["fotoField"] = fotoField;
                }
                else
                {
                    AliasVariables.Add("fotoField", fotoField);
                }
                
            
                
                
                IgrejaField = Convert.ToString(Item["Igreja"].GetValue());
                if (AliasVariables.ContainsKey("IgrejaField"))
                {
                    AliasVariables["IgrejaField"] = IgrejaField;
                }
                else
                {
                    AliasVariables.Add("IgrejaField", IgrejaField);
                }
                
            
                
                
                NucleoField = Convert.ToInt64(Item["Nucleo"].GetValue());
                if (AliasVariables.ContainsKey("NucleoField"))
                {
                    AliasVariables["NucleoField"] = NucleoField;
                }
                else
                {
                    AliasVariables.Add("NucleoField", NucleoField);
                }
                
            
                
                
                idTurmaField = Convert.ToInt64(Item["idTurma"].GetValue());
                if (AliasVariables.ContainsKey("idTurmaField"))
                {
                    AliasVariables["idTurmaField"] = idTurmaField;
                }
                else
                {
                    AliasVariables.Add("idTurmaField", idTurmaField);
                }
                
            
            // Reached only when every conversion above succeeded, so auxiliary tables are refilled
            // each time a row is loaded into the aliases.
            FillAuxiliarTables();
        }

        /// <summary>
        /// After an insert, asks the Dao for the identity generated for column id of the main
        /// table. It then positions the data provider on that record through index NK_lideranca1,
        /// so the current item becomes the new row with its database-assigned id.
        /// </summary>
        public override void GetTableIdentity()
        {
            this.MainProvider.DataProvider.FindRecord("NK_lideranca1", false, this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id"));
        }

        /// <summary>
        /// No field needs a value computed before insert, so every field name yields an empty
        /// string.
        /// </summary>
        public override string CreateProcessBeforeInsert(string FieldName)
        {
            return "";
        }

        /// <summary>
        /// All CreateProcess overloads lead to the three-argument version, with an empty name and
        /// AllProcess set to true.
        /// </summary>
        public override void CreateProcess(int Pos)
        {
            this.CreateProcess("", true, Pos);
        }

        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            this.CreateProcess(ProcessName, AllProcess, -1);
        }

        /// <summary>
        /// Leaves Process as a new empty dictionary, then reloads the aliases from the main
        /// provider's current item. That item must be non-null, or InitializeAlias fails on its
        /// first column.
        /// </summary>
        public void CreateProcess(String ProcessName, bool AllProcess, int Pos)
        {
            this.Process = new Dictionary<String, Process>();
            this.Process.Clear();

            this.InitializeAlias(this.MainProvider.DataProvider.Item);
        }

        /// <summary>
        /// Reverse processing likewise ends with an empty ReverseProcess dictionary.
        /// </summary>
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }
        public void CreateReverseProcess(String ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            ReverseProcess = new Dictionary<String, Process>();
            ReverseProcess.Clear();
        }

        /// <summary>
        /// Replaces Entries with an empty dictionary, so no entries are produced for this grid.
        /// </summary>
        public override void CreateEntries(EntryCommand EntryCommand)
        {

            Entries = new Dictionary<string, Entry>();
            Entries.Clear();
        }

        /// <summary>
        /// Empties the item list of the given entry.
        /// </summary>
        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {


            Entry.EntryItems.Clear();
        }
    }
}
