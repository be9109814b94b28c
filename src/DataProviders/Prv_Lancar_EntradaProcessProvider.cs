/*
 * Inserts new rows into TB_LANCAMENTO for each row of the main provider that matches the category
 * in ParamCategoria. The constructor sets up the main provider, named "Lancar_Entrada", and an
 * auxiliary provider on TB_LANCAMENTO. ExecutePreDefinedProcess filters the main provider by
 * CAT_ID and walks every matching row. For each row it refreshes the auxiliary provider and builds
 * the entry set with CreateEntries. For each entry it rebuilds the column values through
 * CreateEntriesItems once per installment and inserts them with
 * DataProcessEntry.ExecuteInsertEntry. After the inserts it positions the auxiliary provider on
 * the identity value read back for LANC_ID.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{

public class Prv_Lancar_EntradaProcessProvider: GeneralProvider
{
    public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;

		public bradaTor_TB_CATEGORIADataProvider DataProvider;

		public Prv_Lancar_EntradaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
		{
			MainProvider = Provider;

			DataProvider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, TableName, DataBaseName, "PK_TB_CATEGORIA", "Lancar_Entrada");
			DataProvider.PageProvider = this;

            // The auxiliary provider is not positioned here; it is first selected in
            // FillAuxiliarTables, after it receives the main provider's Dao.
            AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}

		public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
		{
			// AllDaos must hold an entry for the main provider's database name, or
			// KeyNotFoundException is thrown.
			DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
			
			this.AliasVariables = AliasVariables;
			
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
			
				if (AllParentItemsFromParent != null) {
					// Copies the caller's map so the providers added below stay local to this run.
					AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
				}
			if (AllParentItems == null) {
				AllParentItems = new Dictionary<string, GeneralDataProvider>();
			}
			
			// The main provider is registered under its name "Lancar_Entrada"; CreateEntriesItems
			// reads CAT_NOME from it through that key.
			AllParentItems.Add(DataProvider.Name, (GeneralDataProvider) DataProvider);

            	AllParentItems.Add(AUX_TB_LANCAMENTOProvider.Name, (GeneralDataProvider) AUX_TB_LANCAMENTOProvider);

			try
			{
				// Filters on CAT_ID equal to ParamCategoria as a quoted character literal. A
				// missing or null ParamCategoria throws, and the catch then sets "1 = 2", so no
				// rows are selected and nothing is inserted.
				DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("CAT_ID") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamCategoria"].ToString(), FieldType.CharacterLarge);
				DataProvider.SelectCommand.OrderBy = "";
			} catch
			{
				DataProvider.FiltroAtual = "1 = 2";
			}

			DataProvider.CreateParameters();
			
			List<GeneralDataProviderItem> Items = DataProvider.SelectAllItems(true);
			
			foreach(GeneralDataProviderItem it in Items)
			{
				if (it != null)
				{
					// Makes the current category row the provider's item, so the CAT_NOME lookup
					// in CreateEntriesItems reads this row.
					DataProvider.Item = it; 
					// Rebuilds the select parameters from the current item as equality conditions;
					// date parameters carry the command's date format.
					DataProvider.SelectCommand.Parameters.Clear();
					foreach(ParameterStruct ps in DataProvider.Parameters.Values)
					{
						string DateFormat = "";
						if (ps.Parameter is DateParameter)
						{
							DateFormat = DataProvider.SelectCommand.DateFormat;
						}
						DataProvider.SelectCommand.AddParameter(ps.Name, ps.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(ps.Name), Condition.Equal, false);
					}

			
			// Refreshes the auxiliary provider for every selected category row, before the entries
			// that read its Dao and Item are built.
			FillAuxiliarTables(AllParentItems);
		
			// Replaces Entries with a fresh dictionary on each row, so entries from a previous row
			// are never inserted again.
			CreateEntries(AllParentItems, AliasVariables);
			
					foreach(Entry ent in Entries.Values)
					{
                        // Runs once for each installment from 1 to NumberEntries. Each pass
                        // rebuilds the items, because CreateEntriesItems clears the list first,
                        // and then inserts one row.
                        for (int Parc = 1; Parc <= ent.NumberEntries; Parc++)
                        {
                            CreateEntriesItems(ent, AllParentItems, AliasVariables, Parc);
                            // An entry whose title matches no case in CreateEntriesItems ends with
                            // an empty list and is skipped.
                            if (ent.EntryItems != null && ent.EntryItems.Count > 0)
                            {
                                DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(ent.EntryItems), ent.Provider.Dao);
                            }
                        }
                        
						// Checks the items left from the last installment. Only the auxiliary
						// TB_LANCAMENTO entry is repositioned, by looking up PK_TB_LANCAMENTO with
						// the value GetIdentity returns for LANC_ID.
						if (ent.EntryItems != null && ent.EntryItems.Count > 0)
						{
							if (ent.Provider.Name == "AUX_TB_LANCAMENTO")
							{
								ent.Provider.FindRecord("PK_TB_LANCAMENTO", false, ent.Provider.Dao.GetIdentity(ent.Provider.TableName, "LANC_ID"));
							}
						}
					}
				}
			}
		}
		
		public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
		{
			
			SetParametersValues(AUX_TB_LANCAMENTOProvider, AllParentItems);
			AUX_TB_LANCAMENTOProvider.Dao = DataProvider.Dao;
			// Binds the auxiliary provider to the main provider's Dao before selecting its first
			// record, so both use the same connection object.
			AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);
		}
		
		public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems) {
		}
public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
{
    

		Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			// The key and title "Novo_Lançamento" must match the case label in CreateEntriesItems
			// exactly, accent included; otherwise no column values are built.
			Entries.Add("Novo_Lançamento", new Entry("Novo_Lançamento", AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(1)),AllParentItems[ "AUX_TB_LANCAMENTO" ].Item.CodLan,AllParentItems[ "AUX_TB_LANCAMENTO" ],1, 244,  true));
  
}

/// <summary>
/// Builds one EntryItem for each TB_LANCAMENTO column. Each value is first formatted by a field of
/// the column's type and then turned into a SQL literal by the auxiliary Dao.
/// </summary>
public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
{
        Entry.EntryItems.Clear();
		
		Object ValueParameter = "";
		
		// Titles without a case leave EntryItems empty after the Clear above.
		switch(Entry.Title) { case "Novo_Lançamento":

					//LANC_DESCRICAO
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.TextField("", Utility.FixValue<String>(AliasVariables[ "ParamDes" ]))).GetFormattedValue(""), FieldType.Text);
					EntryItem ei0 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_DESCRICAO"), ValueParameter);
					Entry.EntryItems.Add(ei0);
					
					//LANC_DATA
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, Utility.FixValue<DateTime>(AliasVariables[ "ParamDataLanc" ]))).GetFormattedValue(AllParentItems[ "AUX_TB_LANCAMENTO" ].SelectCommand.DateFormat), FieldType.Date);
					// The date is formatted with the auxiliary select command's DateFormat, both
					// when the field is built and when it is formatted.
					EntryItem ei1 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_DATA"), ValueParameter);
					Entry.EntryItems.Add(ei1);
					
					//LANC_TIPO
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.TextField("", "Receita")).GetFormattedValue(""), FieldType.Text);
					// LANC_TIPO is always the literal "Receita", not a value taken from an alias
					// variable.
					EntryItem ei2 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_TIPO"), ValueParameter);
					Entry.EntryItems.Add(ei2);
					
					//LANC_VALOR
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.DecimalField("", Utility.FixValue<Double>(AliasVariables[ "ParamValor" ]))).GetFormattedValue(""), FieldType.Float);
					EntryItem ei3 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_VALOR"), ValueParameter);
					Entry.EntryItems.Add(ei3);
					
					//LANC_PAGO
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1")).GetFormattedValue(AllParentItems[ "AUX_TB_LANCAMENTO" ].SelectCommand.BoolFormat), FieldType.Bool);
					// LANC_PAGO is always "1", rendered in the select command's BoolFormat.
					EntryItem ei4 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_PAGO"), ValueParameter);
					Entry.EntryItems.Add(ei4);
					
					//LANC_DATA_HORA_INCLUSAO
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime)).GetFormattedValue(AllParentItems[ "AUX_TB_LANCAMENTO" ].SelectCommand.DateFormat), FieldType.Date);
					// The inclusion timestamp is read from EnvironmentVariable.ActualDateTime each
					// time the items are built, so each installment takes its own reading.
					EntryItem ei5 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), ValueParameter);
					Entry.EntryItems.Add(ei5);
					
					//CAT_ID
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", Utility.FixValue<Double>(AliasVariables[ "ParamCategoria" ]))).GetFormattedValue(""), FieldType.LongInteger);
					// ParamCategoria is read through FixValue as a Double and written as a long
					// integer; the same alias variable also drives the category filter.
					EntryItem ei6 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("CAT_ID"), ValueParameter);
					Entry.EntryItems.Add(ei6);
					
					//CT_ID
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", Utility.FixValue<Double>(AliasVariables[ "ParamConta" ]))).GetFormattedValue(""), FieldType.LongInteger);
					EntryItem ei7 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("CT_ID"), ValueParameter);
					Entry.EntryItems.Add(ei7);
					
					//CC_ID
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", Utility.FixValue<Double>(AliasVariables[ "ParamCentroCusto" ]))).GetFormattedValue(""), FieldType.LongInteger);
					EntryItem ei8 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("CC_ID"), ValueParameter);
					Entry.EntryItems.Add(ei8);
					
					//id_membro
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", Utility.FixValue<Double>(AliasVariables[ "ParamRolMembro" ]))).GetFormattedValue(""), FieldType.LongInteger);
					EntryItem ei9 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("id_membro"), ValueParameter);
					Entry.EntryItems.Add(ei9);
					
					//tipo_ofertante
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1")).GetFormattedValue(AllParentItems[ "AUX_TB_LANCAMENTO" ].SelectCommand.BoolFormat), FieldType.Bool);
					EntryItem ei10 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("tipo_ofertante"), ValueParameter);
					Entry.EntryItems.Add(ei10);
					
					//forma_pagamento
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.TextField("", Utility.FixValue<String>(AliasVariables[ "ParamForma" ]))).GetFormattedValue(""), FieldType.Text);
					EntryItem ei11 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("forma_pagamento"), ValueParameter);
					Entry.EntryItems.Add(ei11);
					
					//CAT_NOME
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.TextField("", Utility.FixValue<string>(AllParentItems["Lancar_Entrada"].Item["CAT_NOME"].GetValue()))).GetFormattedValue(""), FieldType.Text);
					// CAT_NOME is copied from the current category row of the main provider, not
					// from an alias variable.
					EntryItem ei12 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("CAT_NOME"), ValueParameter);
					Entry.EntryItems.Add(ei12);
					
					//mesReferencia
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia)).GetFormattedValue(""), FieldType.LongInteger);
					// Month and year come from the environment's TB_MES_REFERENCIA values, not
					// from alias variables.
					EntryItem ei13 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("mesReferencia"), ValueParameter);
					Entry.EntryItems.Add(ei13);
					
					//anoReferencia
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia)).GetFormattedValue(""), FieldType.LongInteger);
					EntryItem ei14 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("anoReferencia"), ValueParameter);
					Entry.EntryItems.Add(ei14);
					
					//GC_ID
					ValueParameter = AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.ToSql((new COMPONENTS.Data.LongField("", "4")).GetFormattedValue(""), FieldType.LongInteger);
					// GC_ID is always the constant "4".
					EntryItem ei15 = new EntryItem(AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems[ "AUX_TB_LANCAMENTO" ].Dao.PoeColAspas("GC_ID"), ValueParameter);
					Entry.EntryItems.Add(ei15);
					
				break; }
  
}

}
}
