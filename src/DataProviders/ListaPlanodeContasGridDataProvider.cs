/*
 * Exposes one row of the galvorix TB_PLANO_CONTA table to a grid owned by a
 * PrvPlanoContasPageProvider. The constructor builds the typed data provider and links it back to
 * this object as both its main provider and its page provider. InitializeAlias copies the current
 * row's six columns into the public fields and the shared AliasVariables dictionary, and
 * CreateProcess is the path that calls it. The process, reverse-process and entry hooks only reset
 * their collections to empty, so no process or entry is ever produced here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	public class ListaPlanodeContasGridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Filled by InitializeAlias from the codigo column and mirrored in AliasVariables under
		/// "codigoField"; the next five fields follow the same pattern for their own columns.
		/// </summary>
		public string codigoField;
		public string DescricaoField;
		public string ReduzField;
		public bool analiticaField;
		public bool patrimonioField;
		public string naturezaField;

		private galvorix_TB_PLANO_CONTADataProvider _DataProvider;
		public PrvPlanoContasPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 1; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// The as cast stores null when the value is not a galvorix_TB_PLANO_CONTADataProvider,
			// so later reads of DataProvider then return null.
			set { _DataProvider = value as galvorix_TB_PLANO_CONTADataProvider; }
		}

		public override string TableName { get { return "TB_PLANO_CONTA"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35180"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// Passes whenever no errors are recorded on the item; this method runs no field checks
			// of its own.
			return ProviderItem.Errors.Count == 0;
		}

		public ListaPlanodeContasGridDataProvider(PrvPlanoContasPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			DataProvider = new galvorix_TB_PLANO_CONTADataProvider(this, TableName, DatabaseName, "PK_TB_PLANO_CONTA", "ListaPlanodeContas");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_TB_PLANO_CONTAItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_TB_PLANO_CONTAItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Only the provider created in the constructor carries this name, so any other
			// provider gets null instead of a new empty item.
			if (Provider.Name == "ListaPlanodeContas")
				return new galvorix_TB_PLANO_CONTAItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The hard cast throws InvalidCastException for any other provider type; a null
			// argument is stored as null.
			ParentPageProvider = (PrvPlanoContasPageProvider)ParentProvider;
		}

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// Convert.ToString turns a null value into an empty string. The two Convert.ToBoolean
			// calls below turn null into false and throw FormatException for text other than
			// "True" or "False".
			codigoField = Convert.ToString(Item["codigo"].GetValue(), CultureInfo.CurrentCulture);
			// Overwrites an existing key instead of calling Add alone, so running again for each
			// new row does not throw a duplicate-key ArgumentException.
			if (AliasVariables.ContainsKey("codigoField")) AliasVariables["codigoField"] = codigoField; else AliasVariables.Add("codigoField", codigoField);
			DescricaoField = Convert.ToString(Item["Descricao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DescricaoField")) AliasVariables["DescricaoField"] = DescricaoField; else AliasVariables.Add("DescricaoField", DescricaoField);
			ReduzField = Convert.ToString(Item["Reduz"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ReduzField")) AliasVariables["ReduzField"] = ReduzField; else AliasVariables.Add("ReduzField", ReduzField);
			analiticaField = Convert.ToBoolean(Item["analitica"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("analiticaField")) AliasVariables["analiticaField"] = analiticaField; else AliasVariables.Add("analiticaField", analiticaField);
			patrimonioField = Convert.ToBoolean(Item["patrimonio"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("patrimonioField")) AliasVariables["patrimonioField"] = patrimonioField; else AliasVariables.Add("patrimonioField", patrimonioField);
			naturezaField = Convert.ToString(Item["natureza"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("naturezaField")) AliasVariables["naturezaField"] = naturezaField; else AliasVariables.Add("naturezaField", naturezaField);
			// Runs only after all six aliases are stored, so it sees this row's values.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Finds the current record through the PK_TB_PLANO_CONTA key, using the formatted
			// value of the item's codigo column.
			MainProvider.DataProvider.FindRecord("PK_TB_PLANO_CONTA", false, MainProvider.DataProvider.Item["codigo"].GetFormattedValue());
		}

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		/// <summary>
		/// ProcessName, AllProcess and Pos have no effect. Process always ends empty, and the
		/// aliases are then reloaded from the current item.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

		/// <summary>
		/// All four arguments are ignored; ReverseProcess is always left empty.
		/// </summary>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Throws NullReferenceException if Entry is null.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
