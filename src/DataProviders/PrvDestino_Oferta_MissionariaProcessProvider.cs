/*
 * Turns each row read by the TB_PARAM_OFERTA_MISSAO provider into an insert into TB_LANCAMENTO.
 * ExecutePreDefinedProcess binds the main provider to its DAO and registers the main provider and
 * both auxiliary providers by name in AllParentItems. It then selects all rows, and for each row
 * it makes the row current, copies the provider parameters into the select command, refreshes the
 * auxiliary tables, builds the single Lançamento entry and inserts its items. The values come from
 * the current row, from the caller's AliasVariables and from EnvironmentVariable. The shared
 * Entries dictionary and the providers' current items carry state between these calls, so the
 * order of the calls matters.
 */
using COMPONENTS.Data;
using PROJETO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace PROJETO.DataProviders
{
  public class PrvDestino_Oferta_MissionariaProcessProvider : GeneralProvider
  {
    #region Providers
    /// <summary>
    /// Its DAO is set to the main provider's DAO in FillAuxiliarTables, so inserts made through it
    /// go to the database chosen from AllDaos.
    /// </summary>
    public galvorix_TB_LANCAMENTODataProvider AUX_TB_LANCAMENTOProvider;
    /// <summary>
    /// Filtered by the CAT_ID and GC_ID of the current parameter row, as set in
    /// SetParametersValues.
    /// </summary>
    public bradaTor_TB_CATEGORIADataProvider AUX_TB_CATEGORIA1Provider;
    /// <summary>
    /// Its lookups below use the key Destino_Oferta_Missionaria, which is the name passed when it
    /// is constructed.
    /// </summary>
    public galvorix_TB_PARAM_OFERTA_MISSAODataProvider DataProvider;
    #endregion Providers

    #region Construtor

    /// <summary>
    /// The last argument given to each provider is the name that the code later compares
    /// Provider.Name against and uses as its AllParentItems key.
    /// </summary>
    public PrvDestino_Oferta_MissionariaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
    {
      //Define o provedor padrao
      MainProvider = Provider;

      //cria o provedor principal
      DataProvider = new galvorix_TB_PARAM_OFERTA_MISSAODataProvider(MainProvider, TableName, DataBaseName, "PK_TB_PARAM_OFERTA_MISSAO", "Destino_Oferta_Missionaria");
      DataProvider.PageProvider = this;

      //cria os provedores auxiliares.
      AUX_TB_LANCAMENTOProvider = new galvorix_TB_LANCAMENTODataProvider(MainProvider, "TB_LANCAMENTO", "galvorix", "", "AUX_TB_LANCAMENTO");
      AUX_TB_CATEGORIA1Provider = new bradaTor_TB_CATEGORIADataProvider(MainProvider, "TB_CATEGORIA", "bradaTor", "PK_TB_CATEGORIA", "AUX_TB_CATEGORIA1");
    }
    #endregion Construtor


    #region MainProvider
    public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
    {
      // Returns null for every provider; the rows come from SelectAllItems instead.
      return null;
    }
    #endregion MainProvider


    #region QueryDataBase
    public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, COMPONENTS.Data.DataAccessObject> AllDaos)
    {
      // The DAO is picked by the main provider's database name, and the indexer throws
      // KeyNotFoundException if AllDaos lacks that key.
      DataProvider.Dao = AllDaos[DataProvider.DataBaseName];
      this.AliasVariables = AliasVariables;

      #region Alimenta Variaveis de Nomes

			#endregion

			#region PreencheProvedoresPaiDeParametros
			Dictionary<string, GeneralDataProvider> AllParentItems = null;
      // The caller's dictionary is copied rather than modified, so the additions below leave it
      // unchanged; a null argument starts from an empty dictionary.
      if (AllParentItemsFromParent != null)
      {
        AllParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
      }

      if (AllParentItems == null)
      {
        AllParentItems = new Dictionary<string, GeneralDataProvider>();
      }
      

      // Add throws ArgumentException on a duplicate key, so the caller's dictionary must not
      // already contain any of these three names.
      AllParentItems.Add(DataProvider.Name, DataProvider);
      AllParentItems.Add(AUX_TB_LANCAMENTOProvider.Name, AUX_TB_LANCAMENTOProvider);
      AllParentItems.Add(AUX_TB_CATEGORIA1Provider.Name, AUX_TB_CATEGORIA1Provider);

      #endregion

      #region MontaFiltroInicial
      // An empty filter and ordering are the normal case; if setting them throws, the filter falls
      // back to 1 = 2, which no row satisfies.
      try
      {
				DataProvider.FiltroAtual = "";
        DataProvider.SelectCommand.OrderBy = "";
      }
      catch (Exception)
      {
				DataProvider.FiltroAtual = "1 = 2";
      }
      #endregion

      #region PreencheParametrosDoProvedor
      // Parameters are built once, before the select, and are copied into the command again for
      // every row below.
      DataProvider.CreateParameters();
      #endregion

      List<GeneralDataProviderItem> Rows = DataProvider.SelectAllItems(true);

      foreach (GeneralDataProviderItem tr in Rows)
      {
        // Null rows are skipped.
        if (tr != null)
        {
          // Making the row current lets SetParametersValues and CreateEntriesItems read its fields
          // through AllParentItems, which holds the provider rather than the row.
          DataProvider.Item = tr;

          #region LimpaTodosParametrosDoComando          
          ((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).Parameters.Clear();
          #endregion

          #region PreencheParametrosDoComandoSelect

          #region CopiaParametrosDoProvedor

          // The command's parameters were cleared just above, so each row starts from the
          // provider's parameter set alone. Date parameters carry the command's date format, other
          // types get an empty one, and the DAO quotes every name.
          foreach (ParameterStruct Parameter in DataProvider.Parameters.Values)
          {
            var DateFormat = "";
            if (Parameter.Parameter is COMPONENTS.Data.DateParameter)
            {
              DateFormat = DataProvider.SelectCommand.DateFormat;
            }

            ((COMPONENTS.Data.TableCommand)DataProvider.SelectCommand).AddParameter(Parameter.Name, Parameter.Parameter, DateFormat, DataProvider.Dao.PoeColAspas(Parameter.Name));
          }
          #endregion
          #endregion


          // Must run before CreateEntries, which reads the TB_LANCAMENTO provider's DAO and
          // current Item, both of which FillAuxiliarTables sets.
          FillAuxiliarTables(AllParentItems);
          CreateEntries(AllParentItems, AliasVariables);

          var EntriesCount = 0;
          var ChaveIdentity = "";

          foreach (Entry Entry in Entries.Values)
          {
            // Items are rebuilt and inserted once for each value from 1 to NumberEntries; a count
            // of 0 or less inserts nothing.
            for (int NumeroParcela = 1; NumeroParcela <= Entry.NumberEntries; NumeroParcela++)
            {
              CreateEntriesItems(Entry, AllParentItems, AliasVariables, NumeroParcela);
              //Verifica se foi criado entradas para serem criados
              if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
              {
                // A copy of the item list is passed, separate from the EntryItems list that the
                // next pass clears.
                DataProcessEntry.ExecuteInsertEntry(new List<EntryItem>(Entry.EntryItems), Entry.Provider.Dao);
              }
            }

            //Verifica se foi criado entradas para serem criados
            if (Entry.EntryItems != null && Entry.EntryItems.Count > 0)
            {
              // After inserting into TB_LANCAMENTO, the provider is moved to the new record by
              // looking up the LANC_ID identity through PK_TB_LANCAMENTO. This check sees only the
              // items of the last pass.
              if (Entry.Provider.Name == "AUX_TB_LANCAMENTO")
              {
                Entry.Provider.FindRecord("PK_TB_LANCAMENTO", false, Entry.Provider.Dao.GetIdentity(Entry.Provider.TableName, "LANC_ID"));

                #region AdicionaRelacionamentosFilhos

                #endregion
              }
            }
          }
        }
      }

    }
    #endregion

    #region Outros

    //Funcao para preenchimento de tabelas auxiliares
    public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
    {
      //Categoria
      SetParametersValues(AUX_TB_CATEGORIA1Provider, AllParentItems); 
      // The category is selected right after its parameters are set from the current row.
      AUX_TB_CATEGORIA1Provider.SelectItem(1, FormPositioningEnum.First);

      SetParametersValues(AUX_TB_LANCAMENTOProvider, AllParentItems);
      // Sharing the main DAO ties the TB_LANCAMENTO reads and inserts to the same database as the
      // parameter rows.
      AUX_TB_LANCAMENTOProvider.Dao = DataProvider.Dao;
      AUX_TB_LANCAMENTOProvider.SelectItem(1, FormPositioningEnum.First, false);

    }

    #endregion Valida

    //Funcao para preencher os parametros dos provedores
    public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
    {
      // Only the category provider gets values, and every other provider keeps its parameters as
      // they are. CAT_ID and GC_ID of the current row go through Utility.FixValue<double> before
      // they are set.
      if (Provider.Name == "AUX_TB_CATEGORIA1")
      {
        Provider.Parameters["CAT_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["Destino_Oferta_Missionaria"].Item["CAT_ID"].GetValue()));
        Provider.Parameters["GC_ID"].Parameter.SetValue(Utility.FixValue<double>(AllParentItems["Destino_Oferta_Missionaria"].Item["GC_ID"].GetValue()));
      }

    }
    #region Entry

    public void CreateEntries(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
    {

      // Entries is rebuilt for each row and holds exactly one entry, keyed and titled Lançamento.
      // That entry gets the quoted TB_LANCAMENTO table name, a count of 1, the provider's current
      // CodLan and the provider itself.
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
      Entries.Add("Lançamento", new Entry("Lançamento", AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), Convert.ToInt32(Convert.ToInt32(1)), AllParentItems["AUX_TB_LANCAMENTO"].Item.CodLan, AllParentItems["AUX_TB_LANCAMENTO"], 2, 260));
    }

    public void CreateEntriesItems(Entry Entry, Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, int vgNparc)
    {
      // Items are cleared on every call, so each pass starts empty; an entry with any title other
      // than Lançamento ends with no items.
      Entry.EntryItems.Clear();

      #region Variaveis
      var Param = "";
      #endregion Variaveis

      switch (Entry.Title)
      {
        case "Lançamento":
          #region lançamento memorando
          // Every item follows the same pattern: a value is wrapped in a typed field, formatted,
          // turned into an SQL literal by the TB_LANCAMENTO DAO's ToSql, and paired with the
          // quoted table and column names. Here LANC_DESCRICAO gets the row's OFERTA_DESTINO.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue <string>( AllParentItems["Destino_Oferta_Missionaria"].Item["OFERTA_DESTINO"].GetValue())).GetFormattedValue(), COMPONENTS.Data.FieldType.TextField);
          var EntryItemAUX_TB_LANCAMENTOLANC_DESCRICAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DESCRICAO"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_DESCRICAO);
          // LANC_DATA takes the caller's Paramdata, formatted with the select command's date
          // format; the indexer throws if AliasVariables lacks the key.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, Utility.FixValue <DateTime>( AliasVariables["Paramdata"])).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateField);
          var EntryItemAUX_TB_LANCAMENTOLANC_DATA = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_DATA);
          
          // LANC_TIPO is always the literal Despesa.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.TextField("", "Despesa").GetFormattedValue(), COMPONENTS.Data.FieldType.TextField);
          var EntryItemAUX_TB_LANCAMENTOLANC_TIPO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_TIPO"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_TIPO);
          
          // LANC_VALOR is Paramvalor times the row's PERC_DESTINO divided by 100, computed in
          // double and converted to decimal; for example, 250 and 10 give 25.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.DecimalField("", Convert.ToDecimal((Utility.FixValue<double>(AliasVariables["Paramvalor"]) * Utility.FixValue<double>(AllParentItems["Destino_Oferta_Missionaria"].Item["PERC_DESTINO"].GetValue()))/100)).GetFormattedValue(), COMPONENTS.Data.FieldType.DecimalField);
          var EntryItemAUX_TB_LANCAMENTOLANC_VALOR = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_VALOR"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_VALOR);
          
          // LANC_PAGO is built from the value 1 in the command's BoolFormat.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), COMPONENTS.Data.FieldType.BooleanField);
          var EntryItemAUX_TB_LANCAMENTOLANC_PAGO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_PAGO"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_PAGO);
          // LANC_DATA_HORA_INCLUSAO takes EnvironmentVariable.ActualDateTime when the item is
          // built, not the caller's Paramdata.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.DateField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat, EnvironmentVariable.ActualDateTime).GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.DateFormat), COMPONENTS.Data.FieldType.DateField);
          var EntryItemAUX_TB_LANCAMENTOLANC_DATA_HORA_INCLUSAO = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("LANC_DATA_HORA_INCLUSAO"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOLANC_DATA_HORA_INCLUSAO);
          
          // CAT_ID copies the row's CAT_ID, the same value that filters the category provider.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue <double>( AllParentItems["Destino_Oferta_Missionaria"].Item["CAT_ID"].GetValue())).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOCAT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_ID"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOCAT_ID);
          
          // CT_ID comes from the environment value CC_SAIDA_CONTRIBUICAOMM, not from the row.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", EnvironmentVariable.galvorix.TB_PARAMETRO.CC_SAIDA_CONTRIBUICAOMM).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOCT_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CT_ID"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOCT_ID);
          
          // CC_ID and id_membro come from the ParamCentroCusto and ParamRolMembro keys, each
          // coerced to double and then written as a long field.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue<double>(AliasVariables["ParamCentroCusto"])).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOCC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CC_ID"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOCC_ID);
          
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue<double>(AliasVariables["ParamRolMembro"])).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOid_membro = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("id_membro"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOid_membro);
          
          // tipo_ofertante gets the same boolean value 1 as LANC_PAGO.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.BooleanField(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat, "1").GetFormattedValue(AllParentItems["AUX_TB_LANCAMENTO"].SelectCommand.BoolFormat), COMPONENTS.Data.FieldType.BooleanField);
          var EntryItemAUX_TB_LANCAMENTOtipo_ofertante = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("tipo_ofertante"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOtipo_ofertante);
          
          // forma_pagamento is the caller's ParamForma, written as text.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue<string>(AliasVariables["ParamForma"])).GetFormattedValue(), COMPONENTS.Data.FieldType.TextField);
          var EntryItemAUX_TB_LANCAMENTOforma_pagamento = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("forma_pagamento"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOforma_pagamento);
          
          // CAT_NOME is read from the parameter row itself, not from the category provider.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.TextField("", Utility.FixValue<string>( AllParentItems["Destino_Oferta_Missionaria"].Item["CAT_NOME"].GetValue())).GetFormattedValue(), COMPONENTS.Data.FieldType.TextField);
          var EntryItemAUX_TB_LANCAMENTOCAT_NOME = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("CAT_NOME"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOCAT_NOME);
          
          // mesReferencia and anoReferencia come from the environment's TB_MES_REFERENCIA values,
          // so every row in a run gets the same pair.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.mesReferencia).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOmesReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("mesReferencia"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOmesReferencia);
          
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", EnvironmentVariable.galvorix.TB_MES_REFERENCIA.anoReferencia).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOanoReferencia = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("anoReferencia"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOanoReferencia);
          
          // GC_ID copies the row's GC_ID and completes the sixteen columns of the insert.
          Param = AllParentItems["AUX_TB_LANCAMENTO"].Dao.ToSql(new COMPONENTS.Data.LongField("", Utility.FixValue <double>( AllParentItems["Destino_Oferta_Missionaria"].Item["GC_ID"].GetValue())).GetFormattedValue(), COMPONENTS.Data.FieldType.LongField);
          var EntryItemAUX_TB_LANCAMENTOGC_ID = new EntryItem(AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("TB_LANCAMENTO"), AllParentItems["AUX_TB_LANCAMENTO"].Dao.PoeColAspas("GC_ID"), Param);
          Entry.EntryItems.Add(EntryItemAUX_TB_LANCAMENTOGC_ID);

          #endregion lançamento memorando

          break;
        
      }
    }
    #endregion Entry


  }

}
