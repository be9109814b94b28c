/*
 * For each row the TB_PARAMETRO provider selects, inserts rows into TB_LANCAMENTO: one whose value
 * is ParamValor scaled by that row's PERC_REPASSE_AM, and one scaled by the environment's
 * PERC_REPASSE_NACIONAL. The constructor wires two providers. ExecutePreDefinedProcess binds the
 * DAO, registers both providers in a private copy of the parent dictionary and walks the parameter
 * rows. For each row it loads the first TB_LANCAMENTO row through FillAuxiliarTables, builds the
 * two Entry objects with CreateEntries, fills their column/value lists with CreateEntriesItems and
 * hands them to DataProcessEntry for insertion. The methods share the inherited Entries and
 * AliasVariables fields and the current Item of each provider, so that call order matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS;
using COMPONENTS.Data;
using System.Linq;
using PROJETO;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Process provider with no item of its own: all data flows through the two public providers
	/// and the Entries dictionary it inherits.
	/// </summary>
	public class prvLancarOfertaMissionariaProcessProvider: GeneralProvider
	{
		/// <summary>
		/// Provider over TB_LANCAMENTO in the "galvorix" database. It supplies column quoting, SQL
		/// formatting and the reference row that the inserted values read from.
		/// </summary>
		public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;
		/// <summary>
		/// Provider over the parameter table, whose selected rows drive the loop in
		/// ExecutePreDefinedProcess.
		/// </summary>
		public galvorix_TB_PARAMETRODataProvider DataProvider;

		public prvLancarOfertaMissionariaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;
			// The last argument is the name later used as the "Lancar_Oferta_Missionaria" key when
			// CreateEntriesItems reads PERC_REPASSE_AM, so the two must stay in step.
			DataProvider = new galvorix_TB_PARAMETRODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_PARAMETRO", "Lancar_Oferta_Missionaria");
			DataProvider.PageProvider = this;
			// Its name "AUX_TB_LANCAMENTO" is the key that CreateEntries, CreateEntriesItems and
			// the FindRecord check look up. No DAO is set here; FillAuxiliarTables borrows one
			// from DataProvider.
			AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
		}

		/// <summary>
		/// Returns null: this provider exposes no item of its own.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		/// <summary>
		/// Entry point. AllDaos must contain DataProvider.DataBaseName, and AliasVariables must
		/// hold every Param key that CreateEntriesItems reads, or the dictionary indexers throw.
		/// </summary>
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
			// Must come first, because CreateParameters, SelectAllItems and FillAuxiliarTables all
			// use this DAO.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			this.AliasVariables = AliasVariables;
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			// Copying keeps the caller's dictionary unchanged when the two providers are added
			// below. A null argument just starts an empty dictionary.
			if (AllParentItemsFromParent != null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}

			if (AllParentItems == null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}

			// Add throws if the parent dictionary already holds a provider under either of these
			// names.
			AllParentItems.Add(DataProvider.Name, (GeneralDataProvider) DataProvider);
			AllParentItems.Add((AUX_TB_LANCAMENTOProvider).Name, (GeneralDataProvider) AUX_TB_LANCAMENTOProvider);
			// Clears any earlier filter and ordering so every parameter row is selected.
			try
			{
				DataProvider.FiltroAtual = "";
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch
			{
				// If resetting fails, a condition that is never true makes the select return no
				// rows, so nothing gets inserted.
				DataProvider.FiltroAtual = "1 = 2";
			}

			DataProvider.CreateParameters();
			// Each returned item is processed independently; an empty list means no inserts at
			// all.
			List<GeneralDataProviderItem> items = DataProvider.SelectAllItems(true);
			foreach (GeneralDataProviderItem Item in items)
			{
				if (Item != null)
				{
					// Makes this row the provider's current Item, which CreateEntriesItems reads
					// as PERC_REPASSE_AM through the "Lancar_Oferta_Missionaria" key.
					DataProvider.Item = Item;
					// Rebuilds the select parameters from scratch for each row, so values from the
					// previous row do not pile up.
					DataProvider.SelectCommand.Parameters.Clear();
					foreach (ParameterStruct par in DataProvider.Parameters.Values)
					{
						string format = "";
						// Only date parameters get the command's date format; every other
						// parameter is added with an empty format.
						if (par.Parameter is DateParameter)
						{
							format = DataProvider.SelectCommand.DateFormat;
						}

						DataProvider.SelectCommand.AddParameter(par.Name, par.Parameter, format, DataProvider.Dao.PoeColAspas(par.Name), Condition.Undefined, false);
					}

					// Runs before CreateEntries, because CreateEntries reads CodLan from the AUX
					// provider's current Item.
					FillAuxiliarTables(AllParentItems);
					// Recreates Entries for every parameter row, so each row gets its own pair of
					// inserts.
					CreateEntries(AllParentItems, AliasVariables);
					foreach (Entry entry in Entries.Values)
					{
						// Runs CreateEntriesItems and one insert for each value from 1 to
						// NumberEntries. With a count of 1, each entry inserts once per parameter
						// row.
						for (int vgNparc = 1; vgNparc <= entry.NumberEntries; vgNparc++)
						{
							CreateEntriesItems(entry, AllParentItems, AliasVariables, vgNparc);
							if (entry.EntryItems != null && entry.EntryItems.Count > 0)
							{
								// Passes a copy because the next CreateEntriesItems call clears
								// and refills entry.EntryItems in place.
								DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(entry.EntryItems), entry.Provider.Dao);
							}
						}

						// Skipped when the switch in CreateEntriesItems matched no title and left
						// the list empty.
						if (entry.EntryItems != null && entry.EntryItems.Count > 0)
						{
							if (entry.Provider.Name == "AUX_TB_LANCAMENTO")
							{
								// Repositions the AUX provider on the row just inserted, using the
								// identity value of LANC_ID. Any entry processed after this one
								// then reads that new row, including the Nacional entry's
								// idLancamentoMissao.
								entry.Provider.FindRecord("PK_TB_LANCAMENTO", false, new string[] { entry.Provider.Dao.GetIdentity((entry.Provider).TableName, "LANC_ID") });
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Prepares the AUX provider for the current parameter row: applies its parameters, shares
		/// the parameter DAO and loads a reference row.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			SetParametersValues(AUX_TB_LANCAMENTOProvider,AllParentItems);
			// The AUX provider gets no DAO of its own in the constructor. Without this line its
			// select and its ToSql/PoeColAspas calls would have nothing to run against.
			AUX_TB_LANCAMENTOProvider.Dao = DataProvider.Dao;
			// Positions the provider on the first record of its select. That record's LANC_ID and
			// CodLan feed the entries built next.
			AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);

		}

		/// <summary>
		/// Has an empty body, so FillAuxiliarTables applies no parameter values to the AUX
		/// provider.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{
		}

		/// <summary>
		/// Builds the two entries, keyed by the titles that CreateEntriesItems switches on. Both
		/// target the quoted TB_LANCAMENTO table and use the AUX provider for inserts.
		/// </summary>
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			Entries = new  Dictionary<string, Entry>();
			Entries.Clear();
			// The AM entry. It takes CodLan from the AUX provider's current Item, so
			// FillAuxiliarTables must have run first. It differs from the Nacional entry only in
			// title and in the 258 argument.
			Entries.Add("Lançamento_AM", new Entry("Lançamento_AM", AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 1, 258, true));
			// The Nacional entry takes the same arguments as the AM entry except its title and
			// 259.
			Entries.Add("Lançamento_Nacional", new Entry("Lançamento_Nacional", AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 1, 259, true));
		}
		/// <summary>
		/// Fills Entry.EntryItems with one quoted column/value pair per TB_LANCAMENTO column,
		/// chosen by Entry.Title. Every value is formatted by its field class and then passed
		/// through the AUX DAO's ToSql with the matching FieldType.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
		{
			// EntryItems must already exist on the Entry. Clearing it drops the previous pass's
			// columns so every call starts from an empty list.
			Entry.EntryItems.Clear();
			object vl_campo = "";
			EntryItem LANC_DESCRICAOEntryItem;
			EntryItem LANC_DATAEntryItem;
			EntryItem LANC_TIPOEntryItem;
			EntryItem LANC_VALOREntryItem;
			EntryItem LANC_PAGOEntryItem;
			EntryItem LANC_DATA_HORA_INCLUSAOEntryItem;
			EntryItem COR_IDEntryItem;
			EntryItem CAT_IDEntryItem;
			EntryItem CT_IDEntryItem;
			EntryItem CC_IDEntryItem;
			EntryItem id_membroEntryItem;
			EntryItem tipo_ofertanteEntryItem;
			EntryItem forma_pagamentoEntryItem;
			EntryItem CAT_NOMEEntryItem;
			EntryItem mesReferenciaEntryItem;
			EntryItem anoReferenciaEntryItem;
			EntryItem GC_IDEntryItem;
			EntryItem idLancamentoMissaoEntryItem;
			EntryItem LANC_DESCRICAO_2EntryItem;
			EntryItem LANC_DATA_2EntryItem;
			EntryItem LANC_TIPO_2EntryItem;
			EntryItem LANC_VALOR_2EntryItem;
			EntryItem LANC_PAGO_2EntryItem;
			EntryItem LANC_DATA_HORA_INCLUSAO_2EntryItem;
			EntryItem CAT_ID_2EntryItem;
			EntryItem CT_ID_2EntryItem;
			EntryItem CC_ID_2EntryItem;
			EntryItem id_membro_2EntryItem;
			EntryItem tipo_ofertante_2EntryItem;
			EntryItem forma_pagamento_2EntryItem;
			EntryItem CAT_NOME_2EntryItem;
			EntryItem mesReferencia_2EntryItem;
			EntryItem anoReferencia_2EntryItem;
			EntryItem GC_ID_2EntryItem;
			EntryItem idLancamentoMissao_2EntryItem;
			// A title matching neither case leaves the list empty, and the caller then skips both
			// the insert and the FindRecord.
			switch (Entry.Title)
			{
				case "Lançamento_AM":
					// Description and the other Param values come from AliasVariables. A missing
					// key throws KeyNotFoundException.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamDesc"])).GetFormattedValue(""), FieldType.String);
					LANC_DESCRICAOEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), vl_campo);
					Entry.EntryItems.Add(LANC_DESCRICAOEntryItem);
					// The date is formatted with the AUX select command's DateFormat both when
					// building the field and when rendering it, so the SQL literal matches that
					// provider's convention.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AliasVariables["ParamData"])).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					LANC_DATAEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), vl_campo);
					Entry.EntryItems.Add(LANC_DATAEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "Receita").GetFormattedValue(""), FieldType.String);
					LANC_TIPOEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), vl_campo);
					Entry.EntryItems.Add(LANC_TIPOEntryItem);
					// The multiplication runs in double and the division by 100 in decimal. For
					// example, ParamValor 250 with PERC_REPASSE_AM 10 gives 2500, and 2500/100
					// gives 25. The percentage comes from the current parameter row set in
					// ExecutePreDefinedProcess.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Convert.ToDecimal(Utility.FixValue<double>(AliasVariables["ParamValor"])*Utility.FixValue<double>((AllParentItems["Lancar_Oferta_Missionaria"].Item["PERC_REPASSE_AM"].GetValue())))/100).GetFormattedValue(""), FieldType.Decimal);
					LANC_VALOREntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), vl_campo);
					Entry.EntryItems.Add(LANC_VALOREntryItem);
					// LANC_PAGO gets the value "1", rendered with the AUX command's BoolFormat.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					LANC_PAGOEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), vl_campo);
					Entry.EntryItems.Add(LANC_PAGOEntryItem);
					// Inclusion timestamp is the environment's current date-time rather than
					// ParamData.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					LANC_DATA_HORA_INCLUSAOEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), vl_campo);
					Entry.EntryItems.Add(LANC_DATA_HORA_INCLUSAOEntryItem);
					// Only the AM case writes COR_ID; the Nacional case leaves this column out.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCOR_ID"])).GetFormattedValue(""), FieldType.Int);
					COR_IDEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("COR_ID"), vl_campo);
					Entry.EntryItems.Add(COR_IDEntryItem);
					// CAT_ID is the literal 7 here and 6 in the Nacional case. These two values
					// and CAT_NOME are what tell the two rows apart.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "7").GetFormattedValue(""), FieldType.Int);
					CAT_IDEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), vl_campo);
					Entry.EntryItems.Add(CAT_IDEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamConta"])).GetFormattedValue(""), FieldType.Int);
					CT_IDEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), vl_campo);
					Entry.EntryItems.Add(CT_IDEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCentroCusto"])).GetFormattedValue(""), FieldType.Int);
					CC_IDEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), vl_campo);
					Entry.EntryItems.Add(CC_IDEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamRolMembro"])).GetFormattedValue(""), FieldType.Int);
					id_membroEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("id_membro"), vl_campo);
					Entry.EntryItems.Add(id_membroEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					tipo_ofertanteEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), vl_campo);
					Entry.EntryItems.Add(tipo_ofertanteEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["Paramforma"])).GetFormattedValue(""), FieldType.String);
					forma_pagamentoEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), vl_campo);
					Entry.EntryItems.Add(forma_pagamentoEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "OFERTA MISSIONÁRIA ESTADUAL").GetFormattedValue(""), FieldType.String);
					CAT_NOMEEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), vl_campo);
					Entry.EntryItems.Add(CAT_NOMEEntryItem);
					// Reference month and year come from the environment's TB_MES_REFERENCIA, not
					// from the parameter row or ParamData.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia).GetFormattedValue(""), FieldType.Int);
					mesReferenciaEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), vl_campo);
					Entry.EntryItems.Add(mesReferenciaEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia).GetFormattedValue(""), FieldType.Int);
					anoReferenciaEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), vl_campo);
					Entry.EntryItems.Add(anoReferenciaEntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "2").GetFormattedValue(""), FieldType.Int);
					GC_IDEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), vl_campo);
					Entry.EntryItems.Add(GC_IDEntryItem);
					// Links the new row to the LANC_ID of the row the AUX provider is on now: the
					// first record loaded in FillAuxiliarTables.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["AUX_TB_LANCAMENTO"].Item["LANC_ID"].GetValue())).GetFormattedValue(""), FieldType.Int);
					idLancamentoMissaoEntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("idLancamentoMissao"), vl_campo);
					Entry.EntryItems.Add(idLancamentoMissaoEntryItem);
 
					break; 
					// Same columns as the AM case except COR_ID, CAT_ID, CAT_NOME, the percentage
					// used and the source of idLancamentoMissao.
					case "Lançamento_Nacional":
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["ParamDesc"])).GetFormattedValue(""), FieldType.String);
					LANC_DESCRICAO_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), vl_campo);
					Entry.EntryItems.Add(LANC_DESCRICAO_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AliasVariables["ParamData"])).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					LANC_DATA_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), vl_campo);
					Entry.EntryItems.Add(LANC_DATA_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "Receita").GetFormattedValue(""), FieldType.String);
					LANC_TIPO_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), vl_campo);
					Entry.EntryItems.Add(LANC_TIPO_2EntryItem);
					// Uses the environment's PERC_REPASSE_NACIONAL instead of a column of the
					// current parameter row. For example, ParamValor 250 with 5 gives 1250, and
					// 1250/100 gives 12.5.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Convert.ToDecimal(Utility.FixValue<double>(AliasVariables["ParamValor"])*EnvironmentVariable.galvorix.TB_PARAMETRO.PERC_REPASSE_NACIONAL)/100).GetFormattedValue(""), FieldType.Decimal);
					LANC_VALOR_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), vl_campo);
					Entry.EntryItems.Add(LANC_VALOR_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					LANC_PAGO_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), vl_campo);
					Entry.EntryItems.Add(LANC_PAGO_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					LANC_DATA_HORA_INCLUSAO_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), vl_campo);
					Entry.EntryItems.Add(LANC_DATA_HORA_INCLUSAO_2EntryItem);
					// CAT_ID is the literal 6, against 7 in the AM case.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "6").GetFormattedValue(""), FieldType.Int);
					CAT_ID_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), vl_campo);
					Entry.EntryItems.Add(CAT_ID_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamConta"])).GetFormattedValue(""), FieldType.Int);
					CT_ID_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), vl_campo);
					Entry.EntryItems.Add(CT_ID_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamCentroCusto"])).GetFormattedValue(""), FieldType.Int);
					CC_ID_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), vl_campo);
					Entry.EntryItems.Add(CC_ID_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AliasVariables["ParamRolMembro"])).GetFormattedValue(""), FieldType.Int);
					id_membro_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("id_membro"), vl_campo);
					Entry.EntryItems.Add(id_membro_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					tipo_ofertante_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), vl_campo);
					Entry.EntryItems.Add(tipo_ofertante_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", Utility.FixValue<string>(AliasVariables["Paramforma"])).GetFormattedValue(""), FieldType.String);
					forma_pagamento_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), vl_campo);
					Entry.EntryItems.Add(forma_pagamento_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "OFERTA MISSIONÁRIA NACIONAL").GetFormattedValue(""), FieldType.String);
					CAT_NOME_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), vl_campo);
					Entry.EntryItems.Add(CAT_NOME_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia).GetFormattedValue(""), FieldType.Int);
					mesReferencia_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), vl_campo);
					Entry.EntryItems.Add(mesReferencia_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia).GetFormattedValue(""), FieldType.Int);
					anoReferencia_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), vl_campo);
					Entry.EntryItems.Add(anoReferencia_2EntryItem);
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "2").GetFormattedValue(""), FieldType.Int);
					GC_ID_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), vl_campo);
					Entry.EntryItems.Add(GC_ID_2EntryItem);
					// Reads idLancamentoMissao, not LANC_ID, from the AUX provider's current Item.
					// If the AM entry ran first, FindRecord has moved that Item to the AM row just
					// inserted, so this copies the AM row's idLancamentoMissao.
					vl_campo = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", Utility.FixValue<double>(AllParentItems["AUX_TB_LANCAMENTO"].Item["idLancamentoMissao"].GetValue())).GetFormattedValue(""), FieldType.Int);
					idLancamentoMissao_2EntryItem = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("idLancamentoMissao"), vl_campo);
					Entry.EntryItems.Add(idLancamentoMissao_2EntryItem);
 
					break; 
			}

		}

	}
}
