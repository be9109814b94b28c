/*
 * For each row of the main TB_REL_FECHAMENTO provider whose year and month match the ParamAno and
 * ParamMes alias variables, this process copies that row's fields into a new TB_REL_FECHAMENTO
 * record inserted through the AUX_TB_REL_FECHAMENTO provider. It then positions that provider on
 * the inserted key. ExecutePreDefinedProcess drives the work and, for each row, must call
 * FillAuxiliarTables before CreateEntries and CreateEntriesItems. Those three methods reach the
 * current row through AllParentItems by provider name. They share state through DataProvider.Item
 * and the inherited Entries dictionary.
 */
using System;

using System.Linq;


using System.Collections.Generic;




using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Data;

using System.Data.SqlClient;


using System.Security.Principal;


using Newtonsoft.Json;

using Newtonsoft.Json.Linq;


using COMPONENTS.Data;

using System.Web.Http;

using System.Net.Http;



using System.IO.Compression;

using System.Data.Linq;

using System.Net.WebSockets;

using System.Dynamic;

using System.Linq.Expressions;


namespace PROJETO.DataProviders
{
    public class PrvLancamentoIgrejaNContProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Auxiliary provider over table "igreja" in database "galvorix", built with an empty key
        /// name; FillAuxiliarTables gives it the main Dao and moves it to its first row.
        /// </summary>
        public galvorix_igrejaDataProvider AUX_igrejaProvider;

		/// <summary>
		/// Target of the inserted entries; SetParametersValues keys it by the current source row,
		/// and after each insert it is moved to the record matching the inserted key values.
		/// </summary>
		public bradaTor_TB_REL_FECHAMENTODataProvider AUX_TB_REL_FECHAMENTOProvider;

		/// <summary>
		/// Source provider; each of its selected items becomes one inserted record.
		/// </summary>
		public galvorix_TB_REL_FECHAMENTODataProvider DataProvider;

		/// <summary>
		/// TableName and DataBaseName configure only the main provider; both auxiliary providers
		/// always use the fixed table and database names written here.
		/// </summary>
		public PrvLancamentoIgrejaNContProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
			MainProvider = Provider;

			DataProvider = new galvorix_TB_REL_FECHAMENTODataProvider(MainProvider, TableName, DataBaseName, @"PK_TB_REL_FECHAMENTO", @"LancamentoIgrejaNCont");
			DataProvider.PageProvider = this;

			AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", @"", @"AUX_igreja");

