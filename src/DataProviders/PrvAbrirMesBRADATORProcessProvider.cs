/*
 * Runs a batch that, for each row read from the main table provider, inserts one row into
 * TB_MESES_FECHAMENTO_IGREJA. The inserted row is built from the current row's codigo and nome,
 * the ParamMes and ParamAno alias variables, two bit columns set from "0", and the month text
 * looked up in TB_MES_EXTENSO. The constructor wires up the main provider and two auxiliary
 * providers. ExecutePreDefinedProcess then runs, per row, FillAuxiliarTables, CreateEntries,
 * CreateEntriesItems and the insert. The helpers reach all three providers through a dictionary
 * keyed by provider name, and reach the alias variables through the AliasVariables member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders {
	public class PrvAbrirMesBRADATORProcessProvider : GeneralProvider {
		/// <summary>
		/// Target of the inserts; its name AUX_TB_MESES_FECHAMENTO_IGREJA is the key the helper
		/// methods use to find it in AllParentItems.
		/// </summary>
		public bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider AUX_TB_MESES_FECHAMENTO_IGREJAProvider;
/// <summary>
/// Month-text lookup, filtered by the Mes parameter and read for its Extenso column.
/// </summary>
public bradaTor_TB_MES_EXTENSODataProvider AUX_TB_MES_EXTENSOProvider;
/// <summary>
/// Provider over the table passed to the constructor; each of its rows drives one insert pass.
/// </summary>
public galvorix_igrejaDataProvider DataProvider;
		
		public PrvAbrirMesBRADATORProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName) {
			MainProvider = Provider;
			// The name AbrirMesBRADATOR is the key CreateEntriesItems uses to read codigo and nome
			// from the current row.
			DataProvider = new galvorix_igrejaDataProvider(this.MainProvider, TableName, DataBaseName, "PK_igreja", "AbrirMesBRADATOR");
			DataProvider.PageProvider = this;
			// Created with an empty index name; after an insert, the row is located with
			// FindRecord on PK_TB_MESES_FECHAMENTO_IGREJA instead.
			AUX_TB_MESES_FECHAMENTO_IGREJAProvider = new bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(this.MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "bradaTor", "", "AUX_TB_MESES_FECHAMENTO_IGREJA");
AUX_TB_MES_EXTENSOProvider = new bradaTor_TB_MES_EXTENSODataProvider(this.MainProvider, "TB_MES_EXTENSO", "bradaTor", "PK_TB_MES_EXTENSO", "AUX_TB_MES_EXTENSO");
		}

		/// <summary>
		/// Returns null for any provider passed in.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) {
			return null;
		}

		/// <summary>
		/// Preconditions: AllDaos must hold an entry for the main provider's database name, or the
		/// lookup throws KeyNotFoundException. AliasVariables must contain ParamMes and ParamAno,
		/// which the helpers read on every row. AllParentItemsFromParent may be null.
		/// </summary>
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos) {

			this.DataProvider.Dao = AllDaos[this.DataProvider.DataBaseName];

			this.AliasVariables = AliasVariables;

			// The caller's dictionary is copied so the three providers added below do not appear
			// in it; if the caller already holds one of these names, Add throws ArgumentException.
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			if (AllParentItemsFromParent != null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}
			if (AllParentItems == null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			AllParentItems.Add(DataProvider.Name, DataProvider);
AllParentItems.Add(AUX_TB_MESES_FECHAMENTO_IGREJAProvider.Name, AUX_TB_MESES_FECHAMENTO_IGREJAProvider);
AllParentItems.Add(AUX_TB_MES_EXTENSOProvider.Name, AUX_TB_MES_EXTENSOProvider);

			// Clears any filter and ordering so every row of the main table is read; if that
			// throws, the filter 1 = 2 is never true, so the select returns no rows and the
			// process does nothing.
			try {
				DataProvider.FiltroAtual = "";
				DataProvider.SelectCommand.OrderBy = "";
			} catch {
				DataProvider.FiltroAtual = "1 = 2";
			}
			
			DataProvider.CreateParameters();
			List<GeneralDataProviderItem> ItemCol = DataProvider.SelectAllItems(true);
			foreach (GeneralDataProviderItem Item in ItemCol) {
				// Null entries in the result are skipped.
				if (Item != null) {

					// The current row becomes DataProvider.Item so the helpers can read its codigo
					// and nome. The select parameters are then rebuilt from Parameters, with date
					// parameters taking the command's date format and names quoted by the Dao.
					DataProvider.Item = Item;

					DataProvider.SelectCommand.Parameters.Clear();
					foreach (ParameterStruct P in DataProvider.Parameters.Values) {
						string DateFormat = "";
						if (P.Parameter is DateParameter) {
							DateFormat = this.DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(P.Name, P.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(P.Name));
					}

					// Order matters: FillAuxiliarTables positions both auxiliary providers on a
					// row before CreateEntries reads the closing-month provider's Item.CodLan and
					// CreateEntriesItems reads the month text.
					FillAuxiliarTables(AllParentItems);
					CreateEntries(AllParentItems, AliasVariables);

					foreach (Entry aux_Entry in Entries.Values) {
						// One pass per entry number, from 1 through NumberEntries; each pass
						// rebuilds the item list and inserts it only when it is non-empty.
						for (int vgNparc = 1; vgNparc <= aux_Entry.NumberEntries; vgNparc++) {
					CreateEntriesItems(aux_Entry, AllParentItems, AliasVariables, vgNparc);
					if (aux_Entry.EntryItems != null && aux_Entry.EntryItems.Count > 0) {
						DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(aux_Entry.EntryItems), aux_Entry.Provider.Dao);
					}
					}
					// Checked after the passes, so it sees the items of the last pass. For the
					// closing-month entry, the inserted row is located by codigoIgreja,
					// mesReferencia and anoReferencia, which CreateEntriesItems always adds for
					// the Lançamento entry.
					if (aux_Entry.EntryItems != null && aux_Entry.EntryItems.Count > 0) {
						if (aux_Entry.Provider.Name == "AUX_TB_MESES_FECHAMENTO_IGREJA") {
							aux_Entry.Provider.FindRecord("PK_TB_MESES_FECHAMENTO_IGREJA", false, new object[] {aux_Entry.EntryItems.Find(i => i.CampoAlvo == aux_Entry.Provider.Dao.PoeColAspas("codigoIgreja")).GetFormattedValue(), aux_Entry.EntryItems.Find(i => i.CampoAlvo == aux_Entry.Provider.Dao.PoeColAspas("mesReferencia")).GetFormattedValue(), aux_Entry.EntryItems.Find(i => i.CampoAlvo == aux_Entry.Provider.Dao.PoeColAspas("anoReferencia")).GetFormattedValue()});
						}
					}
					}

				}
			}

			}










/// <summary>
/// Reads the month-text row for ParamMes first, then the first closing-month row; each stays as its
/// provider's current Item for the later steps.
/// </summary>
public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems) {
				SetParametersValues(this.AUX_TB_MES_EXTENSOProvider, AllParentItems);
				AUX_TB_MES_EXTENSOProvider.SelectItem(1, FormPositioningEnum.First, true);
				
SetParametersValues(this.AUX_TB_MESES_FECHAMENTO_IGREJAProvider, AllParentItems);
				AUX_TB_MESES_FECHAMENTO_IGREJAProvider.SelectItem(1, FormPositioningEnum.First, false);
			}

/// <summary>
/// Only the month-text provider gets a parameter: Mes is set from ParamMes converted to double, so
/// a ParamMes of "3" gives 3.0. Any other provider is left unchanged.
/// </summary>
public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
									if (Provider.Name == "AUX_TB_MES_EXTENSO") {
				Provider.Parameters["Mes"].Parameter.SetValue(Convert.ToDouble(this.AliasVariables["ParamMes"]));
				}
			}


/// <summary>
/// Replaces Entries with a single entry titled Lançamento aimed at TB_MESES_FECHAMENTO_IGREJA,
/// carrying the closing-month provider's current CodLan and that provider, whose Dao performs the
/// insert.
/// </summary>
public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables) {
				Entries = new Dictionary<string, Entry>();
				
Entries.Clear();
Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Item.CodLan, AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"], 2, 286, true));
			}

/// <summary>
/// Builds the column values of one insert row. Each value is formatted by its field class and
/// converted by the target Dao's ToSql for the given type, and column names are quoted with
/// PoeColAspas. A title other than Lançamento leaves the list empty, so nothing is inserted.
/// </summary>
public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc) {
			
					Entry.EntryItems.Clear();
					object vgCamp = "";
switch (Entry.Title) {
	case "Lançamento":
		// codigoIgreja and Igreja come from the current main row's codigo and nome.
		vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AbrirMesBRADATOR"].Item["codigo"].GetValue())).GetFormattedValue(""), FieldType.CHAR);
EntryItem EntryItem0 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("codigoIgreja"), vgCamp);
Entry.EntryItems.Add(EntryItem0);
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AbrirMesBRADATOR"].Item["nome"].GetValue())).GetFormattedValue(""), FieldType.CHAR);
EntryItem EntryItem1 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("Igreja"), vgCamp);
Entry.EntryItems.Add(EntryItem1);
// Month and year come from ParamMes and ParamAno as numeric values.
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamMes"])).GetFormattedValue(""), FieldType.NUMERIC);
EntryItem EntryItem2 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("mesReferencia"), vgCamp);
Entry.EntryItems.Add(EntryItem2);
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamAno"])).GetFormattedValue(""), FieldType.NUMERIC);
EntryItem EntryItem3 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("anoReferencia"), vgCamp);
Entry.EntryItems.Add(EntryItem3);
// Both bit columns get the value "0" rendered in the command's BoolFormat.
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat), FieldType.BIT);
EntryItem EntryItem4 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("EntregueIgreja"), vgCamp);
Entry.EntryItems.Add(EntryItem4);
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].SelectCommand.BoolFormat), FieldType.BIT);
EntryItem EntryItem5 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("recebidoBRADATOR"), vgCamp);
Entry.EntryItems.Add(EntryItem5);
// Month text comes from the row FillAuxiliarTables selected for ParamMes.
vgCamp = AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AllParentItems["AUX_TB_MES_EXTENSO"].Item["Extenso"].GetValue())).GetFormattedValue(""), FieldType.CHAR);
EntryItem EntryItem6 = new EntryItem(AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("TB_MESES_FECHAMENTO_IGREJA"), AllParentItems["AUX_TB_MESES_FECHAMENTO_IGREJA"].Dao.PoeColAspas("ExtensoMes"), vgCamp);
Entry.EntryItems.Add(EntryItem6);
break;
}

		}


		}
}
