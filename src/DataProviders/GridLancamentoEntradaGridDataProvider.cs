/*
 * Backs a grid over VV_LANCAMENTO_MEMBROS in database galvorix for a
 * PrvLancamentoReceitaPageProvider page, carrying thirty-one columns. The constructor builds a
 * typed data provider named GridLancamentoEntrada and makes this object its main provider and page
 * provider. Before each process run, CreateProcess calls InitializeAlias on the current item.
 * InitializeAlias converts every column into a typed public field and writes the same value into
 * AliasVariables under the field's name, so code holding that dictionary sees the row without
 * touching the item. The process table, reverse processes, entries and entry items are all left
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Overrides the grid hooks with this grid's fixed table, database and form values, plus empty
	/// process and entry handling.
	/// </summary>
	public class GridLancamentoEntradaGridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// One field per column of the current row. Each is replaced on every InitializeAlias call
		/// and keeps its value until the next one.
		/// </summary>
		public long LANC_IDField;
		public string LANC_DESCRICAOField;
		public DateTime LANC_DATAField;
		public string LANC_TIPOField;
		public double LANC_VALORField;
		/// <summary>
		/// Stored as bool, so it comes from Convert.ToBoolean in InitializeAlias rather than being
		/// kept as text.
		/// </summary>
		public bool LANC_PAGOField;
		public DateTime LANC_DATA_HORA_INCLUSAOField;
		public long COR_IDField;
		public long CAT_IDField;
		public long CT_IDField;
		public long CC_IDField;
		public string nota_reciboField;
		public long id_membroField;
		/// <summary>
		/// Also a bool, converted with the same rules as LANC_PAGOField.
		/// </summary>
		public bool tipo_ofertanteField;
		public string plano_contaField;
		public string forma_pagamentoField;
		public string CAT_NOMEField;
		public long mesReferenciaField;
		public long anoReferenciaField;
		public long GC_IDField;
		public string NomeField;
		public long DistritoField;
		public string Distrito_NomeField;
		public long CoordenacaoField;
		public string Coordenacao_NomeField;
		public long SupervisaoField;
		public string Supervisao_NomeField;
		public long CelulaField;
		public string CelulaNomeField;
		public string SituacaoField;
		public string CT_NOMEField;

		/// <summary>
		/// The concrete provider behind the DataProvider property. It is null if that property is
		/// ever given a different provider type.
		/// </summary>
		private galvorix_VV_LANCAMENTO_MEMBROSDataProvider _DataProvider;
		public PrvLancamentoReceitaPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc() { return 3; }

		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			// Only a galvorix_VV_LANCAMENTO_MEMBROSDataProvider survives the as cast; anything
			// else is stored as null.
			set { _DataProvider = value as galvorix_VV_LANCAMENTO_MEMBROSDataProvider; }
		}

		public override string TableName { get { return "VV_LANCAMENTO_MEMBROS"; } }
		public override string DatabaseName { get { return "galvorix"; } }
		public override string FormID { get { return "35225"; } }

		public override void SetOldParameters(GeneralDataProviderItem Item) { }

		/// <summary>
		/// No grid-specific rule: the item is valid exactly when its Errors collection holds
		/// nothing.
		/// </summary>
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public GridLancamentoEntradaGridDataProvider(PrvLancamentoReceitaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// An empty key name is passed. "GridLancamentoEntrada" is the name that
			// GetDataProviderItem compares against, so the two must match for items to be created.
			DataProvider = new galvorix_VV_LANCAMENTO_MEMBROSDataProvider(this, TableName, DatabaseName, "", "GridLancamentoEntrada");
			MainProvider = this;
			// Depends on MainProvider having just been set to this object.
			MainProvider.DataProvider.PageProvider = this;
		}

		/// <summary>
		/// Returns null when the name check fails or the item is not a
		/// galvorix_VV_LANCAMENTO_MEMBROSItem.
		/// </summary>
		public galvorix_VV_LANCAMENTO_MEMBROSItem GetDataProviderItem() { return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_LANCAMENTO_MEMBROSItem; }

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// An exact, case-sensitive comparison; every other provider name gets null.
			if (Provider.Name == "GridLancamentoEntrada")
				return new galvorix_VV_LANCAMENTO_MEMBROSItem(DatabaseName);
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The cast throws InvalidCastException when the parent is not a
			// PrvLancamentoReceitaPageProvider.
			ParentPageProvider = (PrvLancamentoReceitaPageProvider)ParentProvider;
		}

		/// <summary>
		/// Reads the thirty-one columns in a fixed order and stops at the first conversion that
		/// throws. Fields and aliases written before that point then hold the new row, and the rest
		/// still hold the previous one.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Kept across calls, so aliases of the previous row are overwritten rather than added
			// again.
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();
			// A null column value becomes 0 here. An integral value larger than long.MaxValue
			// throws OverflowException.
			LANC_IDField = Convert.ToInt64(Item["LANC_ID"].GetValue(), CultureInfo.CurrentCulture);
			// The key is the field name, not the column name: LANC_ID is exposed as
			// "LANC_IDField".
			if (AliasVariables.ContainsKey("LANC_IDField")) AliasVariables["LANC_IDField"] = LANC_IDField; else AliasVariables.Add("LANC_IDField", LANC_IDField);
			LANC_DESCRICAOField = Convert.ToString(Item["LANC_DESCRICAO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DESCRICAOField")) AliasVariables["LANC_DESCRICAOField"] = LANC_DESCRICAOField; else AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
			LANC_DATAField = Convert.ToDateTime(Item["LANC_DATA"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DATAField")) AliasVariables["LANC_DATAField"] = LANC_DATAField; else AliasVariables.Add("LANC_DATAField", LANC_DATAField);
			LANC_TIPOField = Convert.ToString(Item["LANC_TIPO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_TIPOField")) AliasVariables["LANC_TIPOField"] = LANC_TIPOField; else AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
			// A double keeps any fraction. Text such as "150,75" becomes 150.75 under a culture
			// whose decimal separator is a comma.
			LANC_VALORField = Convert.ToDouble(Item["LANC_VALOR"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_VALORField")) AliasVariables["LANC_VALORField"] = LANC_VALORField; else AliasVariables.Add("LANC_VALORField", LANC_VALORField);
			// Text must be "true" or "false" in any letter case; a number is true unless it is 0;
			// null gives false. Anything else throws FormatException.
			LANC_PAGOField = Convert.ToBoolean(Item["LANC_PAGO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_PAGOField")) AliasVariables["LANC_PAGOField"] = LANC_PAGOField; else AliasVariables.Add("LANC_PAGOField", LANC_PAGOField);
			LANC_DATA_HORA_INCLUSAOField = Convert.ToDateTime(Item["LANC_DATA_HORA_INCLUSAO"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LANC_DATA_HORA_INCLUSAOField")) AliasVariables["LANC_DATA_HORA_INCLUSAOField"] = LANC_DATA_HORA_INCLUSAOField; else AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
			COR_IDField = Convert.ToInt64(Item["COR_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("COR_IDField")) AliasVariables["COR_IDField"] = COR_IDField; else AliasVariables.Add("COR_IDField", COR_IDField);
			CAT_IDField = Convert.ToInt64(Item["CAT_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_IDField")) AliasVariables["CAT_IDField"] = CAT_IDField; else AliasVariables.Add("CAT_IDField", CAT_IDField);
			CT_IDField = Convert.ToInt64(Item["CT_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_IDField")) AliasVariables["CT_IDField"] = CT_IDField; else AliasVariables.Add("CT_IDField", CT_IDField);
			CC_IDField = Convert.ToInt64(Item["CC_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CC_IDField")) AliasVariables["CC_IDField"] = CC_IDField; else AliasVariables.Add("CC_IDField", CC_IDField);
			// Convert.ToString yields an empty string for null, so this field is never null after
			// the call.
			nota_reciboField = Convert.ToString(Item["nota_recibo"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("nota_reciboField")) AliasVariables["nota_reciboField"] = nota_reciboField; else AliasVariables.Add("nota_reciboField", nota_reciboField);
			id_membroField = Convert.ToInt64(Item["id_membro"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("id_membroField")) AliasVariables["id_membroField"] = id_membroField; else AliasVariables.Add("id_membroField", id_membroField);
			// Same conversion rules as LANC_PAGO. For example, the number 1 gives true and 0 gives
			// false.
			tipo_ofertanteField = Convert.ToBoolean(Item["tipo_ofertante"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("tipo_ofertanteField")) AliasVariables["tipo_ofertanteField"] = tipo_ofertanteField; else AliasVariables.Add("tipo_ofertanteField", tipo_ofertanteField);
			plano_contaField = Convert.ToString(Item["plano_conta"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("plano_contaField")) AliasVariables["plano_contaField"] = plano_contaField; else AliasVariables.Add("plano_contaField", plano_contaField);
			forma_pagamentoField = Convert.ToString(Item["forma_pagamento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("forma_pagamentoField")) AliasVariables["forma_pagamentoField"] = forma_pagamentoField; else AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
			CAT_NOMEField = Convert.ToString(Item["CAT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CAT_NOMEField")) AliasVariables["CAT_NOMEField"] = CAT_NOMEField; else AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
			// If the value arrives as a double, it is rounded half to even: 6.5 becomes 6 and 7.5
			// becomes 8.
			mesReferenciaField = Convert.ToInt64(Item["mesReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("mesReferenciaField")) AliasVariables["mesReferenciaField"] = mesReferenciaField; else AliasVariables.Add("mesReferenciaField", mesReferenciaField);
			anoReferenciaField = Convert.ToInt64(Item["anoReferencia"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("anoReferenciaField")) AliasVariables["anoReferenciaField"] = anoReferenciaField; else AliasVariables.Add("anoReferenciaField", anoReferenciaField);
			GC_IDField = Convert.ToInt64(Item["GC_ID"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("GC_IDField")) AliasVariables["GC_IDField"] = GC_IDField; else AliasVariables.Add("GC_IDField", GC_IDField);
			NomeField = Convert.ToString(Item["Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NomeField")) AliasVariables["NomeField"] = NomeField; else AliasVariables.Add("NomeField", NomeField);
			// Each numeric column is followed by its name column, and both are mirrored under
			// their own keys.
			DistritoField = Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField")) AliasVariables["DistritoField"] = DistritoField; else AliasVariables.Add("DistritoField", DistritoField);
			Distrito_NomeField = Convert.ToString(Item["Distrito_Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Distrito_NomeField")) AliasVariables["Distrito_NomeField"] = Distrito_NomeField; else AliasVariables.Add("Distrito_NomeField", Distrito_NomeField);
			CoordenacaoField = Convert.ToInt64(Item["Coordenacao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CoordenacaoField")) AliasVariables["CoordenacaoField"] = CoordenacaoField; else AliasVariables.Add("CoordenacaoField", CoordenacaoField);
			Coordenacao_NomeField = Convert.ToString(Item["Coordenacao_Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Coordenacao_NomeField")) AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField; else AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField);
			SupervisaoField = Convert.ToInt64(Item["Supervisao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SupervisaoField")) AliasVariables["SupervisaoField"] = SupervisaoField; else AliasVariables.Add("SupervisaoField", SupervisaoField);
			Supervisao_NomeField = Convert.ToString(Item["Supervisao_Nome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("Supervisao_NomeField")) AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField; else AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField);
			CelulaField = Convert.ToInt64(Item["Celula"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CelulaField")) AliasVariables["CelulaField"] = CelulaField; else AliasVariables.Add("CelulaField", CelulaField);
			CelulaNomeField = Convert.ToString(Item["CelulaNome"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CelulaNomeField")) AliasVariables["CelulaNomeField"] = CelulaNomeField; else AliasVariables.Add("CelulaNomeField", CelulaNomeField);
			SituacaoField = Convert.ToString(Item["Situacao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("SituacaoField")) AliasVariables["SituacaoField"] = SituacaoField; else AliasVariables.Add("SituacaoField", SituacaoField);
			// The last column read. A failure earlier in the list leaves this one unchanged.
			CT_NOMEField = Convert.ToString(Item["CT_NOME"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("CT_NOMEField")) AliasVariables["CT_NOMEField"] = CT_NOMEField; else AliasVariables.Add("CT_NOMEField", CT_NOMEField);
			// Called only after all thirty-one aliases are written, so it sees a complete row.
			FillAuxiliarTables();
		}

		/// <summary>
		/// Does nothing for this grid; no record is searched again.
		/// </summary>
		public override void GetTableIdentity() { }

		public override string CreateProcessBeforeInsert(string FieldName) { return ""; }

		/// <summary>
		/// Runs the full overload with an empty process name and AllProcess true.
		/// </summary>
		public override void CreateProcess(int Pos) { CreateProcess("", true, Pos); }

		/// <summary>
		/// Passes -1 as the position.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess) { CreateProcess(ProcessName, AllProcess, -1); }

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			// MainProvider.DataProvider.Item must hold the row to read, because InitializeAlias
			// reads every column from it.
			InitializeAlias(MainProvider.DataProvider.Item);
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess) { CreateReverseProcess("", true, Pos, SituationProcess); }

		/// <summary>
		/// Each call leaves ReverseProcess as a new empty dictionary.
		/// </summary>
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
		}

		/// <summary>
		/// Each call leaves Entries as a new empty dictionary.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
		}

		/// <summary>
		/// Empties the entry's items. A null Entry throws NullReferenceException.
		/// </summary>
		public override void CreateEntriesItems(Entry Entry, int vgNparc) { Entry.EntryItems.Clear(); }
	}
}