			AUX_TB_REL_FECHAMENTOProvider = new bradaTor_TB_REL_FECHAMENTODataProvider(MainProvider, "TB_REL_FECHAMENTO", "bradaTor", @"PK_TB_REL_FECHAMENTO", @"AUX_TB_REL_FECHAMENTO");

		}
        
		/// <summary>
		/// Returns null for any provider, since this process never asks for new items.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		/// <summary>
		/// AllDaos must hold an entry under the main provider's DataBaseName, or the indexer throws
		/// before any work is done.
		/// </summary>
		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			this.AliasVariables = AliasVariables;

			Dictionary<string, GeneralDataProvider> AllParentItems = null;

			// The caller's dictionary is copied, so the three providers added below do not leak
			// into it; Add still throws if the caller already holds one of those names.
			if(AllParentItemsFromParent != null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
			}

			if(AllParentItems == null)
			{
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}

			AllParentItems.Add(DataProvider.Name, DataProvider);
			AllParentItems.Add(AUX_igrejaProvider.Name, AUX_igrejaProvider);
			AllParentItems.Add(AUX_TB_REL_FECHAMENTOProvider.Name, AUX_TB_REL_FECHAMENTOProvider);

			List<GeneralDataProviderItem> ChildItens;

			try
			{
				// With ParamAno 7 and ParamMes 3 this yields "(anoReferencia = 7 ) and
				// mesReferencia = 3", with column quoting supplied by PoeColAspas; a missing key,
				// a null value or a failing ToSql throws into the catch.
				DataProvider.FiltroAtual = "(" + DataProvider.Dao.PoeColAspas("anoReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamAno"].ToString(), FieldType.Long) + " ) and " + DataProvider.Dao.PoeColAspas("mesReferencia") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamMes"].ToString(), FieldType.Long);
				DataProvider.SelectCommand.OrderBy = @"";
			}	
			catch
			{
				// A filter that is never true, so SelectAllItems returns no rows and nothing is
				// inserted.
				DataProvider.FiltroAtual = "1 = 2";
			}			
			// Parameters are created from the filter state before the select runs.
			DataProvider.CreateParameters();

			ChildItens = DataProvider.SelectAllItems(true);

			foreach(GeneralDataProviderItem Item in ChildItens)
			{
				if(Item != null)
				{
					string Data;
                    // Making this row current is what lets SetParametersValues and
                    // CreateEntriesItems read it through AllParentItems["LancamentoIgrejaNCont"].
                    DataProvider.Item = Item;

					// The select command's parameters are rebuilt for each row: each provider
					// parameter becomes an equality condition on its quoted column, and only date
					// parameters carry the command's DateFormat.
					DataProvider.SelectCommand.Parameters.Clear();

					foreach(ParameterStruct Param in DataProvider.Parameters.Values)
					{
						Data = "";
						if(Param.Parameter is DateParameter)
						{
							Data = DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(Param.Name, Param.Parameter, Data, DataProvider.Dao.PoeColAspas(Param.Name), Condition.Equal, false);
					}
					// Must precede CreateEntries, which reads CodLan from the
					// AUX_TB_REL_FECHAMENTO item that FillAuxiliarTables has just selected.
					FillAuxiliarTables(AllParentItems);
					CreateEntries(AllParentItems, AliasVariables);
                    int NumeroEntrada = 0;
                    string MemoErrosAux = "";
					foreach(Entry Entry in Entries.Values)
					{
						// Runs once for each value of vgNparc from 1 through NumberEntries; a zero
						// or negative count inserts nothing for that entry.
						for(int vgNparc = 1; vgNparc <= Entry.NumberEntries; vgNparc++)
						{
							// EntryItems is cleared and refilled on each pass, so each insert gets
							// only the values built for that pass.
							CreateEntriesItems(Entry, AllParentItems, AliasVariables, vgNparc);

							if(Entry.EntryItems != null && Entry.EntryItems.Count > 0)
							{
								// A new list is passed so the next pass's Clear does not empty the
								// collection handed to the insert.
								DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(Entry.EntryItems), Entry.Provider.Dao);
							}
						}
						// At this point EntryItems still holds the last pass's values, which
						// supply the key for the lookup below.
						if(Entry.EntryItems != null && Entry.EntryItems.Count > 0)
						{
							if(Entry.Provider.Name == @"AUX_TB_REL_FECHAMENTO")
							{
								// Each key value is found by matching CampoAlvo against the same
								// PoeColAspas-quoted column name that CreateEntriesItems used; the
								// key parts go in the order CAT_ID, GC_ID, mesReferencia,
								// anoReferencia, codigoIgreja.
								Entry.Provider.FindRecord(@"PK_TB_REL_FECHAMENTO", false, 
								Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas(@"CAT_ID")).GetFormattedValue()
								, Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas(@"GC_ID")).GetFormattedValue()
								, Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas(@"mesReferencia")).GetFormattedValue()
								, Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas(@"anoReferencia")).GetFormattedValue()
								, Entry.EntryItems.Find(i => i.CampoAlvo == Entry.Provider.Dao.PoeColAspas(@"codigoIgreja")).GetFormattedValue()
								  );
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the auxiliary rows for the current source row; SetParametersValues sets nothing
		/// for AUX_igreja, so that provider is selected without key values.
		/// </summary>
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			SetParametersValues(AUX_igrejaProvider, AllParentItems);

			// The igreja provider shares the main provider's Dao, assigned before its select.
			AUX_igrejaProvider.Dao = DataProvider.Dao;
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);

			SetParametersValues(AUX_TB_REL_FECHAMENTOProvider, AllParentItems);

			AUX_TB_REL_FECHAMENTOProvider.SelectItem(1, FormPositioningEnum.First, true);

		}

		/// <summary>
		/// Only the provider named AUX_TB_REL_FECHAMENTO receives values: the four numeric key
		/// parts pass through FixValue&lt;double&gt;, and codigoIgreja passes through
		/// FixValue&lt;string&gt;, all taken from the current source row. Its Parameters must hold
		/// all five names.
		/// </summary>
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			if(Provider.Name == "AUX_TB_REL_FECHAMENTO")
			{
				Provider.Parameters["CAT_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["CAT_ID"].GetValue()));
				Provider.Parameters["GC_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["GC_ID"].GetValue()));
				Provider.Parameters["mesReferencia"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["mesReferencia"].GetValue()));
				Provider.Parameters["anoReferencia"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["anoReferencia"].GetValue()));
				Provider.Parameters["codigoIgreja"].Parameter.SetValue(Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["codigoIgreja"].GetValue()));
			}

		}
        
		public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
		{
			// Entries is rebuilt for every source row, so no entry carries over from the previous
			// row.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			// Registers one entry, "Lançamento", that targets the quoted TB_REL_FECHAMENTO table
			// through the AUX_TB_REL_FECHAMENTO provider and uses its current item's CodLan.
			Entries.Add(@"Lançamento", new Entry(@"Lançamento", AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_REL_FECHAMENTO"].Item.CodLan, AllParentItems["AUX_TB_REL_FECHAMENTO"], 2, 295, true));
        }

		/// <summary>
		/// Fills the entry's items with one column/value pair per copied field; any title other
		/// than "Lançamento" leaves the list empty, which the caller treats as nothing to insert.
		/// </summary>
		public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
		{
			Entry.EntryItems.Clear();
			object vlStr = "";
			switch(Entry.Title)
			{
				case @"Lançamento":
					// Each value is read from the current source row and normalized by FixValue.
					// It is then formatted by a typed field and turned into a SQL literal by
					// ToSql. CAT_ID, GC_ID, mesReferencia and anoReferencia go through LongField
					// as FieldType.Int.
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new LongField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["CAT_ID"].GetValue())).GetFormattedValue(""), FieldType.Int);
					EntryItem AUX_TB_REL_FECHAMENTO_CAT_ID_2 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("CAT_ID"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_CAT_ID_2);
					// Name and code columns such as CAT_NOME go through TextField as
					// FieldType.Char.
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new TextField(@"", Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["CAT_NOME"].GetValue())).GetFormattedValue(""), FieldType.Char);
					EntryItem AUX_TB_REL_FECHAMENTO_CAT_NOME_3 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("CAT_NOME"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_CAT_NOME_3);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new LongField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["GC_ID"].GetValue())).GetFormattedValue(""), FieldType.Int);
					EntryItem AUX_TB_REL_FECHAMENTO_GC_ID_4 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("GC_ID"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_GC_ID_4);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new TextField(@"", Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["GC_NOME"].GetValue())).GetFormattedValue(""), FieldType.Char);
					EntryItem AUX_TB_REL_FECHAMENTO_GC_NOME_5 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("GC_NOME"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_GC_NOME_5);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new LongField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["mesReferencia"].GetValue())).GetFormattedValue(""), FieldType.Int);
					EntryItem AUX_TB_REL_FECHAMENTO_mesReferencia_6 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("mesReferencia"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_mesReferencia_6);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new LongField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["anoReferencia"].GetValue())).GetFormattedValue(""), FieldType.Int);
					EntryItem AUX_TB_REL_FECHAMENTO_anoReferencia_7 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("anoReferencia"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_anoReferencia_7);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new TextField(@"", Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["codigoIgreja"].GetValue())).GetFormattedValue(""), FieldType.Char);
					EntryItem AUX_TB_REL_FECHAMENTO_codigoIgreja_8 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("codigoIgreja"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_codigoIgreja_8);
					// The two amount columns go through DecimalField and are written as
					// FieldType.Double.
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new DecimalField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["VALORARECEBER"].GetValue())).GetFormattedValue(""), FieldType.Double);
					EntryItem AUX_TB_REL_FECHAMENTO_VALORARECEBER_9 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("VALORARECEBER"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_VALORARECEBER_9);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new DecimalField(@"", Utility.FixValue<double>(AllParentItems["LancamentoIgrejaNCont"].Item["VALORECEBIDO"].GetValue())).GetFormattedValue(""), FieldType.Double);
					EntryItem AUX_TB_REL_FECHAMENTO_VALORECEBIDO_10 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("VALORECEBIDO"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_VALORECEBIDO_10);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new TextField(@"", Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["idPAGAMENTO"].GetValue())).GetFormattedValue(""), FieldType.Char);
					EntryItem AUX_TB_REL_FECHAMENTO_idPAGAMENTO_11 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("idPAGAMENTO"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_idPAGAMENTO_11);
					// The date is formatted with the target provider's own
					// SelectCommand.DateFormat, both when the field is built and when it is
					// output, so the literal matches that command's date format.
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new DateField(AllParentItems["AUX_TB_REL_FECHAMENTO"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AllParentItems["LancamentoIgrejaNCont"].Item["DataRecebido"].GetValue())).GetFormattedValue(AllParentItems["AUX_TB_REL_FECHAMENTO"].SelectCommand.DateFormat), FieldType.DateTime);
					EntryItem AUX_TB_REL_FECHAMENTO_DataRecebido_12 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("DataRecebido"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_DataRecebido_12);
					vlStr = AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.ToSql(new TextField(@"", Utility.FixValue<string>(AllParentItems["LancamentoIgrejaNCont"].Item["JASONPAGAMENTO"].GetValue())).GetFormattedValue(""), FieldType.Char);
					EntryItem AUX_TB_REL_FECHAMENTO_JASONPAGAMENTO_13 = new EntryItem(AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("TB_REL_FECHAMENTO"), AllParentItems["AUX_TB_REL_FECHAMENTO"].Dao.PoeColAspas("JASONPAGAMENTO"), vlStr);
					Entry.EntryItems.Add(AUX_TB_REL_FECHAMENTO_JASONPAGAMENTO_13);
					break;
			}
		}
	}
}
