/*
 * Copies the December accumulated total of the year before ParamAno into a new row of
 * TB_LANCAMENTO. ExecutePreDefinedProcess selects the source rows where Mes is 12 and ano is
 * ParamAno minus one. For each row it positions the TB_LANCAMENTO provider, rebuilds a single
 * "Lançamento" entry, fills its column values and inserts them. Both providers are registered by
 * name in a per-call dictionary that the entry builders read from, so FillAuxiliarTables must run
 * before CreateEntries, and CreateEntries before CreateEntriesItems. Columns are built, and rows
 * written, only when ParamMes is 1; otherwise the rows are read but nothing is inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using COMPONENTS.Data;
using System.Data.SqlClient;
using System.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Holds the state shared by the process steps: the source provider, the TB_LANCAMENTO provider
	/// and, through the base class, the AliasVariables and Entries that the steps set and read.
	/// </summary>
	public class PrvAtualizarSaldoAnoProcessProvider : GeneralProvider
	{
		/// <summary>
		/// Target provider over TB_LANCAMENTO in the galvorix database; entries are inserted
		/// through its Dao, and after each insert it is moved to the new row.
		/// </summary>
		public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;
		/// <summary>
		/// Source provider named AtualizarSaldoAno; CreateEntriesItems reads acumuladomestotal from
		/// its current Item under that name.
		/// </summary>
		public galvorix_VV_ACUMULADO_MES_TOTALDataProvider DataProvider ;
		public PrvAtualizarSaldoAnoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;
			// The last argument is the provider name, which later becomes its key in
			// AllParentItems.
			DataProvider = new galvorix_VV_ACUMULADO_MES_TOTALDataProvider(MainProvider, TableName, DataBaseName,"", "AtualizarSaldoAno");
			DataProvider.PageProvider = this;
			AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
		}

		/// <summary>
		/// Returns null, so the process builds no item of its own.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

         /// <summary>
         /// AllDaos must hold an entry for the source database name, or the lookup below throws
         /// before any work starts. AliasVariables must hold ParamAno and ParamMes.
         /// </summary>
         public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
		 {
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			this.AliasVariables = AliasVariables;
			// Copies the caller's dictionary so that the two providers added below are not added
			// to it; Add throws if the caller already holds a provider under either name.
			Dictionary<string, GeneralDataProvider> AllParentItems = AllParentItemsFromParent != null ? new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent) : null;
			if(AllParentItems == null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			AllParentItems.Add(DataProvider.Name, DataProvider);
			AllParentItems.Add(AUX_TB_LANCAMENTOProvider.Name, AUX_TB_LANCAMENTOProvider);
			List<GeneralDataProviderItem> ItemArray;
			//Obtém o registro ativo da página chamadora do processo.
			try
			{
				// With ParamAno 2024 the filter becomes Mes = 12 AND ano = 2023, so only December
				// rows of the prior year are selected.
				DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("Mes") + " = " + DataProvider.Dao.ToSql("12", FieldType.Integer) + " ) AND " + DataProvider.Dao.PoeColAspas("ano") + " = " + DataProvider.Dao.ToSql((Convert.ToInt32(AliasVariables["ParamAno"]) - 1).ToString(), FieldType.Integer);
				DataProvider.SelectCommand.OrderBy = "";
			}
			catch
			{
				// If ParamAno is missing or not an integer, this always-false condition makes the
				// select return no rows, and nothing is inserted.
				DataProvider.FiltroAtual =  "1 = 2";
			}
			DataProvider.CreateParameters();
				ItemArray = DataProvider.SelectAllItems(true);
				foreach(GeneralDataProviderItem Item_loopVariable in ItemArray)
				{
					GeneralDataProviderItem Item = Item_loopVariable;
					if(Item != null)
					{
						// The current row becomes DataProvider.Item so that CreateEntriesItems can
						// read its total. The command's parameters are then cleared and re-added
						// from DataProvider.Parameters, so they do not pile up from row to row.
						DataProvider.Item = Item;
						((DataCommand)DataProvider.SelectCommand).Parameters.Clear();
						foreach(ParameterStruct ParameterItem in DataProvider.Parameters.Values)
						{
							string DateFormat = "";
							// Only date parameters carry the command's date format; the others get
							// an empty format.
							if(ParameterItem.Parameter is DateParameter)
							{
								DateFormat = DataProvider.SelectCommand.DateFormat;
							}
							((TableCommand)DataProvider.SelectCommand).AddParameter(ParameterItem.Name, ParameterItem.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ParameterItem.Name));
						}
						//Certifica que as tabelas auxiliares estejam populadas, depois de localizado o item
						FillAuxiliarTables(AllParentItems);
						//Cria os conjuntos para execução do Entry
						CreateEntries(AllParentItems, AliasVariables);
						//Cria os itens de cada entry	
		                //A partir de agora, vai ao banco de dados, para trazer os registros a serem processados
						foreach(Entry ActualEntry in Entries.Values)
						{
							// vgNparc runs from 1 to NumberEntries inclusive, so a count of zero
							// skips the entry.
							for(int vgNparc = 1; vgNparc <= ActualEntry.NumberEntries; vgNparc++)
							{
								CreateEntriesItems(ActualEntry, AllParentItems, AliasVariables, vgNparc);
	
								//Insere os itens a serem inseridos
								if(ActualEntry.EntryItems != null && ActualEntry.EntryItems.Count > 0)
								{
									// Passes a separate list, so the Clear at the start of the
									// next CreateEntriesItems call does not change the list handed
									// over.
									DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(ActualEntry.EntryItems), ActualEntry.Provider.Dao);
								}
							}
	
							//Faz a localização do registro a ser utilizado como referência para o próximo entry
							if(ActualEntry.EntryItems != null && ActualEntry.EntryItems.Count > 0)
							{
								// Only the TB_LANCAMENTO entry is repositioned. GetIdentity
								// returns the LANC_ID of the row just inserted, and FindRecord
								// moves the provider to that row through PK_TB_LANCAMENTO.
								if(ActualEntry.Provider.Name == "AUX_TB_LANCAMENTO")
								{
									ActualEntry.Provider.FindRecord("PK_TB_LANCAMENTO", false, ActualEntry.Provider.Dao.GetIdentity(ActualEntry.Provider.TableName, "LANC_ID"));
								}
							}
						}
					}
				}
		}
		/// <summary>
		/// Gives the target provider the source provider's Dao and positions it on its first
		/// record, whose CodLan CreateEntries reads; it runs again for each source row.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			SetParametersValues(AUX_TB_LANCAMENTOProvider, AllParentItems);
			AUX_TB_LANCAMENTOProvider.Dao = DataProvider.Dao;
			AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{

		}
		/// <summary>
		/// Entries is rebuilt for every source row, so no entry from a previous row carries over.
		/// </summary>
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{ 
			//Cria os Entries e seus Itens

			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			// The single entry targets the quoted TB_LANCAMENTO table under the same title that
			// CreateEntriesItems switches on; the remaining numeric arguments are literals.
			Entries.Add("Lançamento",new Entry( "Lançamento", AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 1, 246, true));

		}
		/// <summary>
		/// Builds one item per column for the entry: the quoted table and column name plus a SQL
		/// literal. vgNparc is not read.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
		{ 
			// Clearing first means that a title with no matching case, or a month other than 1,
			// leaves the list empty, and the caller then skips the insert.
			Entry.EntryItems.Clear();
			object varValue = "";
			switch (Entry.Title)
			{
				case "Lançamento":
				// ParamMes must be present and numeric, or this conversion throws; only a value
				// equal to 1, such as "1", produces columns.
				if(Convert.ToDouble(AliasVariables["ParamMes"].ToString()) == 1)
				{
					// Each value is first formatted by a field object and then turned into a SQL
					// literal by the target Dao's ToSql for its field type.
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "Saldo Ano Anterior").GetFormattedValue(""), FieldType.String);
					EntryItem LANC_DESCRICAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), varValue);
					Entry.EntryItems.Add(LANC_DESCRICAO);
					// LANC_DATA takes today's date, while LANC_DATA_HORA_INCLUSAO below takes the
					// current date and time; both use the target command's date format.
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					EntryItem LANC_DATA = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), varValue);
					Entry.EntryItems.Add(LANC_DATA);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "Receita").GetFormattedValue(""), FieldType.String);
					EntryItem LANC_TIPO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), varValue);
					Entry.EntryItems.Add(LANC_TIPO);
					// LANC_VALOR is the acumuladomestotal of the source row currently in
					// DataProvider.Item, passed through Utility.FixValue<double>.
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DecimalField("", Utility.FixValue<double>(AllParentItems["AtualizarSaldoAno"].Item["acumuladomestotal"].GetValue())).GetFormattedValue(""), FieldType.Decimal);
					EntryItem LANC_VALOR = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), varValue);
					Entry.EntryItems.Add(LANC_VALOR);
					// Boolean columns use the target command's BoolFormat; LANC_PAGO gets "1" and
					// tipo_ofertante gets "0".
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					EntryItem LANC_PAGO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), varValue);
					Entry.EntryItems.Add(LANC_PAGO);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), FieldType.Date);
					EntryItem LANC_DATA_HORA_INCLUSAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), varValue);
					Entry.EntryItems.Add(LANC_DATA_HORA_INCLUSAO);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "88").GetFormattedValue(""), FieldType.Long);
					EntryItem CAT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), varValue);
					Entry.EntryItems.Add(CAT_ID);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "1").GetFormattedValue(""), FieldType.Long);
					EntryItem CT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), varValue);
					Entry.EntryItems.Add(CT_ID);
					// CC_ID, mesReferencia and anoReferencia take values held in
					// EnvironmentVariable, not values from the source row.
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.CC_SAIDA_CONTRIBUICAOMM).GetFormattedValue(""), FieldType.Long);
					EntryItem CC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), varValue);
					Entry.EntryItems.Add(CC_ID);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "0").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), FieldType.Bool);
					EntryItem tipo_ofertante = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), varValue);
					Entry.EntryItems.Add(tipo_ofertante);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "dinheiro").GetFormattedValue(""), FieldType.String);
					EntryItem forma_pagamento = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), varValue);
					Entry.EntryItems.Add(forma_pagamento);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new TextField("", "SALDO ANO ANTERIOR").GetFormattedValue(""), FieldType.String);
					EntryItem CAT_NOME = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), varValue);
					Entry.EntryItems.Add(CAT_NOME);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia).GetFormattedValue(""), FieldType.Long);
					EntryItem mesReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), varValue);
					Entry.EntryItems.Add(mesReferencia);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia).GetFormattedValue(""), FieldType.Long);
					EntryItem anoReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), varValue);
					Entry.EntryItems.Add(anoReferencia);
					varValue = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new LongField("", "4").GetFormattedValue(""), FieldType.Long);
					EntryItem GC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), varValue);
					Entry.EntryItems.Add(GC_ID);
				}
					// The break sits outside the month check, so the case ends whichever way the
					// check goes.
					break;
			}
		}
 	}
}
